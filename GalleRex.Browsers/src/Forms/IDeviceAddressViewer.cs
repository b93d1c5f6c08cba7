/*
 * Requires implementing views to expose one settable integer DeviceAddress property.
 */
namespace GalleRex.Browsers.Forms
{
    public interface IDeviceAddressViewer
    {
        int DeviceAddress { get; set; }
    }
}
