using System;

namespace GalleRex.Browsers.Devices.Device485Setup
{
	public enum MDvr485Type
	{
		/// <summary>
		/// River8, River4 and River2 run 1 to 3; None takes 0.
		/// </summary>
		None = 0,
		River8 = 1,
		River4 = 2,
		River2 = 3
	} // End Enum 
} // End Namespace
