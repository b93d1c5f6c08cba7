/*
 * Declares the handler signature for events that carry a CancelReportEventArgs.
 */
namespace GalleRex.Browsers.Forms.Device485Management
{
    public delegate void CancelReportEventHandler(object sender, CancelReportEventArgs e);
} // End Namespace
