/*
 * Lists three report outcomes: Ok at 0, Conflict at 1 and Error at 2.
 */
namespace GalleRex.Browsers.Forms.Device485Management
{
    public enum DiagnosticReports
    {
        Ok = 0,
        Conflict = 1,
        Error = 2,
    }
}
