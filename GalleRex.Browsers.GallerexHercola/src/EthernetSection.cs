/*
 * Describes a 12-byte network block as four named children: an IP address, a net mask and two
 * 16-bit ports, each created inside this section. Callers reach the children through the
 * properties, which also let them be replaced.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    public class EthernetSection : ByteArraySection
    {
        /// <summary>
        /// Matches the children's sizes: 4 + 4 + 2 + 2 bytes.
        /// </summary>
        public const uint SIZE = 12;

        private IpAddressSection _ipAddress;
        private IpAddressSection _netMask;
        private UInt16Element _port1;
        private UInt16Element _port2;

        public EthernetSection(ISectionContainer array, string name)
            : base(array, SIZE, name)
        {
            // Each child name is this section's name plus a suffix, so sections with different
            // names get distinct child names.
            _ipAddress = new IpAddressSection(this,name+"_ipAddress");
            _netMask = new IpAddressSection(this,name+"_netMask"); 
            _port1 = new UInt16Element(this,name+"_port1");
            _port2 = new UInt16Element(this,name+"_port2");
        }

        public IpAddressSection IpAddress { get { return _ipAddress; } set { _ipAddress = value; } }
        public IpAddressSection NetMask { get { return _netMask; } set { _netMask = value; } }
        public UInt16Element Port1 { get { return _port1; } set { _port1 = value; } }
        public UInt16Element Port2 { get { return _port2; } set { _port2 = value; } }
    }
}
