/*
 * Final wizard page for a USB firmware update, telling the user how to put the device back into
 * operating mode. With the wizard parent it localizes its texts and title; on entry, for device
 * class 81 it sets the gateway image and replaces the red instruction label with a localized
 * string.
 */
using GalleRex.Browsers.FwDevUpdater;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages.Usb 
{
    /// <summary>
    /// Pagina di fine wizard
    /// </summary>
    public partial class SetDevForFwUpdateEndPage : WizardPage, IStringManaged
    {
        /// <summary>
        /// Only builds the controls; texts and title keep their designer defaults because no
        /// localization is applied.
        /// </summary>
        public SetDevForFwUpdateEndPage()
        {
            InitializeComponent();
        }
        public SetDevForFwUpdateEndPage(FwDevUpdateWizardForm parent)
            : base(parent)
        {
            this.InitializeComponent();
            this.StringManager.SetControlText(this);
            this.Title = this.StringManager.GetString("WIZDEVUSBPAGE_TITLE");
        }

        #region from WizardPage
        public override void OnEnterPage()
        {
            // For any other device class, the designer image and label text stay as they are.
            if (Wizard.UpdatePackage.DeviceClass == 81) // 0x51 == Gateway NGTRX4
            {
                pictureBox1.Image = Properties.Resources.GatewayNGTRX_D5_down;
                // Passes 5 as the format argument of the localized string.
                lblWizSetDevForFwUpdate2.Text = StringManager.GetString("lblWizSetDevForFwUpdateEnd2", 5);
            }
        }

        #endregion
        #region Properties
        public new FirmwareDevUpdateWizardForm Wizard
        {
            get
            {
                // base.Wizard must be a FirmwareDevUpdateWizardForm, otherwise this cast throws
                // InvalidCastException.
                return (FirmwareDevUpdateWizardForm)base.Wizard;
            }
        }
        #endregion

        public virtual GalleRex.Localization.StringManager StringManager
        {
            get
            {
                return GalleRex.Browsers.BSLocalization.getInstance().StringManager;
            }
        }
    }
}
