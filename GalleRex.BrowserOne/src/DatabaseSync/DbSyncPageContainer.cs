using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// Base of the sync form's pages. A page opens the next one over itself (SetNextPage): the next
    /// page fills it until its Back removes it again, and the page below then hears NextPageBack.
    /// Back and Next sit at the bottom. A page that works on the server data (NeedLock) keeps the
    /// server lock while it is shown, renewed by a timer, and the status strip shows the lock.
    /// The static settings are given by the main form before the sync form opens.
    /// </summary>
    public partial class DbSyncPageContainer : UserControl, IStringManaged
    {
        private const int LOCK_INTERVAL = 60000;

        private static PostgreSqlWrapper _dbWrapper;

        private Button btnBack;
        private Button btnNext;
        private Timer _lockTimer;

        /// <summary>Raised to change the status strip of the sync form.</summary>
        public static event EventHandler<CustomDbStatusEventArgs> CustomDbStatus;

        public static bool DbServerEnabled { get; set; }
        public static bool AdminEnabled { get; set; }
        public static bool UserEnabled { get; set; }
        public static bool TestMode { get; set; }
        public static bool UserMode { get; set; }
        public static string UnlockCode { get; set; }

        public DbSyncPageContainer()
        {
            btnBack = new Button();
            btnNext = new Button();
            btnBack.Size = btnNext.Size = new Size(110, 32);
            btnBack.Location = new Point(400, 505);
            btnNext.Location = new Point(520, 505);
            btnBack.Anchor = btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnBack.Text = "< " + StringManager.GetString("DB_SYNC_MENU_PREVIOUS");
            btnNext.Text = StringManager.GetString("DB_SYNC_MENU_NEXT") + " >";
            btnBack.Click += delegate { OnBack(); };
            btnNext.Click += delegate { OnNext(); };
            Size = new Size(650, 550);
            Controls.Add(btnBack);
            Controls.Add(btnNext);

            _lockTimer = new Timer();
            _lockTimer.Interval = LOCK_INTERVAL;
            _lockTimer.Tick += delegate { RenewLock(); };
        }

        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        /// <summary>Key of the page's title, shown as the sync form's caption.</summary>
        public string HeaderKey { get; set; }

        /// <summary>The sync server on this machine, which the administration pages manage.</summary>
        protected PostgreSqlWrapper DbWrapper
        {
            get
            {
                if (_dbWrapper == null)
                    _dbWrapper = new PostgreSqlWrapper();
                return _dbWrapper;
            }
        }

        /// <summary>True for the pages that change the server's data while shown.</summary>
        protected virtual bool NeedLock
        {
            get { return false; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                StringManager.SetControlText(this);
                ShowHeader();
                if (NeedLock)
                    StartLockTimer();
            }
        }

        public void SetNextButton(bool enabled, bool visible)
        {
            btnNext.Enabled = enabled;
            btnNext.Visible = visible;
        }

        public void SetBackButton(bool enabled, bool visible)
        {
            btnBack.Enabled = enabled;
            btnBack.Visible = visible;
        }

        /// <summary>Shows the page over this one.</summary>
        protected void SetNextPage(DbSyncPageContainer page)
        {
            page.Location = new Point(0, 0);
            page.Size = ClientSize;
            Controls.Add(page);
            page.BringToFront();
            page.ShowHeader();
        }

        protected virtual void OnNext()
        {
        }

        /// <summary>Leaves the page: the page below shows again.</summary>
        protected virtual void OnBack()
        {
            DbSyncPageContainer previous = Parent as DbSyncPageContainer;
            if (previous == null)
            {
                if (ParentForm != null)
                    ParentForm.Close();
                return;
            }
            OnClosing();
            previous.Controls.Remove(this);
            previous.ShowHeader();
            previous.NextPageBack(this);
        }

        /// <summary>Called when a page opened over this one goes back.</summary>
        protected virtual void NextPageBack(DbSyncPageContainer page)
        {
        }

        /// <summary>The sync form closes: the pages shown over this one and this one let the lock go.</summary>
        public void OnClosing()
        {
            foreach (Control control in Controls)
            {
                if (control is DbSyncPageContainer)
                    ((DbSyncPageContainer)control).OnClosing();
            }
            if (_lockTimer.Enabled)
            {
                StopLockTimer();
                DbWrapper.ClearLocks();
                SetCustomStatus(string.Empty, false, false);
            }
        }

        protected void StartLockTimer()
        {
            RenewLock();
            _lockTimer.Start();
        }

        protected void StopLockTimer()
        {
            _lockTimer.Stop();
        }

        protected void SetCustomStatus(string message, bool showLockIcon, bool lockStatus)
        {
            if (CustomDbStatus != null)
            {
                CustomDbStatusEventArgs e = new CustomDbStatusEventArgs();
                e.Message = message;
                e.ShowLockIcon = showLockIcon;
                e.LockStatus = lockStatus;
                CustomDbStatus(this, e);
            }
        }

        private void RenewLock()
        {
            bool locked = DbWrapper.SetLock();
            SetCustomStatus(locked ? string.Empty : StringManager.GetString("DB_SYNC_WARN_LOCKED"), true, locked);
        }

        private void ShowHeader()
        {
            if (ParentForm != null && !string.IsNullOrEmpty(HeaderKey))
                ParentForm.Text = StringManager.GetString(HeaderKey);
        }
    }
}
