/*
 * A firmware-update wizard page that runs GetSetupOperations with a block-style progress bar and
 * localized control text. Back stays disabled while the page is entered and is re-enabled only
 * when the operation aborts.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Browsers.Devices;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;

namespace GalleRex.Browsers.GallerexHercola.Wizards.FirmwareUpdate
{
    public class GetSetupPage : ProgressPage, IStringManaged
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public GetSetupPage(FirmwareUpdateWizardForm parent)
            :
            base(parent, new GetSetupOperations(parent))
        {
            InitializeComponent();
            ProgressBarStyle = ProgressBarStyle.Blocks;
            StringManager.SetControlText(this);
        }


        protected override void OnAborted()
        {
            // Re-enabling Back on abort lets the user return and retry; UpdateButtonsStatus makes
            // the wizard reflect the change.
            BackButtonEnabled = true;
            Wizard.UpdateButtonsStatus();
        }

        public override void OnEnterPage()
        {
            // Back is turned off before the base class handles page entry.
            BackButtonEnabled = false;
            base.OnEnterPage();
        }

        public StringManager StringManager { get { return HercolaLocalization.getInstance().StringManager; } }
    }
}
