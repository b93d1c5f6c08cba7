/*
 * Wraps a one-byte bitmap of eight flags, indexed by NebulaStatusSwitchEnum values cast to a byte.
 */
using GalleRex;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Status
{
	public class NebulaSwitch : BitmapSection
	{
    public NebulaSwitch(ISectionContainer array, string name) : base(array, 1, name) { }

    public bool this[NebulaStatusSwitchEnum flag]
    {
      get { return base[(byte)flag]; }
      set { base[(byte)flag] = value; }
    }
	}
}
