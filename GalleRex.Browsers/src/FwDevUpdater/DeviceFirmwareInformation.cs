/*
 * Holds one device's bus address, device and bootloader version strings, and whether it was found.
 */
using System;

namespace GalleRex.Browsers.FwDevUpdater
{
	public class DeviceFirmwareInformation
	{


		public DeviceFirmwareInformation()
		{

		}

		public UInt32 Address { get; set; }

		public string DeviceVersion { get; set; }

		public string BootloaderVersion { get; set; }

		public bool IsPresent { get; set; }




	}
}
