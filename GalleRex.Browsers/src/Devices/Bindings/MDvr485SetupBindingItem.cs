/*
 * Holds one bindable setup entry: its index, a module, and a reference to the shared setup data.
 * It reports changes through two events. PropertyChanged asks a bound view to refresh one named
 * property. SetupChanged fires when the setup reference is replaced by a different object.
 */
using System;
using System.ComponentModel;

namespace GalleRex.Browsers.Devices.Bindings
{
	#region MDvr485SetupBindingItem
	public class MDvr485SetupBindingItem : GalleRex.Localization.StringItem, IMDvr485SetupBindingItem, INotifyPropertyChanged, IMDvr485SetupItem
	{
		#region Properties
		/// <summary>
		/// -1 means no position. The one-argument constructor leaves the index at this value.
		/// </summary>
		private int _index = -1;
		public int Index 
		{ 
			get { return _index; } 
			set { _index = value; } 
		}

		private GalleRex.Browsers.Modules.BrowserModule _module;
		public GalleRex.Browsers.Modules.BrowserModule Module
		{ 
			get { return _module; } 
			set
			{
				if (_module == value) return;
				_module = value;
			}
		}

		private GalleRex.Browsers.Devices.Device485Setup.MDvr485Setup _data;
		public GalleRex.Browsers.Devices.Device485Setup.MDvr485Setup Setup
		{
			get { return _data; }
			set 
			{ 
				// Assigning the same reference again returns early, so SetupChanged fires only
				// when the object actually changes.
				if (_data == value) return;
				_data = value;
				OnSetupChanged();
			}
		}
		#endregion

		
		public MDvr485SetupBindingItem(GalleRex.Browsers.Devices.Device485Setup.MDvr485Setup setup) : this(setup, null, -1)
		{
		}
		/// <summary>
		/// The base receives index plus one. An index of 0 passes 1, and the default of -1 passes
		/// 0.
		/// </summary>
		public MDvr485SetupBindingItem(GalleRex.Browsers.Devices.Device485Setup.MDvr485Setup setup, GalleRex.Browsers.Modules.BrowserModule module, int index) : base(string.Empty, index + 1)
		{
			this._index = index;
			this.Module = module;
      // Setup is assigned last, through the property. No handler can be attached yet, so this
      // first SetupChanged reaches no listener.
      this.Setup = setup;
		}

    public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// This is public so that an owner, such as the zone list, can announce a change to a value
		/// stored in the shared setup rather than in this object.
		/// </summary>
		public virtual void OnNotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Aggiorna la configurazione del IO
		/// </summary>
		public event EventHandler SetupChanged;

		public virtual void OnSetupChanged()
		{
			if (SetupChanged != null) SetupChanged(this, new EventArgs());
		}
	}
	#endregion
}
