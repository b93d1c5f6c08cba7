/*
 * Numbers five device models 0 to 4 in declaration order, with Tres first.
 */
using GalleRex.Browsers;
using GalleRex.Browsers.Devices;
using System;

namespace GalleRex.Browsers.Devices.Device485Setup
{
	public enum SensoroneType
	{
		Tres 		= 0,
		Trial 		= 1,
    	Trial_V 	= 2,
		Strixo		= 3,
		Grifox		= 4,
	} // End Enum 
} // End Namespace
