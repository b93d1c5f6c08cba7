/*
 * Wraps a Power485Setup as a list item and raises SetupChanged whenever a different setup object
 * is assigned, including from the constructor; PropertyChanged fires only when
 * OnNotifyPropertyChanged is called.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Localization;

namespace GalleRex.Browsers.Devices.Bindings
{
	public class Power485SetupBindingItem : StringItem, IPower485SetupBindingItem
	{
		private Power485Setup _data;

		public event PropertyChangedEventHandler PropertyChanged;

		public event EventHandler SetupChanged;

		public Power485SetupBindingItem(Power485Setup setup) : this(setup, -1)
		{
		}

		private int _index = -1;
		/// <summary>
		/// The base item gets an empty string and index + 1, so the default index of -1 gives it 0.
		/// </summary>
		public Power485SetupBindingItem(Power485Setup setup, int index)
			: base(string.Empty, index + 1)
		{
			_index = index;
			Setup = setup;
		}

		public int Index
		{
			get
			{
				return _index;
			}
			set
			{
				_index = value;
			}
		}

		public Power485Setup Setup
		{
			get { return _data; }
			set
			{
				// Reference equality: assigning the same object again raises no event.
				if (_data == value) return;
				_data = value;
				OnSetupChanged();
			}
		}

		public virtual void OnNotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual void OnSetupChanged()
		{
			if (SetupChanged != null)
				SetupChanged(this, new EventArgs());
		}
	}
}
