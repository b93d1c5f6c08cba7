/*
 * Runs the import step of the database import wizard as a progress page. Back is disabled on
 * entry. PerformImportOperations then imports the package file chosen in the wizard over the
 * wizard's connection. Any exception turns into an abort that shows the exception text and
 * re-enables Back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.BrowserOne.Properties;
using GalleRex.Browsers.WinAssImportTool;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.PlantManagement.Wizard.WinassDbImport
{
    public partial class PerformDbImportPage : ProgressPage, IStringManaged
    {
        public PerformDbImportPage(WinassDbImportWizardForm parent)
            : base (parent, new PerformImportOperations(parent))
        {
            InitializeComponent();
            StringManager.SetControlText(this);
        }

        /// <summary>
        /// Re-enables Back and refreshes the wizard buttons so the user can leave the page after a
        /// failed import.
        /// </summary>
        protected override void OnAborted()
        {
            base.BackButtonEnabled = true;
            this.Wizard.UpdateButtonsStatus();
        }

        public override void OnEnterPage()
        {
            this.BackButtonEnabled = false;
            base.OnEnterPage();
        }

        //-------------------------- proprietà --------------------------
        public WinassDbImportWizardForm Wizard
        {
            get { return (WinassDbImportWizardForm)base.Wizard; }
        }

        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }
    }

    public class PerformImportOperations : ProgressOperation
    {
        private WinassDbImportWizardForm _wizard;

        public PerformImportOperations(WinassDbImportWizardForm wizard)
        {
            _wizard = wizard;
        }

        /// <summary>
        /// IsCompleted is set only when StartImport returns normally. On an exception, the method
        /// replaces the message, calls OnAborted and returns with IsCompleted left unset.
        /// </summary>
        protected override void Run()
        {
            this.Message = _wizard.StringManager.GetString("WIZPERFORMDBIMPORT_MESSAGE");

            WinassDbImportManager importManager = new WinassDbImportManager(_wizard.Connection);
            try
            {
                importManager.StartImport(_wizard.ImportPackageFileName);
            }
            catch (Exception ex)
            {
                this.Message = ex.Message;
                OnAborted();
                return;
            }
            base.IsCompleted = true;
        }
    }
}
