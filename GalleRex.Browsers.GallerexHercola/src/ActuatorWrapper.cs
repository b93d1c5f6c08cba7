using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Collections;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Per-actuator bitmaps. Bit 0 is the connected flag, and the low three bits of the entry's
    /// first byte hold the area.
    /// </summary>
    public class ActuatorWrapper : BitmapSectionCollection
    {
        public ActuatorWrapper(ISectionContainer array, uint bitmapSize, uint count, string name)
            : base(array, bitmapSize, count, name)
        {
        }

        public bool GetConnected(int index)
        {
            return this[index][0];
        }

        public void SetConnected(int index, bool value)
        {
            this[index][0] = value;
        }

        /// <summary>
        /// Clears only the connected bit; the area bits are left as they are.
        /// </summary>
        public void DeleteAll()
        {
            for (int key = 0; key < Count; key++)
            {
                if (GetConnected(key))
                {
                    SetConnected(key, false);
                }
            }

        }

        public byte GetArea(int index, int areaCount)
        {
            //la lettura andrebbe incapsulata in un BooleanElemnt ma la complessità
            //di gestione altrimenti verrebbe alzata di molto

            return (byte)(GetByte(_indexOffset(index)) & 7);
        }

        public void SetArea(int index, byte value, int areaCount)
        {
            //la gestione andrebbe incapsulata in un BooleanElemnt ma la complessità
            //di gestione altrimenti verrebbe alzata di molto

            byte newValue = (byte)((value & 7) + (GetByte(_indexOffset(index)) & 248));
            SetByte(_indexOffset(index), newValue);
        }

    }
}
