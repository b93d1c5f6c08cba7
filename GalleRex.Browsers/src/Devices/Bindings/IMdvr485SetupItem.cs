using System;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Modules;

namespace GalleRex.Browsers.Devices.Bindings
{
	/// <summary>
	/// Interface for a binding item to a <see cref="MDvr485Setup"/> class data representation
	/// </summary>
	public interface IMDvr485SetupItem
	{
		/// <summary>
		/// The binded <see cref="MDvr485Setup"/>
		/// </summary>
		MDvr485Setup Setup
		{
			get;
			set;
		}

		/// <summary>
		/// A binded <see cref="BrowserModule"/> where to provide the device commands
		/// </summary>
		BrowserModule Module
		{
			get;
			set;
		}

		/// <summary>
		/// SetupChanged is the only event. Changing Module is not announced.
		/// </summary>
		event EventHandler SetupChanged;
	}

	/// <summary>
	/// An enumeration to define diffferent types of policies applied to the <see cref="MDvr485Device"/> activation
	/// </summary>
	public enum MDvr485DvrActivationTimeEnum
	{
		/// <summary>
		/// Values are 0, 1 and 2 in declaration order, so reordering changes their numbers.
		/// </summary>
		Active,
		Disabled,
		Istantaneous,
	}
}
