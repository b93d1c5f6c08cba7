namespace MultiDRX
{
    /// <summary>
    /// Delegate event method called from library for version events.
    /// </summary>
    public delegate void VersionEvent(VersionEventArgs args);
}
