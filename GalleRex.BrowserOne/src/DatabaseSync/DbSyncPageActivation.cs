using System.Windows.Forms;

namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// The sync server's activation. An activation is granted by the maker's activation service,
    /// which is not reachable here, so no server counts as activated: the check stays in force and
    /// this page only says so.
    /// </summary>
    public class DbSyncPageActivation : DbSyncPageMessage
    {
        public DbSyncPageActivation()
        {
            HeaderKey = "DB_SYNC_TITLE_SERVER";
            Message = StringManager.GetString("DB_SYNC_ERROR_SERVER_NOT_ACTIVATED", Application.ProductName);
            SetBackButton(true, true);
        }

        public bool CheckRegistration()
        {
            return CheckRegistration(DbWrapper, false);
        }

        /// <summary>
        /// Always false: no activation of the server can be verified.
        /// </summary>
        public static bool CheckRegistration(PostgreSqlWrapper server, bool showMessage)
        {
            return false;
        }
    }
}
