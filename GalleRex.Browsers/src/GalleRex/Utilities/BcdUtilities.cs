/*
 * Converts text to nibble-packed bytes and back by picking a HexEncoder subclass for each
 * BCDTextBoxMode and handing it the work. The overloads without a mode use Extended, the phone
 * number alphabet ended by an F nibble.
 */
using GalleRex.Utilities.BCDEncoders;

namespace GalleRex.Utilities
{
    /// <summary>
    /// Conversions between text and nibble-packed bytes in the modes of BCDTextBoxMode.
    /// </summary>
    public static class BcdUtilities
    {
        /// <summary>
        /// Normal, ImPair and any mode not listed reach the default branch and get the full 0-F
        /// alphabet with every nibble used. A new encoder is built on each call.
        /// </summary>
        public static HexEncoder GetEncoder(BCDTextBoxMode mode)
        {
            switch (mode)
            {
                case BCDTextBoxMode.SimpleBCD:
                    return new DecimalEncoder(false);
                case BCDTextBoxMode.Incremental:
                case BCDTextBoxMode.ASCII:
                    return new DecimalEncoder(true);
                case BCDTextBoxMode.Extended:
                    return new PhoneEncoder();
                default:
                    return new HexEncoder();
            }
        }

        /// <summary>
        /// Bytes that hold maxChars characters.
        /// </summary>
        public static int CodeLength(int maxChars)
        {
            // Rounds up: 5 characters take (5+1)/2 = 3 bytes, and the last low nibble is left as
            // padding.
            return (maxChars + 1) / 2;
        }

        public static byte[] StringToBcd(string text, int maxChars)
        {
            return StringToBcd(text, maxChars, BCDTextBoxMode.Extended);
        }

        public static byte[] StringToBcd(string text, int maxChars, BCDTextBoxMode mode)
        {
            return GetEncoder(mode).StringToArray(text, maxChars);
        }

        public static string BcdToString(byte[] data, int maxChars)
        {
            return BcdToString(data, maxChars, BCDTextBoxMode.Extended);
        }

        public static string BcdToString(byte[] data, int maxChars, BCDTextBoxMode mode)
        {
            return GetEncoder(mode).ArrayToString(data, maxChars);
        }
    }
}
