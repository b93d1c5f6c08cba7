/*
 * Declares the handler signature for events that carry a Power485ResetOutEventArgs.
 */
using GalleRex.Browsers.Modules;

namespace GalleRex.Browsers.Modules.Pages
{
    public delegate void Power485ResetOutEventHandler(object sender, Power485ResetOutEventArgs e);
} // End Namespace
