/*
 * Instruction page with three labels and a stretched picture of the unit, shown before the audio
 * update continues. When built with a wizard parent, it takes its title from a localized key,
 * turns Back off and runs StringManager over its controls. The parameterless constructor skips all
 * three steps.
 */
#region usings

using System.Text;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.Browsers.GallerexHercola.Pages;
using GalleRex.Browsers.GallerexHercola.Properties;

#endregion

namespace GalleRex.Browsers.GallerexHercola.Wizards.FirmwareUpdate
{
    public class SetUnitForAudioUpdatePage : WizardPage, IStringManaged
    {
        private System.ComponentModel.IContainer components;
        private Label lblWizSetUnitForAudioUpdate1;
        private PictureBox pictureBox1;
        private Label lblWizSetUnitForAudioUpdate2;
        private Label lblWizSetUnitForAudioUpdate3;

        #region Constructors

        public SetUnitForAudioUpdatePage()
        {
            InitializeComponent();
            
        }

        public SetUnitForAudioUpdatePage(FirmwareUpdateWizardForm parent)
            : base(parent)
        {
            InitializeComponent();
            Title = StringManager.GetString("WIZSTARTAUDIOUPDATE_TITLE");
            // Back is disabled for the whole page; nothing here turns it on again.
            this.BackButtonEnabled = false;
            Bitmap img = Resources.Hercola_J7_opened;
            this.pictureBox1.Image = img;
            // Runs last so the controls it localizes already exist.
            StringManager.SetControlText(this);
        }
        #endregion

        #region Properties

        public StringManager StringManager
        {
            get { return HercolaLocalization.getInstance().StringManager; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblWizSetUnitForAudioUpdate1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblWizSetUnitForAudioUpdate2 = new System.Windows.Forms.Label();
            this.lblWizSetUnitForAudioUpdate3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWizSetUnitForAudioUpdate1
            // 
            this.lblWizSetUnitForAudioUpdate1.Location = new System.Drawing.Point(6, 0);
            this.lblWizSetUnitForAudioUpdate1.Name = "lblWizSetUnitForAudioUpdate1";
            this.lblWizSetUnitForAudioUpdate1.Size = new System.Drawing.Size(380, 20);
            this.lblWizSetUnitForAudioUpdate1.TabIndex = 2;
            this.lblWizSetUnitForAudioUpdate1.Tag = "lblWizSetUnitForAudioUpdate1";
            this.lblWizSetUnitForAudioUpdate1.Text = "Impostare nuovamente la centrale in modalità operativa";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Image = Resources.Hercola_J7_opened;
            this.pictureBox1.ImageLocation = "";
            this.pictureBox1.Location = new System.Drawing.Point(9, 63);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(377, 261);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // lblWizSetUnitForAudioUpdate2
            // 
            this.lblWizSetUnitForAudioUpdate2.ForeColor = System.Drawing.Color.Red;
            this.lblWizSetUnitForAudioUpdate2.Location = new System.Drawing.Point(6, 20);
            this.lblWizSetUnitForAudioUpdate2.Name = "lblWizSetUnitForAudioUpdate2";
            this.lblWizSetUnitForAudioUpdate2.Size = new System.Drawing.Size(380, 20);
            this.lblWizSetUnitForAudioUpdate2.TabIndex = 4;
            this.lblWizSetUnitForAudioUpdate2.Tag = "lblWizSetUnitForAudioUpdate2";
            this.lblWizSetUnitForAudioUpdate2.Text = "(aprire il ponticello S6 e poi premere e rilasciare il pulsante reset),";
            // 
            // lblWizSetUnitForAudioUpdate3
            // 
            this.lblWizSetUnitForAudioUpdate3.Location = new System.Drawing.Point(6, 40);
            this.lblWizSetUnitForAudioUpdate3.Name = "lblWizSetUnitForAudioUpdate3";
            this.lblWizSetUnitForAudioUpdate3.Size = new System.Drawing.Size(380, 20);
            this.lblWizSetUnitForAudioUpdate3.TabIndex = 5;
            this.lblWizSetUnitForAudioUpdate3.Tag = "lblWizSetUnitForAudioUpdate3";
            this.lblWizSetUnitForAudioUpdate3.Text = "quindi proseguire allo step successivo.";
            // 
            // SetUnitForAudioUpdatePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblWizSetUnitForAudioUpdate3);
            this.Controls.Add(this.lblWizSetUnitForAudioUpdate2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblWizSetUnitForAudioUpdate1);
            this.Name = "SetUnitForAudioUpdatePage";
            this.Size = new System.Drawing.Size(392, 330);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
