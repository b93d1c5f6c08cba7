/*
 * Bit flags for date and time fields; AllOK means none are set.
 */
using System;

namespace GalleRex.History
{
    [Flags]
    public enum ValidateFlags
    {
        AllOK = 0,
        Minute = 1, Hour = 2, Day = 4, Month = 8,
        Year = 16, Week = 32, Second = 64,

    }

}
