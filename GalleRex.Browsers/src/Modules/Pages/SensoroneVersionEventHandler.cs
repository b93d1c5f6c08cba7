/*
 * Declares the handler signature for events that carry a SensoroneVersionEventArgs.
 */
namespace GalleRex.Browsers.Modules.Pages
{
    public delegate void SensoroneVersionEventHandler(object sender, SensoroneVersionEventArgs arg);
}
