/*
 * A Command485 with code 0x41 for any River device. It sets no command data.
 */
using MultiDRX.Devices485.Devices;

namespace MultiDRX.Devices485.Commands
{
	public class ReadRiverStatus : Command485
	{
		private const uint COMMAND_CODE = 0x41;

		public ReadRiverStatus (River device) : base (COMMAND_CODE, device)
		{

		}
	}
}
