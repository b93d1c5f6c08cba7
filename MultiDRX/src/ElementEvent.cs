namespace MultiDRX
{
    /// <summary>
    /// Delegate event method called from library for element events.
    /// </summary>
    public delegate void ElementEvent(ElementEventArgs args);

    /// <summary>
    /// Delegate event method called from library for element string related events.
    /// </summary>
    public delegate void ElementStringEvent(ElementStringEventArgs args);
}
