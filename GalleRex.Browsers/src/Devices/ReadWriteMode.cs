namespace GalleRex.Browsers.Devices
{
	/// <summary>
	/// Specify in which manner configuration data can be read and written
	/// from a <see cref="Device"/>
	/// </summary>
	public enum ReadWriteMode
	{
        /// <summary>
        /// Device does not support any kind of reading or writing
        /// </summary>
		None,

        /// <summary>
        /// Device supports reading, but only the parts configured
        /// inside a device specific configuration file
        /// </summary>
		Configured,

        /// <summary>
        /// Device supports reading all of his <see cref="EepromMemory"/>
        /// </summary>
		All
	}
}
