using System;
using System.Windows.Forms;

namespace GalleRex.Browsers.Filesystem
{
    /// <summary>
    /// Explicit values; a new format needs its own unused number.
    /// </summary>
    public enum SetupFormatsEnum
    {
        Normal = 0,
        CryptedSetup = 1,
    } // End Enum 
} // End Namespace
