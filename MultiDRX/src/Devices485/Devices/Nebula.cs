using System;
using System.Collections.Generic;
namespace MultiDRX.Devices485.Devices
{
    /// <summary>
    /// Represents the Nebula device.
    /// </summary>
    public class Nebula : Device485
    {
        #region DeviceClass
            /// <summary>
            /// Device Class.
            /// </summary>
            public const uint DEVICE_CLASS = 0x58;
        #endregion

        #region ProductName
            /// <summary>
            /// Product Name.
            /// </summary>
            public const string PRODUCT_NAME = "Nebula";
        #endregion

        #region SetupSize
            /// <summary>
            /// Size of the SETUP Memory.
            /// </summary>
            public const uint SETUP_SIZE = 197;
        #endregion

        #region StatusSize
            /// <summary>
            /// Size of the STATUS Memory.
            /// </summary>
            public const uint STATUS_SIZE = 41;
        #endregion

        #region Constants
            /// <summary>
            /// Largest packet, in bytes, read or written in one command; it also caps each history
            /// packet.
            /// </summary>
            private const byte BUFFER_SIZE = 32;
            private const uint PRODUCT_FAMILY = 0;
            private const uint PRODUCT_TYPE = 0;
        #endregion

        #region Variables
            private VersionEvent _readFwVersionCompleted;
            private DataEvent _readExtendedStatusCompleted;
            private DataEvent _readHistoryCompleted;
        #endregion

        #region Constructors
            /// <summary>
            /// Creates a new instance of the class Nebula.
            /// </summary>
            /// <param name="address">The node address.</param>
            public Nebula(uint address)
                : base(DEVICE_CLASS, address)
            {
                EpromIsExtended = false;
                EpromLength = SetupSize;
                ReadEpromBufferSize = BufferSize;
                WriteEpromBufferSize = BufferSize;
            }

        #endregion

        #region Properties
            /// <summary>
            /// Gets the product family.
            /// </summary>
            public virtual uint ProductFamily
            {
                get { return PRODUCT_FAMILY; }
            }

            /// <summary>
            /// Gets the product type.
            /// </summary>
            public virtual uint ProductType
            {
                get { return PRODUCT_TYPE; }
            }

            /// <summary>
            /// Gets the product name.
            /// </summary>
            public override string ProductName
            {
                get { return PRODUCT_NAME; }
            }

            /// <summary>
            /// Gets the size of the Setup memory.
            /// </summary>
            public virtual uint SetupSize
            {
                get { return SETUP_SIZE; }
            }

            /// <summary>
            /// Gets the size of the Status memory.
            /// </summary>
            public virtual uint StatusSize
            {
                get { return STATUS_SIZE; }
            }

            /// <summary>
            /// Gets the buffer size.
            /// </summary>
            public virtual byte BufferSize
            {
                get { return BUFFER_SIZE; }
            }

            /// <summary>
            /// Gets a value indicating whether device tyoe is wrong or not supported.
            /// </summary>
            public override bool IsWrong
            {
                get { return _lastCommunicationError != CommunicationErrors.Ok; }
            }
        #endregion

        #region Events

            /// <summary>
            /// Occurs when the read firmware version operation is completed.
            /// </summary>
            public event VersionEvent ReadFwVersionCompleted
            {
                add { _readFwVersionCompleted = (VersionEvent)Delegate.Combine(_readFwVersionCompleted, value); }
                remove { _readFwVersionCompleted = (VersionEvent)Delegate.Remove(_readFwVersionCompleted, value); }
            }

            /// <summary>
            /// Occurs when the read extended status operation is completed.
            /// </summary>
            public event DataEvent ReadExtendedStatusCompleted
            {
                add { _readExtendedStatusCompleted = (DataEvent)Delegate.Combine(_readExtendedStatusCompleted, value); }
                remove { _readExtendedStatusCompleted = (DataEvent)Delegate.Remove(_readExtendedStatusCompleted, value); }
            }

            /// <summary>
            /// Occurs when the read history operation is completed.
            /// </summary>
            public event DataEvent ReadHistoryCompleted
            {
                add { _readHistoryCompleted = (DataEvent)Delegate.Combine(_readHistoryCompleted, value); }
                remove { _readHistoryCompleted = (DataEvent)Delegate.Remove(_readHistoryCompleted, value); }
            }
            
        #endregion

        #region Variables
            /// <summary>
            /// Starts as a failure so IsWrong holds until a firmware version reply confirms the
            /// device type.
            /// </summary>
            private CommunicationErrors _lastCommunicationError = CommunicationErrors.SlaveNak;
            private List<byte> _historyBytesReaded = new List<byte>();
            private int _historyBytesToRead;
        #endregion

        #region Static Methods

        /// <summary>
        /// Add this device type to the AddDevice Dictionary.
        /// </summary>
        public static void Register()
        {
            AddDevice(PRODUCT_NAME, typeof(Nebula));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the status of the command before it vas sent to the device.
        /// </summary>
        /// <param name="command">Command to check.</param>
        /// <returns>The communications error.</returns>
        protected override CommunicationErrors GetCanSendCommand(Command485 command)
        {
            // Command 86 is the firmware version read, which is always allowed; it is what clears
            // IsWrong, so blocking it would leave the device unusable for good.
            if (command.Command == 86)
            {
                return CommunicationErrors.Ok;
            }

            if (IsWrong)
            {
                return _lastCommunicationError;
            }

            return CommunicationErrors.Ok;
        }

        /// <summary>
        /// Reads eprom data from device.
        /// </summary>
        public override void ReadEprom()
        {
            // The version read is queued first so the device type is checked again before the
            // EPROM transfer.
            ReadFwVersion();

            base.ReadEprom();
        }

        /// <summary>
        /// Writes eprom data to device.
        /// </summary>
        /// <param name="data">Data to write to device.</param>
        public override void WriteEprom(byte[] data)
        {
            ReadFwVersion();

            base.WriteEprom(data);
        }

        /// <summary>
        /// Reads device firmware version.
        /// </summary>
        public virtual void ReadFwVersion()
        {
            Command485 command = new Command485(86, this);

            command.CommandExecuted += new EventHandler<DataEventArgs>(command_ReadFwVersionExecuted);

            SendCommand(command);
        }

        /// <summary>
        /// Occurs when ReadFwVersion operation is completed.
        /// </summary>
        protected virtual void command_ReadFwVersionExecuted(object sender, DataEventArgs e)
        {
            short productFamily = 0;
            short productType = 0;
            // The reply error is recorded even on failure, so any failed version read sets IsWrong
            // until a later read succeeds.
            _lastCommunicationError = e.ErrorCode;

            if (e.IsSuccessful)
            {
                // The first two bytes must match the family and type, and the third carries the
                // release numbers, so fewer than 3 bytes means the device is not supported.
                if (e.Data.Length < 3)
                {
                    _lastCommunicationError = CommunicationErrors.DeviceNotSupported;
                } else if ((e.Data[0] != ProductFamily) || (e.Data[1] != ProductType))
                {
                    _lastCommunicationError = CommunicationErrors.DeviceTypeMismatch;
                } else
                {
                    // The third byte packs two 4-bit numbers: 0x2A gives 2 in the high nibble and
                    // 10 in the low nibble.
                    productFamily = (short)((e.Data[2] & 0xF0) >> 4);
                    productType = (short)((e.Data[2] & 0x0F));
                }
            }

            if (_readFwVersionCompleted != null)
            {
                _readFwVersionCompleted(new VersionEventArgs(
                    _lastCommunicationError,
                    PRODUCT_NAME,
                    (short)DEVICE_CLASS,
                    productFamily,
                    productType));
            }
        }

        /// <summary>
        /// Reads the extended status.
        /// </summary>
        public virtual void ReadExtendedStatus()
        {
            // The version read is only queued here, not awaited, so the status command is sent
            // whatever the check finds.
            if (IsWrong)
            {
                ReadFwVersion();
            }

            Command485 command = new Command485(67, this);

            command.CommandExecuted += new EventHandler<DataEventArgs>(command_ReadExtendedStatusExecuted);

            SendCommand(command);
        }

        /// <summary>
        /// Occurs when the ReadExtendedStatus command is exceuted.
        /// </summary>
        protected virtual void command_ReadExtendedStatusExecuted(object sender, DataEventArgs e)
        {
            if (_readExtendedStatusCompleted != null)
            {
                _readExtendedStatusCompleted(e);
            }
        }

        /// <summary>
        /// Reads the history data stored in the device.
        /// </summary>
        public virtual void ReadHistory()
        {
            if (IsWrong)
            {
                ReadFwVersion();
            }

            // Earlier results are cleared so a repeated read starts again at offset 0.
            _historyBytesReaded.Clear();
            _historyBytesToRead = 0;

            Command485 command = new Command485(73, this);

            command.CommandExecuted += new EventHandler<DataEventArgs>(command_ReadHistoryInfo);

            SendCommand(command);
        }

        /// <summary>
        /// Occurs when the ReadHistoryInfo command is exceuted.
        /// </summary>
        protected virtual void command_ReadHistoryInfo(object sender, DataEventArgs e)
        {
            CommunicationErrors error = e.ErrorCode;

            if (e.IsSuccessful)
            {
                // The history info reply must be exactly 16 bytes; its first two bytes give the
                // total to read, big-endian: 0x01 0x2C gives 300.
                if (e.Data.Length == 16)
                {
                    _historyBytesToRead = (e.Data[0] << 8) + e.Data[1];

                    // With a length of 0, the completion event fires below with Ok and an empty
                    // array.
                    if (_historyBytesToRead > 0)
                    {
                        ReadNextHistoryPacket();
                        return;
                    }
                }
                else
                {
                    error = CommunicationErrors.PackeDataSizeError;
                }
            }

            if (_readHistoryCompleted != null)
            {
                _readHistoryCompleted(new DataEventArgs(error, new byte[0]));
            }
        }

        /// <summary>
        /// Reads the next packet data.
        /// </summary>
        protected virtual void ReadNextHistoryPacket()
        {
            // Each packet is at most BufferSize bytes. If that would leave exactly 1 byte, the
            // packet is one byte shorter so the last one holds 2: with 33 left and a buffer of 32,
            // the packets are 31 then 2.
            byte packetSize = (byte)((_historyBytesToRead > BufferSize) ? BufferSize : _historyBytesToRead);
            
            if ((_historyBytesToRead - packetSize == 1) && (packetSize > 1))
            {
                packetSize--;
            }

            // The offset is the count already received, split big-endian into two bytes, so it
            // wraps beyond 65535.
            byte offsetH = (byte)((_historyBytesReaded.Count & 0xFF00) >> 8);
            byte offsetL = (byte)(_historyBytesReaded.Count & 0x00FF);

            // The count drops before the reply arrives, so a failed packet is not retried; the
            // read ends and reports the error.
            _historyBytesToRead -= packetSize;

            Command485 command = new Command485(72, new byte[] { offsetH, offsetL, packetSize }, this);

            command.CommandExecuted += new EventHandler<DataEventArgs>(command_ReadHistoryData);

            SendCommand(command);
        }

        /// <summary>
        /// Occurs when the ReadHistoryData command is executed.
        /// </summary>
        protected virtual void command_ReadHistoryData(object sender, DataEventArgs e)
        {
            if (e.IsSuccessful)
            {
                // Bytes are appended as received, so a short reply leaves later offsets out of
                // step with what was asked for.
                if (e.Data.Length > 0)
                {
                    _historyBytesReaded.AddRange(e.Data);
                }

                if (_historyBytesToRead > 0)
                {
                    ReadNextHistoryPacket();
                    return;
                }
                if (_readHistoryCompleted != null)
                {
                    _readHistoryCompleted(new DataEventArgs(CommunicationErrors.Ok, _historyBytesReaded.ToArray()));
                }
            }
            else if (_readHistoryCompleted != null)
            {
                _readHistoryCompleted(new DataEventArgs(e.ErrorCode, new byte[0]));
            }
        }

        #endregion
    }
}
