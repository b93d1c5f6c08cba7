using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;
using MultiDRX;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Esito di un comando remoto inviato dalla pagina di stato della centrale
    /// </summary>
    public class HercolaCommandReport : CommandReport
    {
        public HercolaCommandReport(BrowserModule module, RemoteCommand command)
            : base(module, command)
        {
        }
    }
}
