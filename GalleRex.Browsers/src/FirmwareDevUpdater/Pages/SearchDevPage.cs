/*
 * Wizard page that runs a device search operation and shows block-style progress. It keeps the
 * user on the page by disabling Back and cancelling close requests. It reports itself valid once
 * the wizard's firmware information holds at least one present entry, and its control text comes
 * from the shared localization string manager.
 */
using GalleRex.Localization;
using GalleRex.Forms.Wizard;
using GalleRex.Browsers.FwDevUpdater;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages
{
    public class SearchDevPage : ProgressPage, IStringManaged
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        /// <summary>
        /// The search operation is built from the same parent wizard, and InitializeComponent runs
        /// before the progress style and localized text are applied.
        /// </summary>
        public SearchDevPage( FwDevUpdateWizardForm parent ) : base( parent, new PerformDevSearchOperations( parent ) )
        {
            InitializeComponent();
            ProgressBarStyle = System.Windows.Forms.ProgressBarStyle.Blocks;

            StringManager.SetControlText( this );
        }

        public FirmwareDevUpdateWizardForm Wizard
        {
            // Casting through object compiles whatever base.Wizard's declared type is, so a wizard
            // of another type fails only at run time with an InvalidCastException.
            get { return (FirmwareDevUpdateWizardForm)(object)base.Wizard; }
        }

        public bool IsValid
        {
            get
            {
                // The loop stops at the first present entry, so an empty list yields false.
                bool valid = false;

                for(int i = 0;i < Wizard.FirmwareInformation.Count;i++)
                {
                    if(Wizard.FirmwareInformation[ i ].IsPresent)
                    {
                        valid = true;
                        break;
                    }
                }

                return valid;
            }
        }

        /// <summary>
        /// Prevent closing wizard by pressing Esc button or closing from system menu
        /// </summary>
        /// <seealso cref="CloseBehavior"/>
        /// <seealso cref="PageCloseBehavior"/>
        public override void OnCloseWizard( System.Windows.Forms.FormClosingEventArgs args )
        {
            base.OnCloseWizard( args );
            // Cancel is set after the base call so it overrides whatever the base handler decided.
            args.Cancel = true;
        }

        /// <summary>
        /// Called when entering page
        /// </summary>
        public override void OnEnterPage()
        {
            BackButtonEnabled = false;
            base.OnEnterPage();
        }

        public StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }
    }
}
