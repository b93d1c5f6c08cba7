/*
 * Numbers the commands in three parts. The 32 alarm commands take 0 to 31, with CMD_ALARM_n equal
 * to n − 1. CMD_SHUTDOWN follows at 32 and CMD_REBOOT at 33, and CMD_NONE stands apart at 0xFF
 * (255).
 */
using System;

namespace GalleRex.Browsers.Devices.Device485Setup
{
    public enum MDvr485CommandListEnum
    {
        CMD_ALARM_1 = 0,
        CMD_ALARM_2 = 1,
        CMD_ALARM_3 = 2,
        CMD_ALARM_4 = 3,
        CMD_ALARM_5 = 4,
        CMD_ALARM_6 = 5,
        CMD_ALARM_7 = 6,
        CMD_ALARM_8 = 7,
        CMD_ALARM_9 = 8,
        CMD_ALARM_10 = 9,
        CMD_ALARM_11 = 10,
        CMD_ALARM_12 = 11,
        CMD_ALARM_13 = 12,
        CMD_ALARM_14 = 13,
        CMD_ALARM_15 = 14,
        CMD_ALARM_16 = 15,
        CMD_ALARM_17 = 16,
        CMD_ALARM_18 = 17,
        CMD_ALARM_19 = 18,
        CMD_ALARM_20 = 19,
        CMD_ALARM_21 = 20,
        CMD_ALARM_22 = 21,
        CMD_ALARM_23 = 22,
        CMD_ALARM_24 = 23,
        CMD_ALARM_25 = 24,
        CMD_ALARM_26 = 25,
        CMD_ALARM_27 = 26,
        CMD_ALARM_28 = 27,
        CMD_ALARM_29 = 28,
        CMD_ALARM_30 = 29,
        CMD_ALARM_31 = 30,
        CMD_ALARM_32 = 31,
        CMD_SHUTDOWN = 32,
        /// <summary>
        /// Has no explicit value, so it follows CMD_SHUTDOWN: 32 + 1 = 33, and renumbering
        /// CMD_SHUTDOWN moves it too.
        /// </summary>
        CMD_REBOOT,
        CMD_NONE = 0xFF,
    } // End Enum 
} // End Namespace
