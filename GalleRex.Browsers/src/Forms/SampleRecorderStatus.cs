/*
 * Lists six recorder states, from Playing at 0 through Live at 5.
 */
namespace GalleRex.Browsers.Forms
{
    public enum SampleRecorderStatus
    {
        Playing = 0,
        Stopped = 1,
        PauseRecording = 2,
        PausePlaying = 3,
        Recoding = 4,
        Live = 5
    }
} // End Namespace
