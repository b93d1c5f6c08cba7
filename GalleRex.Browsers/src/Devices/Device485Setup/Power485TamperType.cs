using System;

namespace GalleRex.Browsers.Devices.Device485Setup
{
	public enum Power485TamperType
	{
		/// <summary>
		/// Value 1 is skipped: Balance is 2 and Double follows implicitly as 3.
		/// </summary>
		NC=0,
		Balance=2,
		Double
	} // End Enum 
} // End Namespace
