/*
 * Lists two families: iCon100 at 0 and iTDC at 1.
 */
using System.Windows.Forms;

namespace GalleRex.Browsers.Supervisor.Sections
{
    public enum IdTeckFamily
    {
        iCon100 = 0,
        iTDC
    }
}
