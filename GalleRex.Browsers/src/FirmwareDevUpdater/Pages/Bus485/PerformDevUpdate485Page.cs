/*
 * A wizard progress page that runs the bus-485 device firmware update through
 * PerformDevUpdate485Operations. It locks the Back button on entry and gives it back only if the
 * operation is aborted. Any attempt to close the wizard is cancelled while the operation has not
 * completed. Control texts are localized through the browsers' StringManager.
 */
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Forms.Wizard;
using GalleRex.Forms;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages.Bus485
{
  public class PerformDevUpdate485Page : ProgressPage, IStringManaged
  {
    private System.ComponentModel.IContainer components = null;

    public PerformDevUpdate485Page(FwDevUpdater.FwDevUpdateWizardForm parent)
      : base(parent, new PerformDevUpdate485Operations(parent))
    {
      InitializeComponent();

      ProgressBarStyle = ProgressBarStyle.Blocks;

      StringManager.SetControlText(this);
    }

    protected override void OnAborted()
    {
      // The button state alone does not redraw, so the wizard is asked to refresh its buttons.
      BackButtonEnabled = true;
      Wizard.UpdateButtonsStatus();
    }
    public override void OnEnterPage()
    {
      // Disabled before the base starts the page, so Back cannot be pressed once progress begins.
      BackButtonEnabled = false;
      base.OnEnterPage();
    }

    public override void OnCloseWizard(System.Windows.Forms.FormClosingEventArgs args)
    {
      base.OnCloseWizard(args);

      // Base runs first; Cancel is then forced to true whatever the base set, as long as the
      // operation is incomplete.
      if (!Operation.IsCompleted)
      {
        args.Cancel = true;
      }
    }

    #region IStringManaged Membri di

    public virtual GalleRex.Localization.StringManager StringManager
    {
      get { return GalleRex.Browsers.BSLocalization.getInstance().StringManager; }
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
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }
  }
}
