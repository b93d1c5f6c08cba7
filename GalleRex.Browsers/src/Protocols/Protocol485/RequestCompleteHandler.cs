/*
 * Declares the handler signature for request-complete events that carry a CommandEventArgs.
 */
namespace GalleRex.Browsers.Protocols.Protocol485
{
    public delegate void RequestCompleteHandler(object sender, CommandEventArgs e);
} // End Namespace
