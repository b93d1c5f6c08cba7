/*
 * A Command485 with code 0x43 aimed at a River8 device. It sets no command data of its own.
 */
using MultiDRX.Devices485.Devices;

namespace MultiDRX.Devices485.Commands
{
    public class ReadRiverRadioAnomalies : Command485
    {
		private const uint COMMAND_CODE = 0x43;

		public ReadRiverRadioAnomalies (River8 device) : base (COMMAND_CODE, device)
		{

		}	
    }
}
