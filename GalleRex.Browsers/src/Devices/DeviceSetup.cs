/*
 * Groups a device's raw setup bytes, its additional info and its Devices485 collection into one
 * editable, undoable unit. Each part's undo-step and modified events are forwarded through this
 * object's own events, and IsModified reads as true when any one part is modified. Subclasses pick
 * the concrete part types by overriding the Create* factories, and they provide INI content
 * through GetIniSections, which SaveINIFile writes out in order.
 */
using System;
using System.Text;
using GalleRex.Undo;
using GalleRex.Utilities;

namespace GalleRex.Browsers.Devices
{
	public class DeviceSetup: IUndoable, IEditable
	{
		private ByteArrayWithMagic _data;
		private AdditionalInfoCollection _info;
		private Devices485Collection _devices;

		protected DeviceSetup()
		{
		}

		protected DeviceSetup(DeviceSetup setup)
		{
			// Setup, additional info and devices are rebuilt through the factory methods, so the
			// copy shares none of them with the source. Like its bytes and devices, its info starts
			// unmodified.
			Setup = CreateSetup(setup.Setup.Data);
            AdditionalInfo = CreateAdditionalInfo();
			foreach ( AdditionalInfo info in setup.AdditionalInfo ) {
				AdditionalInfo.Add(info.IsString ? new AdditionalInfo(info.Key, info.StringValue) : new AdditionalInfo(info.Key, info.ArrayValue));
			}
			AdditionalInfo.IsModified = false;
			Devices485 = CreateDevices485();
			foreach ( Device485Item item in setup.Devices485.Devices ) {
				Devices485.Add(item.Device, item.Setup.Data, item.IsPresent);
			}
		}

		/// <summary>
		/// The Create* factories are virtual and are called here, so an override runs before the
		/// derived class's constructor body.
		/// </summary>
		public DeviceSetup(byte[] setup)
		{
			Setup = CreateSetup(setup);
			AdditionalInfo = CreateAdditionalInfo();
			Devices485 = CreateDevices485();
		}

		public virtual string IniFileDefaultName
		{
			get { return String.Empty; }
		}

		public virtual FileIniSection[] GetIniSections()
		{
			return new FileIniSection[] {};
		}

		public ByteArrayWithMagic Setup
		{
			get { return _data; }
			protected set
			{
				// Assigning the same instance again returns early, so its handlers are not
				// subscribed twice.
				if ( _data == value ) {
					return;
				}
				_data = value;
				Setup.OnCreateUndoStep += new CreateUndoStep(deviceSetup_OnCreateUndoStep);
				Setup.IsModifiedChanged += new EventHandler(deviceSetup_IsModifiedChanged);
			}
		}

		public AdditionalInfoCollection AdditionalInfo
		{
			get { return _info; }
			protected set
			{
				if ( _info == value ) {
					return;
				}
				_info = value;
				AdditionalInfo.OnCreateUndoStep += new CreateUndoStep(deviceSetup_OnCreateUndoStep);
				AdditionalInfo.IsModifiedChanged += new EventHandler(deviceSetup_IsModifiedChanged);
			}
		}

		public Devices485Collection Devices485
		{
			get { return _devices; }
			protected set
			{
				if ( _devices == value ) {
					return;
				}
				_devices = value;
				Devices485.OnCreateUndoStep += new CreateUndoStep(deviceSetup_OnCreateUndoStep);
				Devices485.IsModifiedChanged += new EventHandler(deviceSetup_IsModifiedChanged);
			}
		}

		public event CreateUndoStep OnCreateUndoStep;
		public event EventHandler IsModifiedChanged;

		#region IEditable Members

        public bool IsModified
        {
            // The getter is true if any part is modified. The setter pushes the same value into
            // all three parts, so setting false after a save clears each one.
            get { return  Setup.IsModified || AdditionalInfo.IsModified || Devices485.IsModified; }

            set
            {
                Setup.IsModified = value;
                AdditionalInfo.IsModified = value;
                Devices485.IsModified = value;
            }
        }
		#endregion

		public virtual void SaveINIFile(string filename)
		{
			// The text is written as ASCII. The writer is disposed by the using block even if a
			// section throws, and with the default empty GetIniSections no section is written.
			using ( TextFileWriter writer = new TextFileWriter(filename, System.Text.Encoding.ASCII) ) {
				FileIniSection[] sections = GetIniSections();
				foreach ( FileIniSection section in sections ) {
					section.WriteToFile(writer);
				}
			}
		}

		protected virtual ByteArrayWithMagic CreateSetup(byte[] data)
		{
			return new ByteArrayWithMagic(data);
		}

		protected virtual AdditionalInfoCollection CreateAdditionalInfo()
		{
			return new AdditionalInfoCollection();
		}

		protected virtual Devices485Collection CreateDevices485()
		{
			return new Devices485Collection();
		}

		protected string GetIniFileNameFromAddress(UInt16 level2Address)
		{
			// For example, address 12 gives "info_12.ini".
			return "info_"+level2Address.ToString()+".ini";
		}

		protected virtual void OnIsModifiedChanged()
		{
			if ( IsModifiedChanged != null ) {
				IsModifiedChanged(this, EventArgs.Empty);
			}
		}

		private void deviceSetup_OnCreateUndoStep(IUndoAction action)
		{
			// An undo step from any part is passed on unchanged, and it is dropped if nobody has
			// subscribed.
			if ( OnCreateUndoStep != null ) {
				OnCreateUndoStep(action);
			}
		}

		private void deviceSetup_IsModifiedChanged(object sender, EventArgs e)
		{
			OnIsModifiedChanged();
		}

	}
}
