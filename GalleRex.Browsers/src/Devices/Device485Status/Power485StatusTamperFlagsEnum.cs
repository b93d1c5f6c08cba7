/*
 * Numbers four tamper items 7 down to 4, leaving the values 0 to 3 without a member.
 */
using GalleRex.Browsers.Devices.ByteArraySections;
using System;

namespace GalleRex.Browsers.Devices.Device485Status
{
	public enum Power485StatusTamperFlagsEnum
	{
		Allarme                 = 7,
		Corto                   = 6,
		Aperto                  = 5,
		No485                   = 4,
	}//End Enum
} // End Namespace
