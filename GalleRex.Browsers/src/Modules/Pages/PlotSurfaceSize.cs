/*
 * Lists four sizes numbered 0 to 3, with Unknown as the default value 0.
 */
namespace GalleRex.Browsers.Modules.Pages
{
    public enum PlotSurfaceSize
    {
        Unknown = 0,
        Extended = (Unknown + 1),
        Normal = (Extended + 1),
        Autocalibration = (Normal + 1),
    }
}
