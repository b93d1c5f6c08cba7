/*
 * Lists six event kinds, from VideoLoss at 0 up to Other at 5.
 */
using System;

namespace GalleRex.Browsers.Devices.Device485Setup
{
    public enum MDvr485EventType
    {
        VideoLoss = 0,
        Trigger,
        Motion,
        Tamper,
        Poe,
        Other
    } // End Enum 
} // End Namespace
