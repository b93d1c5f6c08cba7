namespace GalleRex.Browsers.Devices
{
	/// <summary>
	/// Provides numerical code for distinct device types
	/// </summary>
	public enum DeviceTypes
	{
        /// <summary>
        /// Unknown device
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// The actual ST8000
        /// </summary>
		GallerexIntrusionPanel = 0,

        /// <summary>
        /// Generic 485 bus device
        /// </summary>
		Gallerex485Device = 1,

        /// <summary>
        /// Fire panel based on FPlus
        /// </summary>
        GallerexFirePanel = 2,

        /// <summary>
        /// A panel found on connection
        /// </summary>
        Normal = GallerexIntrusionPanel
	}
}
