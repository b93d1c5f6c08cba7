/*
 * Hosts a serial settings control in simple mode, without its advanced button, so the user can
 * choose a COM port on this wizard step. The constructor that takes a parent wizard also localizes
 * the control texts, title and subtitle through the shared string manager. Moving forward copies
 * the chosen port into the wizard's connection settings before the base class picks the next page.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;




namespace GalleRex.Browsers.FirmwareDevUpdater.Pages.Usb
{
    public class ConnectDevUpdateUsbPage : WizardPage, IStringManaged
    {
        private System.ComponentModel.IContainer components;
        private MultiDRX.Controls.SerialSettingsControl serialSettingsControl1;

        /// <summary>
        /// Only builds the controls and sets no localized text, title or subtitle.
        /// </summary>
        public ConnectDevUpdateUsbPage()
        {
            InitializeComponent();
        }

        public ConnectDevUpdateUsbPage(FwDevUpdater.FwDevUpdateWizardForm parent) : base(parent)
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the created controls exist to be localized.
            this.StringManager.SetControlText(this);
            this.Title = this.StringManager.GetString("WIZDEVUSBPAGE_TITLE");
            this.Subtitle = this.StringManager.GetString("WIZDEVUSBPAGE_SUBTITLE");
        }
        //========================================================
        public override WizardPage GetNextPage()
        {
            // The port is stored only when the user moves forward, not each time the selection
            // changes.
            Wizard.ConnectionSettings.COMPort = serialSettingsControl1.Settings.COMPort;

            return base.GetNextPage();
        }
        //==========================================================================
        public FirmwareDevUpdateWizardForm Wizard
        {
            // An explicit cast, so it throws InvalidCastException if the base wizard is of another
            // type.
            get { return (FirmwareDevUpdateWizardForm)base.Wizard; }
        }
        #region IStringManaged Membri di
        public virtual StringManager StringManager
        {
            // Each call fetches the manager from the localization singleton instead of caching it.
            get { return BSLocalization.getInstance().StringManager; }
        }
        #endregion
        /// <summary>
        /// Pulisce le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where no component container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.serialSettingsControl1 = new MultiDRX.Controls.SerialSettingsControl();
            this.SuspendLayout();
            // 
            // serialSettingsControl1
            // 
            this.serialSettingsControl1.BackColor = System.Drawing.Color.Transparent;
            this.serialSettingsControl1.Location = new System.Drawing.Point(6, 108);
            this.serialSettingsControl1.Name = "serialSettingsControl1";
            this.serialSettingsControl1.ShowAdvancedButton = false;
            this.serialSettingsControl1.SimpleMode = true;
            this.serialSettingsControl1.Size = new System.Drawing.Size(395, 56);
            this.serialSettingsControl1.TabIndex = 1;
            // 
            // ConnectDevUpdateUsbPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.serialSettingsControl1);
            this.Name = "ConnectDevUpdateUsbPage";
            this.Size = new System.Drawing.Size(406, 273);
            this.ResumeLayout(false);

        }

        



        #endregion
    }
}
