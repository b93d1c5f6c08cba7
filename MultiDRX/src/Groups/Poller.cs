/*
 * Wraps the control's poller: callers register operations with AddOperation, the control runs them
 * and raises completion events, and each handler forwards a matching completion as one of this
 * class's events. A completion is taken only when it carries this session's resource ID and the
 * reserved poller request ID -1. PollingProgress counts registered operations that produce bitmap
 * or status events. It is reset on connect, on disconnect and by RemoveAllOperations, and
 * GeneratingProgressEventsChanged fires whenever the count changes.
 */
using System;


using MultiDRX.Resources;


namespace MultiDRX.Groups
{
    public class Poller : CommandsGroup
    {
        /// <summary>
        /// Completions carrying this ID are treated as poll results; IsPollerRequestID is internal
        /// static so other classes can test for it too.
        /// </summary>
        internal const int POLLER_REQUEST_ID = -1;

        public event CommunicationEvent OnCheckConncetion;

        public event BitmapEvent OnReceiveBitmap;

        public event RemoteEventEvent OnRemoteEvent;

        public event DataEvent OnReadStatus;

        public event EventHandler GeneratingProgressEventsChanged;

        internal Poller(CommunicationSession session)
            : base(session, CommandsGroupEnum.Poller)
        {

            // All handlers are attached once here and nothing in this class removes them, so every
            // completion on the control reaches them and is filtered.
            _session.ComControl.CheckConnectionComplete += new AxMultiDRXLib._DMultiDRXEvents_CheckConnectionCompleteEventHandler(ComControl_CheckConnectionComplete);
            _session.ComControl.GetArmBitmapComplete += new AxMultiDRXLib._DMultiDRXEvents_GetArmBitmapCompleteEventHandler(ComControl_GetArmBitmapComplete);
            _session.ComControl.GetBypassBitmapComplete += new AxMultiDRXLib._DMultiDRXEvents_GetBypassBitmapCompleteEventHandler(ComControl_GetBypassBitmapComplete);

            _session.ComControl.GetInputBitmapComplete += new AxMultiDRXLib._DMultiDRXEvents_GetInputBitmapCompleteEventHandler(ComControl_GetInputBitmapComplete);
            _session.ComControl.GetStatusBitmapComplete += new AxMultiDRXLib._DMultiDRXEvents_GetStatusBitmapCompleteEventHandler(ComControl_GetStatusBitmapComplete);
            _session.ComControl.GetNewEventComplete += new AxMultiDRXLib._DMultiDRXEvents_GetNewEventCompleteEventHandler(ComControl_GetNewEventComplete);
            _session.ComControl.GetStatusComplete += new AxMultiDRXLib._DMultiDRXEvents_GetStatusCompleteEventHandler(ComControl_GetStatusComplete);

            // A new or lost connection clears the count, which raises
            // GeneratingProgressEventsChanged if the count was not already zero.
            _session.OnConnect += new CommunicationEvent(_session_OnConnect);
            _session.OnDisconnect += new CommunicationEvent(_session_OnDisconnect);
        }



        void _session_OnDisconnect(CommunicationEventArgs args)
        {
            PollingProgress = 0;
        }

        void _session_OnConnect(CommunicationEventArgs args)
        {
            PollingProgress = 0;
        }

        private void ComControl_CheckConnectionComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_CheckConnectionCompleteEvent e)
        {
            if (!IsCurrentPoller(e.resourceID, e.requestID))
                return;

            // callback not set
            if (OnCheckConncetion == null)
                return;

            OnCheckConncetion(new CommunicationEventArgs((CommunicationErrors)e.result));
        }

        /// <summary>
        /// The four bitmap handlers share OnReceiveBitmap and differ only in the BitmapType they
        /// attach, so subscribers must branch on it: arm gives ZonesArmable, bypass gives
        /// InputsExluded, input gives InputsStatus and status gives ReducedStatus.
        /// </summary>
        private void ComControl_GetArmBitmapComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_GetArmBitmapCompleteEvent e)
        {
            if (!IsCurrentPoller(e.resourceID, e.requestID))
                return;

            // callback not set
            if (OnReceiveBitmap == null)
                return;

            this.OnReceiveBitmap(new BitmapEventArgs((CommunicationErrors)e.result,
                                                     e.bitmapArray,
                                                     BitmapType.ZonesArmable));
        }

        private void ComControl_GetBypassBitmapComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_GetBypassBitmapCompleteEvent e)
        {
            if (!IsCurrentPoller(e.resourceID, e.requestID))
                return;

            // callback not set
            if (OnReceiveBitmap == null)
                return;

            this.OnReceiveBitmap(new BitmapEventArgs((CommunicationErrors)e.result,
                                                     e.bitmapArray,
                                                     BitmapType.InputsExluded));
        }

        private void ComControl_GetInputBitmapComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_GetInputBitmapCompleteEvent e)
        {
            if (!IsCurrentPoller(e.resourceID, e.requestID))
                return;

            // callback not set
            if (OnReceiveBitmap == null)
                return;

            this.OnReceiveBitmap(new BitmapEventArgs((CommunicationErrors)e.result,
                                                     e.bitmapArray,
                                                     BitmapType.InputsStatus));
        }

        private void ComControl_GetStatusBitmapComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_GetStatusBitmapCompleteEvent e)
        {
            if (!IsCurrentPoller(e.resourceID, e.requestID))
                return;

            // callback not set
            if (OnReceiveBitmap == null)
                return;

            this.OnReceiveBitmap(new BitmapEventArgs((CommunicationErrors)e.result,
                                                     e.bitmapArray,
                                                     BitmapType.ReducedStatus));
        }

        private void ComControl_GetStatusComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_GetStatusCompleteEvent e)
        {
            if (!IsCurrentPoller(e.resourceID, e.requestID))
                return;

            // callback not set
            if (OnReadStatus == null)
                return;

            OnReadStatus(new DataEventArgs((CommunicationErrors)e.result, e.status));
        }

        private void ComControl_GetNewEventComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_GetNewEventCompleteEvent e)
        {
            if (!IsCurrentPoller(e.resourceID, e.requestID))
                return;

            // callback not set
            if (OnRemoteEvent == null)
                return;

            // convert the data to a local object
            RemoteEvent remoteEvent = new RemoteEvent((int)e.eventNumber, e.parameter, (DateTime)(object)e.dateAndTime, e.extraData);

            // notify
            OnRemoteEvent(new RemoteEventEventArgs((CommunicationErrors)e.result, remoteEvent));
        }

        /// <summary>
        /// Each get and set is a direct call on the control, with no local copy kept; a failing
        /// call throws CommunicationException.
        /// </summary>
        public short PollingDelay
        {
            get
            {
                short res = 0;

                int result = _session.ComControl.GetPollingDelay(_session.ResourceID,
                                                                 ref res);

                if (!CommunicationSession.ResultIsSuccessful(result))
                    throw new CommunicationException(result);

                return res;
            }
            set
            {
                int result = _session.ComControl.SetPollingDelay(_session.ResourceID,
                                                                 value);

                if (!CommunicationSession.ResultIsSuccessful(result))
                    throw new CommunicationException(result);
            }
        }

        /// <summary>
        /// Gets or sets the notify of NULL-EVENT

        /// The NULL-EVENT can be ignored (default setting) or can be redirectet to client
        /// </summary>
        [Obsolete("Questo metodo ha effetto su tutte le istanze di Poller attive, pertanto è sconsigliato il suo utilizzo")]
        public bool NotifyNullEvents
        {
            // Reads and writes the control's own property, so the value is shared with anything
            // else that uses the same control.
            get { return _session.ComControl.NullEventsPolled; }
            set { _session.ComControl.NullEventsPolled = value; }
        }

        public bool GeneratingProgressEvents
        {
            // True while at least one event-producing operation is registered.
            get { return PollingProgress > 0; }
        }

        int _pollingProgress = 0;
        protected int PollingProgress
        {
            get { return _pollingProgress; }
            set
            {
                // Setting the same value does nothing, so the change event fires only on real
                // changes, for example from 0 to 1 on the first counted add.
                if (value.Equals(this.PollingProgress))
                    return;

                _pollingProgress = value;
                OnGeneratingProgressEventsChanged();
            }
        }

        /// <summary>
        /// Add a poll operation
        /// </summary>
        /// <param name="operation">Operation</param>
        public void AddOperation(PollerOperations operation)
        {
            AddOperation(operation, null);
        }

        /// <summary>
        /// Add a poll operation
        /// </summary>
        /// <param name="operation">Operation</param>
        /// <param name="data">Data</param>
        public void AddOperation(PollerOperations operation, object data)
        {
            // The control takes the data as an object by ref; the one-argument overload passes
            // null.
            int result = _session.ComControl.AddPollerOperation(_session.ResourceID,
                                                                _session.DeviceID,
                                                                (short)operation,
                                                                ref data);
            // The exception is thrown before the counter changes, so a rejected add is not
            // counted.
            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);

            // Counts calls, not distinct operations: adding the same one twice adds 2, and any
            // operation not listed leaves the count unchanged.
            switch (operation)
            {
                // store operations which generate events
                case PollerOperations.GetArmBitmap:
                case PollerOperations.GetBypassBitmap:
                case PollerOperations.GetInputBitmap:
                case PollerOperations.GetStatusBitmap:
                case PollerOperations.GetStatus:
                    PollingProgress++;
                    break;
            }
        }

        /// <summary>
        /// Remove a poll operation
        /// </summary>
        /// <param name="operation">Operation</param>
        public void RemoveOperation(PollerOperations operation)
        {
            int result = _session.ComControl.RemovePollerOperation(_session.ResourceID,
                                                                   _session.DeviceID,
                                                                   (short)operation);

            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);

            // Mirrors AddOperation, so each counted add needs a matching remove to bring the count
            // back down; removing one that was never added still decrements.
            switch (operation)
            {
                // store operations which generate events
                case PollerOperations.GetArmBitmap:
                case PollerOperations.GetBypassBitmap:
                case PollerOperations.GetInputBitmap:
                case PollerOperations.GetStatusBitmap:
                case PollerOperations.GetStatus:
                    PollingProgress--;
                    break;
            }
        }

        /// <summary>
        /// Remove all poll operations
        /// </summary>
        public void RemoveAllOperations()
        {
            // The progress counter is reset only after a successful removal, so
            // GeneratingProgressEvents reads false once every operation is removed.
            int result = _session.ComControl.RemoveAllPollerOperations(_session.ResourceID);

            if (!CommunicationSession.ResultIsSuccessful(result))
                throw new CommunicationException(result);

            PollingProgress = 0;
        }

        /// <summary>
        /// Both checks must pass: the completion belongs to this session's resource and carries the
        /// poller request ID.
        /// </summary>
        bool IsCurrentPoller(short resourceID, short requestID)
        {
            if (!IsCurrentSession(resourceID))
                return (false);

            if (!IsPollerRequestID(requestID))
                return (false);

            return true;
        }

        internal static bool IsPollerRequestID(short requestID)
        {
            return requestID == POLLER_REQUEST_ID;
        }

        /// <summary>
        /// Virtual so a subclass can react to the change or alter how it is raised.
        /// </summary>
        protected virtual void OnGeneratingProgressEventsChanged()
        {
            if (GeneratingProgressEventsChanged != null)
                this.GeneratingProgressEventsChanged(this, EventArgs.Empty);
        }
    }
}
