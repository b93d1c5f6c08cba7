/*
 * Numbers seven power conditions 7 down to 0 but skips 3. The gap separates the In1 members at 6
 * to 4 from the In2 members at 2 to 0.
 */
using GalleRex.Browsers.Devices.ByteArraySections;
using System;

namespace GalleRex.Browsers.Devices.Device485Status
{
	public enum Power485StatusExtPowerFlagsEnum
	{
		Normale				     = 7,
		SovratensioneIn1         = 6,
		SottotensioneIn1         = 5,
		MancancaAlimIn1          = 4,

		SovratensioneIn2         = 2,
		SottotensioneIn2         = 1,
		MancancaAlimIn2          = 0,
	}//End Enum
} // End Namespace
