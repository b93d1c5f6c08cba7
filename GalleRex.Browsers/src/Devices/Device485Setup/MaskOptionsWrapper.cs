using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Setup
{
    public class MaskOptionsWrapper : ByteElement
    {
        public MaskOptionsWrapper(ISectionContainer array, string name)
            : base(array, name) { }


        /// <summary>
        /// Soglia massima microonde. tra 20 e 80 dB tras 10 e 30 dB
        /// </summary>
        public byte ThresholdMW
        {
            // Low 7 bits, 0 to 127. Bit 7 belongs to EnableTriggerIR, and the setter keeps it.
            get { return (byte)(Value & ~(1 << 7)); }
            set { Value = (byte)((Value & (1 << 7)) + (value & ~(1 << 7))); }
        }

        /// <summary>
        /// Modalita con diverso valore sensibilita ir
        /// </summary>
        public bool EnableTriggerIR 
        {
            // Inverted bit: enabled when bit 7 is clear. For example, 0xBC reads threshold 60 with
            // the trigger disabled.
            get { return (Value & (1 << 7)) == 0; }
            set 
            {
                if (value) Value &= 0x7f;
                else Value = (byte)((Value & 0x7f) + (1 << 7));
            }
        }

    }
}
