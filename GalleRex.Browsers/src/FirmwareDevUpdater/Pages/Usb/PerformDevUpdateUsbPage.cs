/*
 * Progress page for the USB update. It hosts a PerformDevUpdateUsbOperations built from the same
 * wizard form, shows a block-style progress bar and localizes its controls through the shared
 * string manager on construction.
 */
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.Browsers;
using GalleRex.Forms;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages.Usb
{
	/// <summary>
	/// Pagina dell'aggiornamento USB che si occupa di effettuare l'aggiornamento
	/// </summary>
	public class PerformDevUpdateUsbPage : ProgressPage, IStringManaged
	{
		private System.ComponentModel.IContainer components = null;

		public PerformDevUpdateUsbPage(FwDevUpdater.FwDevUpdateWizardForm parent) : base(parent, new PerformDevUpdateUsbOperations(parent))
		{
			InitializeComponent();
			this.ProgressBarStyle = System.Windows.Forms.ProgressBarStyle.Blocks;
			StringManager.SetControlText(this);
		}

		/// <summary>
		/// Special localized access for clean code
		/// </summary>
		public virtual GalleRex.Localization.StringManager StringManager {
			// Reads the localization singleton on every access, and being virtual it lets a
			// subclass supply another string manager.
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
			this.Name = "PerformDevUpdateUsbPage";
			this.Size = new System.Drawing.Size(415, 212);
			this.ResumeLayout(false);
		}
	}
}
