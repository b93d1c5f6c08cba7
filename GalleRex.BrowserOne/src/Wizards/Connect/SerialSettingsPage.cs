/*
 * Connection wizard page that edits serial port settings through an embedded settings control. On
 * entry it loads the last saved settings string when EnableLastSettings is on, then overrides it
 * with a copy of the wizard's current connection if that is exactly SerialSettings, and returns
 * the control to simple mode. ValidatePage requires a port name of at least four characters, and
 * each settings change asks the wizard to refresh its buttons. Moving forward writes the settings
 * string and the settings object back to the wizard.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using MultiDRX.Settings;

namespace GalleRex.BrowserOne.Wizards.Connect
{
    class SerialSettingsPage : WizardPage, IStringManaged
    {
        private IContainer components;

        private MultiDRX.Controls.SerialSettingsControl serialSettingsControl1;
        private Button defaultButton;

        private void InitializeComponent()
        {
            this.serialSettingsControl1 = new MultiDRX.Controls.SerialSettingsControl();
            this.defaultButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // serialSettingsControl1
            // 
            this.serialSettingsControl1.BackColor = System.Drawing.Color.Transparent;
            this.serialSettingsControl1.Location = new System.Drawing.Point(24, 13);
            this.serialSettingsControl1.Name = "serialSettingsControl1";
            this.serialSettingsControl1.ShowAdvancedButton = true;
            this.serialSettingsControl1.SimpleMode = true;
            this.serialSettingsControl1.Size = new System.Drawing.Size(395, 96);
            this.serialSettingsControl1.TabIndex = 0;
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(24, 257);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(218, 24);
            this.defaultButton.TabIndex = 5;
            this.defaultButton.Tag = "WIZCONN_RESET_TO_DEFAULT";
            this.defaultButton.Text = "Ripristina Default";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Visible = false;
            this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
            // 
            // SerialSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.serialSettingsControl1);
            this.Name = "SerialSettingsPage";
            this.Size = new System.Drawing.Size(438, 295);
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls only: no title, localization or event wiring, so size and settings
        /// changes have no effect on this page.
        /// </summary>
        public SerialSettingsPage()
        {
            InitializeComponent();
        }

        public SerialSettingsPage(ConnectionWizardForm parent)
            : base(parent)
        {
            InitializeComponent();

            this.Title = StringManager.GetString("WIZCONN_SERIAL_TITLE");
            this.Subtitle = StringManager.GetString("WIZCONN_SERIAL_SUBTITLE");

            this.StringManager.SetControlText(this);

            serialSettingsControl1.SettingsChanged += new EventHandler(serialSettingsControl1_SettingsChanged);
            serialSettingsControl1.SizeChanged += new EventHandler(serialSettingsControl1_SizeChanged);

        }

        private void serialSettingsControl1_SizeChanged(object sender, EventArgs e)
        {
            // A size change is used as the sign that the control switched between simple and
            // advanced mode; the reset button appears only in advanced mode.
            if (serialSettingsControl1.SimpleMode == true)
            {
                defaultButton.Visible = false;
            }
            else
            {
                defaultButton.Visible = true;
            }
        }

        private void serialSettingsControl1_SettingsChanged(object sender, EventArgs e)
        {
            // Lets the wizard re-check its buttons after every edit.
            Wizard.UpdateButtonsStatus();
        }

        #region IStringManaged Members

        public StringManager StringManager
        {
            get { return GalleRex.BrowserOne.BOLocalization.getInstance().StringManager; }
        }

        #endregion

        public override void OnEnterPage()
        {
            base.OnEnterPage();

            ConnectionWizardForm parent = (ConnectionWizardForm)this.Wizard;

            // Se la chiave EnableLastSettings è impostata a True allora vengono usate le ultime
            // impostazioni della porta seriale precedentemente usate, altrimenti vengono
            // mostrati i parametri di default
            if (((ConnectionWizardForm)Wizard).EnableLastSettings == true
                && !String.IsNullOrEmpty(parent.Settings.LastSerialSettings))
            {
                ((ConnectionSettings)serialSettingsControl1.Settings).Settings = parent.Settings.LastSerialSettings;
            }
           
            // Se il tipo e' serial carica le impostazioni della connessione corrente
                if (parent.ConnectionSettings != null && parent.ConnectionSettings.GetType() == typeof(MultiDRX.Settings.SerialSettings))
                {
                    // Runs after the last-settings step, so an existing serial connection wins
                    // over it. The exact type check excludes subclasses, and Clone keeps page
                    // edits off the wizard's object until GetNextPage.
                    serialSettingsControl1.Settings = ((SerialSettings)parent.ConnectionSettings).Clone();
                }
    
               // Each entry hides the reset button and forces simple mode, whatever mode was left
               // last time.
               defaultButton.Visible = false;
               serialSettingsControl1.SimpleMode = true;
               serialSettingsControl1.Focus();
        }

        public override WizardPage GetNextPage()
        {
            ConnectionWizardForm parent = (ConnectionWizardForm)this.Wizard;
            // Salva le ultime impostazioni della porta seriale
            parent.Settings.LastSerialSettings = ((ConnectionSettings)serialSettingsControl1.Settings).Settings;
            // Salva le impostazioni per lanciare la connessione (Connect())
            parent.ConnectionSettings = serialSettingsControl1.Settings;
            // Both values are stored before the base class chooses the next page.
            return base.GetNextPage();
        }

        public override bool ValidatePage()
        {
            // For example "COM" (3 characters) fails and "COM1" passes.
            if (serialSettingsControl1.Settings.COMPort.Length < 4)
                return false;

            return base.ValidatePage();
        }

        private void defaultButton_Click(object sender, EventArgs e)
        {
            serialSettingsControl1.Settings.ResetToDefault();
            // Refresh is needed so the control shows the values just reset.
            serialSettingsControl1.RefreshSettings();
        }
    }
}
