namespace GalleRex.Browsers.Devices
{
	/// <summary>
	/// Specify the order of the bytes in a multi byte sequence
	/// </summary>
	public enum Endianess
	{
        /// <summary>
        /// The most significant byte (the byte containing the most significant bit)
        /// appears first in the sequence
        /// </summary>
		BigEndian,

        /// <summary>
        /// The least significant byte (the byte containing the least significant bit)
        /// appears first in the sequence
        /// </summary>
		LittleEndian
	}
}
