/*
 * Treats the last two bytes of a setup byte array as a 16-bit big-endian magic value. Construction
 * rejects arrays shorter than two bytes.
 */
using System;

namespace GalleRex.Browsers.Devices
{
	public class ByteArrayWithMagic: ByteArray
	{
		public const int MAGIC_SIZE = 2;

		public ByteArrayWithMagic(byte[] data)
			:base(data)
		{
			if ( data.Length < MAGIC_SIZE ) {
				throw new ApplicationException("Un setup di dimensione inferiore a "+MAGIC_SIZE+" non può essere dotato di magic");
			}
		}
	
		public virtual ushort Magic
		{
			get
			{
				byte[] magicBytes = GetBytes(this.OffsetOfMagic, 2);
				// The high byte comes first, so bytes 0x12, 0x34 read as 0x1234.
				return (ushort)((magicBytes[0] << 8) + magicBytes[1]);
			}
			set
			{
				byte[] magicBytes = new byte[2];
				magicBytes[0] = (byte)(value >> 8);
				magicBytes[1] = (byte)(value & 0xFF);
				SetBytes(this.OffsetOfMagic, magicBytes);
			}
		}

		public void InvalidateMagic()
		{
			Magic = 0xF000;
		}

		protected uint OffsetOfMagic
		{
			// For a 10-byte array the magic occupies offsets 8 and 9.
			get { return Length-2; }
		}
	}
}
