/*
 * RiverTH device: a River with 4 inputs, device class 0x73 and expected type ThTemperature, whose
 * 40-byte EPROM setup starts at offset 8. IsWrong accepts a reported type of either Th420ma or
 * ThTemperature. ReadAnalogValues requests a status read and then sends a bare command 0x4A. The
 * reply to that command is forwarded through ReadAnalogValuesCompleted.
 */
using System;
using MultiDRX.Devices485.Commands;

namespace MultiDRX.Devices485.Devices
{
    public class RiverTH : River
    {
        public const int MAX_INPUT = 4;
        public const uint DEVICE_CLASS = 0x73;
        public const string PRODUCT_NAME = "RiverTH";
        public const uint SETUP_SIZE = 40;
        public const uint SETUP_OFFSET = 8;
		public const uint READ_ANALOG_VALUES_COMMAND = 0x4A;

        public RiverTH(uint address)
            : base(DEVICE_CLASS, address, MAX_INPUT, RiverTypesEnum.ThTemperature)
        {
            EpromIsExtended = false;
            EpromLength = RiverTH.SETUP_SIZE;
            EpromOffset = RiverTH.SETUP_OFFSET;
        }

        public override string ProductName
        {
            get { return PRODUCT_NAME; }
        }

        public static void Register()
        {
            Device485.AddDevice(PRODUCT_NAME, typeof(RiverTH));
        }

        public override bool IsWrong
        {
            get
            {
                if (Status == null)
                    return true;
                // Both TH types pass, so commands are allowed whichever of the two the device
                // reports.
                if (Status.RiverType.Equals(RiverTypesEnum.Th420ma) || Status.RiverType.Equals(RiverTypesEnum.ThTemperature))
                    return false;
                return true;
            }
        }

        public event DataEvent ReadAnalogValuesCompleted;

        public virtual void ReadAnalogValues()
        {
            UpdateStatus();
            Command485 command = new Command485(READ_ANALOG_VALUES_COMMAND, this);
            command.CommandExecuted += new System.EventHandler<DataEventArgs>(command_ReadAnalogValuesExecuted);
            SendCommand(command);
        }

        protected virtual void command_ReadAnalogValuesExecuted(object sender, DataEventArgs e)
        {
            // The reply is forwarded whether or not it succeeded, so subscribers must check its
            // error code themselves.
            if (ReadAnalogValuesCompleted != null)
                ReadAnalogValuesCompleted(e);
        }
    }
}
