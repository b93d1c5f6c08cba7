/*
 * First import page: the user types or browses to a package path. Each edit asks the wizard to
 * refresh its buttons, and ValidatePage reports whether the path names an existing file. On
 * leaving, the path is stored on the wizard as ImportPackageFileName, where the rest of the wizard
 * can read it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.PlantManagement.Wizard.WinassDbImport
{
    /// <summary>
    /// First page of the WinAssist import: the archive (a zip package) to import. Next is enabled
    /// once the file exists, and leaving the page hands its name to the wizard.
    /// </summary>
    public class SelectFilePage : WizardPage, IStringManaged
    {
        private TextBox tbFile = new TextBox();
        private Button btnBrowse = new Button();

        public SelectFilePage(WinassDbImportWizardForm parent)
            : base(parent, WizardPageType.Exterior)
        {
            tbFile.Location = new Point(20, 60);
            tbFile.Size = new Size(400, 20);
            tbFile.TextChanged += delegate { Wizard.UpdateButtonsStatus(); };
            btnBrowse.Location = new Point(430, 58);
            btnBrowse.Size = new Size(80, 24);
            btnBrowse.Text = "...";
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            Controls.Add(tbFile);
            Controls.Add(btnBrowse);
        }

        /// <summary>
        /// Narrows the base Wizard to the import wizard so that ImportPackageFileName can be set on
        /// it.
        /// </summary>
        public new WinassDbImportWizardForm Wizard
        {
            get { return (WinassDbImportWizardForm)base.Wizard; }
        }

        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        public override bool ValidatePage()
        {
            // Empty text, a directory or a malformed path all give false.
            return File.Exists(tbFile.Text);
        }

        public override void OnLeavePage()
        {
            Wizard.ImportPackageFileName = tbFile.Text;
            base.OnLeavePage();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // Only .zip files are listed in the dialog; a path typed into the box goes through
            // only the existence check.
            dialog.Filter = "WinAssist (*.zip)|*.zip";
            if (dialog.ShowDialog(this) == DialogResult.OK)
                tbFile.Text = dialog.FileName;
        }
    }
}
