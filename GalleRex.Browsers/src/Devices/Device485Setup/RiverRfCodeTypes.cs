/*
 * Gives each RF code type a fixed byte value from 0x00 to 0x70, and every value has its low four
 * bits zero.
 */
using System;

namespace GalleRex.Browsers.Devices.Device485Setup
{
    public enum RiverRfCodeTypes
    {
        Alarm = 0x00,
        RemoteKeypad = 0x20,
        AlarmReset = 0x40,
        H24 = 0x50,
        TwoWayRemoteKeypad = 0x60,
        NotAcquired = 0x70,
    } // End Enum 
} // End Namespace
