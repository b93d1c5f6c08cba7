namespace MultiDRX
{


    /// <summary>
    /// Delegate event method called from library for progress events.
    /// </summary>
    public delegate void ProgressEvent(ProgressEventArgs args);
}
