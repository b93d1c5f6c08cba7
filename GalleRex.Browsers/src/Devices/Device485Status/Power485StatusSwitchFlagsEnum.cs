/*
 * Numbers four switch items 7 down to 4, so no member has a value from 0 to 3.
 */
using GalleRex.Browsers.Devices.ByteArraySections;
using System;

namespace GalleRex.Browsers.Devices.Device485Status
{
	public enum Power485StatusSwitchFlagsEnum
	{
		Tecnologico             = 7, 
		Allarme                 = 6,
		Tamper                  = 5,
		Sirena                  = 4,
	}//End Enum
} // End Namespace
