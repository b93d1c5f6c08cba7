using System;
using System.Text;

namespace GalleRex.Utilities.BCDEncoders
{
    /// <summary>
    /// Packs text into bytes, two characters a byte, the first in the high nibble. Each character
    /// is stored as its index in the alphabet. Without a terminator every nibble of the field
    /// holds a character (short text is padded with the first character); with a terminator a
    /// short text ends with an F nibble and the rest of the field is F.
    /// </summary>
    public class HexEncoder
    {
        private const byte TERMINATOR = 0x0F;

        private readonly string _alphabet;
        private readonly bool _terminated;

        public HexEncoder() : this("0123456789ABCDEF", false) { }

        protected HexEncoder(string alphabet, bool terminated)
        {
            _alphabet = alphabet;
            _terminated = terminated;
        }

        public bool IsValidChar(char c)
        {
            return _alphabet.IndexOf(Char.ToUpper(c)) >= 0;
        }

        /// <summary>
        /// True if every character belongs to the alphabet.
        /// </summary>
        public bool ValidateString(string text)
        {
            foreach (char c in text ?? String.Empty)
            {
                if (!IsValidChar(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Bytes that hold maxChars characters.
        /// </summary>
        public uint GetCodeLength(int maxChars)
        {
            return (uint)(maxChars + 1) / 2;
        }

        /// <summary>
        /// Packs up to maxChars characters of text into GetCodeLength(maxChars) bytes.
        /// Throws ArgumentException for a character out of the alphabet.
        /// </summary>
        public byte[] StringToArray(string text, int maxChars)
        {
            text = (text ?? String.Empty).ToUpper();
            if (text.Length > maxChars)
                text = text.Substring(0, maxChars);
            byte[] data = new byte[GetCodeLength(maxChars)];
            for (int i = 0; i < data.Length * 2; i++)
            {
                byte nibble;
                if (i < text.Length)
                {
                    int index = _alphabet.IndexOf(text[i]);
                    if (index < 0)
                        throw new ArgumentException("Invalid character '" + text[i] + "'");
                    nibble = (byte)index;
                }
                else
                    nibble = _terminated ? TERMINATOR : (byte)0;
                data[i / 2] |= (byte)(i % 2 == 0 ? nibble << 4 : nibble);
            }
            return data;
        }

        /// <summary>
        /// Unpacks up to maxChars characters; with a terminator the text ends at the first F
        /// nibble. Nibbles out of the alphabet end the text too.
        /// </summary>
        public string ArrayToString(byte[] data, int maxChars)
        {
            StringBuilder text = new StringBuilder();
            if (data == null)
                return String.Empty;
            for (int i = 0; i < maxChars && i < data.Length * 2; i++)
            {
                int nibble = i % 2 == 0 ? data[i / 2] >> 4 : data[i / 2] & 0x0F;
                if ((_terminated && nibble == TERMINATOR) || nibble >= _alphabet.Length)
                    break;
                text.Append(_alphabet[nibble]);
            }
            return text.ToString();
        }
    }
}
