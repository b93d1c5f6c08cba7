/*
 * Declares the handler signature for events that carry a Device485FormEventArgs.
 */
namespace GalleRex.Browsers.Forms.Device485Management
{
    public delegate void Device485SelectionEventHandler(object sender, Device485FormEventArgs e);
} // End Namespace
