/*
 * Command with code 118 and empty data, built for the given device.
 */
namespace MultiDRX.Devices485.Commands
{
    public class ReadFirmwareVersionCommand : Command485
    {
        private const uint COMMAND_CODE = 118u;
        public ReadFirmwareVersionCommand(Device485 device)
            : base(COMMAND_CODE, device)
        {
        }
    }
}
