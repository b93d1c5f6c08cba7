/*
 * Declares the handler signature for events that carry a DeviceHistoryEventArgs.
 */
using System.Data.OleDb;
using GalleRex.Browsers.Filesystem;

namespace GalleRex.Browsers.PlantManagement
{
    public delegate void DeviceHistoryEvent(object sender, DeviceHistoryEventArgs args);
}
