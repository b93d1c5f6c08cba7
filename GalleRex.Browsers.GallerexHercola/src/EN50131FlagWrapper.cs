/*
 * Lets one bitmap section be read and written by EN50131Flag value, using each member's numeric
 * value as its bit position.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    public class EN50131FlagWrapper : BitmapSection
    {
        public EN50131FlagWrapper(ISectionContainer array, uint length, string name)
            : base(array, length, name)
        {
        }

        public bool this[EN50131Flag flag]
        {
            get
            {
                // The byte cast selects the base class bit indexer; an enum argument would call
                // back into this indexer.
                return this[(byte)flag];
            }
            set
            {
                this[(byte)flag] = value;
            }
        }


    }
}
