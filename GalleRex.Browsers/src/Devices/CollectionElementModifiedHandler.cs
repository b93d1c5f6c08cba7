/*
 * Callback signature reporting a modified collection element by key.
 */
namespace GalleRex.Browsers.Devices
{
	public delegate void CollectionElementModifiedHandler(string key);
}
