/*
 * Gives eight options the numbers 7 down to 0. These are plain numbers, not masks: WalkTest | Led
 * is 7 | 6 = 7, which is WalkTest again.
 */
using GalleRex.Browsers;
using GalleRex.Browsers.Devices;
using System;

namespace GalleRex.Browsers.Devices.Device485Setup
{
	public enum SensoroneFlags
	{
		WalkTest			= 7,
		Led					= 6,
		Mascheramento		= 5, 
		Accecamento			= 4,
		AndOr				= 3,
		Disorientamento		= 2,
		DisabilitaMw		= 1,
		SingoloIr			= 0,
	} // End Enum 
} // End Namespace
