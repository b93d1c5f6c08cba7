namespace GalleRex.Browsers.Devices
{
	/// <summary>
	/// Specify the bit order in a <see cref="ISectionContainer"/>
	/// </summary>
	public enum BitOrder
	{
        /// <summary>
        /// Zero flag in the Most Significant Bit (MSB)
        /// </summary>
		FlagZeroInMostSignificantBit,
        /// <summary>
        /// Zero flag in the Less Significant Bit (LSB)
        /// </summary>
		FlagZeroInLessSignificantBit
	}
}
