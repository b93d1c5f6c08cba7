/*
 * Describes a 97-byte Wi-Fi key block with three children of this section: a 32-byte raw key, a
 * length byte and a 64-byte text field.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    public class WifiKeySection : ByteArraySection
    {
        /// <summary>
        /// 32 + 1 + 64 = 97 bytes.
        /// </summary>
        public const uint SIZE = 97;

        public const uint KEYHEX_SIZE = 32;
        public const uint KEYSTRING_SIZE = 64;

        private ArrayElement _keyHex;
        private ByteElement _keyLength;
        private StringElement _keyString;

        public WifiKeySection(ISectionContainer array, string name)
            : base(array, SIZE, name)
        {
            _keyHex = new ArrayElement(this, KEYHEX_SIZE, "_keyHex");
            _keyLength = new ByteElement(this, "_keyLength");
            _keyString = new StringElement(this, KEYSTRING_SIZE, "_keyString");
        }

        /// <summary>
        /// Reads and writes go through the text element's Value. Key and KeyLength hand out the
        /// elements themselves, so callers change the bytes through them.
        /// </summary>
        public string KeyString
        {
            get { return _keyString.Value; }
            set { _keyString.Value = value; }
        }
        public ArrayElement Key { get { return _keyHex; } }
        public ByteElement KeyLength { get { return _keyLength; } }
    }
}
