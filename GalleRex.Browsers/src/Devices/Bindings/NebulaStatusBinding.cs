/*
 * Binding list that holds one NebulaStatus and one NebulaSetup and pushes each new assignment to
 * every item already in the list. Only assigning Status raises StatusChanged; assigning Setup is
 * silent. Items added later keep their own values until the next assignment. In the constructor
 * the list is still empty, so setting Status there only raises the event.
 */
using System;
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Devices.Bindings
{
	public class NebulaStatusBinding<T> : System.ComponentModel.BindingList<T>, INebulaStatusItem
		where T : INebulaStatusBindingItem	  
	{
		public NebulaStatusBinding(NebulaStatus status)
		{
			Status = status;
		}

		public NebulaStatus Status
		{
			get { return _status; }
			set
			{
				_status = value;

				foreach (T item in Items)
				{
					INebulaStatusBindingItem bindingItem = (INebulaStatusBindingItem)item;
					bindingItem.Status = value;
				}

				OnStatusChanged();
			}
		}

		public NebulaSetup Setup
		{
			get { return _setup; }
			set
			{
				_setup = value;

				foreach (T item in Items)
				{
					INebulaStatusBindingItem bindingItem = (INebulaStatusBindingItem)item;
					bindingItem.Setup = value;
				}

			}
		}

		public event EventHandler StatusChanged;
		
		public virtual void OnStatusChanged()
		{
			if (StatusChanged != null)
				StatusChanged(this, new EventArgs());
		}

		NebulaStatus _status;
		NebulaSetup _setup;
	}
}
