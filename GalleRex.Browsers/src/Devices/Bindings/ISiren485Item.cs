using System;

using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Device485Status;

namespace GalleRex.Browsers.Devices.Bindings
{
	/// <summary>
	/// Interface for a binding item to a <see cref="Siren485Setup"/> class data representation
	/// </summary>
	public interface ISiren485SetupItem
	{
		/// <summary>
		/// The binded <see cref="Siren485Setup"/>
		/// </summary>
		Siren485Setup Setup
		{
			get; set;
		}

		/// <summary>
		/// Setup and status bind through separate interfaces, each with its own event.
		/// </summary>
		event EventHandler SetupChanged;
	}

	/// <summary>
	/// Interface for a binding item to a <see cref="Siren485Status"/> class data representation
	/// </summary>
	public interface ISiren485StatusItem
	{
		/// <summary>
		/// The binded <see cref="Siren485Status"/>
		/// </summary>
		Siren485Status Status
		{
			get; set;
		}

		/// <summary>
		/// Only status changes are announced here.
		/// </summary>
		event EventHandler StatusChanged;
	}
}
