using System;
using System.Collections.Generic;

using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Devices.Bindings
{
	/// <summary>
	/// Provides a binding list for <see cref="NebulaSetup"/>
	/// </summary>
	/// <typeparam name="T">Type of the binding item; implements <see cref="INebulaSetupBindingItem"/></typeparam>
	internal class NebulaSetupBinding<T> : System.ComponentModel.BindingList<T>, INebulaSetupItem
		where T : INebulaSetupBindingItem
	{
		#region PUBLIC CTORS
		/// <summary>
		/// Create a new instance of the class
		/// </summary>
		/// <param name="setup">Initial setup</param>
		public NebulaSetupBinding(NebulaSetup setup)
		{
			Setup = setup;
		}
		#endregion

		#region PROPERTIES
		/// <summary>
		/// Setting pushes the value into the items already in the list and then raises
		/// SetupChanged. Items added later are not updated here.
		/// </summary>
		public NebulaSetup Setup
		{
			get
			{
				return _data;
			}

			set
			{
				_data = value;

				foreach (T item in Items)
				{
					INebulaSetupBindingItem bindingItem = (INebulaSetupBindingItem)item;
					bindingItem.Setup = value;
				}
				OnSetupChanged();
			}
		}
		#endregion

		#region EVENTS
		public event EventHandler SetupChanged;

		/// <summary>
		/// Raises the setup changed event
		/// </summary>
		protected virtual void OnSetupChanged()
		{
			if (SetupChanged != null)
				SetupChanged(this, new EventArgs());
		}
		#endregion

		#region FUNCTIONS
		/// <summary>
		/// Return all the list data as an array
		/// </summary>
		/// <returns>Array type <typeparamref name="T"/></returns>
		public T[] ToArray()
		{
			// Create a temporary list
			List<T> list = new List<T>(this);
			// Returns a snapshot that later list changes do not affect.
			return list.ToArray();
		}
		#endregion

		#region FIELDS
		NebulaSetup _data;
		#endregion
	}
}
