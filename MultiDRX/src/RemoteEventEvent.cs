namespace MultiDRX
{
    /// <summary>
    /// Delegate event method called from library for remote event events.
    /// </summary>
    public delegate void RemoteEventEvent(RemoteEventEventArgs args);
}
