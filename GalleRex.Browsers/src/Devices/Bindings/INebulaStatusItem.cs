using System;

using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Devices.Bindings
{
	/// <summary>
	/// Interface for a binding item to a <see cref="NebulaStatus"/> class data representation
	/// </summary>
	public interface INebulaStatusItem
	{
		/// <summary>
		/// The binded <see cref="NebulaStatus"/>
		/// </summary>
		NebulaStatus Status
		{
			get;
			set;
		}

		/// <summary>
		/// A binded <see cref="NebulaSetup"/>
		/// </summary>
		NebulaSetup Setup
		{
			get;
			set;
		}

		/// <summary>
		/// Only status changes are announced. There is no event for Setup.
		/// </summary>
		event EventHandler StatusChanged;
	}
}
