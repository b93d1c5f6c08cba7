/*
 * Wraps a bitmap of IP connection flags. Helpers pick the server mode through bits 0 and 3 of the
 * first byte and keep the other bits as they were.
 */
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.GallerexHercola
{
    public class IpConnectionFlagWrapper : BitmapSection
    {
        public IpConnectionFlagWrapper(ISectionContainer array, uint length, string name)
            : base(array, length, name)
        {
        }

        public void SetDefaultServer()
        {
            byte b = GetByte(0);
            // 0xF6 clears bits 0 and 3 and keeps the rest. The modes are therefore: both bits
            // clear, bit 0 set (0x01), or bit 3 set (0x08).
            b &= 0xF6;
            SetByte(0, b);
        }
        public void SetCustomUrl()
        {

            byte b = GetByte(0);
            b &= 0xF6;
            SetByte(0, (byte)(b | 1));
        }
        public void ServerStaticIP()
        {

            byte b = GetByte(0);
            b &= 0xF6;
            SetByte(0, (byte)(b | 8));
        }
        /// <summary>
        /// The flag's enum value is used as the bit number.
        /// </summary>
        public bool this[IpConnectionFlag flag]
        {
            get
            {
                return base[(byte)flag];
            }
            set
            {
                base[(byte)flag] = value;
            }
        }
    }
}
