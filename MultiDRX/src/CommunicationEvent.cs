namespace MultiDRX
{

    /// <summary>
    /// Delegate event method called from library for communication events.
    /// </summary>
    public delegate void CommunicationEvent(CommunicationEventArgs args);

    /// <summary>
    /// Delegate event method called from library for DST events.
    /// </summary>
    public delegate void DSTEvent(DSTEventArgs args);

    /// <summary>
    /// Delegate event method called from library for data events.
    /// </summary>
    public delegate void DataEvent(DataEventArgs args);


    /// <summary>
    /// Delegate event method called from library for datetime events.
    /// </summary>
    public delegate void DateTimeEvent(DateTimeEventArgs args);

}
