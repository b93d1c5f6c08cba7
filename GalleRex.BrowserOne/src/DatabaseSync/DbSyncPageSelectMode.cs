using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// First page of the sync form: sync this program's database with a server, or manage the
    /// server installed on this computer (with the server flag and the administrator's permission).
    /// In user mode the sync starts at once.
    /// </summary>
    public class DbSyncPageSelectMode : DbSyncPageContainer
    {
        private Button btnSync;
        private Button btnManageServer;

        public DbSyncPageSelectMode()
        {
            btnSync = new Button();
            btnSync.Location = new Point(175, 150);
            btnSync.Size = new Size(300, 60);
            btnSync.Text = StringManager.GetString("PM_SYNC");
            btnSync.Click += delegate { ShowSync(); };

            btnManageServer = new Button();
            btnManageServer.Location = new Point(175, 250);
            btnManageServer.Size = new Size(300, 60);
            btnManageServer.Text = StringManager.GetString("DB_SYNC_TITLE_SERVER");
            btnManageServer.Click += delegate { ShowManageServer(); };

            Controls.Add(btnSync);
            Controls.Add(btnManageServer);
            SetNextButton(false, false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode)
                return;
            btnSync.Enabled = UserEnabled || AdminEnabled;
            btnManageServer.Visible = DbServerEnabled && AdminEnabled;
            if (UserMode)
                BeginInvoke(new MethodInvoker(ShowSync));
        }

        private void ShowSync()
        {
            DbSyncPageServerAddress page = new DbSyncPageServerAddress();
            SetNextPage(page);
            page.InitPage();
            page.UpdateButtonStatus();
            if (UserMode)
                page.UpdateGUI();
        }

        private void ShowManageServer()
        {
            DbSyncPageManageServer page = new DbSyncPageManageServer();
            SetNextPage(page);
            page.PerformAllTest();
        }
    }
}
