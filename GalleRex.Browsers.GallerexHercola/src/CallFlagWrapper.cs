/*
 * Wraps one bitmap section so its bits are read and written by CallFlag value, with each member's
 * numeric value taken as the bit position.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    public class CallFlagWrapper : BitmapSection
    {
        public CallFlagWrapper(ISectionContainer array, uint length, string name)
            : base(array, length, name)
        {
        }

        public bool this[CallFlag flag]
        {
            get
            {
                // Casting to byte picks the base bit indexer; passing the enum unchanged would
                // call this indexer again forever.
                return this[(byte)flag];
            }
            set
            {
                this[(byte)flag] = value;
            }
        }
    }
}
