namespace MultiDRX
{
    /// <summary>
    /// Delegate event method called from library for history events.
    /// </summary>
    public delegate void HistoryEvent(HistoryEventArgs args);
}
