using System.Windows.Forms;

namespace GalleRex.Browsers.VoiceSynthesis
{
    public enum AudioButtonType
    {
        /// <summary>
        /// PLAY is 0, so an unset button type defaults to PLAY.
        /// </summary>
        PLAY = 0,
        REC = 1,
        STOP = 2,
    } // End Enum 
} // End Namespace
