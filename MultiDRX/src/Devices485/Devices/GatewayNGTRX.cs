using System;
using MultiDRX.Devices485.Commands;

namespace MultiDRX.Devices485.Devices
{
    /// <summary>
    /// The radio gateway of the bus (class 0x51). Its firmware is updated over the bus through its
    /// bootloader; it also reports the versions of its radio module and of the bootloader.
    /// </summary>
    public class GatewayNGTRX : Device485, IDeviceUpdatable
    {
        public event VersionEvent ReadRadioFirmwareVersionCompleted;
        public event VersionEvent ReadBootloaderFirmwareVersionCompleted;
        public event DataEvent GoInBootloaderModeCompleted;
        public event DataEvent FirmwareUpdateOperationCompleted;
        public event DataEvent VerifyWriteCompleted;
        public event DataEvent SendFirmwareUpdateDataCompleted;
        public event DataEvent GetBootloaderStatusRunningCompleted;

        public const uint DEVICE_CLASS = 0x51;
        public const string PRODUCT_NAME = "GatewayNGTRX";
        public const int MAX_DEVICE_ADDRESS = 8;

        public GatewayNGTRX(uint address)
            : base(DEVICE_CLASS, address)
        {
        }

        public static void Register()
        {
            Device485.AddDevice(PRODUCT_NAME, typeof(GatewayNGTRX));
        }

        public override string ProductName
        {
            get { return PRODUCT_NAME; }
        }

        public int MaxDeviceAddress
        {
            get { return MAX_DEVICE_ADDRESS; }
        }

        public void ReadRadioFirmwareVersion()
        {
            ReadVersion(GatewayNGTRXCommandsEnum.LetturaVersioneFwModuloRadio, delegate(VersionEventArgs e) { if (ReadRadioFirmwareVersionCompleted != null) ReadRadioFirmwareVersionCompleted(e); });
        }

        public void ReadBootloaderFirmwareVersion()
        {
            ReadVersion(GatewayNGTRXCommandsEnum.LetturaVersioneBootloader, delegate(VersionEventArgs e) { if (ReadBootloaderFirmwareVersionCompleted != null) ReadBootloaderFirmwareVersionCompleted(e); });
        }

        public void GoInBootloaderMode()
        {
            Send(UpdatingFwCommandsEnum.InizioAggiornamentoFW, new byte[0], delegate(DataEventArgs e) { if (GoInBootloaderModeCompleted != null) GoInBootloaderModeCompleted(e); });
        }

        public void FirmwareUpdateOperation(FirmwareUpdateOperationEnum operation, byte[] data)
        {
            byte[] command = new byte[data.Length + 1];
            command[0] = (byte)operation;
            data.CopyTo(command, 1);
            Send(UpdatingFwCommandsEnum.OperazioneAggiornamentoFW, command, delegate(DataEventArgs e) { if (FirmwareUpdateOperationCompleted != null) FirmwareUpdateOperationCompleted(e); });
        }

        public void VerifyWrite()
        {
            Send(UpdatingFwCommandsEnum.VerificaScritturaCancellazione, new byte[0], delegate(DataEventArgs e) { if (VerifyWriteCompleted != null) VerifyWriteCompleted(e); });
        }

        public void SendFirmwareUpdateData(byte[] data)
        {
            Send(UpdatingFwCommandsEnum.InvioDatiAggiornamentoFW, data, delegate(DataEventArgs e) { if (SendFirmwareUpdateDataCompleted != null) SendFirmwareUpdateDataCompleted(e); });
        }

        public void GetBootloaderStatusRunning()
        {
            Send(UpdatingFwCommandsEnum.IsBootloaderRunning, new byte[0], delegate(DataEventArgs e) { if (GetBootloaderStatusRunningCompleted != null) GetBootloaderStatusRunningCompleted(e); });
        }

        /// <summary>
        /// The text of the result byte that the bootloader adds to its replies.
        /// </summary>
        public string GetResultCodeString(byte result)
        {
            return MultiDRXLocalization.getInstance().StringManager.GetString("GW_FW_RESULT_" + result.ToString("X2"));
        }

        private void ReadVersion(GatewayNGTRXCommandsEnum code, VersionEvent completed)
        {
            Command485 command = new Command485((uint)code, this);
            command.CommandExecuted += delegate(object sender, DataEventArgs e) {
                FirmwareVersionEventArgs version = new FirmwareVersionEventArgs(e.ErrorCode, e.Data);
                completed(new VersionEventArgs(version.ErrorCode, version.Description, (short)Class, (short)version.Major, (short)version.Minor, (short)version.Revision, (short)version.Build, (Device485Brands)version.Brand));
            };
            SendCommand(command);
        }

        private void Send(UpdatingFwCommandsEnum code, byte[] data, DataEvent completed)
        {
            Command485 command = new UpdateFirmwareCommand((uint)code, data, this);
            command.CommandExecuted += delegate(object sender, DataEventArgs e) { completed(e); };
            SendCommand(command);
        }
    }
}
