/*
 * Puts a SystemFlag2-keyed indexer over one bitmap section, so each flag's numeric value selects
 * the bit read or written.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    public class SystemFlag2Wrapper : BitmapSection
    {
        public SystemFlag2Wrapper(ISectionContainer array, uint length, string name)
            : base(array, length, name)
        {
        }

        public bool this[SystemFlag2 flag]
        {
            get
            {
                // Casting to byte reaches the inherited bit indexer; without it this indexer would
                // call itself endlessly.
                return this[(byte)flag];
            }
            set
            {
                this[(byte)flag] = value;
            }
        }


    }
}
