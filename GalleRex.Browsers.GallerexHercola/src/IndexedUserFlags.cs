/*
 * Holds two collections of per-entry bitmaps, one addressed through UserFlagFast and one through
 * UserFlagSlow. In both, the index picks the bitmap and the enum value cast to byte picks the bit.
 * Because the enums are distinct types, a fast flag can't be passed where a slow one is expected.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Contenitore degli user flags veloci
    /// </summary>
    public class UserFlagFastWrapper : BitmapSectionCollection
    {
        public UserFlagFastWrapper(ISectionContainer array, uint bitmapSize, uint count, string name)
            : base(array, bitmapSize, count, name)
        {
        }

        /// <summary>
        /// The enum's numeric value is the bit number, so renumbering UserFlagFast moves stored
        /// bits.
        /// </summary>
        public bool GetFlag(int index, UserFlagFast flag)
        {
            return this[index][(byte)flag];
        }

        public void SetFlag(int index, UserFlagFast flag, bool value)
        {
            this[index][(byte)flag] = value;
        }

    }

    /// <summary>
    /// Contenitore degli user flags lenti
    /// </summary>
    public class UserFlagSlowWrapper : BitmapSectionCollection
    {
        public UserFlagSlowWrapper(ISectionContainer array, uint bitmapSize, uint count, string name)
            : base(array, bitmapSize, count, name)
        {
        }

        /// <summary>
        /// Works the same way for UserFlagSlow, in its own bitmaps.
        /// </summary>
        public bool GetFlag(int index, UserFlagSlow flag)
        {
            return this[index][(byte)flag];
        }

        public void SetFlag(int index, UserFlagSlow flag, bool value)
        {
            this[index][(byte)flag] = value;
        }

    }
}
