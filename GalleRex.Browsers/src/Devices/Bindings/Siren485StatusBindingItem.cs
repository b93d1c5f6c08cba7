/*
 * Wraps one siren status for binding: assigning Status raises StatusChanged, and
 * OnNotifyPropertyChanged raises PropertyChanged for a given name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Modules;
using GalleRex.Localization;


using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Devices.Bindings
{
	public class Siren485StatusBindingItem : ISiren485StatusBindingItem
	{
		public event PropertyChangedEventHandler PropertyChanged;

		private Siren485Status _status;
		
		public event EventHandler StatusChanged;

		public Siren485StatusBindingItem(Siren485Status status)
		{
			// Raises StatusChanged once, before any subscriber can exist.
			Status = status;
		}

		public Siren485Status Status
		{
			get
			{
				return _status;
			}
			set
			{
				// No equality check: every assignment raises StatusChanged, even for the same
				// instance or null.
				_status = value;
				OnStatusChanged();
			}
		}

		/// <summary>
		/// Does nothing without subscribers; the name goes through unchecked, so it must match a
		/// property name for bound controls to refresh.
		/// </summary>
		public virtual void OnNotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// An override also runs from the constructor, before the derived constructor body.
		/// </summary>
		public virtual void OnStatusChanged()
		{
			if (StatusChanged != null)
			{
				StatusChanged(this, new EventArgs());
			}
		}
	}
}
