using System.Windows.Forms;

namespace GalleRex.Browsers.Modules.Pages
{
    public enum TresTestResult
    {
        /// <summary>
        /// UNKNOWN is 0; FAILED and OK follow implicitly as 1 and 2.
        /// </summary>
        UNKNOWN = 0,
        FAILED,
        OK
    } // End Enum 
} // End Namespace
