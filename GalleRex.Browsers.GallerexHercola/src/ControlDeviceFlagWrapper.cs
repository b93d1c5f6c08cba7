/*
 * Gives per-element access to two bitmap collections in the setup, one for control devices and one
 * for scenarios. Each flag is read or written by casting its enum value to a bit number inside the
 * element at the given index. The control-device wrapper also packs a predefined scenario into the
 * low two bits of that element's first byte.
 */
using System.Text;
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.GallerexHercola
{
    public class ControlDeviceFlagWrapper : BitmapSectionCollection
    {
        private int _count;

        public ControlDeviceFlagWrapper(ISectionContainer array, uint bitmapSize, uint count, string name)
            : base(array, bitmapSize, count, name)
        {
            _count = (int)count;
        }

        public bool GetFlag(int index, ControlDeviceFlag flag)
        {
            // The enum value is the bit number inside element index.
            return this[index][(byte)flag];
        }

        public void SetFlag(int index, ControlDeviceFlag flag, bool value)
        {
            this[index][(byte)flag] = value;
        }

        //Predefined scenario
        public ScenarioEnum GetPredefScenario(int index)
        {
            // Only bits 0 and 1 of byte 0 hold the scenario, and the upper bits are masked off, so
            // a byte of 0xA6 reads as 2.
            byte[] bytes=this[index].GetBytes(0,1);
            return (ScenarioEnum)(bytes[0] & 0x03);
        }
        public void SetPredefScenario(int index, ScenarioEnum scenario)
        {
            int val=(int)scenario;
            // Values that don't fit in two bits are dropped silently, and nothing is written.
            if((val<0)||(val>3))
                return;

            byte[] bytes = new byte[1];
            byte[] bytesOld = this[index].GetBytes(0, 1);
            // This reads, changes and writes back the byte. 0xFC keeps bits 2 to 7 of the old
            // byte, so an old byte of 0xA7 with scenario 2 gives 0xA4 | 2 = 0xA6.
            bytes[0] = ((byte)((bytesOld[0] & 0xFC) |val));
            this[index].SetBytes(0, bytes);
        }
    }


    public class ScenarioFlagWrapper : BitmapSectionCollection
    {
        public ScenarioFlagWrapper(ISectionContainer array, uint bitmapSize, uint count, string name)
            : base(array, bitmapSize, count, name)
        {
        }

        public bool GetFlag(int index, ScenarioFlag flag)
        {
            return this[index][(byte)flag];
        }

        public void SetFlag(int index, ScenarioFlag flag, bool value)
        {
            this[index][(byte)flag] = value;
        }

    }
}
