using System;

namespace GalleRex.Browsers.Modules.Pages
{
    public enum SirenLedColor
    {
        /// <summary>
        /// There is no off member; a default value means BLUE.
        /// </summary>
        BLUE = 0,
        GREEN = 1,
        RED = 2,
        WHITE = 3
    } // End Enum 
} // End Namespace
