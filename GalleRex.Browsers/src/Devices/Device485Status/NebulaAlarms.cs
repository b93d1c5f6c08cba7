/*
 * Wraps a two-byte bitmap of 16 flags, indexed by NebulaStatusAlarmsEnum values cast to a byte.
 */
using GalleRex;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Status
{
	public class NebulaAlarms : BitmapSection
	{
    public NebulaAlarms(ISectionContainer array, string name) : base(array, 2, name) { }

    public bool this[NebulaStatusAlarmsEnum flag]
    {
      get { return base[(byte)flag]; }
      set { base[(byte)flag] = value; }
    }
	}
}
