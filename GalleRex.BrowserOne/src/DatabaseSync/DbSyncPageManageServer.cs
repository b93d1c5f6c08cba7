/*
 * Shows a wizard page that checks the local database server and lets the user act on what it
 * finds. The checks cover service presence, connectivity, the required tables and the
 * remote-access firewall rule, each shown as a toggle image and label, plus install, users and
 * data buttons. PerformAllTest runs the connect, exists and firewall tests in that order, because
 * the later tests read the flags set by earlier ones; UpdateHeader then combines all flags.
 * Installing first looks for the installer in the application folder, then in a checksum-verified
 * download cache, and otherwise downloads it asynchronously from a primary URL with one fallback.
 * Every install route ends in PerformInstall(string), which runs the installer silently and on
 * exit code 0 calls PostDbInstall to repair the database and firewall. The activation page is
 * pushed whenever the database exists and its registration check fails.
 */
using GalleRex.BrowserOne.WindowsManagement;
using GalleRex.Browsers;
using GalleRex.Browsers.Filesystem;
using GalleRex.Localization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Threading;
using System.IO;
using System.Net.Sockets;
using System.ComponentModel;

namespace GalleRex.BrowserOne.DatabaseSync
{

    public class DbSyncPageManageServer : DbSyncPageContainer
    {
        /// <summary>
        /// True when the server answers or the named Windows service exists; it picks the install,
        /// repair or update wording and enables the connect toggle.
        /// </summary>
        private bool _service;
        /// <summary>
        /// True only when a version string is reported and it is below 9.3.5; it keeps the install
        /// button visible even when every check passes.
        /// </summary>
        private bool _obsolete;
        /// <summary>
        /// Set by the connect test; the exists and firewall tests report false without it and grey
        /// out their toggles.
        /// </summary>
        private bool _dbConnect;
        /// <summary>
        /// True only when the database and all twelve tables listed in PerformDbExistsTest exist;
        /// it enables the users and data buttons.
        /// </summary>
        private bool _dbExists;
        /// <summary>
        /// True only when the firewall rule exists and the remote-access check also passes.
        /// </summary>
        private bool _firewall;

        /// <summary>
        /// Holds the current asynchronous download, so the cancel handler can reach it; it is
        /// replaced when the primary download falls back to the second URL.
        /// </summary>
        private WebClient _webClient;
        /// <summary>
        /// The installer is copied into this folder before it runs; a new one is created for each
        /// install attempt.
        /// </summary>
        private TemporaryFolder _tempFolder;

        /// <summary>
        /// The same file name is used for the application-folder lookup, the download cache and
        /// both download URLs.
        /// </summary>
        private static string DB_FILENAME_CURRENT = "postgresql-9.3.5-1-windows.exe";
        /// <summary>
        /// Expected checksum, cast to ushort for CRCHelper.CheckCRC; it is checked on cached and
        /// downloaded files but not on the copy in the application folder.
        /// </summary>
        private static uint DB_CRC_CURRENT = 14813;

        /// <summary>
        /// A single activation page instance is reused; its CheckRegistration result decides
        /// whether it is pushed.
        /// </summary>
        private DbSyncPageActivation _activation = new DbSyncPageActivation();
        /// <summary>
        /// Shown while the installer process runs and removed from Controls afterwards.
        /// </summary>
        private DbSyncPageMessage _messagePage = new DbSyncPageMessage();

        public DbSyncPageManageServer()
        {
            InitializeComponent();
            HeaderKey = "DB_SYNC_TITLE_SERVER";

            // PerformInstall calls this with the third argument false while the installer runs and
            // restores this same call afterwards.
            SetCustomStatus(string.Empty, false, true);

            // Every status label starts with its negative text until the tests run.
            lblCheckServer.Text = StringManager.GetString("lblCheckServer_NO");
            lblDbConnect.Text = StringManager.GetString("lblDbConnect_NO");
            lblDbExists.Text = StringManager.GetString("lblDbExists_NO");
            lblFirewallRule.Text = StringManager.GetString("lblFirewallRule_NO");

            _messagePage.Message = StringManager.GetString("DB_SYNC_MSG_INSTALLING");

            // Name and address lookup share one try, so a DNS failure leaves the designer
            // placeholder texts in both labels.
            try
            {
                string hostName = Dns.GetHostName();
                lblDbSyncServerName.Text = StringManager.GetString("lblDbSyncServerName", hostName);

                List<string> ips = new List<string>();
                IPHostEntry host = Dns.GetHostEntry(hostName);
                foreach (IPAddress ip in host.AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        ips.Add(ip.ToString());
                    }
                }
                lblDbSyncServerIP.Text = StringManager.GetString("lblDbSyncServerIP", string.Join(", ", ips.ToArray()));
            }
            catch { }
            // The port label is filled outside the try so it appears even when DNS fails; each
            // connect test refreshes it.
            lblDbSyncServerPort.Text = StringManager.GetString("lblDbSyncServerPort", DbWrapper.GetListeningPort());

            SetNextButton(false, false);
        }

        /// <summary>
        /// Runs the tests under the wait indicator, then handles the outcome: no service shows the
        /// not-installed message; otherwise an unregistered existing database pushes the activation
        /// page and returns, which skips the outdated-version warning.
        /// </summary>
        public void PerformAllTest()
        {
            WaitThread.Start();
            PerformDbConnectTest();
            PerformDbExistsTest();
            PerformFirewallTest();
            UpdateHeader();
            WaitThread.Stop();

            if (!_service)
            {
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_NOT_INSTALLED"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (_dbExists && !_activation.CheckRegistration())
                {
                    SetNextPage(_activation);
                    return;
                }
                if (_obsolete)
                {
                    MessageBox.Show(this, StringManager.GetString("DB_SYNC_WARN_UPDATE"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Sets _dbConnect, _obsolete and _service together; the two later tests and UpdateHeader
        /// all read them, so this must run first.
        /// </summary>
        private void PerformDbConnectTest()
        {
            System.Threading.Thread.Sleep(500);

            _dbConnect = DbWrapper.CheckServer();
            string version = DbWrapper.GetServerVersion();
            // Example: a reported "9.1.3" compares below 9.3.5, so _obsolete is true; a null or
            // empty version leaves it false.
            _obsolete = !string.IsNullOrEmpty(version) && new Version(version).CompareTo(new Version("9.3.5")) < 0; 
            // The service counts as present when the server answers, even if the named service
            // lookup fails.
            _service = _dbConnect || ServiceManager.CheckServiceExists("postgresql-9.3");

            lblDbConnect.Text = StringManager.GetString(_dbConnect ? "lblDbConnect_YES" : "lblDbConnect_NO");
            // Three states: the disabled image when there is no service, the on image when
            // connected, the off image otherwise.
            pbxDbConnect.Image = _service ? _dbConnect ? Properties.Resources.toggle_on_70 : Properties.Resources.toggle_off_70 : Properties.Resources.toggle_off_disabled_70;
            pbxDbConnect.Enabled = _service;

            lblDbSyncServerPort.Text = StringManager.GetString("lblDbSyncServerPort", DbWrapper.GetListeningPort());

            // The tests run on the UI thread, so DoEvents lets the new label and image paint
            // before the next test starts.
            Application.DoEvents();
        }

        /// <summary>
        /// Each check runs only if every earlier one passed; for example, a missing "_sys_users"
        /// table skips the queries for history, plant, profiles and setup, and _dbExists stays
        /// false.
        /// </summary>
        private void PerformDbExistsTest()
        {
            System.Threading.Thread.Sleep(500);

            _dbExists = _dbConnect ? DbWrapper.CheckDatabase() : false;
            _dbExists = _dbExists ? DbWrapper.CheckTable("_sys_global") : false;
            _dbExists = _dbExists ? DbWrapper.CheckTable("_sys_groups") : false;
            _dbExists = _dbExists ? DbWrapper.CheckTable("_sys_history_log") : false;
            _dbExists = _dbExists ? DbWrapper.CheckTable("_sys_plant_log") : false;
            _dbExists = _dbExists ? DbWrapper.CheckTable("_sys_plant_permissions") : false;
            _dbExists = _dbExists ? DbWrapper.CheckTable("_sys_profiles_log") : false;
            _dbExists = _dbExists ? DbWrapper.CheckTable("_sys_setup_log") : false;
            _dbExists = _dbExists ? DbWrapper.CheckTable("_sys_users") : false;
            _dbExists = _dbExists ? DbWrapper.CheckTable("history") : false;
            _dbExists = _dbExists ? DbWrapper.CheckTable("plant") : false;
            _dbExists = _dbExists ? DbWrapper.CheckTable("profiles") : false;
            _dbExists = _dbExists ? DbWrapper.CheckTable("setup") : false;
            

            lblDbExists.Text = StringManager.GetString(_dbExists ? "lblDbExists_YES" : "lblDbExists_NO");
            // Without a connection the tables cannot be queried, so the toggle is shown disabled
            // rather than off.
            pbxDbExists.Image = _dbConnect ? _dbExists ? Properties.Resources.toggle_on_70 : Properties.Resources.toggle_off_70 : Properties.Resources.toggle_off_disabled_70;
            pbxDbExists.Enabled = _dbConnect;

            // The users and data pages are reachable only with the complete schema present.
            btnDbSyncUsers.Enabled = _dbExists;
            btnDbSyncData.Enabled = _dbExists;
            Application.DoEvents();
        }

        private void PerformFirewallTest()
        {
            System.Threading.Thread.Sleep(500);

            // CheckRemoteAccess(false) runs only when the rule exists; the repair paths call it
            // with true after adding the rule.
            _firewall = _dbConnect ? FirewallManager.CheckRule("PostgreSQL Server") && DbWrapper.CheckRemoteAccess(false) : false;

            lblFirewallRule.Text = StringManager.GetString(_firewall ? "lblFirewallRule_YES" : "lblFirewallRule_NO");
            pbxFirewallRule.Image = _dbConnect ? _firewall ? Properties.Resources.toggle_on_70 : Properties.Resources.toggle_off_70 : Properties.Resources.toggle_off_disabled_70;
            pbxFirewallRule.Enabled = _dbConnect;
            Application.DoEvents();
        }

        /// <summary>
        /// ok needs all three checks. Example: service present and connected, tables present,
        /// firewall false gives the KO header, the "Repair" text and a visible install button.
        /// </summary>
        public void UpdateHeader()
        {
            bool ok = _dbConnect && _dbExists && _firewall;

            lblCheckServer.Text = StringManager.GetString(_service ? ok ? "lblCheckServer_YES" : "lblCheckServer_KO" : "lblCheckServer_NO");
            pbxCheckServer.Image = ok ? Properties.Resources.database_ok_75 : Properties.Resources.database_ko_75;
            
            btnDbSyncInstall.Text = StringManager.GetString(_service ? _obsolete ? "btnDbSyncUpdate" : "btnDbSyncRepair" : "btnDbSyncInstall");
            // The button shows when any check fails or the server is outdated, and hides when
            // everything passes on a current version.
            btnDbSyncInstall.Enabled = !ok || _obsolete;
            btnDbSyncInstall.Visible = !ok || _obsolete;
            Application.DoEvents();
        }

        /// <summary>
        /// Re-tests after a successful install and repairs what is missing: creates the database
        /// and tables, then adds the firewall rule. Each repair is followed by its test again so
        /// the flags reflect the result before UpdateHeader and the user check.
        /// </summary>
        private void PostDbInstall()
        {
            WaitThread.Start();
            PerformDbConnectTest();
            PerformDbExistsTest();
            if (!_dbExists)
            {
                DbWrapper.CreateDatabaseAndTables();
                PerformDbExistsTest();
            }
            PerformFirewallTest();
            if (!_firewall)
            {
                // Adds the same rule name that PerformFirewallTest checks, opening port 5432.
                FirewallManager.AddRule("PostgreSQL Server", "5432");
                DbWrapper.CheckRemoteAccess(true);
                PerformFirewallTest();
            }
            UpdateHeader();
            WaitThread.Stop();

            CheckUsersExists();
        }

        /// <summary>
        /// With an empty users table, it offers the user-creation page and returns, so the
        /// activation check is left to NextPageBack when that page closes; otherwise it pushes
        /// activation directly when registration fails.
        /// </summary>
        private void CheckUsersExists()
        {
            if (_dbExists)
            {
                if (DbWrapper.GetSysUsersList().DataTable.Rows.Count == 0)
                {
                    if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_CREATE_USER"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DbSyncPageUserView pageCreate = new DbSyncPageUserView();
                        SetNextPage(pageCreate);
                        // Set after SetNextPage; NextPageBack reads it to report whether a user
                        // was created.
                        pageCreate.CreateUserAndExit = true;
                        return;
                    }
                }
                if (_dbExists && !_activation.CheckRegistration())
                {
                    SetNextPage(_activation);
                }
            }
        }

        /// <summary>
        /// Runs when a child page closes. Returning from the data page with the database gone
        /// re-runs the exists test and returns before the activation check. Returning from user
        /// creation reports the outcome. Otherwise, an unregistered database pushes activation
        /// again; if activation itself just closed unregistered, OnBack leaves this page as well.
        /// </summary>
        protected override void NextPageBack(DbSyncPageContainer page)
        {
            base.NextPageBack(page);
            if (typeof(DbSyncPageManageData).IsInstanceOfType(page))
            {
                if (!DbWrapper.CheckDatabase())
                {
                    WaitThread.Start();
                    PerformDbExistsTest();
                    UpdateHeader();
                    WaitThread.Stop();
                    return;
                }
            }
            else if (typeof(DbSyncPageUserView).IsInstanceOfType(page))
            {
                if (((DbSyncPageUserView)page).CreateUserAndExit)
                {
                    if (DbWrapper.GetSysUsersList().DataTable.Rows.Count == 0)
                    {
                        MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_USER_NOT_CREATED"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_USER_CREATED"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_IMPORT_MEMO"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            // The message page closes after the installer run, and PostDbInstall then handles
            // activation through CheckUsersExists.
            if (!typeof(DbSyncPageMessage).IsInstanceOfType(page))
            {
                if (_dbExists && !_activation.CheckRegistration())
                {
                    if (typeof(DbSyncPageActivation).IsInstanceOfType(page))
                    {
                        OnBack();
                    }
                    else
                    {
                        SetNextPage(_activation);
                    }
                }
            }
        }

        //******************************************************************************
        #region Event Handlers

        private void pbxDbConnect_Click(object sender, EventArgs e)
        {
            // Stops the service when connected and starts it otherwise, each with a 10000 argument
            // to ServiceManager. Any exception shows the service error, and PerformAllTest
            // refreshes every flag in both cases.
            try
            {
                WaitThread.Start();
                if (_dbConnect)
                {
                    ServiceManager.StopService("postgresql-9.3", 10000);
                    // The wait indicator is stopped before the dialog on every branch, including
                    // the catch.
                    WaitThread.Stop();
                    MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_SERVICE", Application.ProductName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    ServiceManager.StartService("postgresql-9.3", 10000);
                    WaitThread.Stop();
                }
            }
            catch
            {
                WaitThread.Stop();
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_ERROR_SERVICE", Application.ProductName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            PerformAllTest();
        }

        /// <summary>
        /// Only creates the database when it is missing; an existing database produces a warning
        /// and is left untouched.
        /// </summary>
        private void pbxDbExists_Click(object sender, EventArgs e)
        {
            if (_dbExists)
            {
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_WARN_DBEXISTS", Application.ProductName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                WaitThread.Start();
                DbWrapper.CreateDatabaseAndTables();
                PerformDbExistsTest();
                UpdateHeader();
                WaitThread.Stop();

                CheckUsersExists();
            }
        }

        /// <summary>
        /// When the rule is active it is removed, and if CheckFirewall reports false the user may
        /// enable the firewall. The indicator stops around these dialogs and restarts so the final
        /// Stop still pairs with it. When inactive it adds the rule and remote access, as
        /// PostDbInstall does.
        /// </summary>
        private void pbxFirewallRule_Click(object sender, EventArgs e)
        {
            WaitThread.Start();
            if (_firewall)
            {
                FirewallManager.RemoveRule("PostgreSQL Server");
                if (!FirewallManager.CheckFirewall())
                {
                    WaitThread.Stop();
                    if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_WARN_FIREWALL", Application.ProductName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        FirewallManager.EnableFirewall();
                        MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_OPERATION_OK", Application.ProductName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    WaitThread.Start();
                }
            }
            else
            {
                FirewallManager.AddRule("PostgreSQL Server", "5432");
                DbWrapper.CheckRemoteAccess(true);
            }
            PerformFirewallTest();
            UpdateHeader();
            WaitThread.Stop();
        }

        private void btnDbSyncInstall_Click(object sender, EventArgs e)
        {
            // Only a repair of a present, current server asks this first confirmation; install and
            // update go straight on, and PerformInstall(string) asks its own.
            if (_service && !_obsolete)
            {
                if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_INSTALL_CONFIRM_1", Application.ProductName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            try
            {
                PerformInstall();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_ERROR_INSTALL_START", ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the installer into a temporary folder, runs it unattended, and blocks the UI
        /// thread until it exits. Exit code 0 shows success and calls PostDbInstall; other codes
        /// report the code. The catch restores the parent form, the message page and the status.
        /// </summary>
        private void PerformInstall(string source)
        {
            try
            {
                if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_INSTALL_CONFIRM_2", Application.ProductName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                string args = "--mode unattended --superpassword SUPERPASSWORD_PLACEHOLDER";

                _tempFolder = new TemporaryFolder();
                string dest = Path.Combine(_tempFolder.FolderPath, Path.GetFileName(source));
                // If source is missing the copy is skipped, dest does not exist, and Process.Start
                // throws into the catch below.
                if (File.Exists(source))
                {
                    File.Copy(source, dest, true);
                }

                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo = new System.Diagnostics.ProcessStartInfo(dest, args);
                process.EnableRaisingEvents = true;
               

                SetCustomStatus(string.Empty, false, false);
                SetNextPage(_messagePage);

                // WaitForExit blocks the UI thread, so the parent form is disabled meanwhile; both
                // the normal path and the catch re-enable it.
                this.ParentForm.Enabled = false;
                process.Start();
                process.WaitForExit();
                this.ParentForm.Enabled = true;

                Controls.Remove(_messagePage);
                SetCustomStatus(string.Empty, false, true);

                if (process.ExitCode == 0)
                {
                    MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    PostDbInstall();
                }
                else
                {
                    MessageBox.Show(this, StringManager.GetString("DB_SYNC_ERROR_INSTALL_KO", process.ExitCode), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                this.ParentForm.Enabled = true;
                Controls.Remove(_messagePage);
                SetCustomStatus(string.Empty, false, true);
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_ERROR_INSTALL_START", ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The installer in the application folder is used as found. The download cache is used
        /// only when its checksum matches. Otherwise, after confirmation, the stale file is deleted
        /// and an asynchronous download starts; the completion handlers continue the install.
        /// </summary>
        private void PerformInstall()
        {
            string dbPath = Path.Combine(Application.StartupPath, "Prereq\\PostgreSQL\\" + DB_FILENAME_CURRENT);
            if (File.Exists(dbPath))
            {
                PerformInstall(dbPath);
                return;
            }

            dbPath = Path.Combine(Path.Combine(Directories.DownloadDirectory, "PostgreSQL"), DB_FILENAME_CURRENT);
            if (File.Exists(dbPath) && CRCHelper.CheckCRC(dbPath, (ushort)DB_CRC_CURRENT))
            {
                PerformInstall(dbPath);
                return;
            }

            if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_DOWNLOAD_CONFIRM", Application.ProductName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            if (File.Exists(dbPath))
            {
                File.Delete(dbPath);
            }

            // The handler removes itself on its first call, so a single cancel reaches the client
            // once.
            WaitThread.OnCancel += new EventHandler(WaitThread_OnCancel);
            WaitThread.Start();

            if (!Directory.Exists(Path.Combine(Directories.DownloadDirectory, "PostgreSQL")))
            {
                Directory.CreateDirectory(Path.Combine(Directories.DownloadDirectory, "PostgreSQL"));
            }

            Uri uri = new Uri("http://get.enterprisedb.com/postgresql/" + DB_FILENAME_CURRENT);
            // TestMode skips the primary host and goes straight to the fallback URL, which is
            // still handled by the primary completion handler.
            if (TestMode)
            {
                uri = new Uri("http://update.vendor.example/browserone/PostgreSQL/" + DB_FILENAME_CURRENT);
            }

            _webClient = new WebClient();
            _webClient.DownloadProgressChanged += webClient_DownloadProgressChanged;
            _webClient.DownloadFileCompleted += webClient_EnterpriseDownloadFileCompleted;
            // The path is also passed as the user state, so each completion handler recovers it
            // from e.UserState.
            _webClient.DownloadFileAsync(uri, dbPath, dbPath);
            // The cancel button is shown only for downloads, which are the only waits with a
            // cancel handler.
            WaitThread.CancelButtonVisible = true;
        }

        private void WaitThread_OnCancel(object sender, EventArgs e)
        {
            WaitThread.OnCancel -= new EventHandler(WaitThread_OnCancel);
            if (_webClient != null)
            {
                _webClient.CancelAsync();
            }
        }

        /// <summary>
        /// Completion of the primary download. Any failed or unverified file is deleted first. A
        /// cancel stops and reports. A remaining file is a verified one and is installed. An error
        /// or a checksum mismatch retries from the fallback URL with the wait indicator still
        /// running.
        /// </summary>
        private void webClient_EnterpriseDownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            _webClient.DownloadProgressChanged -= webClient_DownloadProgressChanged;
            _webClient.DownloadFileCompleted -= webClient_EnterpriseDownloadFileCompleted;

            string dbPath = e.UserState.ToString();
            // After this block a file still on disk has arrived without error or cancel and passed
            // the checksum.
            if (e.Cancelled || e.Error != null || !CRCHelper.CheckCRC(dbPath, (ushort)DB_CRC_CURRENT))
            {
                if (File.Exists(dbPath))
                {
                    File.Delete(dbPath);
                }
            }

            if (e.Cancelled)
            {
                WaitThread.Stop();
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_DOWNLOAD_CANCEL"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (File.Exists(dbPath))
            {
                WaitThread.Stop();
                PerformInstall(dbPath);
                return;
            }

            // The fallback completion handler does not retry again, so at most two download
            // attempts are made.
            Uri uri = new Uri("http://update.vendor.example/browserone/PostgreSQL/" + DB_FILENAME_CURRENT);

            _webClient = new WebClient();
            _webClient.DownloadProgressChanged += webClient_DownloadProgressChanged;
            _webClient.DownloadFileCompleted += webClient_GallerexFileCompleted;
            _webClient.DownloadFileAsync(uri, dbPath, dbPath);
        }

        /// <summary>
        /// Completion of the fallback download. It always stops the wait indicator, reports a
        /// cancel or an error, and otherwise passes the path to PerformInstall(string).
        /// </summary>
        private void webClient_GallerexFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            _webClient.DownloadProgressChanged -= webClient_DownloadProgressChanged;
            _webClient.DownloadFileCompleted -= webClient_GallerexFileCompleted;

            string dbPath = e.UserState.ToString();
            // The same cleanup as in the primary handler removes partial or unverified files from
            // the cache.
            if (e.Cancelled || e.Error != null || !CRCHelper.CheckCRC(dbPath, (ushort)DB_CRC_CURRENT))
            {
                if (File.Exists(dbPath))
                {
                    File.Delete(dbPath);
                }
            }

            WaitThread.Stop();

            if (e.Cancelled)
            {
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_DOWNLOAD_CANCEL"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (e.Error != null)
            {
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_ERROR_INSTALL_START", e.Error.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            PerformInstall(dbPath);
        }

        /// <summary>
        /// Fills the wait indicator text from the received bytes, the total bytes and the
        /// percentage reported by WebClient.
        /// </summary>
        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            WaitThread.CustomMessage = Directories.GetBytesReadable(e.BytesReceived) + " / " + Directories.GetBytesReadable(e.TotalBytesToReceive) + " (" + e.ProgressPercentage + "%)";
        }

        private void btnDbSyncUsers_Click(object sender, EventArgs e)
        {
            // The wait indicator covers only the construction of the users page.
            WaitThread.Start();
            DbSyncPageUserView pageUsers = new DbSyncPageUserView();
            WaitThread.Stop();
            SetNextPage(pageUsers);
        }

        private void btnDbSyncData_Click(object sender, EventArgs e)
        {
            WaitThread.Start();
            DbSyncPageManageData pageData = new DbSyncPageManageData();
            // The finally stops the indicator even if Init throws; the exception then propagates,
            // and the page is not shown.
            try
            {
                pageData.Init();
            }
            finally
            {
                WaitThread.Stop();
            }
            SetNextPage(pageData);
        }
        #endregion

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, never from a finalizer call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbSyncPageManageServer));
            this.lblCheckServer = new System.Windows.Forms.Label();
            this.lblDbConnect = new System.Windows.Forms.Label();
            this.lblDbExists = new System.Windows.Forms.Label();
            this.lblFirewallRule = new System.Windows.Forms.Label();
            this.btnDbSyncInstall = new System.Windows.Forms.Button();
            this.pbxCheckServer = new System.Windows.Forms.PictureBox();
            this.pbxDbConnect = new System.Windows.Forms.PictureBox();
            this.pbxDbExists = new System.Windows.Forms.PictureBox();
            this.pbxFirewallRule = new System.Windows.Forms.PictureBox();
            this.btnDbSyncUsers = new System.Windows.Forms.Button();
            this.btnDbSyncData = new System.Windows.Forms.Button();
            this.lblDbSyncServerName = new System.Windows.Forms.Label();
            this.lblDbSyncServerIP = new System.Windows.Forms.Label();
            this.lblDbSyncServerInfo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblDbSyncServerPort = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCheckServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDbConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDbExists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFirewallRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCheckServer
            // 
            this.lblCheckServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheckServer.Location = new System.Drawing.Point(135, 27);
            this.lblCheckServer.Name = "lblCheckServer";
            this.lblCheckServer.Size = new System.Drawing.Size(454, 75);
            this.lblCheckServer.TabIndex = 1;
            this.lblCheckServer.Text = "Verificare lo stato del Database Server";
            this.lblCheckServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDbConnect
            // 
            this.lblDbConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbConnect.Location = new System.Drawing.Point(138, 109);
            this.lblDbConnect.Name = "lblDbConnect";
            this.lblDbConnect.Size = new System.Drawing.Size(375, 47);
            this.lblDbConnect.TabIndex = 2;
            this.lblDbConnect.Text = "Servizio database system non avviato";
            this.lblDbConnect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDbExists
            // 
            this.lblDbExists.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbExists.Location = new System.Drawing.Point(138, 159);
            this.lblDbExists.Name = "lblDbExists";
            this.lblDbExists.Size = new System.Drawing.Size(375, 47);
            this.lblDbExists.TabIndex = 3;
            this.lblDbExists.Text = "Database impianti integro";
            this.lblDbExists.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFirewallRule
            // 
            this.lblFirewallRule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirewallRule.Location = new System.Drawing.Point(138, 209);
            this.lblFirewallRule.Name = "lblFirewallRule";
            this.lblFirewallRule.Size = new System.Drawing.Size(375, 47);
            this.lblFirewallRule.TabIndex = 4;
            this.lblFirewallRule.Text = "Connessioni remote non abilitate";
            this.lblFirewallRule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDbSyncInstall
            // 
            this.btnDbSyncInstall.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncInstall.Enabled = false;
            this.btnDbSyncInstall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncInstall.Image = global::GalleRex.BrowserOne.Properties.Resources.install_75;
            this.btnDbSyncInstall.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncInstall.Location = new System.Drawing.Point(468, 419);
            this.btnDbSyncInstall.Name = "btnDbSyncInstall";
            this.btnDbSyncInstall.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncInstall.TabIndex = 8;
            this.btnDbSyncInstall.TabStop = false;
            this.btnDbSyncInstall.Tag = "";
            this.btnDbSyncInstall.Text = "Installa";
            this.btnDbSyncInstall.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncInstall.UseVisualStyleBackColor = false;
            this.btnDbSyncInstall.Click += new System.EventHandler(this.btnDbSyncInstall_Click);
            // 
            // pbxCheckServer
            // 
            this.pbxCheckServer.Image = global::GalleRex.BrowserOne.Properties.Resources.database_ko_75;
            this.pbxCheckServer.Location = new System.Drawing.Point(46, 27);
            this.pbxCheckServer.Name = "pbxCheckServer";
            this.pbxCheckServer.Size = new System.Drawing.Size(75, 75);
            this.pbxCheckServer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxCheckServer.TabIndex = 0;
            this.pbxCheckServer.TabStop = false;
            // 
            // pbxDbConnect
            // 
            this.pbxDbConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxDbConnect.Image = ((System.Drawing.Image)(resources.GetObject("pbxDbConnect.Image")));
            this.pbxDbConnect.Location = new System.Drawing.Point(519, 109);
            this.pbxDbConnect.Name = "pbxDbConnect";
            this.pbxDbConnect.Size = new System.Drawing.Size(70, 47);
            this.pbxDbConnect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxDbConnect.TabIndex = 20;
            this.pbxDbConnect.TabStop = false;
            this.pbxDbConnect.Click += new System.EventHandler(this.pbxDbConnect_Click);
            // 
            // pbxDbExists
            // 
            this.pbxDbExists.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxDbExists.Image = ((System.Drawing.Image)(resources.GetObject("pbxDbExists.Image")));
            this.pbxDbExists.Location = new System.Drawing.Point(519, 159);
            this.pbxDbExists.Name = "pbxDbExists";
            this.pbxDbExists.Size = new System.Drawing.Size(70, 47);
            this.pbxDbExists.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxDbExists.TabIndex = 21;
            this.pbxDbExists.TabStop = false;
            this.pbxDbExists.Click += new System.EventHandler(this.pbxDbExists_Click);
            // 
            // pbxFirewallRule
            // 
            this.pbxFirewallRule.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxFirewallRule.Image = ((System.Drawing.Image)(resources.GetObject("pbxFirewallRule.Image")));
            this.pbxFirewallRule.Location = new System.Drawing.Point(519, 209);
            this.pbxFirewallRule.Name = "pbxFirewallRule";
            this.pbxFirewallRule.Size = new System.Drawing.Size(70, 47);
            this.pbxFirewallRule.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxFirewallRule.TabIndex = 22;
            this.pbxFirewallRule.TabStop = false;
            this.pbxFirewallRule.Click += new System.EventHandler(this.pbxFirewallRule_Click);
            // 
            // btnDbSyncUsers
            // 
            this.btnDbSyncUsers.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncUsers.Enabled = false;
            this.btnDbSyncUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncUsers.Image = global::GalleRex.BrowserOne.Properties.Resources.personal_75;
            this.btnDbSyncUsers.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncUsers.Location = new System.Drawing.Point(297, 419);
            this.btnDbSyncUsers.Name = "btnDbSyncUsers";
            this.btnDbSyncUsers.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncUsers.TabIndex = 23;
            this.btnDbSyncUsers.TabStop = false;
            this.btnDbSyncUsers.Tag = "DB_SYNC_TITLE_USERS";
            this.btnDbSyncUsers.Text = "Gestione utenti";
            this.btnDbSyncUsers.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncUsers.UseVisualStyleBackColor = false;
            this.btnDbSyncUsers.Click += new System.EventHandler(this.btnDbSyncUsers_Click);
            // 
            // btnDbSyncData
            // 
            this.btnDbSyncData.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncData.Enabled = false;
            this.btnDbSyncData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncData.Image = global::GalleRex.BrowserOne.Properties.Resources.drive_100;
            this.btnDbSyncData.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncData.Location = new System.Drawing.Point(126, 419);
            this.btnDbSyncData.Name = "btnDbSyncData";
            this.btnDbSyncData.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncData.TabIndex = 25;
            this.btnDbSyncData.TabStop = false;
            this.btnDbSyncData.Tag = "DB_SYNC_TITLE_DATA";
            this.btnDbSyncData.Text = "Gestione dati";
            this.btnDbSyncData.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncData.UseVisualStyleBackColor = false;
            this.btnDbSyncData.Click += new System.EventHandler(this.btnDbSyncData_Click);
            // 
            // lblDbSyncServerName
            // 
            this.lblDbSyncServerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblDbSyncServerName.Location = new System.Drawing.Point(138, 316);
            this.lblDbSyncServerName.Name = "lblDbSyncServerName";
            this.lblDbSyncServerName.Size = new System.Drawing.Size(451, 20);
            this.lblDbSyncServerName.TabIndex = 41;
            this.lblDbSyncServerName.Tag = "";
            this.lblDbSyncServerName.Text = "Nome host: ?";
            this.lblDbSyncServerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDbSyncServerIP
            // 
            this.lblDbSyncServerIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblDbSyncServerIP.Location = new System.Drawing.Point(138, 340);
            this.lblDbSyncServerIP.Name = "lblDbSyncServerIP";
            this.lblDbSyncServerIP.Size = new System.Drawing.Size(451, 20);
            this.lblDbSyncServerIP.TabIndex = 42;
            this.lblDbSyncServerIP.Tag = "";
            this.lblDbSyncServerIP.Text = "IP locale: ?";
            this.lblDbSyncServerIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDbSyncServerInfo
            // 
            this.lblDbSyncServerInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDbSyncServerInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblDbSyncServerInfo.Location = new System.Drawing.Point(138, 282);
            this.lblDbSyncServerInfo.Name = "lblDbSyncServerInfo";
            this.lblDbSyncServerInfo.Size = new System.Drawing.Size(451, 30);
            this.lblDbSyncServerInfo.TabIndex = 40;
            this.lblDbSyncServerInfo.Tag = "lblDbSyncServerInfo";
            this.lblDbSyncServerInfo.Text = "Info Server";
            this.lblDbSyncServerInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GalleRex.BrowserOne.Properties.Resources.information_64;
            this.pictureBox1.Location = new System.Drawing.Point(51, 267);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 43;
            this.pictureBox1.TabStop = false;
            // 
            // lblDbSyncServerPort
            // 
            this.lblDbSyncServerPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblDbSyncServerPort.Location = new System.Drawing.Point(138, 364);
            this.lblDbSyncServerPort.Name = "lblDbSyncServerPort";
            this.lblDbSyncServerPort.Size = new System.Drawing.Size(451, 20);
            this.lblDbSyncServerPort.TabIndex = 44;
            this.lblDbSyncServerPort.Tag = "";
            this.lblDbSyncServerPort.Text = "Porta: ?";
            this.lblDbSyncServerPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DbSyncPageManageServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDbSyncServerPort);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblDbSyncServerName);
            this.Controls.Add(this.lblDbSyncServerIP);
            this.Controls.Add(this.lblDbSyncServerInfo);
            this.Controls.Add(this.btnDbSyncData);
            this.Controls.Add(this.btnDbSyncUsers);
            this.Controls.Add(this.pbxFirewallRule);
            this.Controls.Add(this.pbxDbExists);
            this.Controls.Add(this.pbxDbConnect);
            this.Controls.Add(this.btnDbSyncInstall);
            this.Controls.Add(this.lblFirewallRule);
            this.Controls.Add(this.lblDbExists);
            this.Controls.Add(this.lblDbConnect);
            this.Controls.Add(this.lblCheckServer);
            this.Controls.Add(this.pbxCheckServer);
            this.Name = "DbSyncPageManageServer";
            this.Controls.SetChildIndex(this.pbxCheckServer, 0);
            this.Controls.SetChildIndex(this.lblCheckServer, 0);
            this.Controls.SetChildIndex(this.lblDbConnect, 0);
            this.Controls.SetChildIndex(this.lblDbExists, 0);
            this.Controls.SetChildIndex(this.lblFirewallRule, 0);
            this.Controls.SetChildIndex(this.btnDbSyncInstall, 0);
            this.Controls.SetChildIndex(this.pbxDbConnect, 0);
            this.Controls.SetChildIndex(this.pbxDbExists, 0);
            this.Controls.SetChildIndex(this.pbxFirewallRule, 0);
            this.Controls.SetChildIndex(this.btnDbSyncUsers, 0);
            this.Controls.SetChildIndex(this.btnDbSyncData, 0);
            this.Controls.SetChildIndex(this.lblDbSyncServerInfo, 0);
            this.Controls.SetChildIndex(this.lblDbSyncServerIP, 0);
            this.Controls.SetChildIndex(this.lblDbSyncServerName, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.lblDbSyncServerPort, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxCheckServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDbConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDbExists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFirewallRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Controls created in InitializeComponent. The three 70-pixel toggles are the only
        /// clickable images; pbxCheckServer only reflects the combined state set by UpdateHeader.
        /// </summary>
        private PictureBox pbxCheckServer;
        private Label lblCheckServer;
        private Label lblDbConnect;
        private Label lblDbExists;
        private Label lblFirewallRule;
        /// <summary>
        /// One button serves install, update and repair; UpdateHeader swaps its text and
        /// visibility.
        /// </summary>
        private Button btnDbSyncInstall;
        private PictureBox pbxDbConnect;
        private PictureBox pbxDbExists;
        private PictureBox pbxFirewallRule;
        private Button btnDbSyncUsers;
        private Button btnDbSyncData;
        private Label lblDbSyncServerName;
        private Label lblDbSyncServerIP;
        private Label lblDbSyncServerInfo;
        /// <summary>
        /// Static information icon beside the host, IP and port labels; no code changes it.
        /// </summary>
        private PictureBox pictureBox1;
        private Label lblDbSyncServerPort;

    }
}
