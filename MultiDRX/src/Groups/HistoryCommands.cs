/*
 * Sends a history request for the session's device and relays the control's completion, with its
 * result code and history data, through OnReadHistory. The constructor subscribes once, and the
 * handler drops completions that belong to other resources.
 */
using MultiDRX.Resources;

namespace MultiDRX.Groups
{
    public class HistoryCommands : CommandsGroup
    {
        public event DataEvent OnReadHistory;

        internal HistoryCommands(CommunicationSession session)
            : base(session, CommandsGroupEnum.History)
        {
            _session.ComControl.GetHistoryComplete += new AxMultiDRXLib._DMultiDRXEvents_GetHistoryCompleteEventHandler(ComControl_GetHistoryComplete);
        }  

        private void ComControl_GetHistoryComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_GetHistoryCompleteEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
                return;

            // callback not set
            if (OnReadHistory == null)
                return;

            OnReadHistory(new DataEventArgs((CommunicationErrors)e.result, e.history));
        }

        public void ReadHistory()
        {
            // The group sent is this group's value cast to short; a failure here throws at once,
            // while the data arrives later through the event.
            int result = _session.ComControl.GetHistoryRequest(_session.ResourceID, _session.DeviceID, (short) _group);

            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);
        }
    }
}
