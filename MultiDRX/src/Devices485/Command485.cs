/*
 * Represents a numbered command for a Device485 with a data payload of at most 254 bytes, and
 * reports its completion through CommandExecuted. OnCommandExecuted first turns a successful
 * one-byte reply of NAK, ENQ or BEL into the matching Slave error with no data, then raises the
 * event, so handlers see the translated result.
 */
using System;

namespace MultiDRX.Devices485
{
    public class Command485
    {
        public const byte MAX_DATA_LENGTH = 255;
        public const byte MAX_DATA_COMMAND_LENGTH = 254;
        protected static byte[] EMPTY_DATA = new byte[0];
        public event EventHandler<DataEventArgs> CommandExecuted;
        private uint _command;
        private byte[] _data = EMPTY_DATA;
        private Device485 _device;
        public Command485(uint command, byte[] data, Device485 device)
        {
            Command = command;
            CommandData = data;
            Device = device;
        }
        public Command485(uint command, Device485 device)
            : this(command, EMPTY_DATA, device)
        {
        }
        /// <summary>
        /// Lets derived commands reserve a zero-filled payload of the given length; the CommandData
        /// setter rejects a length above 254.
        /// </summary>
        protected Command485(uint command, uint dataLength, Device485 device)
            : this(command, new byte[dataLength], device)
        {
        }
        public virtual uint Command
        {
            get
            {
                return _command;
            }
            protected set
            {
                _command = value;
            }
        }
        public virtual byte[] CommandData
        {
            get
            {
                return _data;
            }
            // The value must not be null, since its Length is read; 254 bytes are accepted, and
            // 255 throws.
            protected set
            {
                if (value.Length > Command485.MAX_DATA_COMMAND_LENGTH)
                {
                    throw new ArgumentOutOfRangeException(String.Format("I dati di un comando 485 non possono avere lunghezza maggiore di {0}",MAX_DATA_COMMAND_LENGTH));
                }
                _data = value;
            }
        }
        public virtual Device485 Device
        {
            get
            {
                return _device;
            }
            // Null is rejected here, and the constructors go through this setter.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Impossibile impostare il dispositivo a null");
                }
                _device = value;
            }
        }
        /// <summary>
        /// Only an exact one-byte reply is checked. On success, {0x15} becomes SlaveNak with null
        /// Data, while {0x15, 0x00} or an unlisted byte such as {0x06} is passed on unchanged.
        /// Failed results are not translated.
        /// </summary>
        public virtual void OnCommandExecuted(DataEventArgs args)
        {
            if (args.IsSuccessful)
            {
                if (args.Data != null)
                {
                    if (args.Data.Length == 1)
                    {
                        if (args.Data[0] == (byte)'\x15')
                        {
                            args = new DataEventArgs(CommunicationErrors.SlaveNak, null);
                        }
                        else if (args.Data[0] == (byte)'\x05')
                        {
                            args = new DataEventArgs(CommunicationErrors.SlaveEnq, null);
                        }
                        else if (args.Data[0] == (byte)'\x07')
                        {
                            args = new DataEventArgs(CommunicationErrors.SlaveBel, null);
                        }
                    }
                }
            }
            if (CommandExecuted != null)
            {
                CommandExecuted(this, args);
            }
        }
    }
}
