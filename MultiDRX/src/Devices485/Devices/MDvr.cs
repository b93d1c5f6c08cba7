/*
 * Drives one device of class 0x91 whose 1300-byte setup is read through the base class and written
 * by a chain defined here. Both read and write first issue a firmware version query, and its
 * handler stores the outcome in _lastCommunicationError. GetCanSendCommand returns that stored
 * error for every command other than the version query, so a failed or mismatched check holds back
 * the rest. A write runs as callbacks: a start command, 32-byte data packets tracked by
 * _dataToWrite and _dataOffset, then an end command, each sent from the previous step's handler. A
 * failed step clears the write state and reports through OnEPROMWriteCompleted.
 */
using System;
using System.Collections.Generic;

using MultiDRX.Devices485.Commands;

namespace MultiDRX.Devices485.Devices
{
    public class MDvr : Device485
    {
        #region Constants
        public const uint DEVICE_CLASS = 0x91;
        public const string PRODUCT_NAME = "MDDVR485";
        public const UInt16 MODEL_CLASS = 0x19;
        public const uint SETUP_SIZE = 1300; //Setup block size
        public const uint INSTALL_ADDRESS = 254;
        private const byte BUFFER_SIZE = 32;
        #endregion

        #region Members
        /// <summary>
        /// Starts as SlaveNak, so until a firmware version reply is handled only the version query
        /// passes GetCanSendCommand and IsWrong reports true.
        /// </summary>
        private CommunicationErrors _lastCommunicationError = CommunicationErrors.SlaveNak;
        /// <summary>
        /// Address given to the constructor; EnableInstallationAddress restores it when
        /// installation mode is turned off.
        /// </summary>
        private UInt32 _address = 254;
        /// <summary>
        /// Payload of the write in progress; null when no write is running or after one ends.
        /// </summary>
        private byte[] _dataToWrite;
        /// <summary>
        /// Index of the next byte of _dataToWrite to send. It is advanced before each packet goes
        /// out, so it equals _dataToWrite.Length once the last packet is sent.
        /// </summary>
        private UInt16 _dataOffset;
        #endregion

        #region Constructor
        public MDvr(UInt32 address)
            : base(DEVICE_CLASS, address)
        {
            _address = address;
            base.EpromIsExtended = true;  // this unit uses 7-byte operations
            base.EpromLength = SetupSize;
            base.ReadEpromBufferSize = BUFFER_SIZE;
            base.WriteEpromBufferSize = BUFFER_SIZE;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Switches Address between the fixed installation address 254 and the unit's own address;
        /// reading it only compares the current Address with 254.
        /// </summary>
        public bool EnableInstallationAddress
        {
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
            get { return MDvr.PRODUCT_NAME; }
        }

        /// <summary>
        /// Gets the setup size in bytes
        /// </summary>
        public virtual uint SetupSize
        {
            get { return MDvr.SETUP_SIZE; }
        }

        /// <summary>
        /// True for any stored error other than Ok, including the initial SlaveNak before any
        /// version reply.
        /// </summary>
        public override bool IsWrong
        {
            get
            {
                return (_lastCommunicationError == CommunicationErrors.Ok) ? false : true;
            }
        }
        #endregion
        #region Methods
        public static void Register()
        {
            Device485.AddDevice(PRODUCT_NAME, typeof(MDvr));
        }

        /// <summary>
        /// Returns Ok for version queries so the check itself can always run; any other command
        /// gets the stored error, which is Ok only after a matching version reply.
        /// </summary>
        protected override CommunicationErrors GetCanSendCommand(Command485 command)
        {
            if (typeof(ReadFirmwareVersionCommand).IsInstanceOfType(command))
            {
                return CommunicationErrors.Ok;
            }
            
            return _lastCommunicationError;
        }
        #endregion
        #region Overidden members
        /// <summary>
        /// Uploads the device setting.
        /// </summary>
        public override void ReadEprom()
        {
            ReadFirmwareVersion();

            base.ReadEprom();
        }

        /// <summary>
        /// Writes the downloaded EPROM to the device
        /// </summary>
        /// <param name="data">The unadjusted EPROM data</param>
        public override void WriteEprom(byte[] data)
        {
            // The version query goes out before the start command, whose acceptance by
            // GetCanSendCommand depends on the stored error.
            ReadFirmwareVersion();

            _dataToWrite = data;
            _dataOffset = 0; // Data offset is zero (beginning of data)
            
            StartWrite();
        }

        protected override void OnFirmwareVersionCompleted(FirmwareVersionEventArgs args)
        {   
            _lastCommunicationError = args.ErrorCode;

            if (args.IsSuccessful)
            {
                // A successful reply from another model (ModelH nonzero or ModelL other than 0x19)
                // is stored as DeviceTypeMismatch, which then blocks further commands.
                if (args.ModelH != 0 || args.ModelL != MDvr.MODEL_CLASS)
                {
                    _lastCommunicationError = CommunicationErrors.DeviceTypeMismatch;
                }                
            }

            base.OnFirmwareVersionCompleted(args);
        }
        #endregion
        
        #region Writing data subroutines
        private void StartWrite()
        {
 				// A null payload ends the write at once with PackeDataSizeError, without sending
 				// anything.
 				if (_dataToWrite == null)
            {
                base.OnEPROMWriteCompleted(CommunicationErrors.PackeDataSizeError);
                return;
            }

            // Command 0x4d with 0x45 0x02 opens the write; its handler sends the first packet, and
            // 0x45 0x03 in EndWrite closes it.
            Command485 command = new Command485(0x4d, new byte[] { 0x45, 0x02 }, this);
            command.CommandExecuted += new EventHandler<DataEventArgs>(startWrite_CommandExecuted);

            SendCommand(command);
        }

        void startWrite_CommandExecuted(object sender, DataEventArgs e)
        {
            if (e.IsSuccessful)
            {
                SendData();
            }
            else
            {
                // On failure the error is stored, which blocks later commands, and the write state
                // is cleared before reporting.
                _lastCommunicationError = e.ErrorCode;
                _dataToWrite = null;
                _dataOffset = 0;
                base.OnEPROMWriteCompleted(e.ErrorCode);
            }
        }

        private void EndWrite()
        {
            Command485 command = new Command485(0x4d, new byte[] { 0x45, 0x03 }, this);
            command.CommandExecuted += new EventHandler<DataEventArgs>(endWrite_CommandExecuted);

            SendCommand(command);
        }

        private void endWrite_CommandExecuted(object sender, DataEventArgs e)
        {
            // Reset whether or not there is success or failure
            _dataToWrite = null;
            _dataOffset = 0;

            if (e.IsSuccessful)
            {
                base.OnEPROMWriteCompleted(CommunicationErrors.Ok);
            }
            else
            {
                _lastCommunicationError = e.ErrorCode;
                base.OnEPROMWriteCompleted(e.ErrorCode);
            }
        }

        private void SendData()
        {
            byte length = 0;
            // The offset of this packet is kept before _dataOffset is advanced.
            ushort offset = _dataOffset;

            // Takes 32 bytes unless fewer remain. For 1300 bytes, 40 full packets bring the offset
            // to 1280; 1280 + 32 exceeds 1300, so the last packet holds 20 bytes and the offset
            // reaches 1300. An empty array yields one zero-length packet followed by EndWrite.
            if ((_dataOffset + BUFFER_SIZE) > (_dataToWrite.Length))
            {
                length = (byte)(_dataToWrite.Length - _dataOffset);
            }
            else
            {
                length = BUFFER_SIZE;
            }

            // Update the data offset for the next send or to finish
            _dataOffset += length;

            // Send the package
            WriteData(offset, length, SubArray(_dataToWrite, offset, length));
        }

        private void WriteData(ushort offset, byte length, byte[] data)
        {
            List<byte> msg = new List<byte>();
            // The header is the offset low byte, the offset high byte, a zero third byte and the
            // payload length, followed by the payload. For example, offset 320 (0x0140) with 32
            // bytes gives 0x40, 0x01, 0x00, 0x20.
            msg.Add((byte)(offset & 0xff));
            msg.Add((byte)((offset & 0xff00) >> 8));
            msg.Add(0);					// msb of the total offset
            msg.Add(length);
            msg.AddRange(data);

            Command485 command = new Command485(87, msg.ToArray(), this);
            command.CommandExecuted += new EventHandler<DataEventArgs>(writeData_CommandExecuted);

            SendCommand(command);
        }

        void writeData_CommandExecuted(object sender, DataEventArgs e)
        {
            if (e.IsSuccessful)
            {
                // Completion is detected by the offset reaching the payload length exactly.
                if (_dataOffset == _dataToWrite.Length)
                {
                    // This is the last of the data packets to be transmitted. Trigger the
                    // final EEPROM write.
                    EndWrite();
                }
                else
                {
                    // More data needs to be sent, so continue to send more data packets!
                    SendData();
                }
            }
            else
            {
                _lastCommunicationError = e.ErrorCode;
                _dataToWrite = null;
                _dataOffset = 0;
                base.OnEPROMWriteCompleted(e.ErrorCode);
            }
        }
        #endregion
        #region Helpers
        /// <summary>
        /// Copies length elements from index into a new array; Array.Copy throws if the range runs
        /// past the end of data.
        /// </summary>
        static T[] SubArray<T>(T[] data, int index, int length)
        {
            T[] result = null;
            try
            {
                result = new T[length];
            }
            catch
            {
                // An allocation failure is passed on to the caller.
                throw;
            }

            Array.Copy(data, index, result, 0, length);
            return result;
        }
        #endregion        
    }
}
