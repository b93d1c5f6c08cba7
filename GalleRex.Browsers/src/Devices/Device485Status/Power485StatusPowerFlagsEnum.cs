/*
 * Defines only two members, numbered 7 and 6; the values 0 to 5 have no member.
 */
using GalleRex.Browsers.Devices.ByteArraySections;
using System;

namespace GalleRex.Browsers.Devices.Device485Status
{
	public enum Power485StatusPowerFlagsEnum
	{
		AssenzaReteIstantanea   = 7,
		AssenzaReteRitardata    = 6,
	}//End Enum
} // End Namespace
