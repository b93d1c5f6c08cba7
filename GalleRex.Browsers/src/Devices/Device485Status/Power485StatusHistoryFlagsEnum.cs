/*
 * Gives eight history items the numbers 7 down to 0, one each. The five RipristinoUscita members
 * run 6 down to 2 in order.
 */
using GalleRex.Browsers.Devices.ByteArraySections;
using System;

namespace GalleRex.Browsers.Devices.Device485Status
{
	public enum Power485StatusHistoryFlagsEnum
	{
		StaccoBatteria          = 7,
		RipristinoUscita1       = 6,
		RipristinoUscita2       = 5,
		RipristinoUscita3       = 4,
		RipristinoUscita4       = 3,
		RipristinoUscita5       = 2,
		ResetHardware			= 1,
		SgancioTemperatura     	= 0,

	}//End Enum
} // End Namespace
