using MultiDRX.Resources;

namespace MultiDRX
{
    #region delegates definitions

    public delegate void CommandEvent(RemoteCommandGroupArgs args);

    public delegate void AsyncInfoEvent(AsyncInfoEventArgs args);

    /// <summary>
    /// Raised for every bitmap the poller receives; BitmapType says which kind.
    /// </summary>
    public delegate void BitmapEvent(BitmapEventArgs args);

    #endregion

    /// <summary>
    /// Bitmap types
    /// </summary>
    public enum BitmapType
    {
        /// <summary>
        /// The unknown bitmap type
        /// </summary>
        Unknown,
        /// <summary>
        /// The reduced status bitmap type
        /// </summary>
        ReducedStatus,
        /// <summary>
        /// The inputs status bitmap type
        /// </summary>
        InputsStatus,
        /// <summary>
        /// The inputs excluded bitmap type
        /// </summary>
        InputsExluded,
        /// <summary>
        /// The zones armable bitmap type
        /// </summary>
        ZonesArmable,
        Panel = ReducedStatus,
    }

    /// <summary>
    /// Authorized access levels
    /// </summary>
    public enum AccessLevelsEnum
    {
        /// <summary>
        /// No Access
        /// </summary>
        None = 0,
        /// <summary>
        /// Supervision access level
        /// </summary>
        Supervision = 1,
        /// <summary>
        /// Command access level
        /// </summary>
        Command = 2,
        /// <summary>
        /// Configure access level
        /// </summary>
        Configure = 3,
        /// <summary>
        /// Development and installer service access level
        /// </summary>
        Development = 4,
        /// <summary>
        /// Total access level
        /// </summary>
        Full = 7
    }

    /// <summary>
    /// Authorized connection types
    /// </summary>
    public enum AuthorizedConnectionsEnum
    {
        /// <summary>
        /// No connection alowed
        /// </summary>
        None = 0,
        /// <summary>
        /// Direct connection alowed
        /// </summary>
        Direct = 1,
        /// <summary>
        /// Modem connection alowed
        /// </summary>
        Modem = 2,
    }

    /// <summary>
    /// Authorized protocol classes
    /// </summary>
    public enum AuthorizedProtocolClassesEnum
    {
        /// <summary>
        /// No authorized protocol class
        /// </summary>
        None = 0,
        /// <summary>
        /// Intrusion authorized protocol class
        /// </summary>
        Intrusion = 1,
        /// <summary>
        /// FirmwareUpdate authorized protocol class
        /// </summary>
        FirmwareUpdate = 2,
    }
}
