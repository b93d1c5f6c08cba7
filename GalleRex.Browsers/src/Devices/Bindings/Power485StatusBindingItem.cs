/*
 * Wraps a Power485Status for binding and raises StatusChanged on every assignment with no equality
 * check, so reassigning the same object still notifies; PropertyChanged fires only through
 * OnNotifyPropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Localization;

namespace GalleRex.Browsers.Devices.Bindings
{
	public class Power485StatusBindingItem : IPower485StatusBindingItem
	{
		private Power485Status _status;

		public event PropertyChangedEventHandler PropertyChanged;

		public event EventHandler StatusChanged;

		public Power485StatusBindingItem(Power485Status status)
		{
            // Runs the setter, so StatusChanged is raised before any handler can be attached.
            Status = status;
		}

        public Power485Status Status
        {
			get { return _status; }
			set
			{
				_status = value;
				OnStatusChanged();
			}
		}

		public virtual void OnNotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual void OnStatusChanged()
		{
			if (StatusChanged != null)
				StatusChanged(this, new EventArgs());
		}
	}
}
