using System.Text;

namespace GalleRex.Utilities
{
    /// <summary>
    /// Bytes as hexadecimal text.
    /// </summary>
    public static class HexConvert
    {
        /// <summary>
        /// Two upper-case digits a byte, no separators: { 0x0A, 0xFF } gives "0AFF".
        /// </summary>
        public static string ArrayToHexString(byte[] data)
        {
            StringBuilder hex = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
                hex.Append(b.ToString("X2"));
            return hex.ToString();
        }
    }
}
