using System;

using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Devices.Bindings
{
	/// <summary>
	/// Interface for a binding item to a <see cref="NebulaSetup"/> class data representation
	/// </summary>
	public interface INebulaSetupItem
	{
		/// <summary>
		/// The binded <see cref="NebulaSetup"/>
		/// </summary>
		NebulaSetup Setup
		{
			get;
			set;
		}

		/// <summary>
		/// NebulaSetupBinding raises this after pushing a new setup into its items.
		/// </summary>
		event EventHandler SetupChanged;
	}
}
