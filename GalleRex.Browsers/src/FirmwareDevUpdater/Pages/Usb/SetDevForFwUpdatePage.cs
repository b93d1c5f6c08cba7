/*
 * Shows a wizard page with three instruction labels and a picture telling the user how to put the
 * device into firmware update mode. The wizard-taking constructor builds the controls, then
 * localizes them and the title through the shared StringManager. OnEnterPage runs on each entry
 * and changes the picture and the red middle line only when the wizard's update package reports
 * device class 0x51. The Wizard property returns the base wizard as FirmwareDevUpdateWizardForm so
 * that the package can be read.
 */
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Browsers.FwDevUpdater;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;



namespace GalleRex.Browsers.FirmwareDevUpdater.Pages.Usb
{
    /// <summary>
    /// Page telling the user how to put the device into firmware update mode.
    /// </summary>
    public class SetDevForFwUpdatePage : WizardPage, IStringManaged
    {
        /// <summary>
        /// The three labels sit 20 pixels apart, at y 6, 26 and 46. The middle one,
        /// lblWizSetDevForFwUpdate2, is drawn in red.
        /// </summary>
        private System.Windows.Forms.Label lblWizSetDevForFwUpdate1;
        private System.Windows.Forms.Label lblWizSetDevForFwUpdate3;
        private System.Windows.Forms.Label lblWizSetDevForFwUpdate2;
        private PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This constructor leaves the texts untranslated and Title unset.
        /// </summary>
        public SetDevForFwUpdatePage()
        {
            InitializeComponent();
        }

        public SetDevForFwUpdatePage(FwDevUpdateWizardForm parent)
            : base(parent)
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it sets the text of the controls that
            // InitializeComponent creates.
            this.StringManager.SetControlText(this);
            // Only Title is set here; Subtitle is left as the base WizardPage has it.
            this.Title = this.StringManager.GetString("WIZDEVUSBPAGE_TITLE");
        }
        //========================================================
        public override void OnEnterPage()
        {
            // Only device class 0x51 changes the picture and the red instruction line. Any other
            // class keeps the texts and picture set in InitializeComponent.
            if ( Wizard.UpdatePackage.DeviceClass ==  0x51) //81
            {
                pictureBox1.Image = Properties.Resources.GatewayNGTRX_D5_up;
                // The text is read by the key that matches the label's name, with 5 as the extra
                // argument to GetString.
                lblWizSetDevForFwUpdate2.Text = StringManager.GetString("lblWizSetDevForFwUpdate2", 5);
            }
        }
        //==========================================================================
        public FirmwareDevUpdateWizardForm Wizard
        {
            // A plain cast: it returns null when base.Wizard is null and throws
            // InvalidCastException when the wizard is of another type.
            get { return (FirmwareDevUpdateWizardForm)base.Wizard; }
        }
        #region IStringManaged Membri di
        /// <summary>
        /// Taken from the shared localization instance on every access.
        /// </summary>
        public virtual StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }
        #endregion

        /// <summary>
        /// Pulisce le risorse in uso.
        /// </summary>
        /// <param name="disposing">Impostato su true se le risorse gestite devono essere eliminate; false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components starts as null and InitializeComponent never assigns it, so this check
            // keeps Dispose from calling through null.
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
            this.lblWizSetDevForFwUpdate1 = new System.Windows.Forms.Label();
            this.lblWizSetDevForFwUpdate3 = new System.Windows.Forms.Label();
            this.lblWizSetDevForFwUpdate2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWizSetDevForFwUpdate1
            // 
            this.lblWizSetDevForFwUpdate1.Location = new System.Drawing.Point(7, 6);
            this.lblWizSetDevForFwUpdate1.Name = "lblWizSetDevForFwUpdate1";
            this.lblWizSetDevForFwUpdate1.Size = new System.Drawing.Size(380, 20);
            this.lblWizSetDevForFwUpdate1.TabIndex = 5;
            this.lblWizSetDevForFwUpdate1.Tag = "lblWizSetDevForFwUpdate1";
            this.lblWizSetDevForFwUpdate1.Text = "Impostare il dispositivo in modalità Aggiornamento Firmware";
            // 
            // lblWizSetDevForFwUpdate3
            // 
            this.lblWizSetDevForFwUpdate3.Location = new System.Drawing.Point(7, 46);
            this.lblWizSetDevForFwUpdate3.Name = "lblWizSetDevForFwUpdate3";
            this.lblWizSetDevForFwUpdate3.Size = new System.Drawing.Size(380, 20);
            this.lblWizSetDevForFwUpdate3.TabIndex = 7;
            this.lblWizSetDevForFwUpdate3.Tag = "lblWizSetDevForFwUpdate3";
            this.lblWizSetDevForFwUpdate3.Text = "quindi proseguire allo step successivo.";
            // 
            // lblWizSetDevForFwUpdate2
            // 
            this.lblWizSetDevForFwUpdate2.ForeColor = System.Drawing.Color.Red;
            this.lblWizSetDevForFwUpdate2.Location = new System.Drawing.Point(7, 26);
            this.lblWizSetDevForFwUpdate2.Name = "lblWizSetDevForFwUpdate2";
            this.lblWizSetDevForFwUpdate2.Size = new System.Drawing.Size(380, 20);
            this.lblWizSetDevForFwUpdate2.TabIndex = 6;
            this.lblWizSetDevForFwUpdate2.Tag = "";
            this.lblWizSetDevForFwUpdate2.Text = "(alzare il dipswitch 5 e poi premere e rilasciare il pulsante reset)";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Image = global::GalleRex.Browsers.Properties.Resources.GatewayNGTRX_D5_up;
            this.pictureBox1.ImageLocation = "";
            this.pictureBox1.Location = new System.Drawing.Point(43, 79);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(380, 291);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // SetDevForFwUpdatePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblWizSetDevForFwUpdate3);
            this.Controls.Add(this.lblWizSetDevForFwUpdate2);
            this.Controls.Add(this.lblWizSetDevForFwUpdate1);
            this.Name = "SetDevForFwUpdatePage";
            this.Size = new System.Drawing.Size(467, 390);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

       
        #endregion


    }
}
