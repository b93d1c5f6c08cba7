/*
 * Lists five states, from Idle at 0 through Writing485 at 4.
 */
namespace GalleRex.Browsers.Forms.Device485Management
{
    public enum Device485FormManagerState
    {
        Idle = 0,
        Disconnected = 1,
        ReadingWritingPanel = 2,
        Reading485 = 3,
        Writing485 = 4,
    }
}
