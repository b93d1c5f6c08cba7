namespace MultiDRX
{

    /// <summary>
    /// Delegate event method called from library for extended version events.
    /// </summary>
    public delegate void VersionExtendedEvent(VersionExtendedEventArgs args);
}
