namespace GalleRex.Browsers.Devices
{
    /// <summary>
    /// Specify a data source
    /// </summary>
	public enum DeviceDataSource
    {
        /// <summary>
        /// Source is unknown
        /// </summary>
        Unknwon = -1,
        /// <summary>
        /// Data source is a live <see cref="Device"/>
        /// </summary>
        Device = 0,
        /// <summary>
        /// Data source is a file
        /// </summary>
        File = 1
    }
}
