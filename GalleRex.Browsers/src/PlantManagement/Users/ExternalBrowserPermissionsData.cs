/*
 * Packs external-browser permissions into a 16-byte bitmap of 128 bits and renders it as 32
 * uppercase hex characters, two per byte with the high nibble first. Permission value 1 sits at
 * the most significant bit of byte 0. The indexer can only set or clear bits.
 */
using System.Text;

namespace GalleRex.Browsers.PlantManagement.Users
{
	public class ExternalBrowserPermissionsData
	{
		const int MAX_LUNG_PERM = 16;
		byte[] _bitmap;

		public ExternalBrowserPermissionsData()
		{
			_bitmap = InitPermissionsData();
		}

		private static byte[] InitPermissionsData()
		{
			byte [] bitmap = new byte[MAX_LUNG_PERM];
			for(int i=0; i < bitmap.Length; i++)
			{
				bitmap[i] = 0;
			}

			return bitmap;
		}

		public bool this[ExternalBrowserPermissions permission]
		{
			set
			{				
				byte mask = 0;
				int temp = 0;

				if(!value)
				{			
					// Values are one-based, so only 1 to 128 fit the bitmap. Example: permission
					// 10 gives temp 9, byte 9 / 8 = 1, mask 128 >> 1 = 0x40.
					temp = (int)permission-1; 
					mask = 128; 
					mask >>= (temp % 8);
					_bitmap[(temp /8)] &= (byte)~mask;
				}
				else
				{					
					temp = (int)permission-1;
					mask = 128;
					mask >>= (temp % 8);
					// Setting ORs the mask into its byte, while the branch above ANDs with the
					// inverted mask, so the other bits of the byte are kept either way.
					_bitmap[(temp /8)] |= mask;
				}
			}
		}

		public string PermissionsString
		{
			get
			{
              
				return BcdToString(_bitmap);
			}
		}

		private static string BcdToString(byte[] bitmap)
		{
			byte[] permissionsStringAsByteArray = new byte[bitmap.Length*2];
			int index = 0;
			for(int i =0; i < bitmap.Length; i++)
			{
				permissionsStringAsByteArray[index++] = BcdToAscii(High(bitmap[i]));
				permissionsStringAsByteArray[index++] = BcdToAscii(Low(bitmap[i]));					
			}
			return Encoding.ASCII.GetString(permissionsStringAsByteArray);
		}

		private static byte High(byte bcd)
		{
			return (byte)((bcd & 0xF0) >> 4);	
		}

		private static byte Low(byte bcd)
		{
			return (byte)(bcd & 0x0F);
		}

		private static byte BcdToAscii(byte bcd)
		{
			if(bcd <= 9)
			{
				return (byte)(bcd+0x30);
			}
			// Nibbles 10 to 15 map to 'A' to 'F' (10 + 0x37 = 0x41), so byte 0x4A becomes "4A".
			return (byte)(bcd+0x37);
		}
	}
}
