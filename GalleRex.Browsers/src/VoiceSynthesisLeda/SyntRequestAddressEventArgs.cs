/*
 * Carries event data made of a file name, a device address and an int array of file sections; all
 * three can also be reassigned later.
 */
using System;
using GalleRex.Browsers.Database;

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
	public class SyntRequestAddressEventArgs : EventArgs
	{
		public SyntRequestAddressEventArgs(string fileName, int deviceAddress, int[] fileSections)
		{
			FileName = fileName;
			DeviceAddress = deviceAddress;
			FileSections = fileSections;
		}

		public string FileName { get; set; }
		public int DeviceAddress { get; set; }
		public int[] FileSections { get; set; }
	}
}
