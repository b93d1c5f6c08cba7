namespace GalleRex.Browsers.Modules.Pages
{
    public enum TresAlertType
    {
        /// <summary>
        /// Only the first member is explicit; the rest follow as 1 to 4.
        /// </summary>
        PrealarmPIR = 0,
        PrealarmMW,
        OverTh2Ir1,
        OverTh2Ir2,
        OverTh2Mw,
    } // End Enum 
} // End Namespace
