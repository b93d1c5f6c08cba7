namespace MultiDRX
{


    /// <summary>
    /// Delegate event method called from library for setup events.
    /// </summary>
    public delegate void SetupEvent(SetupEventArgs args);
}
