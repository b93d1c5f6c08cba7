/*
 * Defines two modes, 0 and 1, and gives each a second name that shares its value.
 */
using GalleRex.Browsers.Protocols;

namespace GalleRex.Browsers.Modules
{
    public enum ReadMode
    {
        OverwriteAll = 0,
        OverwriteAutoLearntCodesOnly = 1,
        CurrentSetup = OverwriteAll,
        ReadCodesOnly = OverwriteAutoLearntCodesOnly
    }
}
