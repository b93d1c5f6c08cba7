namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// Result of DatabaseUpdater.UpdateDatabase. Each step that fails sets its own code; NoError
    /// stays when every step ran.
    /// </summary>
    public enum ExitCode
    {
        NoError = 0,
        OleDbCommandError,
        SyncGuidError,
        LogWriteError,
        UnknownError
    }

    public partial class DatabaseUpdater
    {
        /// <summary>
        /// The codes as the callers of the updater compare them.
        /// </summary>
        public static class Results
        {
            public const ExitCode OK = ExitCode.NoError;
        }
    }
}
