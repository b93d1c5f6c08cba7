/*
 * Gives named access to bits of the bitmaps in this collection: the index picks one bitmap, and
 * the AreaFlag value cast to byte picks the bit inside it.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Contenitore degli area flags
    /// </summary>
    public class AreaFlagWrapper : BitmapSectionCollection
    {
        public AreaFlagWrapper(ISectionContainer array, uint bitmapSize, uint count, string name)
            : base(array, bitmapSize, count, name)
        {
        }

        /// <summary>
        /// The flag's numeric value is the bit position, so renumbering AreaFlag members moves
        /// which stored bit is read or written.
        /// </summary>
        public bool GetFlag(int index, AreaFlag flag)
        {
            return this[index][(byte)flag];
        }

        public void SetFlag(int index, AreaFlag flag, bool value)
        {
            this[index][(byte)flag] = value;
        }

    }
}
