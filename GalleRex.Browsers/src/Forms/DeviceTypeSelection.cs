/*
 * Lists two selectable device types: Tres at 0 and Leda at 1.
 */
using GalleRex.Browsers.Forms;
using System;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
    public enum DeviceTypeSelection
    {
        Tres = 0,
        Leda = 1,
    } // End Enum 
} // End Namespace
