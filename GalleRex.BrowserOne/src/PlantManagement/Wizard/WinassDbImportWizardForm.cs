/*
 * Imports a package file into a plant connection through a three-page wizard: file selection, an
 * import progress page and a completion page. The pages receive the form itself and share state
 * through it: Connection, fixed at construction, and ImportPackageFileName, which can be set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Browsers.PlantManagement;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.BrowserOne.PlantManagement.Wizard.WinassDbImport;

namespace GalleRex.BrowserOne.PlantManagement.Wizard
{
    public  class WinassDbImportWizardForm : WizardForm, IStringManaged
    {
        private PlantConnection _connection = null;
        private IContainer components;
        private string _importPackageFileName = string.Empty;

        public WinassDbImportWizardForm(PlantConnection connection)
        {
            // Runs before the pages are created so that the form is fully built first; the
            // localization in the last constructor line covers it once the pages are in place.
            InitializeComponent();
            this.Connection = connection;

            WizardPage pgIntro = new SelectFilePage(this);
            ProgressPage pgAction = new PerformDbImportPage(this);
            WizardPage pgSummary = new ImportCompleted(this);

            // AddNextPage links the pages into the order intro, then import, then summary.
            pgIntro.AddNextPage(pgAction);
            pgAction.AddNextPage(pgSummary);

            StringManager.SetControlText(this);
        }

        public PlantConnection Connection
        {
            get { return _connection; }
            private set { _connection = value; }
        }

        public string ImportPackageFileName
        {
            get { return _importPackageFileName; }
            set { _importPackageFileName = value; }
        }

        #region IStringManaged
        public StringManager StringManager
        {
            // Returns the shared instance from BOLocalization on each call; nothing is cached in
            // the form.
            get { return BOLocalization.getInstance().StringManager; }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            // 
            // WinassDbImportWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 388);
            this.Name = "WinassDbImportWizardForm";
            this.Tag = "WinassDbImportWizardForm";
            this.Text = "WinassDbImportWizardForm";
            this.ResumeLayout(false);

        }

    }
}
