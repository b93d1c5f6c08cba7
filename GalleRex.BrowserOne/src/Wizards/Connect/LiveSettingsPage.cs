using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Forms.Wizard;
using MultiDRX.Settings;

namespace GalleRex.BrowserOne.Wizards.Connect
{
    /// <summary>
    /// Summary description for LiveSettingsPage.
    /// </summary>
    internal class LiveSettingsPage : WizardPage, IStringManaged
    {
        private System.ComponentModel.IContainer components;
        private MultiDRX.Controls.LiveSettingsControl liveSettingsControl1;

        /// <summary>
        /// Sets no title, subtitle or SettingsChanged handler.
        /// </summary>
        public LiveSettingsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets the localized title and texts and ties settings edits to the
        /// wizard's button refresh.
        /// </summary>
        public LiveSettingsPage(ConnectionWizardForm parent)
            : base(parent)
        {
            this.InitializeComponent();
            this.Title = this.StringManager.GetString("WIZCONN_LIVE_TITLE");
            this.Subtitle = this.StringManager.GetString("WIZCONN_LIVE_SUBTITLE");
            this.StringManager.SetControlText(this);
            this.liveSettingsControl1.SettingsChanged += new EventHandler(liveSettingsControl1_SettingsChanged);
        }

        private void liveSettingsControl1_SettingsChanged(object sender, EventArgs e)
        {
            this.Wizard.UpdateButtonsStatus();
        }

        /// <summary>
        /// Order sets precedence: the last used settings, then a LiveSettings already held by the
        /// wizard, then the profile's baud rate and init string. Each one overrides the one before.
        /// </summary>
        public override void OnEnterPage()
        {
            base.OnEnterPage();

            ConnectionWizardForm wz = (ConnectionWizardForm)this.Wizard;

            // Recupera le ultime impostazioni per il trasferimento Live
            if (((ConnectionWizardForm)this.Wizard).EnableLastSettings && !String.IsNullOrEmpty(((ConnectionWizardForm)this.Wizard).Settings.LastLiveSettings))
                this.liveSettingsControl1.Settings.Settings = ((ConnectionWizardForm)this.Wizard).Settings.LastLiveSettings;


            // Se erano presenti delle impostazioni di messa in ascolto, le ricopia
            if (wz.ConnectionSettings != null && typeof(LiveSettings) == wz.ConnectionSettings.GetType())
            {
                // Only an exact LiveSettings type is copied, not a subclass. The control gets the
                // Clone() result, so edits stay off the wizard's object until GetNextPage.
                this.liveSettingsControl1.Settings = ((LiveSettings)wz.ConnectionSettings).Clone();
            }

            // Se è stato selezionato un profilo, usa il BaudRate e la stringa di inizializzazione del profilo
            if (wz.ModemProfile != null && !wz.ModemProfile.IsEmpty)
            {
                this.liveSettingsControl1.Settings.BaudRate = wz.ModemProfile.BaudRate;
                this.liveSettingsControl1.Settings.ModemInitString.CustomParameters = (wz.ModemProfile.ModemInit);
            }

            // Altrimenti usa le informazioni del profilo di default, come Baudrate e stringa di inizializzazione
            this.liveSettingsControl1.DefaultBaudRate = wz.DefaultProfile.BaudRate;
            // The defaults are set on every entry, whether or not a profile was applied above.
            this.liveSettingsControl1.DefaultModemInit = wz.DefaultProfile.ModemInit;

            // Abilita o meno la selezione di profili gsm
            this.liveSettingsControl1.AllowGSM = wz.AllowGSM;

            this.liveSettingsControl1.Focus();
        }

        public override WizardPage GetNextPage()
        {
            ConnectionWizardForm wz = (ConnectionWizardForm)this.Wizard;

            // Salva le ultime impostazioni di trasferimento live
            wz.Settings.LastLiveSettings = this.liveSettingsControl1.Settings.Settings;

            // Salva il nome dell'ultimo profilo usato
            if (wz.ModemProfile != null) wz.Settings.LastLiveProfile = wz.ModemProfile.FullDescription;

            // Hands over the control's own settings object. Re-entering the page clones it again.
            wz.ConnectionSettings = this.liveSettingsControl1.Settings;

            return base.GetNextPage();
        }

        public override bool ValidatePage()
        {
            // A port name needs at least four characters, so "COM1" passes and "COM" does not.
            // Passwords need at least six.
            if (this.liveSettingsControl1.Settings.COMPort.Length < 4) return false;
            if (this.liveSettingsControl1.Settings.Password.Length < 6) return false;
            return base.ValidatePage();
        }

        /// <summary>
        /// sintassi rapida per il localization
        /// </summary>
        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.liveSettingsControl1 = new MultiDRX.Controls.LiveSettingsControl();
            this.SuspendLayout();
            // 
            // liveSettingsControl1
            // 
            this.liveSettingsControl1.BackColor = System.Drawing.Color.Transparent;
            this.liveSettingsControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.liveSettingsControl1.Location = new System.Drawing.Point(17, 0);
            this.liveSettingsControl1.Name = "liveSettingsControl1";
            this.liveSettingsControl1.Size = new System.Drawing.Size(396, 156);
            this.liveSettingsControl1.TabIndex = 0;
            // 
            // LiveSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.liveSettingsControl1);
            this.Name = "LiveSettingsPage";
            this.Size = new System.Drawing.Size(430, 160);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
