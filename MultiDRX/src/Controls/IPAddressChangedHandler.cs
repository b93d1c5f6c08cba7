/*
 * Declares a delegate with the usual sender plus EventArgs handler signature.
 */
using System;


namespace MultiDRX.Controls
{
    public delegate void IPAddressChangedHandler(object sender, EventArgs e);
}
