using System;

using MultiDRX.Devices485.Commands;

namespace MultiDRX.Devices485.Devices
{
    /// <summary>
    /// RS-485 power supply. It may answer as the old class 0x40 or the newer 0x41, and the class is
    /// switched once the firmware reply shows which one is present.
    /// </summary>
    public class Power485 : Device485
    {
        #region Public Events
        public event VersionEvent ReadFwVersionCompleted;
        public event DataEvent ReadExtendedStatusCompleted;
        public event DataEvent ExecuteCommandCompleted;
        public event DataEvent ExecuteTestCommandCompleted;
        #endregion

        #region Constants
        public const uint DEVICE_CLASS_OLD = 0x40;		//DC485 class
        public const uint DEVICE_CLASS = 0x41;			//DC485 class 
        public const string PRODUCT_NAME = "PowerSupply485";
        public const UInt16 MODEL_CLASS = 0x16;
        public const uint SETUP_SIZE = 0x20;  // size of setting structure
        public const uint STATUS_SIZE = 0x57; //Status structure size
        public const uint INSTALL_ADDRESS = 0xff;
        private const byte BUFFER_SIZE = 32; //Max buffer size for read/write command
        #endregion

        #region Members
        /// <summary>
        /// Starts as NAK so that only a firmware version read may be sent until the device has been
        /// identified.
        /// </summary>
        private CommunicationErrors _lastCommunicationError = CommunicationErrors.SlaveNak;
        /// <summary>
        /// Keeps the configured address so it can be restored after the installation address has
        /// been used.
        /// </summary>
        private UInt32 _address = 0xff;
        #endregion
        #region constructor
        public Power485(UInt32 address)
            : base(DEVICE_CLASS, address)
        {
				_address = address;
            //set properties for base read/write methods
            base.EpromIsExtended = false; // this device eprom is NOT extended (uses 5-byte operations)
            base.EpromLength = SetupSize;
            base.ReadEpromBufferSize = BUFFER_SIZE;
            base.WriteEpromBufferSize = BUFFER_SIZE;
        }
        #endregion

			#region Properties

        public bool EnableInstallationAddress
        {
            // True only while the device is addressed at the shared installation address 0xff.
            get { return Address == INSTALL_ADDRESS; }
            set
            {
                if (value)
                {
                    Address = INSTALL_ADDRESS;
                }
                else
                {
                    Address = _address;
                }
            }
        }
        /// <summary>
        /// Returns the device product name
        /// </summary>
        public override string ProductName
        {
            get { return Power485.PRODUCT_NAME; }
        }

        /// <summary>
        /// Gets the setup size in bytes
        /// </summary>
        public virtual uint SetupSize
        {
            get { return Power485.SETUP_SIZE; }
        }

        /// <summary>
        /// Gets the status size in bytes
        /// </summary>
        public virtual uint StatusSize
        {
            get { return Power485.STATUS_SIZE; }
        }

        public override bool IsWrong
        {
            get
            {
                return (_lastCommunicationError == CommunicationErrors.Ok) ? false : true;
            }
        }
			#endregion

        public static void Register()
        {
            Device485.AddDevice(PRODUCT_NAME, typeof(Power485));
        }

        #region Overidden Member Functions
        
			/// <summary>
			/// Firmware reads are always allowed because they identify the device; any other
			/// command is blocked until the last firmware reply left the state Ok.
			/// </summary>
			protected override CommunicationErrors GetCanSendCommand(Command485 command)
        {
            if (typeof(ReadFirmwareVersionCommand).IsInstanceOfType(command))
            {
                return CommunicationErrors.Ok;
            }

            return _lastCommunicationError;
        }

			public override void ReadEprom()
			{
				// Starts from the old class and queues a version read ahead of the setup read, so
				// the reply can raise the class before the EPROM result is judged.
				Class = DEVICE_CLASS_OLD;
				ReadFwVersion();
				base.ReadEprom();
			}

			protected override void OnEPROMReadCompleted(CommunicationErrors result)
			{
				// On an old-class unit that answered the version query any setup read error is
				// reported as Ok; otherwise the real result is passed on.
				if(Class == DEVICE_CLASS || _lastCommunicationError != CommunicationErrors.Ok)
					base.OnEPROMReadCompleted(result);
				else
					base.OnEPROMReadCompleted(CommunicationErrors.Ok);
			}

			public override void WriteEprom(byte[] data)
			{
				Class = DEVICE_CLASS_OLD;
				ReadFwVersion();
				base.WriteEprom(data);
			}

			protected override void OnEPROMWriteCompleted(CommunicationErrors result)
			{
				// Same rule for writes: old-class units that answered the version query report Ok.
				if(Class == DEVICE_CLASS || _lastCommunicationError != CommunicationErrors.Ok)
					base.OnEPROMWriteCompleted(result);
				else
					base.OnEPROMWriteCompleted(CommunicationErrors.Ok);
			}
			
        /// <summary>
        /// Send a command to read the firmware version
        /// </summary>
        public void ReadFwVersion()
        {
				// The query goes out under the old class; a successful reply switches the class to
				// DEVICE_CLASS.
				Class = DEVICE_CLASS_OLD;
            ReadFirmwareVersion();
        }

        protected override void OnFirmwareVersionCompleted(FirmwareVersionEventArgs args)
        {
            _lastCommunicationError = args.ErrorCode;

            if (args.IsSuccessful)
            {
                // The model must be 0x0016 (ModelH 0, ModelL 0x16); anything else marks the device
                // as the wrong type.
                if (args.ModelH != 0 || args.ModelL != Power485.MODEL_CLASS)
                {
                    _lastCommunicationError = CommunicationErrors.DeviceTypeMismatch;
                }
					 Class = Power485.DEVICE_CLASS;
            }
            else 
            {
                // An ENQ reply is taken to mean an old-class unit: the device counts as usable and
                // stays on class 0x40.
                if (args.ErrorCode == CommunicationErrors.SlaveEnq)
                {
                    _lastCommunicationError = CommunicationErrors.Ok;
						Class = DEVICE_CLASS_OLD;
                }
            }

            if (ReadFwVersionCompleted != null)
            {
                // The event carries the adjusted error and the class that was finally chosen, not
                // the raw reply code.
                ReadFwVersionCompleted(new VersionEventArgs(_lastCommunicationError, args.Description, (short)Class, (short)args.Major, (short)args.Minor, (short)args.Revision, (short)args.Build, (Device485Brands)args.Brand));
            }

            base.OnFirmwareVersionCompleted(args);
        }

        /// <summary>
        /// Read the device status structure
        /// </summary>
        public virtual void ReadExtendedStatus()
        {
            // Command 83 reads the status structure, StatusSize (0x57) bytes.
            Command485 command = new Command485(83, this);
            command.CommandExecuted += new EventHandler<DataEventArgs>(command_ReadExtendedStatusExecuted);

            SendCommand(command);

        }

        protected virtual void command_ReadExtendedStatusExecuted(object sender, DataEventArgs e)
        {
            if (ReadExtendedStatusCompleted != null)
            {
                ReadExtendedStatusCompleted(e);
            }
        }

        /// <summary>
        /// Toggles the specified command on/off (use INVERTER_FAULT_RESET to enable remote reset flag)
        /// </summary>
        /// <param name="cmd">The command</param>
        public virtual void ExecuteCommand(Power485ExecuteCommandEnum cmd)
        {
            // Command 67 with only the command byte toggles it; the two-byte overload sets the
            // state explicitly.
            Command485 command = new Command485(67, new byte[] { (byte)cmd }, this);
            command.CommandExecuted += new EventHandler<DataEventArgs>(command_ExecuteCommandExecuted);

            SendCommand(command);
        }

        /// <summary>
        /// Set the On/Off status of the specified command
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="data"></param>
        public virtual void ExecuteCommand(Power485ExecuteCommandEnum cmd, byte data)
        {
            Command485 command = new Command485(67, new byte[] { (byte)cmd, data }, this);
            command.CommandExecuted += new EventHandler<DataEventArgs>(command_ExecuteCommandExecuted);

            SendCommand(command);
        }

        protected virtual void command_ExecuteCommandExecuted(object sender, DataEventArgs e)
        {
            // The device acknowledged the code, but answered with a NAK response code. This should be reported as NAK
            if ((e.IsSuccessful) && (e.Data.Length == 2) && (e.Data[0] == CommunicationConstants.NAK))
            {
                e = new DataEventArgs(CommunicationErrors.SlaveNak, e.Data);
            }

            if (ExecuteCommandCompleted != null)
            {
                ExecuteCommandCompleted(e);
            }
        }

        /// <summary>
        /// Toggles the specifed test command on/off
        /// </summary>
        /// <param name="cmd">The command</param>
        public virtual void ExecuteTestCommand(Power485ExecuteTestCommandEnum cmd)
        {
            // Command 71 carries the test commands.
            Command485 command = new Command485(71, new byte[] { (byte)cmd }, this);
            command.CommandExecuted += new EventHandler<DataEventArgs>(command_ExecuteTestCommandExecuted);

            SendCommand(command);
        }

        protected virtual void command_ExecuteTestCommandExecuted(object sender, DataEventArgs e)
        {
            if (ExecuteTestCommandCompleted != null)
            {
                ExecuteTestCommandCompleted(e);
            }
        }
        #endregion
    }
}
