using System;
using MultiDRX.Devices485.Commands;

namespace MultiDRX.Devices485.Devices
{
    /// <summary>
    /// The RS485 siren (Leda485), with or without voice messages (V2, model Leda485Vox). Besides
    /// its EPROM setup it has an extended status and an extended memory for the messages, read
    /// between an open and a close action.
    /// </summary>
    public class Siren485 : Device485
    {
        public event VersionEvent ReadFwVersionCompleted;
        public event DataEvent ReadExtendedStatusCompleted;
        public event DataEvent ExtendedMemoryActionCompleted;
        public event DataEvent ReadExtendedMemoryCompleted;

        public const uint DEVICE_CLASS = 0x42;
        public const string PRODUCT_NAME = "Leda485";
        public const uint SETUP_SIZE = 52;
        public const uint INSTALL_ADDRESS = 0xff;
        private const byte BUFFER_SIZE = 32;

        private uint _address;
        private uint _productType = (uint)Siren485Type.V1;

        public Siren485(uint address)
            : base(DEVICE_CLASS, address)
        {
            _address = address;
            base.EpromIsExtended = false;
            base.EpromLength = SETUP_SIZE;
            base.ReadEpromBufferSize = BUFFER_SIZE;
            base.WriteEpromBufferSize = BUFFER_SIZE;
        }

        public static void Register()
        {
            Device485.AddDevice(PRODUCT_NAME, typeof(Siren485));
        }

        public override string ProductName
        {
            get { return PRODUCT_NAME; }
        }

        /// <summary>
        /// Siren485Type as a number, known once the firmware version has been read.
        /// </summary>
        public uint ProductType
        {
            get { return _productType; }
        }

        public bool EnableInstallationAddress
        {
            get { return Address == INSTALL_ADDRESS; }
            set { Address = value ? INSTALL_ADDRESS : _address; }
        }

        public void ReadFwVersion()
        {
            ReadFirmwareVersion();
        }

        protected override void OnFirmwareVersionCompleted(FirmwareVersionEventArgs args)
        {
            if (args.IsSuccessful)
                _productType = (uint)(args.GetModel() == Device485Models.Leda485Vox ? Siren485Type.V2 : Siren485Type.V1);
            if (ReadFwVersionCompleted != null)
                ReadFwVersionCompleted(new VersionEventArgs(args.ErrorCode, args.Description, (short)Class, (short)args.Major, (short)args.Minor, (short)args.Revision, (short)args.Build, (Device485Brands)args.Brand));
            base.OnFirmwareVersionCompleted(args);
        }

        public void ReadExtendedStatus()
        {
            Send(new Command485((uint)Siren485CommandsEnum.StatoEsteso, this), delegate(DataEventArgs e) { if (ReadExtendedStatusCompleted != null) ReadExtendedStatusCompleted(e); });
        }

        public void ExtendedMemoryAction(ExtendedMemoryActionEnum action)
        {
            Send(new Command485((uint)Siren485CommandsEnum.OperazioneMemoriaEstesa, new byte[] { (byte)action }, this), delegate(DataEventArgs e) { if (ExtendedMemoryActionCompleted != null) ExtendedMemoryActionCompleted(e); });
        }

        /// <summary>
        /// Reads length bytes at offset: three offset bytes, low byte first, then the length.
        /// </summary>
        public void ReadExtendedMemory(uint offset, int length)
        {
            byte[] data = { (byte)offset, (byte)(offset >> 8), (byte)(offset >> 16), (byte)length };
            Send(new Command485((uint)Siren485CommandsEnum.LetturaMemoriaEstesa, data, this), delegate(DataEventArgs e) { if (ReadExtendedMemoryCompleted != null) ReadExtendedMemoryCompleted(e); });
        }

        private void Send(Command485 command, DataEvent completed)
        {
            command.CommandExecuted += delegate(object sender, DataEventArgs e) { completed(e); };
            SendCommand(command);
        }
    }
}
