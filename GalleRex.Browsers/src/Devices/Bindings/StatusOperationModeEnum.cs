/*
 * Lists the operation modes as consecutive values, from Maintenance at 0 through WaitForClosure at
 * 4.
 */
using System;

namespace GalleRex.Browsers.Devices.Bindings
{
    public enum StatusOperationModeEnum
    {
        Maintenance = 0,
        OutMaintenance = (Maintenance + 1),
        Normal = (OutMaintenance + 1),
        Disconnected = (Normal + 1),
        WaitForClosure = (Disconnected + 1),
    } // End Enum 
} // End Namespace
