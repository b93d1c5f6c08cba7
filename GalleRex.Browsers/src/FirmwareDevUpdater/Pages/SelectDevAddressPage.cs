/*
 * Wizard page that tells the user which device address will be updated, taking the address from
 * the wizard's update package each time the page is entered. The parameterless constructor only
 * builds the controls, while the wizard constructor also localizes them and sets the title and
 * subtitle.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.Browsers;
using GalleRex.Browsers.FwDevUpdater;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages
{
	/// <summary>
	/// Descrizione di riepilogo per SelectDevAddressPage.
	/// </summary>
	public class SelectDevAddressPage : WizardPage, IStringManaged
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Label lblWizSummaryDeviceAddress;

		#region constructor

		public SelectDevAddressPage()
		{
			InitializeComponent();
		}

		public SelectDevAddressPage(FwDevUpdateWizardForm parent) : base(parent)
		{
			InitializeComponent();
			StringManager.SetControlText(this);
			Title = StringManager.GetString("UPDEV_SELECTION_Title");
			Subtitle = StringManager.GetString("UPDEV_SELECTION_ADDRESS_SubTitle");
		}

		#endregion

		#region properties

		public FwDevUpdateWizardForm Wizard {
			// Casts the base wizard to FwDevUpdateWizardForm, so the page expects to be hosted by
			// that form.
			get { return (FwDevUpdateWizardForm) base.Wizard; }
		}

		#endregion

		/// <summary>
		/// Special localized access for clean code
		/// </summary>
		public virtual GalleRex.Localization.StringManager StringManager {
			get { return GalleRex.Browsers.BSLocalization.getInstance().StringManager; }
		}

		#region Event Handler
		public override void OnEnterPage()
		{
			// Replaces the designer's placeholder text with the localized format filled in with
			// DeviceAddress, so the label shows the package as it is at entry.
			lblWizSummaryDeviceAddress.Text = StringManager.GetString(
				"lblWizSummaryDeviceAddressSelected", new object[] { Wizard.UpdatePackage.DeviceAddress });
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

		private void InitializeComponent()
		{
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.lblWizSummaryDeviceAddress = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = GalleRex.Browsers.Properties.Resources.address;
			this.pictureBox3.Location = new System.Drawing.Point(194, 131);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(72, 72);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 74;
			this.pictureBox3.TabStop = false;
			// 
			// lblWizSummaryDeviceAddress
			// 
			this.lblWizSummaryDeviceAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWizSummaryDeviceAddress.Location = new System.Drawing.Point(3, 241);
			this.lblWizSummaryDeviceAddress.Name = "lblWizSummaryDeviceAddress";
			this.lblWizSummaryDeviceAddress.Size = new System.Drawing.Size(461, 44);
			this.lblWizSummaryDeviceAddress.TabIndex = 73;
			this.lblWizSummaryDeviceAddress.Tag = "lblWizSummaryDeviceAddress";
			this.lblWizSummaryDeviceAddress.Text = "Verrà aggiornato il dispositivo all'indirizzo 1";
			this.lblWizSummaryDeviceAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SelectDevAddressPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.lblWizSummaryDeviceAddress);
			this.Name = "SelectDevAddressPage";
			this.Size = new System.Drawing.Size(467, 390);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
