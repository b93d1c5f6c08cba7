/*
 * Wraps a Siren485Setup as a list item for data binding. It raises SetupChanged whenever a
 * different setup object is assigned, and offers PropertyChanged to subclasses that map setup
 * fields to properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Modules;
using GalleRex.Localization;


namespace GalleRex.Browsers.Devices.Bindings
{
	public class Siren485SetupBindingItem : StringItem, ISiren485SetupBindingItem
	{
		public event PropertyChangedEventHandler PropertyChanged;
		public event EventHandler SetupChanged;

		private Siren485Setup _data;
		
		public Siren485SetupBindingItem(Siren485Setup setup)
			: this(setup, -1)
		{
		}

		private int _index = -1;
		/// <summary>
		/// The base item number is index + 1, so the one-argument constructor's -1 gives 0. Setup
		/// is assigned last, so a non-null setup fires OnSetupChanged, and any override of it,
		/// during construction.
		/// </summary>
		public Siren485SetupBindingItem(Siren485Setup setup, int index)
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

		public Siren485Setup Setup
		{
			get
			{
				return _data;
			}
			set
			{
				// This compares references, so reassigning the same object raises nothing.
				if (_data == value)
				{
					return;
				}
				_data = value;
				OnSetupChanged();
			}
		}

		public virtual void OnNotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public virtual void OnSetupChanged()
		{
			if (SetupChanged != null)
			{
				SetupChanged(this, new EventArgs());
			}
		}
	}
}
