namespace GalleRex.Browsers.GallerexHercola.Pages
{
    /// <summary>
    /// Pagina che cambia aspetto tra il modo di funzionamento avanzato e quello base
    /// </summary>
    public interface IAdvancedModePage
    {
        bool IsAdvancedOperationMode { get; set; }

        /// <summary>
        /// Vero se i valori della pagina sono ammessi nel modo base; impostato, riporta i valori a quelli di default
        /// </summary>
        bool IsBaseOperationModeCompatible { get; set; }
    }
}
