/*
 * Abstract base for RS-485 devices that queues command groups per device and sends them one
 * command at a time over the session's bus, plus a static registry mapping product names to device
 * types. SendCommand enqueues a group and starts it only when the queue was empty. Each executed
 * command comes back through group_CommandExecuted, which drops the head group once it is
 * completed and then calls SendNextCommand for the next command. EPROM reads and writes, and
 * firmware-version reads, are built on this queue and report through events. CreateDevice
 * instantiates registered types, registering the built-in models on its first call.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using MultiDRX.Devices485.Devices;
using MultiDRX.Devices485.Commands;
using MultiDRX.Devices485.Groups;

namespace MultiDRX.Devices485
{
	public abstract class Device485
	{
		/// <summary>
		/// Shared by every device and every thread; keys are product names, and AddDevice rejects a
		/// name that is already present.
		/// </summary>
		private static Dictionary<string, Type> _deviceTypes = new Dictionary<string, Type>();
		private static bool _builtInDevicesRegistered;
		private uint _class;
		private uint _address;
		private uint _epromLength;
		private uint _epromOffset;
		private bool _epromExtended;
		private byte[] _eprom;
		/// <summary>
		/// Guards _commandsQueue; the head group is the one currently sending, and the groups
		/// behind it wait.
		/// </summary>
		private object _lockObject = new object();
		private Queue<Commands485Group> _commandsQueue = new Queue<Commands485Group>();
		private CommunicationSession _session;
		/// <summary>
		/// Default read chunk cap; ReadEpromCommandsGroup splits reads into chunks no larger than
		/// this.
		/// </summary>
		private byte _readEpromBufferSize = 255;
		private byte _writeEpromBufferSize = 254;
		private FirmwareVersionEventArgs _fwVersionData;
		
		public abstract string ProductName { get; }
		
		public event EventHandler<DataEventArgs> CommandExecuted;
		public event EventHandler EPROMChanged;
		public event EventHandler<CommunicationEventArgs> EPROMReadCompleted;
		public event EventHandler<CommunicationEventArgs> EPROMWriteCompleted;
		public event EventHandler SessionChanged;
		public event EventHandler<FirmwareVersionEventArgs> ReadFirmwareVersionCompleted;				
		
		protected Device485(uint deviceClass, uint deviceAddress)
		{
			this.Class = deviceClass;
			this.Address = deviceAddress;
		}
		
		public virtual bool IsWrong { get { return false; } }
		
		public uint Class
		{
			get { return this._class; }
			protected set { this._class = value; }
		}
		
		public uint Address
		{
			get { return this._address; }
			protected set { this._address = value; }
		}
		
		public uint EpromLength {
			get { return this._epromLength; }
			protected set { this._epromLength = value; }
		}
		
		public uint EpromOffset
		{
			get { return this._epromOffset; }
			protected set { this._epromOffset = value; }
		}
		
		public bool EpromIsExtended {
			get { return this._epromExtended; }
			protected set { this._epromExtended = value; }
		}
		
		public byte ReadEpromBufferSize
		{
			get { return this._readEpromBufferSize; }
			set { this._readEpromBufferSize = value; }
		}
		
		public byte WriteEpromBufferSize
		{
			get { return this._writeEpromBufferSize; }
			set { this._writeEpromBufferSize = value; }
		}
		
		public CommunicationSession Session
		{
			get { return this._session; }
			set
			{
				// SessionChanged is raised only when a different reference is assigned.
				if (this._session == value)
					return;
				this._session = value;
				this.OnSessionChanged();
			}
		}
		
		public FirmwareVersionEventArgs FirmwareVersionData
		{
			get { return this._fwVersionData; }
			set { this._fwVersionData = value; }
		}
		
		public virtual void ReadFirmwareVersion()
		{
			// The reply is stored in FirmwareVersionData before ReadFirmwareVersionCompleted is
			// raised, so handlers can read either.
			ReadFirmwareVersionCommand command = new ReadFirmwareVersionCommand(this);
			command.CommandExecuted += this.fwVersionCommand_CommandExecuted;
			this.SendCommand(command);
		}
		
		private void fwVersionCommand_CommandExecuted(object sender, DataEventArgs e) {
			this.FirmwareVersionData = new FirmwareVersionEventArgs(e.ErrorCode, e.Data);
			this.OnFirmwareVersionCompleted(this.FirmwareVersionData);
		}
		
		public virtual void ReadEprom()
		{
			// EpromLength is unsigned, so this rejects only a length of zero.
			if (this.EpromLength <= 0)
				throw new InvalidOperationException("Impossibile leggere la memoria EPROM di un dispositivo senza memoria EPROM");
						
			ReadEpromCommandsGroup group = new ReadEpromCommandsGroup(this);
			group.Completed += this.readGroup_Completed;
			this.SendCommand(group);
		}
		
		private void readGroup_Completed(object sender, EventArgs e) {
			ReadEpromCommandsGroup group = (ReadEpromCommandsGroup)sender;
			// On failure the cached EPROM is left unchanged, but the completion event still fires
			// with the group's last error.
			if (!group.IsFailed)
				this.EPROM = group.EpromData;
			this.OnEPROMReadCompleted(group.LastError);
		}
		
		public virtual void WriteEprom(byte[] data)
		{
			if (this.EpromLength <= 0)
				throw new InvalidOperationException("Impossibile scrivere la memoria EPROM di un dispositivo senza memoria EPROM");
			
			WriteEpromCommandGroup group = new WriteEpromCommandGroup(this, data);
			group.Completed += this.writeGroup_Completed;
			this.SendCommand(group);
		}
		
		private void writeGroup_Completed(object sender, EventArgs e) {
			WriteEpromCommandGroup group = (WriteEpromCommandGroup)sender;
			if (!group.IsFailed)
				this.EPROM = group.EpromData;
			this.OnEPROMWriteCompleted(group.LastError);
		}
		
		public byte[] EPROM
		{
			get { return this._eprom; }
			// The array must be exactly EpromLength bytes; every accepted assignment raises
			// EPROMChanged.
			protected set
			{
				if (value == null)
					throw new ArgumentNullException("Impossibile settare a null la proprietà EPROM");
				if (value.Length != this.EpromLength)
					throw new ArgumentOutOfRangeException("Impossibile settare la proprietà EPROM ad un array di lunghezza diversa da " + this.EpromLength);					
				this._eprom = value;
				this.OnEPROMChanged();
			}
		}
		
		public virtual void UpdateStatus()
		{
		}
		
		public override string ToString()
		{
			// For example, a device at address 5 gives its ProductName followed by " (5)".
			return this.ProductName + " (" + this.Address + ")";
		}
		
		public bool EqualsTo(uint deviceClass, uint deviceAddress)
		{
			if (!this.Class.Equals(deviceClass))
				return false;
			if (!this.Address.Equals(deviceAddress))
				return false;
			return true;
		}
		
		protected virtual void OnCommandExecuted(DataEventArgs args)
		{
			if (this.CommandExecuted != null)
				this.CommandExecuted(this, args);
		}
		
		/// <summary>
		/// Array and single-command overloads wrap their input in a new group, so it is queued and
		/// sent as one unit.
		/// </summary>
		protected void SendCommand(Command485[] commands)
		{
			this.SendCommand(new Commands485Group(commands));
		}
		
		protected void SendCommand(Command485 command)
		{
			this.SendCommand(new Commands485Group(command));
		}
		
		protected void SendCommand(Commands485Group group)
		{
			if (this.Session == null)
				throw new InvalidOperationException("E' necessario impostare la sessione prima di inviare comandi dal dispositivo 485");
			// Subscribing here lets every command result of this group drive the queue forward.
			group.CommandExecuted += this.group_CommandExecuted;
			lock (this._lockObject) {
				this._commandsQueue.Enqueue(group);
				// A count of 1 means the queue was idle, so sending starts at once; otherwise this
				// group waits until the groups ahead of it complete.
				if (this._commandsQueue.Count == 1)
					this.SendNextCommand();
			}
		}
		
		/// <summary>
		/// Example: with queue [A with 2 commands, B], A's first result leaves A incomplete, so A's
		/// second command is sent; A's second result completes A, which is dequeued, and B's first
		/// command is sent.
		/// </summary>
		private void group_CommandExecuted(object sender, DataEventArgs e) {
			this.OnCommandExecuted(e);
			if (this._commandsQueue.Count <= 0)
				return;
			lock (this._lockObject) {
				if (this._commandsQueue.Peek().IsCompleted)
					this._commandsQueue.Dequeue();
				this.SendNextCommand();						
			}
		}
		
		/// <summary>
		/// When GetCanSendCommand refuses a command, the refusal is reported through the command's
		/// own executed notification with null data instead of sending it on the bus.
		/// </summary>
		protected virtual void SendNextCommand()
		{
			Command485 command = this.GetNextCommand();
			if (command != null) {
				CommunicationErrors result = this.GetCanSendCommand(command);
				if (result == CommunicationErrors.Ok)
					this.Session.Bus485.SendCommand(command);
				else
					command.OnCommandExecuted(new DataEventArgs(result, null));
			}
		}
		
		/// <summary>
		/// Default allows every command; derived devices can override this to block a command with
		/// a specific error.
		/// </summary>
		protected virtual CommunicationErrors GetCanSendCommand(Command485 command)
		{
			return CommunicationErrors.Ok;
		}
		
		/// <summary>
		/// Delegates to the head group, which picks its next command; returns null when the queue
		/// is empty.
		/// </summary>
		protected Command485 GetNextCommand()
		{
			return this._commandsQueue.Count > 0 ? this._commandsQueue.Peek().GetNextCommand() : null;
		}
		
		#region event raising
		
		protected virtual void OnEPROMChanged()
		{
			if (this.EPROMChanged != null)
				this.EPROMChanged(this, EventArgs.Empty);
		}
		
		protected virtual void OnEPROMReadCompleted(CommunicationErrors result)
		{
			if (this.EPROMReadCompleted != null)
				this.EPROMReadCompleted(this, new CommunicationEventArgs(result));
		}
		
		protected virtual void OnEPROMWriteCompleted(CommunicationErrors result)
		{
			if (this.EPROMWriteCompleted != null)
				this.EPROMWriteCompleted(this, new CommunicationEventArgs(result));
		}
		
		protected virtual void OnSessionChanged()
		{
			if (this.SessionChanged != null)
				this.SessionChanged(this, EventArgs.Empty);
		}
		
		protected virtual void OnFirmwareVersionCompleted(FirmwareVersionEventArgs args)
		{
			if (this.ReadFirmwareVersionCompleted != null)
				this.ReadFirmwareVersionCompleted(this, args);
		}
		
		#endregion
		
		#region dll devices management
		public static void AddDevice(string product, Type type)
		{
			// Registered types also need a constructor taking just the address as a uint, because
			// CreateDevice looks up exactly that signature.
			if (!type.IsSubclassOf(typeof(Device485)))
				throw new ArgumentException("Il tipo di classe specificato non è una derivata di " + typeof(Device485).ToString());
			if (Device485.IsSupportedProduct(product))
				throw new ArgumentException(String.Format("Il dispositivo di classe {0} è già supportato", product));
			_deviceTypes.Add(product, type);
		}
		
		public static Device485 CreateDevice(string product, uint devAddress)
		{
			// The built-in models are registered lazily, on the first creation.
			if (!_builtInDevicesRegistered) {
				// The flag is set before registering, so a nested call during registration does
				// not start registration again.
				_builtInDevicesRegistered = true;
				RegisterDLLDevice485();
			}
			if (Device485.IsSupportedProduct(product)) {
				// Invokes the type's single-uint constructor, passing devAddress; the device class
				// is left to that constructor.
				ConstructorInfo info = _deviceTypes[product].GetConstructor(new Type[] { typeof(uint) });
				return (Device485)info.Invoke(new object[] { devAddress });
			} else {
				throw new ArgumentException("Device type '" + product + "' not found");
			}
				
		}
		
		public static bool IsSupportedProduct(string product)
		{
			return _deviceTypes.ContainsKey(product);
		}
		
		/// <summary>
		/// Registers each built-in model in turn, each through its own static Register method.
		/// </summary>
		private static void RegisterDLLDevice485()
		{
			River8.Register();
			River8Virtual.Register();
			River8Fast.Register();
			River8Radio.Register();
			River4.Register();
			Devices.River2.Register();
			Tres.Register();
			RiverTH.Register();
			Net5Gsm.Register();
			Siren485.Register();
			Sensor3D.Register();
			Power485.Register();
			MDvr.Register();
			GatewayNGTRX.Register();
			Nebula.Register();
        }
		#endregion
	}
}
