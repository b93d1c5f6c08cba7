namespace GalleRex.BrowserOne.DatabaseSync
{
    public partial class DbSyncPageContainer
    {
        /// <summary>The main form's printing, used by the pages that print a setup.</summary>
        public static PrintManagement PrintManagement { get; set; }
    }
}
