/*
 * Wizard page where the user chooses a standard or an emergency device update, with standard
 * checked by default. The radio choice is written to the wizard's UpdateMode. GetNextPage clears
 * the device and audio fields held on the wizard, then branches to the second next page for
 * emergency and to the first otherwise.
 */
#region usings

using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.Browsers.GallerexHercola.Pages;

#endregion

namespace GalleRex.Browsers.GallerexHercola.Wizards.FirmwareUpdate
{
    public class GetUpdateSettingPage : WizardPage, IStringManaged
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton chkWizGetSetupYes;
        private System.Windows.Forms.RadioButton chkWizGetSetupNo;
        private System.Windows.Forms.Label lblWizGetSetupMessage;
        private System.Windows.Forms.GroupBox groupWizDeviceUpdate;

        #region Constructors

        /// <summary>
        /// Builds the controls only, without a wizard, title or localized text.
        /// </summary>
        public GetUpdateSettingPage()
        {
            InitializeComponent();
            
        }

        public GetUpdateSettingPage(FirmwareUpdateWizardForm parent) : base(parent)
        {
            InitializeComponent();
            Title = StringManager.GetString("WIZGETUPDATESETTING_TITLE");
            StringManager.SetControlText(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Casts the base wizard, so it throws InvalidCastException if the page sits in another
        /// wizard type.
        /// </summary>
        public FirmwareUpdateWizardForm Wizard
        {
            get { return (FirmwareUpdateWizardForm) base.Wizard; }
        }

        public StringManager StringManager
        {
            get { return HercolaLocalization.getInstance().StringManager; }
        }

        #endregion

		/// <summary>
		/// Wired only to the emergency button. In one radio group it fires on both check and
		/// uncheck, so this single handler tracks both choices and warns only when emergency
		/// becomes selected.
		/// </summary>
		private void chkWizGetSetupNo_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkWizGetSetupYes.Checked)
			{
				this.Wizard.UpdateMode = DeviceUpdateMode.Standard;
			}
			else
			{
				this.Wizard.UpdateMode = DeviceUpdateMode.Emergency;
			}

			if (chkWizGetSetupNo.Checked)
			{

                Wizard.Module.ManagedMsgBox.ShowMessageFromKey("WIZGETSETUPSTART_WARNING", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
		}

        public override WizardPage GetNextPage()
        {
            // Discards device and audio values left from any earlier pass before moving on.
            Wizard.Device = null;
            Wizard.AudioVersion = null;
            Wizard.AudioLang = string.Empty;

            // nextPages needs at least two entries for the emergency branch.
            if (this.Wizard.UpdateMode == DeviceUpdateMode.Emergency)
                return nextPages[1];
            else
                return nextPages[0];
        }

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
            this.chkWizGetSetupYes = new System.Windows.Forms.RadioButton();
            this.chkWizGetSetupNo = new System.Windows.Forms.RadioButton();
            this.lblWizGetSetupMessage = new System.Windows.Forms.Label();
            this.groupWizDeviceUpdate = new System.Windows.Forms.GroupBox();
            this.groupWizDeviceUpdate.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkWizGetSetupYes
            // 
            this.chkWizGetSetupYes.Checked = true;
            this.chkWizGetSetupYes.Location = new System.Drawing.Point(24, 25);
            this.chkWizGetSetupYes.Name = "chkWizGetSetupYes";
            this.chkWizGetSetupYes.Size = new System.Drawing.Size(360, 17);
            this.chkWizGetSetupYes.TabIndex = 5;
            this.chkWizGetSetupYes.TabStop = true;
            this.chkWizGetSetupYes.Tag = "chkWizGetSetupYes";
            this.chkWizGetSetupYes.Text = "Aggiornamento standard";
            this.chkWizGetSetupYes.UseVisualStyleBackColor = true;
            // 
            // chkWizGetSetupNo
            // 
            this.chkWizGetSetupNo.Location = new System.Drawing.Point(24, 54);
            this.chkWizGetSetupNo.Name = "chkWizGetSetupNo";
            this.chkWizGetSetupNo.Size = new System.Drawing.Size(360, 17);
            this.chkWizGetSetupNo.TabIndex = 6;
            this.chkWizGetSetupNo.Tag = "chkWizGetSetupNo";
            this.chkWizGetSetupNo.Text = "Aggiornamento di emergenza";
            this.chkWizGetSetupNo.UseVisualStyleBackColor = true;
            this.chkWizGetSetupNo.CheckedChanged += new System.EventHandler(this.chkWizGetSetupNo_CheckedChanged);
            // 
            // lblWizGetSetupMessage
            // 
            this.lblWizGetSetupMessage.Location = new System.Drawing.Point(39, 74);
            this.lblWizGetSetupMessage.Name = "lblWizGetSetupMessage";
            this.lblWizGetSetupMessage.Size = new System.Drawing.Size(345, 44);
            this.lblWizGetSetupMessage.TabIndex = 7;
            this.lblWizGetSetupMessage.Tag = "lblWizGetSetupMessage";
            this.lblWizGetSetupMessage.Text = "(da utilizzare in caso di malfunzionamenti della centrale che ne impediscono la corretta accensione)";
            // 
            // groupWizDeviceUpdate
            // 
            this.groupWizDeviceUpdate.Controls.Add(this.chkWizGetSetupNo);
            this.groupWizDeviceUpdate.Controls.Add(this.lblWizGetSetupMessage);
            this.groupWizDeviceUpdate.Controls.Add(this.chkWizGetSetupYes);
            this.groupWizDeviceUpdate.Location = new System.Drawing.Point(12, 12);
            this.groupWizDeviceUpdate.Name = "groupWizDeviceUpdate";
            this.groupWizDeviceUpdate.Size = new System.Drawing.Size(407, 127);
            this.groupWizDeviceUpdate.TabIndex = 8;
            this.groupWizDeviceUpdate.TabStop = false;
            this.groupWizDeviceUpdate.Tag = "groupWizDeviceUpdate";
            this.groupWizDeviceUpdate.Text = "Modalità di aggiornamento centrale";
            // 
            // GetUpdateSettingPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupWizDeviceUpdate);
            this.Name = "GetUpdateSettingPage";
            this.Size = new System.Drawing.Size(435, 154);
            this.groupWizDeviceUpdate.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
