/*
 * Lets the user pick a firmware package either from a local archive folder or through a file
 * dialog, and stores the chosen path on the shared wizard form, which ValidatePage reads to allow
 * Next. The constructor builds the controls, hides the archive area when there is no update URL,
 * sets up the dialog and fills the list. Selecting a list entry or clicking an area calls
 * SetLocalArchive or SetManualSelection, and both write UpdatePackageFileName and call
 * UpdateButtonsStatus. The sync button fetches the online list, downloads the chosen items, offers
 * to delete local files found in neither list, and reloads the list. The second class carries the
 * module, archive name and package path between pages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GalleRex.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;

namespace GalleRex.Browsers.FirmwareUpdate
{
	/// <summary>
	/// Wizard page for choosing the firmware file, either from the local archive list or through a
	/// file dialog. The choice is kept in the wizard's UpdatePackageFileName.
	/// </summary>
	public class SelectFwPage : WizardPage, IStringManaged
	{
		/// <summary>
		/// Shows the page's localized messages by key; only the constructor that takes the wizard
		/// sets it.
		/// </summary>
		private MessageBoxManaged _msgBox;

		#region Properties

		/// <summary>
		/// Hides the base property with the concrete type; the cast throws InvalidCastException if
		/// the page sits in another kind of wizard form.
		/// </summary>
		public new FwUpdateWizardForm Wizard
		{
			get { return (FwUpdateWizardForm)base.Wizard; }
		}

		public virtual StringManager StringManager
		{
			// Fetched from the localization singleton on every access, not cached on the page.
			get { return BSLocalization.getInstance().StringManager; }
		}

        #endregion

        /// <summary>
        /// One dialog instance lives as long as the page, so the settings made in the constructor
        /// apply to every Browse click.
        /// </summary>
        private OpenFileDialog _dlg = new OpenFileDialog();
        /// <summary>
        /// Never assigned in InitializeComponent, which is why Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button btnWizardSelectFile;
        private TextBox txtWizardSelectFile;
        private Button btnWizardCheckUpdates;
        private Panel panelLocalArchive;
        private PictureBox pbxLocalArchive;
        private PictureBox pbxManualSelection;
        private Panel panelManualSelection;
        private ListBox lstLocalArchive;
        private Label lblLocalArchive;
        private Label lblManualSelection;

        /// <summary>
        /// Builds only the controls; title, filter, list contents and message box are not set up by
        /// this constructor.
        /// </summary>
        public SelectFwPage()
		{
            InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent must run first, because the layout shift and RefreshList both touch
		/// controls it creates. RefreshList also reads the wizard's archive name and module through
		/// GetFwArchiveLocalFolder, so the parent must already hold them.
		/// </summary>
		public SelectFwPage(FwUpdateWizardForm parent) : base(parent)
        {            
			InitializeComponent();

            // With no update URL there is nothing to sync with, so the local archive area is
            // hidden. The manual selection controls move up 120 pixels into its place; the panel
            // goes from y 263 to 143.
            if (string.IsNullOrEmpty(GetUpdateURL()))
            {
                pbxLocalArchive.Visible = false;
                lblLocalArchive.Visible = false;
                panelLocalArchive.Visible = false;

                pbxManualSelection.Location = new System.Drawing.Point(pbxManualSelection.Location.X, pbxManualSelection.Location.Y - 120);
                lblManualSelection.Location = new System.Drawing.Point(lblManualSelection.Location.X, lblManualSelection.Location.Y - 120);

                panelManualSelection.Location = new System.Drawing.Point(panelManualSelection.Location.X, panelManualSelection.Location.Y - 120);
            }

			Title = StringManager.GetString("WIZSELECTFILE_TITLE");

			// Starts in the Firmware subfolder of the download directory.
			this._dlg.InitialDirectory = System.IO.Path.Combine(Directories.DownloadDirectory, "Firmware");
			// Only files with the page's firmware extension are offered, for example
			// "(*.prg)|*.prg" for the default.
			this._dlg.Filter = StringManager.GetString("WIZSELECTFILE_FILTER") + string.Format(" (*.{0})|*.{0}", FwExtension);
			this._dlg.RestoreDirectory = true;

            // The list is filled once here and reloaded later only after a sync.
            RefreshList();

			// Localizes the control texts once every control exists; the texts set in
			// InitializeComponent act as defaults.
			StringManager.SetControlText(this);
			this._msgBox = new MessageBoxManaged(this, this.StringManager);
		}

		/// <summary>
		/// Called from the constructor, so an override runs before the body of a subclass
		/// constructor has set any of that subclass's fields.
		/// </summary>
		protected virtual string GetUpdateURL()
        {
			return FwUpdater.GetInstance().UpdateURL;
        }

        /// <summary>
        /// Given without a leading dot; it is used for the dialog filter, the listing pattern and
        /// the rebuilt path, so an override changes all three together.
        /// </summary>
        protected virtual string FwExtension {
            get { return "prg"; }
        }

		/// <summary>
		/// The list shows names without extension, and SetLocalArchive adds the extension back to
		/// rebuild the full path.
		/// </summary>
		protected void RefreshList() {
            // Cleared first so that a reload does not add the same names twice.
            lstLocalArchive.Items.Clear();

            List<string> files = GetLocalArchiveFiles();
			foreach (string file in files)
			{
                // For example "abc.prg" is shown as "abc".
                lstLocalArchive.Items.Add(System.IO.Path.GetFileNameWithoutExtension(file));
			}
        }

		/// <summary>
		/// Returns file names only, not paths. A missing folder gives an empty list rather than an
		/// error.
		/// </summary>
		protected virtual List<string> GetLocalArchiveFiles()
        {
			List<string> archivefiles = new List<string>();

			string localFolder = GetFwArchiveLocalFolder();
			if (System.IO.Directory.Exists(localFolder))
			{
                string[] files = System.IO.Directory.GetFiles(localFolder, "*." + FwExtension);
                for (int i = 0; i < files.Length; i++)
                {
					archivefiles.Add(System.IO.Path.GetFileName(files[i]));
                }
			}

			return archivefiles;
        }

		protected virtual string GetFwArchiveLocalFolder()
        {
			// The folder depends on both the archive name and the device's major version, so
			// different device versions use separate folders.
			return FwUpdater.GetInstance()
				.GetFwArchiveLocalFolder(
					Wizard.ArchiveName,
					Wizard.Module.Info.SupportedDevice.Version.MajorVersion);
		}

        /// <summary>
        /// Local files are matched against the downloaded and online lists ignoring case. Returns
        /// true only when the user confirmed deletion; the completion message has then already been
        /// shown here.
        /// </summary>
        private bool PurgeLocalArchive(List<FwUpdaterItem> onlineFiles, List<FwUpdaterItem> filesToKeep)
        {
            // Read once before any deletion; each name is joined to the folder again when it is
            // deleted.
            List<string> localFiles = GetLocalArchiveFiles();
            bool askedToPurge = false;
            bool deletionConfirmed = false;

            foreach (string localFile in localFiles)
            {
                bool keepFile = false;
                foreach (FwUpdaterItem itemToKeep in filesToKeep)
                {
                    if (itemToKeep.Filename.ToLower().Equals(localFile.ToLower()))
                    {
                        keepFile = true;
                        break;
                    }
                }

                if (!keepFile)
                {
                    // Only reached for files that are not being kept as downloads; a match in the
                    // online list also keeps the file.
                    foreach (FwUpdaterItem online in onlineFiles)
                    {
                        if (online.Filename.ToLower().Equals(localFile.ToLower()))
                        { 
                            keepFile = true;
                        }
                    }

                    // The question is shown at most once per call. Its answer then applies to
                    // every later file in the loop.
                    if (!keepFile && !askedToPurge)
                    {
                        askedToPurge = true;
                        if (_msgBox.ShowMessageFromKey("WIZ_QUESTION_PURGEFILE", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            deletionConfirmed = true;
                        }
                    }

                    // A failed delete is ignored and the loop goes on with the next file.
                    try
                    {
                        if (!keepFile && deletionConfirmed)
                        {
                            System.IO.File.Delete(System.IO.Path.Combine(GetFwArchiveLocalFolder(), localFile));
                        }
                    }
                    catch { }
                }
            }

            if (deletionConfirmed)
            {
                // Reports completion even when some deletions failed silently.
                _msgBox.ShowMessageFromKey("D485M_Complete", MessageBoxIcon.Asterisk);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Highlights the archive area and sets the package to the selected entry. With no
        /// selection the package name is cleared, so the page does not validate.
        /// </summary>
        protected virtual void SetLocalArchive()
        {
            // A Fixed3D border and a bold label mark the active source; the other area goes back
            // to a single border and regular text.
            panelLocalArchive.BorderStyle = BorderStyle.Fixed3D;
            lblLocalArchive.Font = new System.Drawing.Font(lblLocalArchive.Font, lblLocalArchive.Font.Style | System.Drawing.FontStyle.Bold);

            panelManualSelection.BorderStyle = BorderStyle.FixedSingle;
            lblManualSelection.Font = new System.Drawing.Font(lblManualSelection.Font, lblManualSelection.Font.Style & ~System.Drawing.FontStyle.Bold);

            if (lstLocalArchive.SelectedItems.Count < 1)
            {
                Wizard.UpdatePackageFileName = string.Empty;
            }
            else if (string.IsNullOrEmpty(lstLocalArchive.SelectedItems[0].ToString()))
            {
                Wizard.UpdatePackageFileName = string.Empty;
            }
            else
            {
                // For example the entry "abc" becomes the path of "abc.prg" inside the archive
                // folder.
                Wizard.UpdatePackageFileName = System.IO.Path.Combine(GetFwArchiveLocalFolder(), lstLocalArchive.SelectedItems[0].ToString() + "." + FwExtension);
            }

            Wizard.UpdateButtonsStatus();
        }

        /// <summary>
        /// The highlight is only swapped when the archive area is shown. The package name comes
        /// from the read-only text box, so it stays empty until a file has been picked with the
        /// dialog.
        /// </summary>
        protected virtual void SetManualSelection()
        {
            // When the archive area is hidden it is the only source, so no highlight needs to
            // change.
            if (panelLocalArchive.Visible)
            {
                panelLocalArchive.BorderStyle = BorderStyle.FixedSingle;
                lblLocalArchive.Font = new System.Drawing.Font(lblLocalArchive.Font, lblLocalArchive.Font.Style & ~System.Drawing.FontStyle.Bold);
                
                panelManualSelection.BorderStyle = BorderStyle.Fixed3D;
                lblManualSelection.Font = new System.Drawing.Font(lblManualSelection.Font, lblManualSelection.Font.Style | System.Drawing.FontStyle.Bold);
            }

            Wizard.UpdatePackageFileName = txtWizardSelectFile.Text;
            Wizard.UpdateButtonsStatus();
        }

		private void btnSearch_Click(object sender, EventArgs e)
		{
			// On Cancel nothing changes and the earlier choice stays in place.
			if (this._dlg.ShowDialog() == DialogResult.OK)
			{
				// The text box is read-only, so this is the only way its path is set.
				this.txtWizardSelectFile.Text = this._dlg.FileName;
				SetManualSelection();
			}
		}

		protected virtual List<FwUpdaterItem> GetLastFirmwares()
        {
			return FwUpdater.GetInstance().GetLastFirmwares(
				Wizard.ArchiveName,
				Wizard.Module.Info.SupportedDevice.Version.MajorVersion);
        }

		protected virtual string DownloadFirmware(FwUpdaterItem item)
        {
			return FwUpdater.GetInstance().DownloadFirmware(item);
        }
		
		private void btnWizardCheckUpdates_Click(object sender, EventArgs e)
		{
			// Entries for the current archive name and device major version.
			List<FwUpdaterItem> items = GetLastFirmwares();
			// An empty list is treated as a failure to reach the online archive.
			if (items.Count == 0)
			{
                _msgBox.ShowMessageFromKey("WIZ_ERROR_CHECKING", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			else
			{
				// The download form receives both the online items and the local file names.
				FwDownloadForm dlg = new FwDownloadForm(items, GetLocalArchiveFiles());
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					List<FwUpdaterItem> filesToDownload = dlg.SelectedItems();
					int errorsCount = 0;
					// The wait indicator runs around the whole download loop.
					WaitThread.Start();

					foreach (FwUpdaterItem itemToDownload in filesToDownload)
					{
                        // An empty returned path counts as a failed download, and the loop carries
                        // on with the rest.
                        if (string.IsNullOrEmpty(DownloadFirmware(itemToDownload)))
						{
							errorsCount++;
						}
					}
					WaitThread.Stop();

                    bool showDoneMessage = true;
					if (errorsCount > 0)
					{
                        _msgBox.ShowMessageFromKey("WIZ_ERROR_DOWNLOADING", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        showDoneMessage = false;
					}

                    // The purge step runs even after download errors. If it shows its own
                    // completion message, the generic one is skipped, so at most one appears.
                    if (PurgeLocalArchive(items, filesToDownload))
                    {
                        showDoneMessage = false;
                    }

                    // Reload after downloads and deletions so the list matches the folder.
                    RefreshList();

                    // Shown only when there were no download errors and the purge step did not
                    // show its own message.
                    if (showDoneMessage)
                    {
                        _msgBox.ShowMessageFromKey("D485M_Complete", MessageBoxIcon.Asterisk);
                    }
				}
			}
		}

        /// <summary>
        /// Any change of selection, including to no selection, updates the package name.
        /// </summary>
        private void lstLocalArchive_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetLocalArchive();
        }

        /// <summary>
        /// Clicking anywhere on the archive panel or its sync button selects that source.
        /// </summary>
        private void LocalArchive_MouseDown(object sender, MouseEventArgs e)
        {
            SetLocalArchive();
        }

        /// <summary>
        /// Linked to the manual panel, its text box and the Browse button, so clicking any of them
        /// selects the manual source.
        /// </summary>
        private void ManualSelection_MouseDown(object sender, MouseEventArgs e)
        {
            SetManualSelection();
        }

        #region Validation

        /// <summary>
        /// Next is allowed once a file name has been chosen from either source. Whether the file
        /// exists is not checked here.
        /// </summary>
        public override bool ValidatePage()
        {
			// A null and an empty name both block Next.
			if (!string.IsNullOrEmpty(Wizard.UpdatePackageFileName))
            {
                return true;
            }
            
            return false;
        }

        #endregion

        protected override void Dispose(bool disposing) {
            // components stays null unless something assigns it, hence the check.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer positions here are what the constructor's 120-pixel shift relies on: the
        /// manual icon moves from y 225 to 105, its label from 234 to 114, and the panel from 263
        /// to 143, just below the hidden archive panel, which spans y 48 to 198.
        /// </summary>
        private void InitializeComponent() {
            this.txtWizardSelectFile = new System.Windows.Forms.TextBox();
            this.panelLocalArchive = new System.Windows.Forms.Panel();
            this.lstLocalArchive = new System.Windows.Forms.ListBox();
            this.btnWizardCheckUpdates = new System.Windows.Forms.Button();
            this.panelManualSelection = new System.Windows.Forms.Panel();
            this.btnWizardSelectFile = new System.Windows.Forms.Button();
            this.lblLocalArchive = new System.Windows.Forms.Label();
            this.lblManualSelection = new System.Windows.Forms.Label();
            this.pbxManualSelection = new System.Windows.Forms.PictureBox();
            this.pbxLocalArchive = new System.Windows.Forms.PictureBox();
            this.panelLocalArchive.SuspendLayout();
            this.panelManualSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxManualSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLocalArchive)).BeginInit();
            this.SuspendLayout();
            // 
            // txtWizardSelectFile
            // 
            this.txtWizardSelectFile.BackColor = System.Drawing.Color.White;
            this.txtWizardSelectFile.Location = new System.Drawing.Point(10, 26);
            this.txtWizardSelectFile.Name = "txtWizardSelectFile";
            this.txtWizardSelectFile.ReadOnly = true;
            this.txtWizardSelectFile.Size = new System.Drawing.Size(423, 20);
            this.txtWizardSelectFile.TabIndex = 17;
            this.txtWizardSelectFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ManualSelection_MouseDown);
            // 
            // panelLocalArchive
            // 
            this.panelLocalArchive.BackColor = System.Drawing.SystemColors.Control;
            this.panelLocalArchive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLocalArchive.Controls.Add(this.lstLocalArchive);
            this.panelLocalArchive.Controls.Add(this.btnWizardCheckUpdates);
            this.panelLocalArchive.Location = new System.Drawing.Point(10, 48);
            this.panelLocalArchive.Name = "panelLocalArchive";
            this.panelLocalArchive.Size = new System.Drawing.Size(444, 150);
            this.panelLocalArchive.TabIndex = 22;
            this.panelLocalArchive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LocalArchive_MouseDown);
            // 
            // lstLocalArchive
            // 
            this.lstLocalArchive.FormattingEnabled = true;
            this.lstLocalArchive.Location = new System.Drawing.Point(10, 12);
            this.lstLocalArchive.Name = "lstLocalArchive";
            this.lstLocalArchive.Size = new System.Drawing.Size(187, 121);
            this.lstLocalArchive.TabIndex = 21;
            this.lstLocalArchive.SelectedIndexChanged += new System.EventHandler(this.lstLocalArchive_SelectedIndexChanged);
            // 
            // btnWizardCheckUpdates
            // 
            this.btnWizardCheckUpdates.Image = global::GalleRex.Browsers.Properties.Resources.cloud_sync24;
            this.btnWizardCheckUpdates.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWizardCheckUpdates.Location = new System.Drawing.Point(203, 101);
            this.btnWizardCheckUpdates.Name = "btnWizardCheckUpdates";
            this.btnWizardCheckUpdates.Size = new System.Drawing.Size(230, 32);
            this.btnWizardCheckUpdates.TabIndex = 20;
            this.btnWizardCheckUpdates.Tag = "btnWizardCheckUpdates";
            this.btnWizardCheckUpdates.Text = "Sincronizza con archivio online";
            this.btnWizardCheckUpdates.UseVisualStyleBackColor = true;
            this.btnWizardCheckUpdates.Click += new System.EventHandler(this.btnWizardCheckUpdates_Click);
            this.btnWizardCheckUpdates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LocalArchive_MouseDown);
            // 
            // panelManualSelection
            // 
            this.panelManualSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelManualSelection.Controls.Add(this.txtWizardSelectFile);
            this.panelManualSelection.Controls.Add(this.btnWizardSelectFile);
            this.panelManualSelection.Location = new System.Drawing.Point(10, 263);
            this.panelManualSelection.Name = "panelManualSelection";
            this.panelManualSelection.Size = new System.Drawing.Size(444, 108);
            this.panelManualSelection.TabIndex = 25;
            this.panelManualSelection.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ManualSelection_MouseDown);
            // 
            // btnWizardSelectFile
            // 
            this.btnWizardSelectFile.Image = global::GalleRex.Browsers.Properties.Resources.openfolderHS;
            this.btnWizardSelectFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWizardSelectFile.Location = new System.Drawing.Point(279, 56);
            this.btnWizardSelectFile.Name = "btnWizardSelectFile";
            this.btnWizardSelectFile.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnWizardSelectFile.Size = new System.Drawing.Size(154, 32);
            this.btnWizardSelectFile.TabIndex = 18;
            this.btnWizardSelectFile.Tag = "btnWizardSelectFile";
            this.btnWizardSelectFile.Text = "S&foglia";
            this.btnWizardSelectFile.UseVisualStyleBackColor = true;
            this.btnWizardSelectFile.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnWizardSelectFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ManualSelection_MouseDown);
            // 
            // lblLocalArchive
            // 
            this.lblLocalArchive.AutoSize = true;
            this.lblLocalArchive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocalArchive.Location = new System.Drawing.Point(48, 20);
            this.lblLocalArchive.Name = "lblLocalArchive";
            this.lblLocalArchive.Size = new System.Drawing.Size(76, 13);
            this.lblLocalArchive.TabIndex = 26;
            this.lblLocalArchive.Tag = "lblLocalArchive";
            this.lblLocalArchive.Text = "Archivio locale";
            // 
            // lblManualSelection
            // 
            this.lblManualSelection.AutoSize = true;
            this.lblManualSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManualSelection.Location = new System.Drawing.Point(48, 234);
            this.lblManualSelection.Name = "lblManualSelection";
            this.lblManualSelection.Size = new System.Drawing.Size(112, 13);
            this.lblManualSelection.TabIndex = 27;
            this.lblManualSelection.Tag = "lblManualSelection";
            this.lblManualSelection.Text = "Selezione manuale file";
            // 
            // pbxManualSelection
            // 
            this.pbxManualSelection.Image = global::GalleRex.Browsers.Properties.Resources.open;
            this.pbxManualSelection.Location = new System.Drawing.Point(10, 225);
            this.pbxManualSelection.Name = "pbxManualSelection";
            this.pbxManualSelection.Size = new System.Drawing.Size(32, 32);
            this.pbxManualSelection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxManualSelection.TabIndex = 24;
            this.pbxManualSelection.TabStop = false;
            // 
            // pbxLocalArchive
            // 
            this.pbxLocalArchive.Image = global::GalleRex.Browsers.Properties.Resources.install64;
            this.pbxLocalArchive.Location = new System.Drawing.Point(10, 10);
            this.pbxLocalArchive.Name = "pbxLocalArchive";
            this.pbxLocalArchive.Size = new System.Drawing.Size(32, 32);
            this.pbxLocalArchive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxLocalArchive.TabIndex = 23;
            this.pbxLocalArchive.TabStop = false;
            // 
            // SelectFwPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.lblManualSelection);
            this.Controls.Add(this.lblLocalArchive);
            this.Controls.Add(this.panelManualSelection);
            this.Controls.Add(this.pbxManualSelection);
            this.Controls.Add(this.pbxLocalArchive);
            this.Controls.Add(this.panelLocalArchive);
            this.Name = "SelectFwPage";
            this.Size = new System.Drawing.Size(467, 390);
            this.panelLocalArchive.ResumeLayout(false);
            this.panelManualSelection.ResumeLayout(false);
            this.panelManualSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxManualSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLocalArchive)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    /// <summary>
    /// Holds the state shared by the wizard pages: the target module, the archive name and the
    /// chosen package path.
    /// </summary>
    public class FwUpdateWizardForm : WizardForm
    {
        /// <summary>
        /// UpdatePackageFileName starts as null until a page sets it.
        /// </summary>
        public FwUpdateWizardForm(GalleRex.Browsers.Modules.BrowserModule module, string archiveName) : base()
        {
            Module = module;
            ArchiveName = archiveName;
        }

        #region Properties

        /// <summary>
        /// Passed with the major version to build the archive folder and to query the online list.
        /// </summary>
        public string ArchiveName
        {
            get;
            set;
        }

        public string UpdatePackageFileName
        {
            get;
            set;
        }

        /// <summary>
        /// Its device's major version selects the archive folder and the online entries.
        /// </summary>
        public GalleRex.Browsers.Modules.BrowserModule Module
        {
            get;
            set;
        }

        #endregion
    }
}
