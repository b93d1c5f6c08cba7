/*
 * Describes a 14-byte Wi-Fi network block made of an address, a net mask, a gateway and a 16-bit
 * port. Each is a child created inside this section, named from the section's own name.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    public class WifiSection : ByteArraySection
    {
        /// <summary>
        /// 4 + 4 + 4 + 2 bytes.
        /// </summary>
        public const uint SIZE = 14;

        private IpAddressSection _ipAddress;
        private IpAddressSection _netMask;
        private IpAddressSection _gateway;
        private UInt16Element _port;

        public WifiSection(ISectionContainer array, string name)
            : base(array, SIZE, name)
        {
            _ipAddress = new IpAddressSection(this, name + "_ipAddress");
            _netMask = new IpAddressSection(this, name + "_netMask");
            _gateway = new IpAddressSection(this, name + "_gateway");
            _port = new UInt16Element(this, name + "_port");
        }

        /// <summary>
        /// These properties have only getters, so unlike EthernetSection the children can't be
        /// swapped after construction.
        /// </summary>
        public IpAddressSection IpAddress { get { return _ipAddress; } }
        public IpAddressSection NetMask { get { return _netMask; } }
        public IpAddressSection Gateway { get { return _gateway; } }
        public UInt16Element Port { get { return _port; } }
    }
}
