/*
 * Keeps a bindable list of setup items tied to one setup object and one module. Assigning Setup or
 * Module on the list copies the value into every item it already holds. A Setup assignment then
 * raises SetupChanged so that listeners can refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GalleRex.Browsers.Devices.Bindings
{
	#region MDvr485SetupBinding
	internal class MDvr485SetupBinding<T> : BindingList<T>, IMDvr485SetupItem where T : IMDvr485SetupBindingItem
	{
		public MDvr485SetupBinding(GalleRex.Browsers.Devices.Device485Setup.MDvr485Setup setup, GalleRex.Browsers.Modules.BrowserModule module)
		{
			Setup = setup;
		}

		#region Properties
		private GalleRex.Browsers.Modules.BrowserModule _module;
		public GalleRex.Browsers.Modules.BrowserModule Module
		{
			get { return _module; }
			set
			{
				_module = value;
				foreach (T item in this.Items)
				{
					IMDvr485SetupBindingItem bindingItem = (IMDvr485SetupBindingItem)item;
					bindingItem.Module = value;
				}
			}
		}

		private GalleRex.Browsers.Devices.Device485Setup.MDvr485Setup _data;
		public GalleRex.Browsers.Devices.Device485Setup.MDvr485Setup Setup
		{
			get { return _data; }
			set
			{
				_data = value;
				foreach (T item in this.Items)
				{
					IMDvr485SetupBindingItem bindingItem = (IMDvr485SetupBindingItem)item;
					bindingItem.Setup = value;
				}
				// This is raised after the items are updated, so a handler that reads an item sees
				// the new setup. Subclasses override OnSetupChanged to attach their own handlers.
				OnSetupChanged();
			}
		}
		#endregion
		
		public event EventHandler SetupChanged;
		protected virtual void OnSetupChanged()
		{
			if (SetupChanged != null) SetupChanged(this, new EventArgs());
		}

		public T[] ToArray()
		{
			// Copies the current items into a new array, so later changes to the list do not
			// change the array.
			return new List<T>(this).ToArray();
		}
	}
	#endregion
}
