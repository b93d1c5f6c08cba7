/*
 * Sends RS-485 bus commands through a session's communication control and matches the asynchronous
 * completion events back to them. Accepted requests are queued in send order. Each completion for
 * this session's resource ID dequeues the oldest one and hands it the result and answer.
 * ReplyOutOfSequence is raised when the reply's device class and address differ from that
 * command's device.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MultiDRX.Devices485;

namespace MultiDRX.Groups
{
    public class CommandsGroup
    {
        protected CommunicationSession _session;
        protected CommandsGroupEnum _group;

        protected CommandsGroup(CommunicationSession session, CommandsGroupEnum group)
        {
            _session = session;
            _group = group;
        }

        /// <summary>
        /// Completion events from the shared control arrive for all sessions; this check keeps only
        /// those for the session this group was built with.
        /// </summary>
        protected bool IsCurrentSession(short resourceID)
        {
            return _session.ResourceID == resourceID;
        }
    }

    public class Bus485Commands : CommandsGroup
    {
        Queue<Command485> _commands = new Queue<Command485>();
        object _lockObject = new object();

        internal Bus485Commands(CommunicationSession session) : base(session, CommandsGroupEnum.Events)
        {
            _session.ComControl.Comm485Complete += new AxMultiDRXLib._DMultiDRXEvents_Comm485CompleteEventHandler(ComControl_Comm485Complete);
        }

        private void ComControl_Comm485Complete(object sender, AxMultiDRXLib._DMultiDRXEvents_Comm485CompleteEvent e)
        {
            // Events for other resource IDs leave the queue untouched.
            if (!IsCurrentSession(e.resourceID)) return;

            lock (_lockObject) {
                Command485 command = _commands.Dequeue();
                // The dequeued command is still completed with this reply even when the reply came
                // from another device.
                if (!command.Device.EqualsTo((uint)e.commClass, (uint)e.commAddress)) {
                    OnReplyOutOfSequence();
                }
                command.OnCommandExecuted(new DataEventArgs((CommunicationErrors)e.result, e.commAnswer));
            }
        }

        public void SendCommand(Command485 command)
        {
            // VariantWrapper makes the byte array marshal to the control as a VARIANT passed by
            // reference.
            object answer = new VariantWrapper(command.CommandData);
            // The request and the enqueue run under the same lock as the completion handler, so a
            // completion on another thread cannot dequeue between them.
            lock (_lockObject) {
                int error = _session.ComControl.Comm485Request(_session.ResourceID,
                                                               _session.DeviceID,
                                                               (short)command.Device.Class,
                                                               (short)command.Device.Address,
                                                               (short)command.Command,
                                                               ref answer,
                                                               0);
                if (!CommunicationSession.ResultIsSuccessful(error)) {
                    // A rejected request completes at once with the error code and no answer, and
                    // is not queued, so a later completion can never be matched to it.
                    command.OnCommandExecuted(new DataEventArgs((CommunicationErrors)error, (byte[])null));
                } else {
                    _commands.Enqueue(command);
                }
            }
        }

        #region events
        public event EventHandler ReplyOutOfSequence;

        protected virtual void OnReplyOutOfSequence()
        {
            if (ReplyOutOfSequence != null) {
                ReplyOutOfSequence(this, EventArgs.Empty);
            }
        }
        #endregion events
    }
}
