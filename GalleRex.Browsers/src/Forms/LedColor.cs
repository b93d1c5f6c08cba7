/*
 * Numbers the LED display states 0 to 21, each once, and adds two aliases: GRAY equals OFF (0) and
 * BLINKING equals YELLOWBLINKING (4).
 */
namespace GalleRex.Browsers.Forms
{
    public enum LedColor
    {
        OFF       =   0,
        GREEN     =   1,
        YELLOW    =   2,
        YELLOWMEMORY = 3,
        YELLOWBLINKING = 4,
        RED       =   5,
        REDMEMORY =   6,
        REDBLINKING = 7,
        BLUE      =   8,
        ARMED       =  9,
        ARMEDBLINKING =  10,
        DISARMED      =  11,
        ARMTIMER    = 12,
        ARMUSER        = 13,
        ARMTIMERUSER  =  14,
        DISARMEDTIMER =  15,
        DISARMEDUSER  =  16,
        DISARMEDTIMERUSER =  17,
        DISABLED = 18,
        DISABLEDTIMER = 19,
        DISABLEDUSER = 20,
        DISABLEDTIMERUSER = 21,
        // Other names that callers use for the colours above.
        GRAY = OFF,
        /// <summary>
        /// Because these aliases share a value, ToString on the value 4 may return either
        /// YELLOWBLINKING or BLINKING. Don't rely on the name of an aliased value, and don't use
        /// both names as switch case labels.
        /// </summary>
        BLINKING = YELLOWBLINKING
    }
}
