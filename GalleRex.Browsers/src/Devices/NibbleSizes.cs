namespace GalleRex.Browsers.Devices
{
	/// <summary>
	/// Specify the number of bit for each byte in a <see cref="NibbleSections"/>
	/// </summary>
	public enum NibbleSizes
	{
        /// <summary>
        /// One bit for each byte (8 flags for each byte)
        /// </summary>
		OneBit = 1,

        /// <summary>
        /// Two bits for each byte (4 flags for each byte)
        /// </summary>
		TwoBits = 2,

        /// <summary>
        /// Four bits for each byte (2 flags for each byte)
        /// </summary>
		FourBits = 4
	}
}
