/*
 * Wrappers for three single-byte setup sections, each splitting its byte into bit fields with
 * masks that keep the other bits intact on write. WaitSecondsWrapper holds Prealarm in bits 0–4
 * and Confirm in bits 5–7. TrialCustomWrapper holds Confirm in bits 0–2 and two flags in bits 3
 * and 4. ProductVersionWrapper reads the family from bits 3–7 and the type from bits 0–2; it has
 * no setters, so the byte is written through Value.
 */
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Setup
{
    public class WaitSecondsWrapper : ByteElement
    {
        public WaitSecondsWrapper(ISectionContainer array, string name) 
        : base(array, name) { }

        public byte Prealarm
        {
            get { return (byte)(this.Value & 0x1F); }
            set { Value = (byte)((value & 0x1F) + (Value & 0xE0)); }
        }

        public byte Confirm
        {
            get { return (byte)((Value & 0xE0) >> 5); }
            // Confirm keeps only 3 bits: setting 9 gives (9 << 5) & 0xE0 = 0x20, which reads back
            // as 1.
            set { Value = (byte)(((value << 5) & 0xE0) + (Value & 0x1F)); }
        }

    }

    public class TrialCustomWrapper : ByteElement 
    {
        public TrialCustomWrapper(ISectionContainer array, string name) 
		: base(array, name) { }

        /// <summary>
        /// Conferma
        /// </summary>
        public byte Confirm
        {
            get { return (byte)(this.Value & 0x07); }
            // Only the low three bits of the value are kept, so Confirm ranges from 0 to 7 here as
            // well, and bits 3–7 with both flags are preserved.
            set { Value = (byte)((value &0x07) + (Value & 0xF8)); }
        }

        /// <summary>
        /// Dual IR - Singolo IR.
        /// </summary>
        public bool SingoloIr
        {
            get { return (Value & 0x08) == 0x08; }
            set
            {
                if (value)
                    Value |= 0x08;
                else
                    Value &= 0xF7;
            }
        }

        /// <summary>
        /// Abilitata / Disabilitata Compensazione ad Alta temperatura
        /// </summary>
        public bool CompensAltaTemperatura
        {
            get { return (Value & 0x10) == 0x10; }
            set 
            {
                if (value)
                    Value |= 0x10;
                else
                    Value &= 0xEF;
            }
        }

    }

    public class ProductVersionWrapper : ByteElement 
    {
        public ProductVersionWrapper(ISectionContainer array, string name) 
		: base(array, name) { }

        public byte ProductFamily 
        {
            get { return (byte)((Value & 0xF8) >> 3); }
        }

        public byte ProductType
        {
            get { return (byte)(Value & 0x07); }
        }
    }
}
