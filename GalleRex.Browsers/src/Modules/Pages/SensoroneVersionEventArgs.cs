/*
 * Carries a SensoroneVersion as event data; the constructor stores it, and the protected setter
 * keeps Version read-only to handlers.
 */
using System.Windows.Forms;
using GalleRex.Browsers.PlantManagement;
using System;

namespace GalleRex.Browsers.Modules.Pages
{
	/// <summary>
	/// Summary description for SensoroneVersioneEventArgs.
	/// </summary>
	public class SensoroneVersionEventArgs:EventArgs
	{
		public SensoroneVersionEventArgs(SensoroneVersion versione)
		{
			this.Version = versione;
		}
		public SensoroneVersion Version{get; protected set;}
	}
}
