/*
 * Event data carrying a raw setup byte array, stored as the same array reference.
 */
using System;
using System.Windows.Forms;

using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Forms
{
	public class CopySetupEventArgs : EventArgs
	{
		#region CTOR
		public CopySetupEventArgs(byte[] setup)
		{
			Setup = setup;
		}
		#endregion
		#region PROPERTIES
		public byte[] Setup { get; set; }
		#endregion
	}
}
