using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Setup
{
	/// <summary>
	/// Only positions 7 and 6 are named; lower positions have no member.
	/// </summary>
	public enum Siren485ConfigFlags2
	{
		Antifoam			= 7,
		TestFaultBattery	= 6,
	} //End Enum
} // End Namespace
