using System;

namespace GalleRex.Browsers.Devices.ElementConstraints
{
	/// <summary>
	/// The rules of text kept in a field of fixed length.
	/// </summary>
	public static class FixedLength
	{
		/// <summary>
		/// Cuts data to length bytes, or pads it with filler up to length.
		/// </summary>
		public static byte[] Fit(byte[] data, uint length, byte filler)
		{
			byte[] result = new byte[length];
			uint count = Math.Min((uint)data.Length, length);
			Array.Copy(data, result, count);
			for (uint i = count; i < length; i++)
				result[i] = filler;
			return result;
		}

		/// <summary>
		/// Keeps the bytes before the first zero byte, less the filler bytes at their end.
		/// </summary>
		public static byte[] Unpad(byte[] data, byte filler)
		{
			int end = Array.IndexOf(data, (byte)0);
			if (end < 0)
				end = data.Length;
			while (end > 0 && data[end - 1] == filler)
				end--;
			byte[] result = new byte[end];
			Array.Copy(data, result, end);
			return result;
		}
	}
}
