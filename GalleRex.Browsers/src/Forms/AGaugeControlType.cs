using System;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Only two gauge types, 0 and 1; any other value has no member.
    /// </summary>
    public enum AGaugeControlType
    {
        Volmeter = 0,
        Ammeter = 1
    } // End Enum 
} // End Namespace
