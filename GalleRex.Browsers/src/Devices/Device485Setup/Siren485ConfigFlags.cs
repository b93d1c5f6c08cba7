using System;

namespace GalleRex.Browsers.Devices.Device485Setup
{
	/// <summary>
	/// Eight members fill positions 7 to 0 of one byte, none left free.
	/// </summary>
	public enum Siren485ConfigFlags
	{ 
		AcusticalSignalArm	= 7,	//0 = a impulsi, 1 = continuo
		VisualSignalArm		= 6,	//0 = a impulsi, 1 = continuo
		Fault				= 5,	
		Tamper				= 4,	
		Service1_Tamper  	= 3, 
		Service2_Alarm   	= 2,
		Service3_Fault    	= 1,

		Disconn60Sec        = 0, //0 = disattivato, 1 = attivato
	} //End Enum
} // End Namespace
