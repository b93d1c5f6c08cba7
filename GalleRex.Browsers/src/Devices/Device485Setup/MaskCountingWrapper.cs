/*
 * Splits one setup byte into a 5-bit ImpulseNumber in bits 0–4 (range 0–31) and an
 * EnableMaskCounting flag in bit 7. Each setter keeps the other field, and bits 5–6 are left as
 * found.
 */
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Setup
{
    public class MaskCountingWrapper : ByteElement
    {
        public MaskCountingWrapper(ISectionContainer array, string name)
            : base(array, name) { }

        /// <summary>
        /// Impulso numero.
        /// </summary>
        public byte ImpulseNumber
        {
            get { return (byte)(Value & 31); }
            // Values above 31 wrap: setting 40 stores 40 & 31 = 8.
            set { Value = (byte)((Value & ~31) + (value & 31)); }

        }

        public bool EnableMaskCounting 
        {
            get 
            {
                uint mask;

                mask = 1 << 7;
                return ((Value & mask) != 0);
            }
            set 
            {

                if (value)
                    Value = (byte)((Value & 0x7F) + 128);
                else
                    Value &= 0x7F;
            }
        }
    }
}
