/*
 * Lists two update routes: UpdateByUSB at 0 and UpdateByBus485 at 1.
 */
namespace GalleRex.Browsers.FwDevUpdater
{
	public enum FimrwareDevUpdateTypeEnum
	{
		UpdateByUSB = 0,
		UpdateByBus485	= 1
	}
} // End Namespace
