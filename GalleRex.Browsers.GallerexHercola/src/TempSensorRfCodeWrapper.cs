/*
 * Splits a table into 5-byte entries, one per temperature sensor slot. Byte 0 is a personalization
 * byte, also read as the code type, and bytes 1 to 4 are the RF code.
 */
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.GallerexHercola
{
    public class TempSensorRfCodeWrapper : ArrayIndexedSection
    {
        public TempSensorRfCodeWrapper(ISectionContainer array, uint count, string name)
            : base(array, 5, count, name)
        {
        }

        public byte[] GetRfCode(int index)
        {
            // Builds a new 4-byte array from the entry's values, so changing it leaves the setup
            // unchanged.
            return new byte[4] { this[index][1], this[index][2], this[index][3], this[index][4] };
        }

        public byte GetPersonalizationByte(int index)
        {
            return this[index][0];
        }

        public TempRfCodeTypes GetType(int index)
        {
            return (TempRfCodeTypes)GetPersonalizationByte(index);
        }

        public void DeleteCode(int index)
        {
            // Writes an array of Length zero bytes as element index, which clears the type byte
            // along with the code.
            byte[] emptyCode = new byte[Length];
            for (int i = 0; i < Length; i++)
            {
                emptyCode[i] = 0x0;
            }
            SetElement(index, emptyCode);
        }
    }
}
