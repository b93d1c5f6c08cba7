namespace GalleRex.Browsers.Devices.IO
{
	/// <summary>
	/// Reads and writes unsigned values of one to eight bytes in either byte order.
	/// </summary>
	public static class BinaryValue
	{
		public static ulong Read(byte[] bytes, Endianess endianess)
		{
			ulong value = 0;
			for (int i = 0; i < bytes.Length; i++)
			{
				int index = endianess == Endianess.BigEndian ? i : bytes.Length - 1 - i;
				value = (value << 8) | bytes[index];
			}
			return value;
		}

		public static byte[] ToBytes(ulong value, int size, Endianess endianess)
		{
			byte[] bytes = new byte[size];
			for (int i = 0; i < size; i++)
			{
				int index = endianess == Endianess.BigEndian ? size - 1 - i : i;
				bytes[index] = (byte)(value >> (8 * i));
			}
			return bytes;
		}
	}
}
