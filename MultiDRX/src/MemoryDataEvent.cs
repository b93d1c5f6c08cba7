namespace MultiDRX
{
    /// <summary>
    /// Delegate event method called from library for memory data events.
    /// </summary>
    public delegate void MemoryDataEvent(MemoryDataEventArgs args);
}
