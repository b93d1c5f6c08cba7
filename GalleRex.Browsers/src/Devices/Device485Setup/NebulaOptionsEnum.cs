using GalleRex.Browsers.Devices.ByteArraySections;
using System;

namespace GalleRex.Browsers.Devices.Device485Setup
{
	public enum NebulaOptionsEnum
	{
		/// <summary>
		/// The only member, at 0; new options need explicit distinct values.
		/// </summary>
		EnableDHCP = 0
	} // End Enum 
} // End Namespace
