/*
 * Numbers six switch states 2 to 7; the values 0 and 1 have no member.
 */
namespace GalleRex.Browsers.Devices.Device485Status
{
	public enum NebulaStatusSwitchEnum
	{
		StatoOUT4=2,
		StatoOUT3=3,
		StatoOUT2=4,
		StatoOUT1=5,
		StatoTAMPER=6,
		StatoSerbatoio=7

	}
} // End Namespace
