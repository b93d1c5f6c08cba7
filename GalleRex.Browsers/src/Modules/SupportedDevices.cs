/*
 * Groups every module known to ModulesManager by device class into DeviceVersions entries kept
 * sorted by name, and each entry holds its modules as VersionDataItems sorted newest first.
 * SupportedDevices tracks the selected device, and each DeviceVersions tracks its own selected
 * version; the selected module is the one behind that version. A device change raises
 * SelectedDeviceChanged and then SelectedVersionChanged, and a version change in any device raises
 * SelectedVersionChanged through device_SelectedChanged.
 */
using System;
using System.Collections.Generic;
using GalleRex.Utilities;


namespace GalleRex.Browsers.Modules
{
	public class SupportedDevices
	{
		private List<DeviceVersions> _devices = new List<DeviceVersions>();
		private DeviceVersions _selected;

		
		public event EventHandler SelectedDeviceChanged;
		public event EventHandler SelectedVersionChanged;

		public SupportedDevices()
		{
			foreach(ModuleInfo module in ModulesManager.Manager.Modules)
			{
				AddModuleInfo(module);
			}
			if (Devices.Count > 0)
			{
				// Picks the first device alphabetically; no outside handler can be attached yet,
				// so no one receives these events.
				SelectedDevice = Devices[0];
			}
		}

		public DeviceVersions SelectedDevice
		{
			get { return _selected; }
			set
			{
				if (_selected == value)
				{
					return;
				}

				_selected = value;
				OnSelectedDeviceChanged();
			}
		}

		public VersionDataItem SelectedVersion
		{
			get
			{
				if (SelectedDevice == null)
				{
					return null;
				}
				return SelectedDevice.Selected;
			}
			set
			{
				// Requires a selected device.
				SelectedDevice.Selected = value;
			}
		}

		public ModuleInfo SelectedModule
		{
			get 
			{
				if (SelectedDevice == null)
				{
					return null;
				}
				return SelectedDevice.SelectedModule;
			}
			set 
			{
				if (value == null)
				{
					return;
				}

				if (SelectedModule == value)
				{
					return;
				}
				// The module's device class must already be in the list. Changing the device
				// raises both change events, and selecting the module can then raise
				// SelectedVersionChanged once more.
				SelectedDevice = FindModuleByClass(value.SupportedDevice.Class);
				SelectedDevice.SelectedModule = value;
			}
		}

		public List<DeviceVersions> Devices
		{
			get { return _devices; }
		}

		/// <summary>
		/// Aggiunge un modulo alla lista dei devices/moduli supportati.
		/// </summary>
		public void AddModuleInfo(ModuleInfo info)
		{
			// Modules with the same device class share one entry, which takes its name from the
			// first module's device description.
			DeviceVersions device = FindModuleByClass(info.SupportedDevice.Class);
			if ( device == null)
			{
				device = new DeviceVersions(info);				
				// Subscribed before AddVersion, so even the first automatic selection reaches
				// device_SelectedChanged.
				device.SelectedChanged += new EventHandler(device_SelectedChanged);
				AddDeviceToList(device);
			}
			device.AddVersion(info);
		}

		private void AddDeviceToList(DeviceVersions device)
		{
			for(int i = 0; i < _devices.Count; i++)
			{
				// Inserts before the first name that sorts after it, keeping ascending order:
				// "Beta" added to ["Alpha","Gamma"] goes to index 1, and an equal name lands after
				// the existing one.
				if (_devices[i].Name.CompareTo(device.Name) > 0)
				{
					_devices.Insert(i, device);
					return;
				}
			}
			_devices.Add(device);
		}

		protected virtual void OnSelectedDeviceChanged()
		{
			if (SelectedDeviceChanged != null)
			{
				SelectedDeviceChanged(this, EventArgs.Empty);
			}

			// The version event follows the device event, so listeners already have the new device
			// when its selected version is reported.
			OnSelectedVersionChanged();
		}


		protected virtual void OnSelectedVersionChanged()
		{
			if (SelectedVersionChanged != null)
			{
				SelectedVersionChanged(this, EventArgs.Empty);
			}
		}


		private void device_SelectedChanged(object sender, EventArgs e)
		{
			OnSelectedVersionChanged();
		}


		private DeviceVersions FindModuleByClass(uint deviceClass)
		{
			foreach(DeviceVersions dev in Devices)
			{
				// AddModuleInfo reuses existing entries, so each class appears once and the first
				// match is the only one; returns null when none matches.
				if (dev.Class == deviceClass)
				{
					return dev;
				}
			}
			return null;
		}
	}



	public class DeviceVersions
	{
		private List<VersionDataItem> _list = new List<VersionDataItem>();
		private VersionDataItem _selected;
		private string _name;
		private uint _class;

		public event EventHandler SelectedChanged;


		public DeviceVersions(ModuleInfo info) : this(info.SupportedDevice.Description, info.SupportedDevice.Class)
		{
		}

		public DeviceVersions(string name, uint deviceClass)
		{
			Class = deviceClass;
			Name = name;
		}

		public uint Class
		{
			get { return _class; }
			protected set { _class = value; }
		}

		public string Name
		{
			get { return _name; }
			protected set { _name = value; }
		}

		public void AddVersion(ModuleInfo info)
		{
			AddVersionToList(new VersionDataItem(info));
			// After each addition the newest version becomes selected, which raises
			// SelectedChanged if it differs from the previous selection.
			Selected = _list[0];
		}

		private void AddVersionToList(VersionDataItem version)
		{		
			for(int i = 0; i < _list.Count; i++)
			{
				// Inserts before the first smaller version, giving descending order: adding v2 to
				// [v3, v1] yields [v3, v2, v1].
				if (_list[i].CompareTo(version) < 0)
				{
					_list.Insert(i, version);
					return;
				}
			}
			_list.Add(version);		
		}

		public VersionDataItem Selected
		{
			get { return _selected; }
			set
			{
				// The same-value check comes first, so assigning null while nothing is selected
				// returns quietly instead of throwing.
				if (_selected == value)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException("Impossibile settare a null la versione selezionata");
				}

				_selected = value;
				OnSelectedChanged();
			}
		}

		public ModuleInfo SelectedModule
		{
			get
			{
				if (Selected == null)
				{
					return null;
				}
				return Selected.Info;
			}
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException("Impossibile settare a null il modulo selezionato");
				}

				foreach(VersionDataItem version in _list)
				{
					// Compares each version's module with ==; a module that belongs to none of
					// this device's versions throws ArgumentException.
					if (version.Info == value)
					{
						Selected = version;
						return;
					}
				}
				throw new ArgumentException("Impossibile selezionare il modulo " + value.ToString());
			}
		}

		public List<VersionDataItem> Versions
		{
			get { return _list; }
		}

		public override string ToString()
		{
			return Name;	
		}

		protected virtual void OnSelectedChanged()
		{
			if (SelectedChanged != null)
			{
				SelectedChanged(this, EventArgs.Empty);
			}	
		}



	}


	public class VersionDataItem : IComparable<VersionDataItem>
	{
		private ModuleInfo _info;
		public VersionDataItem(ModuleInfo info)
		{
			Info = info;
		}

		public ModuleInfo Info
		{
			get { return _info; }
			protected set { _info = value; }
		}

		#region IComparable<VersionDataItem> Members

		public GalleRex.Utilities.VersionData Version 
		{
			get { return Info.SupportedDevice.Version; }
		}

		public override string ToString()
		{
			// Shows only the major number, so major 3 gives "v3.x" and versions with the same
			// major look alike in the list.
			return "v" + Version.MajorVersion + ".x";
		}

		public int CompareTo(VersionDataItem other)
		{
			return Version.CompareTo(other.Version);
		}

		#endregion
	}

}
