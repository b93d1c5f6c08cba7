using System;
using System.Windows.Forms;
using GalleRex.Browsers;

namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// Runs the sync as soon as it is shown, then tells how it went; Next closes the sync form.
    /// </summary>
    public class DbSyncPagePerformOperation : DbSyncPageMessage
    {
        public DbSyncPagePerformOperation()
        {
            HeaderKey = "PM_SYNC";
        }

        /// <summary>True to empty the local tables and take the server's rows.</summary>
        public bool PurgeLocal { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
                BeginInvoke(new MethodInvoker(Perform));
        }

        private void Perform()
        {
            WaitThread.Start();
            try
            {
                bool done = DatabaseSyncManager.GetInstance().PerformSync(PurgeLocal);
                WaitThread.Stop();
                Message = StringManager.GetString(done ? "DB_SYNC_MSG_OPERATION_OK" : "DB_SYNC_WARN_LOCKED");
            }
            catch (Exception ex)
            {
                WaitThread.Stop();
                Message = StringManager.GetString("DB_SYNC_ERROR_INSTALL_START", ex.Message);
            }
            SetNextButton(true, true);
        }
    }
}
