using System;
using System.Security.Cryptography;
using System.Text;

namespace GalleRex.Browsers.PlantManagement.Users
{
	/// <summary>
	/// MD5 hashes of the users' passwords, as 32 lowercase hex digits.
	/// </summary>
	public static class MD5Encrypter
	{
		public static string getMd5Hash(string input)
		{
			using (MD5 md5 = MD5.Create())
			{
				byte[] data = md5.ComputeHash(Encoding.Default.GetBytes(input));
				StringBuilder result = new StringBuilder();
				foreach (byte b in data)
					result.Append(b.ToString("x2"));
				return result.ToString();
			}
		}

		/// <summary>
		/// True when the input hashes to the given hash, compared without regard to case.
		/// </summary>
		public static bool verifyMd5Hash(string input, string hash)
		{
			return StringComparer.OrdinalIgnoreCase.Compare(getMd5Hash(input), hash) == 0;
		}
	}
}
