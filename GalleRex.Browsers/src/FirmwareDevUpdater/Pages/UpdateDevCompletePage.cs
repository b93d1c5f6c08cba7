/*
 * Shows the last page of the device firmware update wizard. On entry, if the update ran over the
 * 485 bus and a device is present, it subscribes to the bootloader status completion and then
 * sends the request. The warning panel becomes visible only when that request fails with the Fail
 * error code. Any other result, and every other update type, leaves the panel hidden.
 */
using System.Windows.Forms;

using GalleRex.Forms;
using GalleRex.Forms.Wizard;

using GalleRex.Browsers.FwDevUpdater;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages
{
	/// <summary>
	/// Summary description for UpdateDevCompletePage.
	/// </summary>
	public partial class UpdateDevCompletePage : GalleRex.Forms.Wizard.WizardPage, GalleRex.Localization.IStringManaged
	{
    /// <summary>
    /// This constructor only builds the controls. The title, the disabled back button and the
    /// localized texts are set only by the wizard constructor.
    /// </summary>
    public UpdateDevCompletePage()
    {
      InitializeComponent();
    }
	
		public UpdateDevCompletePage(FwDevUpdateWizardForm parent)
      : base((WizardForm)parent, WizardPageType.Completed)
		{
			InitializeComponent();

      Title = this.StringManager.GetString("WIZUPDATECOMPLETED_TITLE");
			BackButtonEnabled = false;
			this.StringManager.SetControlText(this);
		}
		
    public override void OnEnterPage()
    {
      base.OnEnterPage();

      if (Wizard.UpdateType == FimrwareDevUpdateTypeEnum.UpdateByBus485 && Wizard.Device485 != null)
      {
        // The handler is attached before the request starts, so a completion raised during the
        // call still reaches it.
        Wizard.Device485.GetBootloaderStatusRunningCompleted += Device485_GetBootloaderStatusRunningCompleted;
        Wizard.Device485.GetBootloaderStatusRunning();
      }
      else
      {
        pnlCompleteUpdateWarning.Visible = false;
      }
    }

    /// <summary>
    /// This event will be triggered after the GetBootloaderStatusRunning and checks if the device is in bootloading mode
    /// </summary>
    void Device485_GetBootloaderStatusRunningCompleted(MultiDRX.DataEventArgs args)
    {
      if (args.IsSuccessful)
      {
        pnlCompleteUpdateWarning.Visible = false;
      }
      else if (args.ErrorCode == MultiDRX.CommunicationErrors.Fail)
      {
              pnlCompleteUpdateWarning.Visible = true;
      }
      else
      {
        pnlCompleteUpdateWarning.Visible = false;
      }
    }


    public FirmwareDevUpdateWizardForm Wizard
    {
      // The base wizard is cast, so this page must belong to a FirmwareDevUpdateWizardForm.
      get { return (FirmwareDevUpdateWizardForm)base.Wizard; }
    }

    public GalleRex.Localization.StringManager StringManager
    {
      get { return BSLocalization.getInstance().StringManager; }
    }
	}
}
