namespace GalleRex.BrowserOne
{
    /// <summary>
    /// Scelta dell'utente alla chiusura: chiudere il modulo, l'applicazione o niente.
    /// </summary>
    public enum CheckClosingResult
    {
        Nothing,
        Module,
        Application
    }
}
