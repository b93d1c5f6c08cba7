namespace GalleRex.BrowserOne.Updater
{
    /// <summary>
    /// Stato del task di aggiornamento di un modulo.
    /// </summary>
    public enum UpdaterStatus
    {
        Unknown,
        Updated,
        UpdateAvailable,
        ReadyToInstall
    }
}
