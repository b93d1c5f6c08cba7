/*
 * Shows the application and its modules as rows in a Windows Forms panel, checks each row for
 * updates, downloads the pending ones, and then hands the queued work to an external updater
 * process before the application exits. _modules holds the rows, and SetModules puts _appItem at
 * index 0. Checks and downloads run as chains: one row starts, and that row's completion handler
 * starts the next row, until the last row leads to UpdateGUI. The _updating and _downloading flags
 * keep a second chain or dialog from starting while one is running. SetModules must run before
 * CheckForUpdate or UpdateGUI, because both index _modules[0].
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Browsers;
using GalleRex.Browsers.Modules;
using GalleRex.Localization;
using GalleRex.Utilities;

namespace GalleRex.BrowserOne.Updater {
    /// <summary>
    /// Meets IStringManaged through the StringManager property at the end of the class, which reads
    /// the BOLocalization singleton on every access.
    /// </summary>
    public class UpdaterPanel : UserControl, IStringManaged {
        #region Private Properties

        /// <summary>
        /// The list of modules to be updated.
        /// </summary>
        private ListWithEvents<UpdaterItem> _modules = new ListWithEvents<UpdaterItem>();

        /// <summary>
        /// The main application item.
        /// </summary>
        private UpdaterItem _appItem;

        /// <summary>
        /// This instance is used during the check for update process.
        /// </summary>
        private bool _updating;

        /// <summary>
        /// This instance is used during the download update process.
        /// </summary>
        private bool _downloading;

        /// <summary>
        /// This instance has the responsability of checking if one update has been failed.
        /// </summary>
        private bool _errorDownloading;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pbxUpdaterStatus;
        private System.Windows.Forms.Label lblUpdaterAppName;
        private System.Windows.Forms.Label lblUpdaterAvailable;
        private System.Windows.Forms.PictureBox pbxUpdaterInstall;
        private System.Windows.Forms.Label lblUpdaterInstall;
        private System.Windows.Forms.Panel panelUpdaterMenu;
        private System.Windows.Forms.Panel panelUpdaterModules;
        private System.Windows.Forms.PictureBox pbxUpdaterManage;
        private System.Windows.Forms.Label lblUpdaterManage;
        /// <summary>
        /// Set visible only by UpdateCounter, and only while the pending-operation count is above
        /// zero.
        /// </summary>
        public Button btnUpdaterInstall;
        private Label lblUpdaterDetailsNewVersionValue;
        private Label lblUpdaterDetailsNewVersion;
        private Label lblUpdaterDetailsCurrentVersionValue;
        private Label lblUpdaterDetailsCurrentVersion;
        private Label lblUpdaterDetailsNameValue;
        private Label lblUpdaterDetailsName;
        private Label lblUpdaterDetailsStatusValue;
        private Label lblUpdaterDetailsStatus;
        private CheckBox chkUpdaterSkip;
        private Label lblUpdaterChangelog;
        private Panel panelUpdaterHeader;
        private Label lblUpdaterWaitingAction;
        private Label lblUpdaterItem;
        private Label lblUpdaterCurrentVersion;
        private Label lblUpdaterDetails;
        private PictureBox pbxUpdaterDetails;
        private Panel panelUpdaterDetails;
        private Panel panelUpdaterActions;
        private Label lblUpdaterActions;
        private PictureBox pbxUpdaterActions;
        private CheckBox chkUpdaterUninstall;
        private Label lblUpdaterNewVersion;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public UpdaterPanel() {
            // Must come first, since every line below writes to labels that InitializeComponent
            // creates.
            InitializeComponent();

            // Replaces the designer placeholder text with the real product name and version.
            lblUpdaterAppName.Text = Application.ProductName + " " + new VersionData(Application.ProductVersion, false);
            lblUpdaterAvailable.Text = this.StringManager.GetString("UPD_Unknown");
            // The four menu labels share one pair of hover handlers, which add or remove only the
            // Underline bit and keep any other style bits.
            lblUpdaterInstall.MouseEnter += new EventHandler(lblUpdater_MouseEnter);
            lblUpdaterInstall.MouseLeave += new EventHandler(lblUpdater_MouseLeave);
            lblUpdaterManage.MouseEnter += new EventHandler(lblUpdater_MouseEnter);
            lblUpdaterManage.MouseLeave += new EventHandler(lblUpdater_MouseLeave);
            lblUpdaterDetails.MouseEnter += new EventHandler(lblUpdater_MouseEnter);
            lblUpdaterDetails.MouseLeave += new EventHandler(lblUpdater_MouseLeave);
            lblUpdaterActions.MouseEnter += new EventHandler(lblUpdater_MouseEnter);
            lblUpdaterActions.MouseLeave += new EventHandler(lblUpdater_MouseLeave);

            // _appItem is built once here and kept for the life of the panel, so each SetModules
            // call reuses the same row. Its bold font marks it apart from module rows.
            _appItem = new UpdaterItem(Application.ProductName, new VersionData(Application.ProductVersion, false));
            _appItem.TextFont = new Font(_appItem.TextFont, FontStyle.Bold);

            // Every row added to _modules, including _appItem on each SetModules call, has its
            // handlers attached in _modules_ItemAdded.
            _modules.ItemAdded += new EventHandler(_modules_ItemAdded);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Update the list of modules available for update.
        /// </summary>
        /// <param name="modules">The list of availaible updates.</param>
        public void SetModules(IList<ModuleInfo> modules) {
            // Detaches handlers before the rows are dropped, so old rows stop calling back into
            // this panel. Removing a new delegate with -= matches on target and method. _appItem
            // is detached here too and gets its handlers again when it is re-added below.
            foreach (UpdaterItem item in _modules) {
                item.MouseEnter -= new EventHandler(item_MouseEnter);
                item.SelectedChanged -= new EventHandler(item_SelectedChanged);
                item.UpdateCompleted -= new EventHandler<AsyncCompletedEventArgs>(item_UpdateCompleted);
                item.DownloadCompleted -= new EventHandler<AsyncCompletedEventArgs>(item_DownloadCompleted);
            }
            _modules.Clear();

            //find if the NewVersion column shuold be visible
            bool visible = true;
            // The NewVersion column is hidden when its right edge passes the left edge of the
            // WaitingAction label. With the designer layout, 355 + 160 = 515 is greater than 349,
            // so it starts hidden. If the header widens by 200, WaitingAction, which is anchored
            // right, moves to 549 and the column fits.
            if (lblUpdaterNewVersion.Location.X + lblUpdaterNewVersion.Width > lblUpdaterWaitingAction.Location.X) {
                visible = false;
            }

            // Adding _appItem first makes it _modules[0], which CheckForUpdate and UpdateGUI rely
            // on.
            _appItem.ShowNewVersion(visible);
            _modules.Add(_appItem);
            // Rows keep the input order, and that order is also the order in which they are
            // checked and downloaded.
            foreach (ModuleInfo module in modules) {
                UpdaterItem item = new UpdaterItem(module);
                item.ShowNewVersion(visible);
                _modules.Add(item);
            }
        }

        /// <summary>
        /// Start checking for update and show results.
        /// </summary>
        public void CheckForUpdate() {
            // Returns doing nothing while a check or download chain is running, or while the
            // manage dialog is open.
            if (_downloading
                || _updating)
                return;

            // Stays true until item_UpdateCompleted reaches the last row.
            _updating = true;
            // Stopped in item_UpdateCompleted after the last row, and stopped and killed in
            // ShutDown.
            WaitThread.Start();
            // Runs before Updater.GetInstance().Modules is read below.
            Updater.GetInstance().CheckForUpdate();

            // The title is reset on each call so the count suffix added below is never appended
            // twice.
            lblUpdaterManage.Text = this.StringManager.GetString("UPD_ManageTitle");
            int modulesAvailable = 0;
            // Counts updater-known names that have no installed row, meaning no row whose ToString
            // matches and whose CurrentVersion is non-null; null names are skipped. Example: the
            // updater lists A, B and C, row A is installed and row B has no CurrentVersion, so B
            // and C are counted and the suffix shows 2.
            foreach (string name in Updater.GetInstance().Modules) {
                if (name != null) {
                    bool present = false;
                    foreach (UpdaterItem item in _modules) {
                        if (item.ToString().Equals(name)
                            && item.CurrentVersion != null) {
                            present = true;
                            break;
                        }
                    }
                    if (!present)
                        modulesAvailable++;
                }
            }
            if (modulesAvailable > 0)
                lblUpdaterManage.Text += " " + this.StringManager.GetString("UPD_ModulesAvailable", modulesAvailable);

            // Starts the check chain at the first row. An empty _modules, as before any SetModules
            // call, makes this indexer throw.
            _modules[0].CheckForUpdate();
        }

        /// <summary>
        /// Terminate the update and clear the download directory of old data.
        /// </summary>
        public bool ShutDown() {
            // Returns false while a check or download is running. A return of true means the panel
            // agreed to close.
            if (_downloading
                || _updating)
                return false;

            // Ends the WaitThread started by CheckForUpdate.
            WaitThread.Stop();
            WaitThread.Kill();

            //check pending actions
            int counter = UpdateCounter();
            if (counter > 0) {
                // Only Yes lets the close go on; both No and Cancel keep the panel open.
                if (MessageBox.Show(this.StringManager.GetString("UPD_ConfirmClosing", counter),
                    Application.ProductName,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question) != DialogResult.Yes)
                    return false;
            }

            //delete download directory data
            try {
                // Any exception, such as a missing directory or a locked file, is swallowed, so
                // the method still returns true. Because the catch sits outside the loop, files
                // after the failing one are left in place.
                string[] files = System.IO.Directory.GetFiles(Directories.DownloadDirectory, "*.*");
                for (int i = 0; i < files.Length; i++) {
                    // Deletes only files last written more than 30 days ago. A file written 31
                    // days ago gives TotalDays of about 31 and is removed; one written exactly 30
                    // days ago is kept.
                    if (new TimeSpan(DateTime.Now.Ticks - new FileInfo(files[i]).LastWriteTime.Ticks).TotalDays > 30)
                        File.Delete(files[i]);
                }
            } catch {
            }
            return true;
        }

        /// <summary>
        /// Update the GUI on each item status changed.
        /// </summary>
        public void UpdateGUI() {
            //update app panel header
            UpdaterStatus status = UpdaterStatus.Unknown;
            // status ends as the highest UpdaterStatus among rows not marked for uninstall, using
            // the enum's numeric order. availables counts rows with an update available or ready
            // to install that have a CurrentVersion, including rows marked for uninstall.
            int availables = 0;
            foreach (UpdaterItem item in _modules) {
                if (!item.Uninstall) {
                    if (item.Status > status) {
                        status = item.Status;
                    }
                }
                if (item.Status == UpdaterStatus.UpdateAvailable 
                    || item.Status == UpdaterStatus.ReadyToInstall)
                    if (item.CurrentVersion != null)
                        availables++;
            }

            //update the status image
            if (status == UpdaterStatus.Updated) {
                // Reached when the highest status across the rows is Updated.
                pbxUpdaterStatus.Image = global::GalleRex.BrowserOne.Properties.Resources.Agt_Action_Success64;
                lblUpdaterAvailable.Text = this.StringManager.GetString("UPD_Updated");
            } else if (status == UpdaterStatus.UpdateAvailable || status == UpdaterStatus.ReadyToInstall) {
                pbxUpdaterStatus.Image = global::GalleRex.BrowserOne.Properties.Resources.install64;
                // availables can be 0 here when only rows with no CurrentVersion, meaning modules
                // that are not installed, carry these statuses. The header then reads as updated.
                if (availables == 0)
                    lblUpdaterAvailable.Text = this.StringManager.GetString("UPD_Updated");
                else if (availables == 1)
                    lblUpdaterAvailable.Text = this.StringManager.GetString("UPD_UpdateAvailable", availables);
                else
                    lblUpdaterAvailable.Text = this.StringManager.GetString("UPD_UpdatesAvailable", availables);
            } else {
                // Any other highest status, Unknown included, is treated as a failed check. Retry
                // restarts the chain and returns before the rows are laid out. Cancel falls
                // through and lays out the rows anyway.
                pbxUpdaterStatus.Image = global::GalleRex.BrowserOne.Properties.Resources.security_question64;
                lblUpdaterAvailable.Text = this.StringManager.GetString("UPD_Unknown");
                if (MessageBox.Show(this.StringManager.GetString("UPD_Error_Checking"),
                    Application.ProductName,
                    MessageBoxButtons.RetryCancel,
                    MessageBoxIcon.Error)
                    == DialogResult.Retry) {
                    // item_UpdateCompleted and item_DownloadCompleted clear their flag before
                    // calling UpdateGUI, so the guard in CheckForUpdate lets this retry through.
                    CheckForUpdate();
                    return;
                }
            }

            //update modules icons
            panelUpdaterModules.Controls.Clear();
            // Rows are stacked downward with a 2-pixel gap. With rows 40 pixels tall, they sit at
            // Y 0, 42, 84 and so on.
            int delta = 0;
            _modules[0].Location = new Point(0, delta);
            _modules[0].Width = panelUpdaterModules.Width;
            // Rows get only Top and Left anchoring while they are placed. The loop after the
            // layout adds Right to every row.
            _modules[0].Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // Deselecting raises item_SelectedChanged for a selected row. ClearDetails at the end
            // resets the footer anyway.
            _modules[0].Selected = false;
            _modules[0].ShowNewVersion(lblUpdaterNewVersion.Visible);
            panelUpdaterModules.Controls.Add(_modules[0]);
            delta += _modules[0].Size.Height + 2;
            //show updates first
            for (int j = 0; j <= 4; j++)
                for (int i = 1; i < _modules.Count; i++) {
                    // Pass 0 places rows with an update available or ready to install, pass 1
                    // places updated rows, and pass 2 places unknown rows. Passes 3 and 4 have no
                    // filter, so pass 3 places every remaining status and pass 4 finds nothing
                    // left. The Contains check stops any row from being added twice.
                    if (j == 0)
                        if (_modules[i].Status != UpdaterStatus.UpdateAvailable
                            && _modules[i].Status != UpdaterStatus.ReadyToInstall) {
                            continue;
                        }
                    if (j == 1)
                        if (_modules[i].Status != UpdaterStatus.Updated) {
                            continue;
                        }
                    if (j == 2)
                        if (_modules[i].Status != UpdaterStatus.Unknown) {
                            continue;
                        }
                    if (!panelUpdaterModules.Controls.Contains(_modules[i])) {
                        _modules[i].Location = new Point(0, delta);
                        _modules[i].Width = panelUpdaterModules.Width;
                        _modules[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;
                        _modules[i].Selected = false;
                        _modules[i].ShowNewVersion(lblUpdaterNewVersion.Visible);
                        panelUpdaterModules.Controls.Add(_modules[i]);
                        delta += _modules[i].Size.Height + 2;
                    }
                }
            // Runs once all rows are placed, so each row then follows the panel's width.
            for (int i = 0; i < _modules.Count; i++) {
                _modules[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }
            // No row is selected after the layout, so the footer is reset. The pending count and
            // button are then recomputed.
            ClearDetails();
            UpdateCounter();
        }

        /// <summary>
        /// Clear the properties footer.
        /// </summary>
        private void ClearDetails() {
            // Each value shows a dash when no row is selected.
            lblUpdaterDetailsNameValue.Text = "-";
            lblUpdaterDetailsCurrentVersionValue.Text = "-";
            lblUpdaterDetailsNewVersionValue.Text = "-";
            lblUpdaterDetailsStatusValue.Text = "-";
            lblUpdaterChangelog.Enabled = false;
            // Setting Checked to false fires the checkbox handlers. Callers deselect every row
            // first, so those handlers find no selected row and change no row's Skip or Uninstall.
            chkUpdaterSkip.Checked = false;
            chkUpdaterSkip.Enabled = false;
            chkUpdaterUninstall.Checked = false;
            chkUpdaterUninstall.Enabled = false;
        }

        /// <summary>
        /// Calculate and show the pending operations.
        /// </summary>
        /// <returns>The number of the pending operations.</returns>
        private int UpdateCounter() {
            // A row marked for uninstall always counts. Otherwise a row counts only if it has an
            // update available or ready to install and is not skipped. Example: one uninstall row,
            // one skipped available row and one ready row give 2.
            int counter = 0;
            for (int i = 0; i < _modules.Count; i++) {
                if (_modules[i].Uninstall) {
                    counter++;
                } else if (_modules[i].Status == UpdaterStatus.ReadyToInstall
                  || _modules[i].Status == UpdaterStatus.UpdateAvailable) {
                    if (!_modules[i].Skip)
                        counter++;
                }
            }
            // The label shows the localized prefix followed by the count.
            lblUpdaterInstall.Text = StringManager.GetString("lblUpdaterInstall") + ": " + counter;
            if (counter > 0)
                btnUpdaterInstall.Visible = true;
            else
                btnUpdaterInstall.Visible = false;
            return counter;
        }

        /// <summary>
        /// Send the data to the updater to perform the pending operations.
        /// </summary>
        /// <param name="items">The list of items to be updated or removed.</param>
        private void UpdateRequest(List<UpdaterItem> items) {
            // Refuses while a check or download chain is running.
            if (_downloading
                || _updating)
                return;

            // The first token is \appname= followed by the quoted path of the running executable.
            // Path.Combine returns its second argument unchanged when that argument is rooted.
            // Each item then adds one quoted path: ModuleDirectory joined with the item name plus
            // "x" for an uninstall, or the item's DownloadPath otherwise.
            string args = "\\appname=\"" + Path.Combine(Application.StartupPath, Process.GetCurrentProcess().MainModule.FileName) + "\"";
            foreach (UpdaterItem item in items) {
                args += " ";
                if (item.Uninstall) {
                    args += "\"" + Path.Combine(Directories.ModuleDirectory, item.ToString() + "x") + "\"";
                } else {
                    args += "\"" + item.DownloadPath + "\"";
                }
            }
            try {
                // The updater executable and its .config file are copied to the temp folder,
                // overwriting older copies, and the copy is the one started.
                string tempFile = Path.Combine(Path.GetTempPath(), Path.GetFileName(Directories.UpdaterFilename) + ".config");
                File.Copy(Directories.UpdaterFilename + ".config", tempFile, true);
                tempFile = Path.Combine(Path.GetTempPath(), Path.GetFileName(Directories.UpdaterFilename));
                File.Copy(Directories.UpdaterFilename, tempFile, true);
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = tempFile;
                info.Arguments = args;
                // For users outside the Administrators role, the "runas" verb asks Windows to
                // start the updater elevated.
                System.Security.Principal.WindowsPrincipal pricipal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
                bool hasAdministrativeRight = pricipal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
                if (!hasAdministrativeRight) {
                    info.Verb = "runas";
                }
                // The application exits right after the launch. Any exception, including a
                // declined elevation prompt, shows its message and leaves the application running.
                Process.Start(info);
                Application.Exit();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Perform the pending updates.
        /// </summary>
        private void PerformPendingOperation() {
            if (_downloading
                || _updating)
                return;

            // && binds tighter than ||, so a row is taken if it is ready to install and not
            // skipped, or if it is marked for uninstall. Rows still at UpdateAvailable are not
            // taken.
            List<UpdaterItem> updates = new List<UpdaterItem>();
            foreach (UpdaterItem item in _modules) {
                if (item.Skip == false
                    && item.Status == UpdaterStatus.ReadyToInstall
                    || item.Uninstall)
                    updates.Add(item);
            }
            // With an empty list the user only sees an information box, and nothing is launched.
            if (updates.Count > 0) {
                if (MessageBox.Show(StringManager.GetString("UPD_StartInstall"),
                    Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes) {
                    UpdateRequest(updates);
                }
            } else {
                MessageBox.Show(StringManager.GetString("UPD_NoUpdateToInstall"),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Called on a new item is added.
        /// </summary>
        private void _modules_ItemAdded(object sender, EventArgs e) {
            // The sender is the added row. A sender of any other type is ignored.
            if (typeof(UpdaterItem).IsInstanceOfType(sender)) {
                ((UpdaterItem)sender).MouseEnter += new EventHandler(item_MouseEnter);
                ((UpdaterItem)sender).SelectedChanged += new EventHandler(item_SelectedChanged);
                ((UpdaterItem)sender).UpdateCompleted += new EventHandler<AsyncCompletedEventArgs>(item_UpdateCompleted);
                ((UpdaterItem)sender).DownloadCompleted += new EventHandler<AsyncCompletedEventArgs>(item_DownloadCompleted);
            }
        }

        /// <summary>
        /// Called on mouse enter on an item.
        /// </summary>
        private void item_MouseEnter(object sender, EventArgs e) {
            // Focus moves to the scrolling row panel whenever the pointer enters a row.
            if (!panelUpdaterModules.Focused)
                panelUpdaterModules.Focus();
        }

        /// <summary>
        /// Called on manage link clicked.
        /// </summary>
        private void lblUpdaterManage_Click(object sender, EventArgs e) {
            if (_downloading
                || _updating)
                return;

            // The flag stays set for as long as the modal dialog is open, which blocks the guarded
            // methods during that time.
            _downloading = true;
            // The dialog receives the same list instance that this panel uses.
            UpdaterManage controls = new UpdaterManage(_modules);
            DialogResult result = controls.ShowDialog();
            // Cleared before CheckForUpdate below, whose guard would otherwise return at once.
            _downloading = false;

            if (result == DialogResult.OK) {
                // Lets pending window messages run before the check chain starts.
                Application.DoEvents();
                CheckForUpdate();
            }
        }

        /// <summary>
        /// Called on the selected status changed.
        /// </summary>
        private void item_SelectedChanged(object sender, EventArgs e) {
            // On deselection, the footer is cleared only if no other row is selected, so moving
            // the selection from one row to another does not blank it.
            UpdaterItem item = (UpdaterItem)sender;

            if (!item.Selected) {
                bool check = false;
                foreach (UpdaterItem i in _modules) {
                    if (i.Selected) {
                        check = true;
                        break;
                    }
                }
                if (!check) {
                    ClearDetails();
                }
                return;
            }

            // Deselecting the other rows raises their SelectedChanged with Selected false. Their
            // check loop then finds this row selected and keeps the footer.
            foreach (UpdaterItem i in _modules) {
                if (!item.Equals(i))
                    i.Selected = false;
            }
            lblUpdaterDetailsNameValue.Text = item.ItemName;
            lblUpdaterDetailsCurrentVersionValue.Text = item.CurrentVersion != null ? item.CurrentVersion.ToString() : "-";
            lblUpdaterDetailsNewVersionValue.Text = item.NewVersion != null ? item.NewVersion.ToString() : "-";
            lblUpdaterDetailsStatusValue.Text = item.StatusAsString;
            // Enabled only when the row's status is known and it has a changelog URL.
            lblUpdaterChangelog.Enabled = item.Status != UpdaterStatus.Unknown && !string.IsNullOrEmpty(item.ChangeLogUrl);
            // Skipping applies only to an installed row with a pending update that is not marked
            // for uninstall.
            chkUpdaterSkip.Enabled = (item.Status == UpdaterStatus.ReadyToInstall || item.Status == UpdaterStatus.UpdateAvailable) && !item.Uninstall && item.CurrentVersion != null;
            chkUpdaterSkip.Checked = item.Skip;
            // Compares references, so only the application's own row can never be marked for
            // uninstall.
            chkUpdaterUninstall.Enabled = item != _appItem;
            // Fires chkUpdaterUninstall_CheckedChanged only if the value changes, and that handler
            // then sees equal values and stops at its first branch.
            chkUpdaterUninstall.Checked = item.Uninstall;
        }

        /// <summary>
        /// Called on item label mouse enter.
        /// </summary>
        private void lblUpdater_MouseEnter(object sender, EventArgs e) {
            ((Label)sender).Font = new Font(((Label)sender).Font, ((Label)sender).Font.Style | FontStyle.Underline);
        }

        /// <summary>
        /// Called on item label mouse leave.
        /// </summary>
        private void lblUpdater_MouseLeave(object sender, EventArgs e) {
            ((Label)sender).Font = new Font(((Label)sender).Font, ((Label)sender).Font.Style & ~FontStyle.Underline);
        }

        /// <summary>
        /// Called on item download ends.
        /// </summary>
        private void item_DownloadCompleted(object sender, AsyncCompletedEventArgs e) {
            // Acts only during a download chain. A failed or cancelled download is recorded, and
            // the chain continues with the next row.
            if (_downloading) {
                if (e.Cancelled || e.Error != null)
                    _errorDownloading = true;
                // Looks forward from the row that just finished for the next row that is not
                // uninstalled or skipped and has an update available, then starts it and returns.
                // Example: rows are app, A, B and C, A has finished, B is skipped and C is
                // available, so C starts next.
                for (int i = _modules.IndexOf((UpdaterItem)sender) + 1; i < _modules.Count; i++) {
                    if (!_modules[i].Uninstall
                        && !_modules[i].Skip
                        && _modules[i].Status == UpdaterStatus.UpdateAvailable) {
                        _modules[i].Download();
                        return;
                    }
                }
                // Cleared before UpdateGUI and PerformPendingOperation run, since
                // PerformPendingOperation returns at once while _downloading is set.
                _downloading = false;
                UpdateGUI();
                // A single message covers every failed download in the chain.
                if (_errorDownloading)
                    MessageBox.Show(StringManager.GetString("UPD_Error_Downloading"),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                PerformPendingOperation();
            }
        }

        /// <summary>
        /// Called on item check ends.
        /// </summary>
        private void item_UpdateCompleted(object sender, AsyncCompletedEventArgs e) {
            // Completions outside a check chain are ignored. Each row checks the row at the next
            // index, and the last row ends the chain.
            if (_updating) {
                UpdaterItem item = (UpdaterItem)sender;
                if (_modules.IndexOf(item) + 1 < _modules.Count) {
                    _modules[_modules.IndexOf(item) + 1].CheckForUpdate();
                    return;
                }
                // Rows are judged afterwards in UpdateGUI, from each row's Status.
                _updating = false;
                WaitThread.Stop();
                UpdateGUI();
            }
        }

        /// <summary>
        /// Called on install link clicked.
        /// </summary>
        private void lblUpdaterInstall_Click(object sender, EventArgs e) {
            // Shared by the install label and the install button.
            if (_updating
                || _downloading)
                return;

            // The first downloadable row starts the download chain, and item_DownloadCompleted
            // runs PerformPendingOperation when the chain ends. With no downloadable row, the
            // method goes straight to PerformPendingOperation.
            for (int i = 0; i < _modules.Count; i++) {
                if (!_modules[i].Uninstall
                    && !_modules[i].Skip
                    && _modules[i].Status == UpdaterStatus.UpdateAvailable) {
                    if (MessageBox.Show(StringManager.GetString("UPD_StartDownload"),
                        Application.ProductName,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.No) {
                        // Answering No also skips installing rows that are already ready to
                        // install.
                        return;
                    }

                    _downloading = true;
                    // The error flag is reset at the start of each download run.
                    _errorDownloading = false;
                    _modules[i].Download();
                    return;
                }
            }

            PerformPendingOperation();
        }

        /// <summary>
        /// Called on mouse enter on changelog link.
        /// </summary>
        private void lblUpdaterChangelog_MouseEnter(object sender, EventArgs e) {
            // Unlike the menu labels, this replaces the whole font style instead of toggling only
            // the Underline bit.
            lblUpdaterChangelog.Font = new Font(lblUpdaterChangelog.Font, FontStyle.Underline);
        }

        /// <summary>
        /// Called on mouse leave on changelog link.
        /// </summary>
        private void lblUpdaterChangelog_MouseLeave(object sender, EventArgs e) {
            lblUpdaterChangelog.Font = new Font(lblUpdaterChangelog.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Called on changelog link clicked.
        /// </summary>
        private void lblUpdaterChangelog_Click(object sender, EventArgs e) {
            // Uses the first selected row. A null or empty changelog text shows an error box
            // instead of the viewer.
            foreach (UpdaterItem item in _modules) {
                if (item.Selected) {
                    string text = item.DownloadChangelog();
                    if (!string.IsNullOrEmpty(text)) {
                        UpdaterChangelog changlog = new UpdaterChangelog();
                        changlog.SetText(item.ItemName, text);
                        changlog.ShowDialog(this);
                    } else {
                        MessageBox.Show(BOLocalization.getInstance().StringManager.GetString("UPD_Error_Changelog"),
                            Application.ProductName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Called on item checkbox skip is checked.
        /// </summary>
        private void chkUpdaterSkip_CheckedChanged(object sender, EventArgs e) {
            // With no row selected, only the pending count is refreshed.
            foreach (UpdaterItem item in _modules) {
                if (item.Selected) {
                    item.Skip = chkUpdaterSkip.Checked;
                    lblUpdaterDetailsStatusValue.Text = item.StatusAsString;
                    break;
                }
            }
            UpdateCounter();
        }

        /// <summary>
        /// Called on item properties visibility change.
        /// </summary>
        private void pbxDetails_Click(object sender, EventArgs e) {
            //animated visibility change
            if (panelUpdaterDetails.Visible) {
                // Collapses the details panel one pixel at a time and moves the Actions header and
                // panel up with it. DoEvents repaints between steps. At full height, 133 + 126 +
                // 24 = 283 for the header and 283 + 16 + 6 = 305 for the panel.
                pbxUpdaterDetails.Image = global::GalleRex.BrowserOne.Properties.Resources.Down_Arrow;
                int originalSize = panelUpdaterDetails.Height;
                while (panelUpdaterDetails.Height > 1) {
                    panelUpdaterDetails.Height -= 1;
                    pbxUpdaterActions.Location = new Point(pbxUpdaterActions.Location.X, panelUpdaterDetails.Location.Y + panelUpdaterDetails.Height + 24);
                    lblUpdaterActions.Location = new Point(lblUpdaterActions.Location.X, panelUpdaterDetails.Location.Y + panelUpdaterDetails.Height + 24);
                    panelUpdaterActions.Location = new Point(panelUpdaterActions.Location.X, pbxUpdaterActions.Location.Y + pbxUpdaterDetails.Height + 6);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }
                panelUpdaterDetails.Visible = false;
                // The height is restored while the panel is hidden, so the next expansion knows
                // how tall to grow. The Actions controls then sit under the Details header at 111
                // + 16 + 24 = 151, and the Actions panel at 151 + 16 + 6 = 173.
                panelUpdaterDetails.Height = originalSize;
                pbxUpdaterActions.Location = new Point(pbxUpdaterActions.Location.X, pbxUpdaterDetails.Location.Y + pbxUpdaterDetails.Height + 24);
                lblUpdaterActions.Location = new Point(lblUpdaterActions.Location.X, pbxUpdaterDetails.Location.Y + pbxUpdaterDetails.Height + 24);
                panelUpdaterActions.Location = new Point(panelUpdaterActions.Location.X, pbxUpdaterActions.Location.Y + pbxUpdaterDetails.Height + 6);
            } else {
                pbxUpdaterDetails.Image = global::GalleRex.BrowserOne.Properties.Resources.Up_Arrow;
                // Expands from a height of 1 back to the stored height, moving the Actions
                // controls down at each step.
                int originalSize = panelUpdaterDetails.Height;
                panelUpdaterDetails.Height = 1;
                panelUpdaterDetails.Visible = true;
                while (panelUpdaterDetails.Height < originalSize) {
                    panelUpdaterDetails.Height += 1;
                    pbxUpdaterActions.Location = new Point(pbxUpdaterActions.Location.X, panelUpdaterDetails.Location.Y + panelUpdaterDetails.Height + 24);
                    lblUpdaterActions.Location = new Point(lblUpdaterActions.Location.X, panelUpdaterDetails.Location.Y + panelUpdaterDetails.Height + 24);
                    panelUpdaterActions.Location = new Point(panelUpdaterActions.Location.X, pbxUpdaterActions.Location.Y + pbxUpdaterDetails.Height + 6);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Called on item functions visibility change.
        /// </summary>
        private void pbxActions_Click(object sender, EventArgs e) {
            //animated visibility change
            if (panelUpdaterActions.Visible) {
                // Same collapse and expand animation as the details panel, using 2 ms steps, with
                // no other control moved.
                pbxUpdaterActions.Image = global::GalleRex.BrowserOne.Properties.Resources.Down_Arrow;
                int originalSize = panelUpdaterActions.Height;
                while (panelUpdaterActions.Height > 1) {
                    panelUpdaterActions.Height -= 1;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(2);
                }
                panelUpdaterActions.Visible = false;
                // Restores the stored height so a later expansion grows to full size.
                panelUpdaterActions.Height = originalSize;
            } else {
                pbxUpdaterActions.Image = global::GalleRex.BrowserOne.Properties.Resources.Up_Arrow;
                int originalSize = panelUpdaterActions.Height;
                panelUpdaterActions.Height = 1;
                panelUpdaterActions.Visible = true;
                while (panelUpdaterActions.Height < originalSize) {
                    panelUpdaterActions.Height += 1;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(2);
                }
            }
        }

        /// <summary>
        /// Called on uninstalling is checked.
        /// </summary>
        private void chkUpdaterUninstall_CheckedChanged(object sender, EventArgs e) {
            foreach (UpdaterItem item in _modules) {
                if (item.Selected) {
                    // Equal values mean the box was only synced to the row, as
                    // item_SelectedChanged does, so nothing changes.
                    if (item.Uninstall == chkUpdaterUninstall.Checked) {
                        break;
                    } else if (chkUpdaterUninstall.Checked && item.CurrentVersion == null) {
                        // Checking a row with no CurrentVersion removes it from _modules and lays
                        // out the list again, instead of marking it. Any answer other than Yes
                        // unchecks the box, which re-enters this handler and stops at the
                        // equal-values branch.
                        if (MessageBox.Show(StringManager.GetString("UPD_ConfirmUninstall"),
                            Application.ProductName,
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)
                            == DialogResult.Yes) {
                            _modules.Remove(item);
                            UpdateGUI();
                            break;
                        } else {
                            chkUpdaterUninstall.Checked = false;
                            break;
                        }
                    }
                    // Otherwise the row's mark follows the box, and the status text and pending
                    // count are refreshed.
                    item.Uninstall = chkUpdaterUninstall.Checked;
                    lblUpdaterDetailsStatusValue.Text = item.StatusAsString;
                    UpdateCounter();
                    break;
                }
            }
        }

        /// <summary>
        /// Called on size change.
        /// </summary>
        private void panelUpdaterHeader_SizeChanged(object sender, EventArgs e) {

            //find if the NewVersion column should be visible
            if (lblUpdaterNewVersion.Location.X + lblUpdaterNewVersion.Width > lblUpdaterWaitingAction.Location.X) {
                // Uses the same edge test as SetModules. The header is anchored left and right and
                // WaitingAction right, so a resize can change the result.
                lblUpdaterNewVersion.Visible = false;
            } else {
                lblUpdaterNewVersion.Visible = true;
            }

            //update items
            foreach (UpdaterItem item in _modules) {
                // Each row's NewVersion column follows the header label.
                item.ShowNewVersion(lblUpdaterNewVersion.Visible);
            }

        }

        #endregion

        /// <summary>
        /// The language manager instance.
        /// </summary>
        public StringManager StringManager {
            // Read again on every access rather than cached.
            get { return BOLocalization.getInstance().StringManager; }
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Designer-created components are disposed only when disposing managed resources.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblUpdaterAppName = new System.Windows.Forms.Label();
            this.lblUpdaterAvailable = new System.Windows.Forms.Label();
            this.lblUpdaterInstall = new System.Windows.Forms.Label();
            this.panelUpdaterMenu = new System.Windows.Forms.Panel();
            this.panelUpdaterActions = new System.Windows.Forms.Panel();
            this.chkUpdaterUninstall = new System.Windows.Forms.CheckBox();
            this.chkUpdaterSkip = new System.Windows.Forms.CheckBox();
            this.lblUpdaterActions = new System.Windows.Forms.Label();
            this.pbxUpdaterActions = new System.Windows.Forms.PictureBox();
            this.lblUpdaterDetails = new System.Windows.Forms.Label();
            this.pbxUpdaterDetails = new System.Windows.Forms.PictureBox();
            this.panelUpdaterDetails = new System.Windows.Forms.Panel();
            this.lblUpdaterDetailsName = new System.Windows.Forms.Label();
            this.lblUpdaterDetailsNameValue = new System.Windows.Forms.Label();
            this.lblUpdaterChangelog = new System.Windows.Forms.Label();
            this.lblUpdaterDetailsNewVersionValue = new System.Windows.Forms.Label();
            this.lblUpdaterDetailsCurrentVersion = new System.Windows.Forms.Label();
            this.lblUpdaterDetailsNewVersion = new System.Windows.Forms.Label();
            this.lblUpdaterDetailsStatusValue = new System.Windows.Forms.Label();
            this.lblUpdaterDetailsStatus = new System.Windows.Forms.Label();
            this.lblUpdaterDetailsCurrentVersionValue = new System.Windows.Forms.Label();
            this.pbxUpdaterManage = new System.Windows.Forms.PictureBox();
            this.lblUpdaterManage = new System.Windows.Forms.Label();
            this.pbxUpdaterInstall = new System.Windows.Forms.PictureBox();
            this.panelUpdaterModules = new System.Windows.Forms.Panel();
            this.btnUpdaterInstall = new System.Windows.Forms.Button();
            this.panelUpdaterHeader = new System.Windows.Forms.Panel();
            this.lblUpdaterCurrentVersion = new System.Windows.Forms.Label();
            this.lblUpdaterWaitingAction = new System.Windows.Forms.Label();
            this.lblUpdaterItem = new System.Windows.Forms.Label();
            this.lblUpdaterNewVersion = new System.Windows.Forms.Label();
            this.pbxUpdaterStatus = new System.Windows.Forms.PictureBox();
            this.panelUpdaterMenu.SuspendLayout();
            this.panelUpdaterActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUpdaterActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUpdaterDetails)).BeginInit();
            this.panelUpdaterDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUpdaterManage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUpdaterInstall)).BeginInit();
            this.panelUpdaterHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUpdaterStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUpdaterAppName
            // 
            this.lblUpdaterAppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterAppName.Location = new System.Drawing.Point(349, 13);
            this.lblUpdaterAppName.Name = "lblUpdaterAppName";
            this.lblUpdaterAppName.Size = new System.Drawing.Size(446, 22);
            this.lblUpdaterAppName.TabIndex = 6;
            this.lblUpdaterAppName.Tag = "";
            this.lblUpdaterAppName.Text = "BrowserOne v2.0.0";
            // 
            // lblUpdaterAvailable
            // 
            this.lblUpdaterAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterAvailable.Location = new System.Drawing.Point(351, 37);
            this.lblUpdaterAvailable.Name = "lblUpdaterAvailable";
            this.lblUpdaterAvailable.Size = new System.Drawing.Size(444, 20);
            this.lblUpdaterAvailable.TabIndex = 7;
            this.lblUpdaterAvailable.Tag = "";
            this.lblUpdaterAvailable.Text = "Nessun aggiornamento disponibile";
            // 
            // lblUpdaterInstall
            // 
            this.lblUpdaterInstall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdaterInstall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterInstall.Location = new System.Drawing.Point(31, 24);
            this.lblUpdaterInstall.Name = "lblUpdaterInstall";
            this.lblUpdaterInstall.Size = new System.Drawing.Size(222, 30);
            this.lblUpdaterInstall.TabIndex = 14;
            this.lblUpdaterInstall.Tag = "lblUpdaterInstall";
            this.lblUpdaterInstall.Text = "Operazioni in attesa di esecuzione: 0";
            this.lblUpdaterInstall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUpdaterInstall.Click += new System.EventHandler(this.lblUpdaterInstall_Click);
            // 
            // panelUpdaterMenu
            // 
            this.panelUpdaterMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panelUpdaterMenu.BackColor = System.Drawing.Color.AliceBlue;
            this.panelUpdaterMenu.Controls.Add(this.panelUpdaterActions);
            this.panelUpdaterMenu.Controls.Add(this.lblUpdaterActions);
            this.panelUpdaterMenu.Controls.Add(this.pbxUpdaterActions);
            this.panelUpdaterMenu.Controls.Add(this.lblUpdaterDetails);
            this.panelUpdaterMenu.Controls.Add(this.pbxUpdaterDetails);
            this.panelUpdaterMenu.Controls.Add(this.panelUpdaterDetails);
            this.panelUpdaterMenu.Controls.Add(this.pbxUpdaterManage);
            this.panelUpdaterMenu.Controls.Add(this.lblUpdaterManage);
            this.panelUpdaterMenu.Controls.Add(this.pbxUpdaterInstall);
            this.panelUpdaterMenu.Controls.Add(this.lblUpdaterInstall);
            this.panelUpdaterMenu.Location = new System.Drawing.Point(0, 0);
            this.panelUpdaterMenu.Name = "panelUpdaterMenu";
            this.panelUpdaterMenu.Size = new System.Drawing.Size(263, 533);
            this.panelUpdaterMenu.TabIndex = 16;
            // 
            // panelUpdaterActions
            // 
            this.panelUpdaterActions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelUpdaterActions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelUpdaterActions.Controls.Add(this.chkUpdaterUninstall);
            this.panelUpdaterActions.Controls.Add(this.chkUpdaterSkip);
            this.panelUpdaterActions.Location = new System.Drawing.Point(6, 304);
            this.panelUpdaterActions.Name = "panelUpdaterActions";
            this.panelUpdaterActions.Size = new System.Drawing.Size(250, 69);
            this.panelUpdaterActions.TabIndex = 36;
            // 
            // chkUpdaterUninstall
            // 
            this.chkUpdaterUninstall.BackColor = System.Drawing.Color.Transparent;
            this.chkUpdaterUninstall.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkUpdaterUninstall.Location = new System.Drawing.Point(12, 38);
            this.chkUpdaterUninstall.Name = "chkUpdaterUninstall";
            this.chkUpdaterUninstall.Size = new System.Drawing.Size(228, 20);
            this.chkUpdaterUninstall.TabIndex = 29;
            this.chkUpdaterUninstall.Tag = "chkUpdaterUninstall";
            this.chkUpdaterUninstall.Text = "Disinstalla componente";
            this.chkUpdaterUninstall.UseVisualStyleBackColor = false;
            this.chkUpdaterUninstall.CheckedChanged += new System.EventHandler(this.chkUpdaterUninstall_CheckedChanged);
            // 
            // chkUpdaterSkip
            // 
            this.chkUpdaterSkip.BackColor = System.Drawing.Color.Transparent;
            this.chkUpdaterSkip.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkUpdaterSkip.Location = new System.Drawing.Point(12, 12);
            this.chkUpdaterSkip.Name = "chkUpdaterSkip";
            this.chkUpdaterSkip.Size = new System.Drawing.Size(228, 20);
            this.chkUpdaterSkip.TabIndex = 28;
            this.chkUpdaterSkip.Tag = "chkUpdaterSkip";
            this.chkUpdaterSkip.Text = "Ignora aggiornamento";
            this.chkUpdaterSkip.UseVisualStyleBackColor = false;
            this.chkUpdaterSkip.CheckedChanged += new System.EventHandler(this.chkUpdaterSkip_CheckedChanged);
            // 
            // lblUpdaterActions
            // 
            this.lblUpdaterActions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdaterActions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterActions.Location = new System.Drawing.Point(26, 280);
            this.lblUpdaterActions.Name = "lblUpdaterActions";
            this.lblUpdaterActions.Size = new System.Drawing.Size(143, 20);
            this.lblUpdaterActions.TabIndex = 35;
            this.lblUpdaterActions.Tag = "lblUpdaterActions";
            this.lblUpdaterActions.Text = "Azioni";
            this.lblUpdaterActions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUpdaterActions.Click += new System.EventHandler(this.pbxActions_Click);
            // 
            // pbxUpdaterActions
            // 
            this.pbxUpdaterActions.Image = global::GalleRex.BrowserOne.Properties.Resources.Up_Arrow;
            this.pbxUpdaterActions.Location = new System.Drawing.Point(9, 282);
            this.pbxUpdaterActions.Name = "pbxUpdaterActions";
            this.pbxUpdaterActions.Size = new System.Drawing.Size(16, 16);
            this.pbxUpdaterActions.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxUpdaterActions.TabIndex = 34;
            this.pbxUpdaterActions.TabStop = false;
            this.pbxUpdaterActions.Click += new System.EventHandler(this.pbxActions_Click);
            // 
            // lblUpdaterDetails
            // 
            this.lblUpdaterDetails.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdaterDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterDetails.Location = new System.Drawing.Point(26, 109);
            this.lblUpdaterDetails.Name = "lblUpdaterDetails";
            this.lblUpdaterDetails.Size = new System.Drawing.Size(143, 20);
            this.lblUpdaterDetails.TabIndex = 33;
            this.lblUpdaterDetails.Tag = "lblUpdaterDetails";
            this.lblUpdaterDetails.Text = "Dettagli";
            this.lblUpdaterDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUpdaterDetails.Click += new System.EventHandler(this.pbxDetails_Click);
            // 
            // pbxUpdaterDetails
            // 
            this.pbxUpdaterDetails.Image = global::GalleRex.BrowserOne.Properties.Resources.Up_Arrow;
            this.pbxUpdaterDetails.Location = new System.Drawing.Point(9, 111);
            this.pbxUpdaterDetails.Name = "pbxUpdaterDetails";
            this.pbxUpdaterDetails.Size = new System.Drawing.Size(16, 16);
            this.pbxUpdaterDetails.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxUpdaterDetails.TabIndex = 32;
            this.pbxUpdaterDetails.TabStop = false;
            this.pbxUpdaterDetails.Click += new System.EventHandler(this.pbxDetails_Click);
            // 
            // panelUpdaterDetails
            // 
            this.panelUpdaterDetails.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelUpdaterDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelUpdaterDetails.Controls.Add(this.lblUpdaterDetailsName);
            this.panelUpdaterDetails.Controls.Add(this.lblUpdaterDetailsNameValue);
            this.panelUpdaterDetails.Controls.Add(this.lblUpdaterChangelog);
            this.panelUpdaterDetails.Controls.Add(this.lblUpdaterDetailsNewVersionValue);
            this.panelUpdaterDetails.Controls.Add(this.lblUpdaterDetailsCurrentVersion);
            this.panelUpdaterDetails.Controls.Add(this.lblUpdaterDetailsNewVersion);
            this.panelUpdaterDetails.Controls.Add(this.lblUpdaterDetailsStatusValue);
            this.panelUpdaterDetails.Controls.Add(this.lblUpdaterDetailsStatus);
            this.panelUpdaterDetails.Controls.Add(this.lblUpdaterDetailsCurrentVersionValue);
            this.panelUpdaterDetails.Location = new System.Drawing.Point(6, 133);
            this.panelUpdaterDetails.Name = "panelUpdaterDetails";
            this.panelUpdaterDetails.Size = new System.Drawing.Size(250, 126);
            this.panelUpdaterDetails.TabIndex = 31;
            // 
            // lblUpdaterDetailsName
            // 
            this.lblUpdaterDetailsName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUpdaterDetailsName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterDetailsName.Location = new System.Drawing.Point(9, 9);
            this.lblUpdaterDetailsName.Name = "lblUpdaterDetailsName";
            this.lblUpdaterDetailsName.Size = new System.Drawing.Size(102, 20);
            this.lblUpdaterDetailsName.TabIndex = 21;
            this.lblUpdaterDetailsName.Tag = "lblUpdaterDetailsName";
            this.lblUpdaterDetailsName.Text = "Nome:";
            this.lblUpdaterDetailsName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUpdaterDetailsNameValue
            // 
            this.lblUpdaterDetailsNameValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUpdaterDetailsNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterDetailsNameValue.Location = new System.Drawing.Point(117, 9);
            this.lblUpdaterDetailsNameValue.Name = "lblUpdaterDetailsNameValue";
            this.lblUpdaterDetailsNameValue.Size = new System.Drawing.Size(123, 20);
            this.lblUpdaterDetailsNameValue.TabIndex = 22;
            this.lblUpdaterDetailsNameValue.Tag = "";
            this.lblUpdaterDetailsNameValue.Text = "-";
            this.lblUpdaterDetailsNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUpdaterChangelog
            // 
            this.lblUpdaterChangelog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdaterChangelog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterChangelog.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblUpdaterChangelog.Location = new System.Drawing.Point(9, 94);
            this.lblUpdaterChangelog.Name = "lblUpdaterChangelog";
            this.lblUpdaterChangelog.Size = new System.Drawing.Size(231, 20);
            this.lblUpdaterChangelog.TabIndex = 27;
            this.lblUpdaterChangelog.Tag = "lblUpdaterChangelog";
            this.lblUpdaterChangelog.Text = "Leggi note di versione...";
            this.lblUpdaterChangelog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUpdaterChangelog.Click += new System.EventHandler(this.lblUpdaterChangelog_Click);
            this.lblUpdaterChangelog.MouseEnter += new System.EventHandler(this.lblUpdaterChangelog_MouseEnter);
            this.lblUpdaterChangelog.MouseLeave += new System.EventHandler(this.lblUpdaterChangelog_MouseLeave);
            // 
            // lblUpdaterDetailsNewVersionValue
            // 
            this.lblUpdaterDetailsNewVersionValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUpdaterDetailsNewVersionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterDetailsNewVersionValue.Location = new System.Drawing.Point(181, 49);
            this.lblUpdaterDetailsNewVersionValue.Name = "lblUpdaterDetailsNewVersionValue";
            this.lblUpdaterDetailsNewVersionValue.Size = new System.Drawing.Size(59, 20);
            this.lblUpdaterDetailsNewVersionValue.TabIndex = 26;
            this.lblUpdaterDetailsNewVersionValue.Tag = "";
            this.lblUpdaterDetailsNewVersionValue.Text = "-";
            this.lblUpdaterDetailsNewVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUpdaterDetailsCurrentVersion
            // 
            this.lblUpdaterDetailsCurrentVersion.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUpdaterDetailsCurrentVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterDetailsCurrentVersion.Location = new System.Drawing.Point(9, 29);
            this.lblUpdaterDetailsCurrentVersion.Name = "lblUpdaterDetailsCurrentVersion";
            this.lblUpdaterDetailsCurrentVersion.Size = new System.Drawing.Size(153, 20);
            this.lblUpdaterDetailsCurrentVersion.TabIndex = 23;
            this.lblUpdaterDetailsCurrentVersion.Tag = "lblUpdaterDetailsCurrentVersion";
            this.lblUpdaterDetailsCurrentVersion.Text = "Versione installata:";
            this.lblUpdaterDetailsCurrentVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUpdaterDetailsNewVersion
            // 
            this.lblUpdaterDetailsNewVersion.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUpdaterDetailsNewVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterDetailsNewVersion.Location = new System.Drawing.Point(9, 49);
            this.lblUpdaterDetailsNewVersion.Name = "lblUpdaterDetailsNewVersion";
            this.lblUpdaterDetailsNewVersion.Size = new System.Drawing.Size(153, 20);
            this.lblUpdaterDetailsNewVersion.TabIndex = 25;
            this.lblUpdaterDetailsNewVersion.Tag = "lblUpdaterDetailsNewVersion";
            this.lblUpdaterDetailsNewVersion.Text = "Versione disponibile:";
            this.lblUpdaterDetailsNewVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUpdaterDetailsStatusValue
            // 
            this.lblUpdaterDetailsStatusValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUpdaterDetailsStatusValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterDetailsStatusValue.Location = new System.Drawing.Point(114, 69);
            this.lblUpdaterDetailsStatusValue.Name = "lblUpdaterDetailsStatusValue";
            this.lblUpdaterDetailsStatusValue.Size = new System.Drawing.Size(126, 20);
            this.lblUpdaterDetailsStatusValue.TabIndex = 30;
            this.lblUpdaterDetailsStatusValue.Tag = "";
            this.lblUpdaterDetailsStatusValue.Text = "-";
            this.lblUpdaterDetailsStatusValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUpdaterDetailsStatus
            // 
            this.lblUpdaterDetailsStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUpdaterDetailsStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterDetailsStatus.Location = new System.Drawing.Point(9, 69);
            this.lblUpdaterDetailsStatus.Name = "lblUpdaterDetailsStatus";
            this.lblUpdaterDetailsStatus.Size = new System.Drawing.Size(102, 20);
            this.lblUpdaterDetailsStatus.TabIndex = 29;
            this.lblUpdaterDetailsStatus.Tag = "lblUpdaterDetailsStatus";
            this.lblUpdaterDetailsStatus.Text = "Stato:";
            this.lblUpdaterDetailsStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUpdaterDetailsCurrentVersionValue
            // 
            this.lblUpdaterDetailsCurrentVersionValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUpdaterDetailsCurrentVersionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterDetailsCurrentVersionValue.Location = new System.Drawing.Point(181, 29);
            this.lblUpdaterDetailsCurrentVersionValue.Name = "lblUpdaterDetailsCurrentVersionValue";
            this.lblUpdaterDetailsCurrentVersionValue.Size = new System.Drawing.Size(59, 20);
            this.lblUpdaterDetailsCurrentVersionValue.TabIndex = 24;
            this.lblUpdaterDetailsCurrentVersionValue.Tag = "";
            this.lblUpdaterDetailsCurrentVersionValue.Text = "-";
            this.lblUpdaterDetailsCurrentVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbxUpdaterManage
            // 
            this.pbxUpdaterManage.Image = global::GalleRex.BrowserOne.Properties.Resources.Archive;
            this.pbxUpdaterManage.Location = new System.Drawing.Point(9, 71);
            this.pbxUpdaterManage.Name = "pbxUpdaterManage";
            this.pbxUpdaterManage.Size = new System.Drawing.Size(16, 16);
            this.pbxUpdaterManage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxUpdaterManage.TabIndex = 17;
            this.pbxUpdaterManage.TabStop = false;
            // 
            // lblUpdaterManage
            // 
            this.lblUpdaterManage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdaterManage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterManage.Location = new System.Drawing.Point(31, 64);
            this.lblUpdaterManage.Name = "lblUpdaterManage";
            this.lblUpdaterManage.Size = new System.Drawing.Size(222, 30);
            this.lblUpdaterManage.TabIndex = 18;
            this.lblUpdaterManage.Tag = "UPD_ManageTitle";
            this.lblUpdaterManage.Text = "Aggiungi componenti";
            this.lblUpdaterManage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUpdaterManage.Click += new System.EventHandler(this.lblUpdaterManage_Click);
            // 
            // pbxUpdaterInstall
            // 
            this.pbxUpdaterInstall.Image = global::GalleRex.BrowserOne.Properties.Resources.install64;
            this.pbxUpdaterInstall.Location = new System.Drawing.Point(9, 31);
            this.pbxUpdaterInstall.Name = "pbxUpdaterInstall";
            this.pbxUpdaterInstall.Size = new System.Drawing.Size(16, 16);
            this.pbxUpdaterInstall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxUpdaterInstall.TabIndex = 12;
            this.pbxUpdaterInstall.TabStop = false;
            // 
            // panelUpdaterModules
            // 
            this.panelUpdaterModules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelUpdaterModules.AutoScroll = true;
            this.panelUpdaterModules.Location = new System.Drawing.Point(280, 145);
            this.panelUpdaterModules.Name = "panelUpdaterModules";
            this.panelUpdaterModules.Size = new System.Drawing.Size(515, 388);
            this.panelUpdaterModules.TabIndex = 17;
            // 
            // btnUpdaterInstall
            // 
            this.btnUpdaterInstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdaterInstall.BackColor = System.Drawing.Color.White;
            this.btnUpdaterInstall.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnUpdaterInstall.Location = new System.Drawing.Point(561, 89);
            this.btnUpdaterInstall.Name = "btnUpdaterInstall";
            this.btnUpdaterInstall.Size = new System.Drawing.Size(234, 25);
            this.btnUpdaterInstall.TabIndex = 18;
            this.btnUpdaterInstall.Tag = "btnUpdaterInstall";
            this.btnUpdaterInstall.Text = "Avvia aggiornamento";
            this.btnUpdaterInstall.UseVisualStyleBackColor = true;
            this.btnUpdaterInstall.Visible = false;
            this.btnUpdaterInstall.Click += new System.EventHandler(this.lblUpdaterInstall_Click);
            // 
            // panelUpdaterHeader
            // 
            this.panelUpdaterHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelUpdaterHeader.BackColor = System.Drawing.Color.LightGray;
            this.panelUpdaterHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelUpdaterHeader.Controls.Add(this.lblUpdaterCurrentVersion);
            this.panelUpdaterHeader.Controls.Add(this.lblUpdaterWaitingAction);
            this.panelUpdaterHeader.Controls.Add(this.lblUpdaterItem);
            this.panelUpdaterHeader.Controls.Add(this.lblUpdaterNewVersion);
            this.panelUpdaterHeader.Location = new System.Drawing.Point(280, 120);
            this.panelUpdaterHeader.Name = "panelUpdaterHeader";
            this.panelUpdaterHeader.Size = new System.Drawing.Size(515, 24);
            this.panelUpdaterHeader.TabIndex = 19;
            this.panelUpdaterHeader.SizeChanged += new System.EventHandler(this.panelUpdaterHeader_SizeChanged);
            // 
            // lblUpdaterCurrentVersion
            // 
            this.lblUpdaterCurrentVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterCurrentVersion.Location = new System.Drawing.Point(186, 0);
            this.lblUpdaterCurrentVersion.Name = "lblUpdaterCurrentVersion";
            this.lblUpdaterCurrentVersion.Size = new System.Drawing.Size(160, 20);
            this.lblUpdaterCurrentVersion.TabIndex = 21;
            this.lblUpdaterCurrentVersion.Tag = "lblUpdaterCurrentVersion";
            this.lblUpdaterCurrentVersion.Text = "Versione installata";
            this.lblUpdaterCurrentVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUpdaterWaitingAction
            // 
            this.lblUpdaterWaitingAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpdaterWaitingAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterWaitingAction.Location = new System.Drawing.Point(349, 0);
            this.lblUpdaterWaitingAction.Name = "lblUpdaterWaitingAction";
            this.lblUpdaterWaitingAction.Size = new System.Drawing.Size(159, 20);
            this.lblUpdaterWaitingAction.TabIndex = 22;
            this.lblUpdaterWaitingAction.Tag = "lblUpdaterWaitingAction";
            this.lblUpdaterWaitingAction.Text = "Operazione in attesa";
            this.lblUpdaterWaitingAction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUpdaterItem
            // 
            this.lblUpdaterItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterItem.Location = new System.Drawing.Point(34, 0);
            this.lblUpdaterItem.Name = "lblUpdaterItem";
            this.lblUpdaterItem.Size = new System.Drawing.Size(147, 20);
            this.lblUpdaterItem.TabIndex = 20;
            this.lblUpdaterItem.Tag = "lblUpdaterItem";
            this.lblUpdaterItem.Text = "Componente";
            this.lblUpdaterItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUpdaterNewVersion
            // 
            this.lblUpdaterNewVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdaterNewVersion.Location = new System.Drawing.Point(355, 0);
            this.lblUpdaterNewVersion.Name = "lblUpdaterNewVersion";
            this.lblUpdaterNewVersion.Size = new System.Drawing.Size(160, 20);
            this.lblUpdaterNewVersion.TabIndex = 23;
            this.lblUpdaterNewVersion.Tag = "lblUpdaterNewVersion";
            this.lblUpdaterNewVersion.Text = "Versione disponibile";
            this.lblUpdaterNewVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUpdaterNewVersion.Visible = false;
            // 
            // pbxUpdaterStatus
            // 
            this.pbxUpdaterStatus.Image = global::GalleRex.BrowserOne.Properties.Resources.security_question64;
            this.pbxUpdaterStatus.Location = new System.Drawing.Point(280, 9);
            this.pbxUpdaterStatus.Name = "pbxUpdaterStatus";
            this.pbxUpdaterStatus.Size = new System.Drawing.Size(64, 64);
            this.pbxUpdaterStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxUpdaterStatus.TabIndex = 5;
            this.pbxUpdaterStatus.TabStop = false;
            // 
            // UpdaterPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelUpdaterHeader);
            this.Controls.Add(this.btnUpdaterInstall);
            this.Controls.Add(this.panelUpdaterModules);
            this.Controls.Add(this.panelUpdaterMenu);
            this.Controls.Add(this.lblUpdaterAvailable);
            this.Controls.Add(this.lblUpdaterAppName);
            this.Controls.Add(this.pbxUpdaterStatus);
            this.Name = "UpdaterPanel";
            this.Size = new System.Drawing.Size(803, 533);
            this.panelUpdaterMenu.ResumeLayout(false);
            this.panelUpdaterActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxUpdaterActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUpdaterDetails)).EndInit();
            this.panelUpdaterDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxUpdaterManage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUpdaterInstall)).EndInit();
            this.panelUpdaterHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxUpdaterStatus)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
