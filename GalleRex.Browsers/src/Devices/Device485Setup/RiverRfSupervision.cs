/*
 * Numbers the supervision settings from RfSupervisionOff at 0 to RfSupervision12h at 4.
 */
using System;

namespace GalleRex.Browsers.Devices.Device485Setup
{
	public enum RiverRfSupervision
	{
		RfSupervisionOff	= 0,
		RfSupervision30min	= 1,
		RfSupervision90min	= 2,
		RfSupervision3h		= 3,
		RfSupervision12h    = 4
	} // End Enum 
} // End Namespace
