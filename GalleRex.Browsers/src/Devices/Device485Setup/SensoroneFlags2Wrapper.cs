/*
 * A bitmap section whose indexer takes a SensoroneFlags2 value, casts it to a byte and uses that
 * byte as the index into the base BitmapSection.
 */
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Setup
{
    public class SensoroneFlags2Wrapper : Browsers.Devices.ByteArraySections.BitmapSection
    {
        public SensoroneFlags2Wrapper(ISectionContainer array, uint length, string name)
            : base(array, length, name) { }

        public bool this[SensoroneFlags2 flag]
        {
            get { return base[(byte)flag]; }
            set { base[(byte)flag] = value; }
        }

    }
}
