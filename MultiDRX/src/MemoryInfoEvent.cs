namespace MultiDRX
{
    /// <summary>
    /// Delegate event method called from library for memory info events.
    /// </summary>
    public delegate void MemoryInfoEvent(MemoryInfoEventArgs args);
}
