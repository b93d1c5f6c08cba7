/*
 * Treats four bytes of the setup as an IPv4-style address, shown and parsed as dotted decimal
 * numbers.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    public class IpAddressSection : ByteIndexedSection
    {
        public const uint NETWORK_ADDRESS_SIZE = 4;

        public IpAddressSection(ISectionContainer array, string name)
            : base(array, NETWORK_ADDRESS_SIZE, name)
        {
        }

        public string AsString()
        {
            return this[0] + "." + this[1] + "." + this[2] + "." + this[3];
        }

        /// <summary>
        /// Writes an address written as four dotted numbers, e.g. "192.168.1.10"
        /// </summary>
        public void FromString(string address)
        {
            // Fewer than four parts throws IndexOutOfRangeException, and extra parts are ignored.
            // A part above 255 or not numeric makes byte.Parse throw after the earlier bytes are
            // already written.
            string[] parts = address.Split('.');
            for (int i = 0; i < NETWORK_ADDRESS_SIZE; i++)
            {
                this[i] = byte.Parse(parts[i]);
            }
        }
    }
}
