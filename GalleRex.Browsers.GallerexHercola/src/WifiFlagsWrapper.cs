/*
 * Exposes a one-byte bitmap of Wi-Fi flags, indexed by a flag enum whose value is used as the bit
 * number.
 */
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.GallerexHercola
{
    public class WifiFlagsWrapper : BitmapSection
    {
        public WifiFlagsWrapper(ISectionContainer array, string name)
            : base(array, 1, name)
        {
        }

        public bool this[WifiFlagsEnum flag]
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
