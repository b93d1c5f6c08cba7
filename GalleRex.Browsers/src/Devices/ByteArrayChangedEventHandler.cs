/*
 * Callback signature reporting a changed byte range plus two flags.
 */
namespace GalleRex.Browsers.Devices
{
	public delegate void ByteArrayChangedEventHandler(uint offset, uint length, bool oldFlag, bool undoAction);
}
