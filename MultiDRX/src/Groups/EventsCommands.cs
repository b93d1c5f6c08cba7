namespace MultiDRX.Groups
{
    /// <summary>
    /// The events group of a session. Its requests go through the poller (GetNewEvent), so the
    /// group itself only ties the session to the Events group id.
    /// </summary>
    public class EventsCommands : CommandsGroup
    {
        internal EventsCommands(CommunicationSession session)
            : base(session, CommandsGroupEnum.Events)
        {
        }
    }
}
