namespace GalleRex.Browsers.Devices
{
    /// <summary>
    /// Specify the presence of a device
    /// </summary>
	public enum DevicePresence
    {
        /// <summary>
        /// The presence is Unknown
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// The devices is not present anymore
        /// </summary>
		IsNotPresent = 0,
        /// <summary>
        /// The device is present
        /// </summary>
		IsPresent = 1,
    }
}
