/*
 * Declares the handler signature for events that carry a SelectedPageChangedEventArgs.
 */
using System.Windows.Forms;

namespace GalleRex.Browsers.Modules
{
    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);
} // End Namespace
