/*
 * Packs three volume settings into one byte: intrusion siren in bits 7–5, 24-hour siren in bits
 * 4–2, buzzer in bits 1–0.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    public class InternalSirenAndBuzzerVolumeWrapper : ByteElement
    {
        public InternalSirenAndBuzzerVolumeWrapper(ISectionContainer array, string name)
            : base(array, name)
        {
        }

        public byte SirenVolumeIntrusion
        {
            get { return (byte)((Value & 0xE0) >> 5); }
            // Out-of-range input is truncated to three bits, not rejected: 9 (binary 1001) is
            // stored as 1, and the lower five bits are kept.
            set { Value = (byte)(((value << 5) & 0xE0) + (Value & 0x1F)); }
        }

        public byte SirenVolume24H
        {
            get { return (byte)((Value & 0x1C) >> 2); }
            set { Value = (byte)(((value << 2) & 0x1C) + (Value & 0xE3)); }
        }

        public byte BuzzerVolume
        {
            get { return (byte)(Value & 0x03); }
            // The buzzer field holds only 0–3.
            set { Value = (byte)((value & 0x03) + (Value & 0xFC)); }
        }
    }
}
