/*
 * Wizard page that shows a progress bar while a PerformCheckPackageOperations, built from the same
 * wizard form, checks the update package. Entering the page disables the Back button, and an
 * aborted check turns it back on so the user can leave the page.
 */
using System.Windows.Forms;

using GalleRex.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.Browsers;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages
{
	public class CheckDevPackagePage : ProgressPage, IStringManaged
	{
		private System.ComponentModel.IContainer components = null;

		public CheckDevPackagePage(FirmwareDevUpdateWizardForm parent) : base(parent, new PerformCheckPackageOperations(parent))
		{
			InitializeComponent();
			this.ProgressBarStyle = System.Windows.Forms.ProgressBarStyle.Blocks;
			StringManager.SetControlText(this);
		}

		protected override void OnAborted()
		{
			// Back is re-enabled only on abort, and UpdateButtonsStatus then refreshes the
			// wizard's buttons so the change is shown.
			BackButtonEnabled = true;
			Wizard.UpdateButtonsStatus();
		}

		public override void OnEnterPage() {
			base.BackButtonEnabled = false;
			base.OnEnterPage();
		}

		/// <summary>
		/// Special localized access for clean code
		/// </summary>
		public GalleRex.Localization.StringManager StringManager {
			get { return GalleRex.Browsers.BSLocalization.getInstance().StringManager; }
		}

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
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CheckDevPackagePage";
			this.Size = new System.Drawing.Size(399, 135);
			this.ResumeLayout(false);
		}
	}
}
