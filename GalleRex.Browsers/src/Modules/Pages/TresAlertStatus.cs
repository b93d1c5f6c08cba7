using System.Windows.Forms;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Modules.Pages
{
    public enum TresAlertStatus
    {
        /// <summary>
        /// IDLE is 0, so a default-initialized status is IDLE.
        /// </summary>
        IDLE = 0,
        ALERT = 1,
    } // End Enum 
} // End Namespace
