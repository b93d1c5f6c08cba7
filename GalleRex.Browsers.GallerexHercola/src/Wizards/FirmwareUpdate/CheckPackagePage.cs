/*
 * Wizard page that runs the package check through PerformCheckPackageOperations and reuses
 * ProgressPage to show its progress as blocks. Back is disabled when the page is entered and
 * re-enabled if the operation is aborted.
 */
#region usings

using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.Browsers.GallerexHercola.Pages;

#endregion

namespace GalleRex.Browsers.GallerexHercola.Wizards.FirmwareUpdate
{
    public class CheckPackagePage : ProgressPage, IStringManaged
    {
        private System.ComponentModel.IContainer components;

        public CheckPackagePage(FirmwareUpdateWizardForm parent) : base(parent, new PerformCheckPackageOperations(parent))
        {
            InitializeComponent();
            ProgressBarStyle = System.Windows.Forms.ProgressBarStyle.Blocks;
            // Runs after InitializeComponent so the controls to localize already exist.
            StringManager.SetControlText(this);
        }

        protected override void OnAborted()
        {
            BackButtonEnabled = true;
            // Asks the wizard to refresh its buttons after the Back flag changes.
            this.Wizard.UpdateButtonsStatus();
        }

        public override void OnEnterPage()
        {
            // Set before base.OnEnterPage so the flag is already off when the base starts the
            // page.
            this.BackButtonEnabled = false;

            base.OnEnterPage();
        }

        public StringManager StringManager
        {
            get { return HercolaLocalization.getInstance().StringManager; }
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

    }
}
