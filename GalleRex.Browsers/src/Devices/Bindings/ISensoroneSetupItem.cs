using System;

using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Devices.Bindings
{
	/// <summary>
	/// Interface for a binding item to a <see cref="SensoroneSetup"/> class data representation
	/// </summary>
	public interface ISensoroneSetupItem
	{
		/// <summary>
		/// The binded <see cref="SensoroneSetup"/>
		/// </summary>
		SensoroneSetup Setup
		{
			get; set;
		}

		/// <summary>
		/// Bound items learn of a new Setup only through this event.
		/// </summary>
		event EventHandler SetupChanged;
	}
}
