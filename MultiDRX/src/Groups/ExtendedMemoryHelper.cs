/*
 * Reads or writes a span of device memory that may be larger than one request allows. The span is
 * split into blocks that are sent one at a time through the session's COM control, and each block
 * goes out only after the control's completion event for the previous one. ExtendedMemoryHelper is
 * the entry point: each call takes a new request ID and creates a fresh read or write helper. That
 * helper subscribes to the control's completion event and filters completions by resource and
 * request ID. It unsubscribes when it finishes or fails, then raises its own event, which
 * ExtendedMemoryHelper relays to its caller after detaching.
 */
using System;
using System.Collections.Generic;


using System.Runtime.InteropServices;

using MultiDRX.Resources;

namespace MultiDRX.Groups
{
    #region read helper

    /// <summary>
    /// Holds the state of a single read: the block list, the cursor into it and the buffer that
    /// collects the blocks; one instance serves one ReadExtendedMemory call.
    /// </summary>
    internal class ReadExtendedMemoryHelper
    {
        public event ReadExtendedMemoryEventHandler OnReadExtendedMemory;

        private CommunicationSession _session;

        private MemoryInfo _memoryInfo;

        private List<MemoryInfo> _commands = new List<MemoryInfo>();
        /// <summary>
        /// Points at the next block to send, so once a block has been sent, _index - 1 is the block
        /// in flight.
        /// </summary>
        private int _index = 0;

        private byte[] _data;

        private short _requestID;

        public ReadExtendedMemoryHelper(CommunicationSession session)
        {
            _session = session;

            // From here on, the helper receives every completion the control raises until
            // SendNextCommand or the failure branch removes the handler.
            _session.ComControl.ReadExtendedMemoryComplete += new AxMultiDRXLib._DMultiDRXEvents_ReadExtendedMemoryCompleteEventHandler(ComControl_ReadExtendedMemoryComplete);
        }

        internal void ComControl_ReadExtendedMemoryComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_ReadExtendedMemoryCompleteEvent e)
        {
            // Other sessions and other requests on the same control raise this event too, so only
            // a matching resource and request ID are handled.
            if (_session.ResourceID != e.resourceID)
                return;

            if (_requestID != e.requestID)
                return;

            if (CommunicationSession.ResultIsSuccessful((CommunicationErrors)e.result))
            {
                // get clone data, since memData is managed outside
                byte[] rawData = CommunicationSession.CloneVariantArray(e.memData);

                // copy the data into my buffer
                Array.Copy(rawData, 0, this.Data, _commands[_index - 1].Address - _memoryInfo.Address, rawData.Length);

                // send next command, if any
                SendNextCommand();
            }
            else
            {
                // Removing a newly built delegate works because delegates compare equal by target
                // and method; after this the helper gets no more completions.
                _session.ComControl.ReadExtendedMemoryComplete -= new AxMultiDRXLib._DMultiDRXEvents_ReadExtendedMemoryCompleteEventHandler(ComControl_ReadExtendedMemoryComplete);

                // fire the event

                if (OnReadExtendedMemory != null)
                    this.OnReadExtendedMemory(this, new DataEventArgs((CommunicationErrors)e.result, this.Data));
            }
        }

        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// bufferSize is the largest block per request and must be above zero for the split loop to
        /// advance.
        /// </summary>
        public void ReadExtendedMemory(MemoryInfo memoryInfo, uint bufferSize, short requestID)
        {
            _memoryInfo = memoryInfo;
            _requestID = requestID;

            uint byteToRead = _memoryInfo.Size;
            uint byteOffset = 0;
            uint size = 0;

            // Splits the span into blocks of at most bufferSize: with Size 9 and bufferSize 4 the
            // blocks are 4, 3 and 2, because a plain split would leave a final block of 1.
            while (byteToRead - byteOffset > 0)
            {
                size = (uint)(Math.Min(byteToRead - byteOffset, bufferSize));

                // final stretch split.
                // avoids the situation in which the final block contains 1 byte only,
                // which is a protocol error
                if (size > 1 && ((byteToRead - byteOffset) - size) == 1)
                    --size;

                _commands.Add(new MemoryInfo(_memoryInfo.Type, byteOffset + _memoryInfo.Address, size));

                byteOffset += size;
            }

            // create the data buffer
            this.Data = new byte[byteToRead];

            // Only the first block is sent here; the others go out one by one from the completion
            // handler.
            SendNextCommand();
        }

        void SendNextCommand()
        {
            if (_index < _commands.Count)
            {
                // The post-increment moves the cursor before the request goes out, and the
                // completion handler relies on that.
                MemoryInfo memory = _commands[_index++];

                int result = _session.ComControl.ReadExtendedMemoryRequest(_session.ResourceID,
                                                                            _session.DeviceID,
                                                                            (short)memory.Type,
                                                                            (int)memory.Address,
                                                                            (int)memory.Size,
                                                                            _requestID);

                // A request the control refuses at once ends the read here, and the event is
                // raised synchronously inside the caller's ReadExtendedMemory call.
                if (!CommunicationSession.ResultIsSuccessful(result))
                {
                    _session.ComControl.ReadExtendedMemoryComplete -= new AxMultiDRXLib._DMultiDRXEvents_ReadExtendedMemoryCompleteEventHandler(ComControl_ReadExtendedMemoryComplete);

                    if (OnReadExtendedMemory != null)
                        this.OnReadExtendedMemory(this, new DataEventArgs((CommunicationErrors)result, this.Data));
                }
            }
            else
            {
                // Reached after the last block completes, so the buffer is full and the result is
                // Ok.
                _session.ComControl.ReadExtendedMemoryComplete -= new AxMultiDRXLib._DMultiDRXEvents_ReadExtendedMemoryCompleteEventHandler(ComControl_ReadExtendedMemoryComplete);

                // no more commands

                // fire the event
                if (OnReadExtendedMemory != null)
                    this.OnReadExtendedMemory(this, new DataEventArgs(CommunicationErrors.Ok, this.Data));
            }
        }
    }

    #endregion

    #region write helper

    /// <summary>
    /// Uses the same block-by-block scheme as the read helper, but each queued block carries its
    /// own copy of its slice of the data, and nothing is collected on completion.
    /// </summary>
    internal class WriteExtendedMemoryHelper
    {
        public event WriteExtendedMemoryEventHandler OnWriteExtendedMemory;

        // this class will send write requests to the COM control
        // one at time, so to allow bulk writing of large block of contigous memory

        private CommunicationSession _session;

        private MemoryData _memoryData;
        private List<MemoryData> _commands = new List<MemoryData>();
        private int _index = 0;

        private short _requestID;

        public WriteExtendedMemoryHelper(CommunicationSession session)
        {
            _session = session;

            _session.ComControl.WriteExtendedMemoryComplete += new AxMultiDRXLib._DMultiDRXEvents_WriteExtendedMemoryCompleteEventHandler(ComControl_WriteExtendedMemoryComplete);
        }

        internal void ComControl_WriteExtendedMemoryComplete(object sender, AxMultiDRXLib._DMultiDRXEvents_WriteExtendedMemoryCompleteEvent e)
        {
            if (_session.ResourceID != e.resourceID)
                return;

            if (_requestID != e.requestID)
                return;

            // A write completion carries no data, so success only triggers the next block.
            if (CommunicationSession.ResultIsSuccessful((CommunicationErrors)e.result))
            {
                SendNextCommand();
            }
            else
            {
                _session.ComControl.WriteExtendedMemoryComplete -= new AxMultiDRXLib._DMultiDRXEvents_WriteExtendedMemoryCompleteEventHandler(ComControl_WriteExtendedMemoryComplete);

                // fire the event

                if (OnWriteExtendedMemory != null)
                    this.OnWriteExtendedMemory(this, new CommunicationEventArgs((CommunicationErrors)e.result));
            }
        }

        public void WriteExtendedMemory(MemoryData memoryData, uint bufferSize, short requestID)
        {
            _memoryData = memoryData;
            _requestID = requestID;

            // Same split as the read side: 9 bytes with bufferSize 4 become blocks of 4, 3 and 2
            // at offsets 0, 4 and 7 from the start address.
            uint byteToSend = (uint)memoryData.Data.Length;
            uint byteOffset = 0;
            uint size = 0;

            while (((long)byteToSend - (long)byteOffset) > 0)
            {
                size = (uint)(Math.Min(byteToSend - byteOffset, bufferSize));

                // final stretch split.
                // avoids the situation in which the final block contains 1 byte only,
                // which is a protocol error
                if (size > 1 && ((byteToSend - byteOffset) - size) == 1)
                    --size;

                byte[] subData = new byte[size];

                // Each block gets its own array so the request can be handed a whole array without
                // any offset.
                Array.Copy(_memoryData.Data, byteOffset, subData, 0, size);

                _commands.Add(new MemoryData(_memoryData.Type, byteOffset + _memoryData.Address, subData));

                byteOffset += size;
            }

            SendNextCommand();
        }

        void SendNextCommand()
        {
            if (_index < _commands.Count)
            {
                MemoryData memory = _commands[_index++];

                // Wrapping the array in VariantWrapper makes interop marshal it as a by-reference
                // VARIANT for the control's ref parameter.
                object massData = new VariantWrapper(memory.Data);

                int result = _session.ComControl.WriteExtendedMemoryRequest(_session.ResourceID,
                                                                             _session.DeviceID,
                                                                             (short)memory.Type,
                                                                             (int)memory.Address,
                                                                             ref massData,
                                                                             _requestID);
                if (!CommunicationSession.ResultIsSuccessful(result))
                {
                    _session.ComControl.WriteExtendedMemoryComplete -= new AxMultiDRXLib._DMultiDRXEvents_WriteExtendedMemoryCompleteEventHandler(ComControl_WriteExtendedMemoryComplete);

                    if (OnWriteExtendedMemory != null)
                        this.OnWriteExtendedMemory(this, new CommunicationEventArgs((CommunicationErrors)result));
                }
            }
            else
            {
                _session.ComControl.WriteExtendedMemoryComplete -= new AxMultiDRXLib._DMultiDRXEvents_WriteExtendedMemoryCompleteEventHandler(ComControl_WriteExtendedMemoryComplete);

                // fire the event
                if (OnWriteExtendedMemory != null)
                    this.OnWriteExtendedMemory(this, new CommunicationEventArgs(CommunicationErrors.Ok));
            }
        }
    }

    #endregion

    #region helpers

    /// <summary>
    /// Shares one session and one request counter across calls, so several reads and writes can be
    /// in flight at once, each told apart by its request ID.
    /// </summary>
    public class ExtendedMemoryHelper
    {
        public event DataEvent OnReadExtendedMemory;

        public event CommunicationEvent OnWriteExtendedMemory;

        private CommunicationSession _session;

        private object _lockObject = new object();
        private short _requestID;

        public ExtendedMemoryHelper(CommunicationSession session)
        {
            _session = session;
        }

        void helper_OnWriteExtendedMemory(object sender, CommunicationEventArgs args)
        {
            ((WriteExtendedMemoryHelper)sender).OnWriteExtendedMemory -= new WriteExtendedMemoryEventHandler(helper_OnWriteExtendedMemory);

            // fire the event
            if (OnWriteExtendedMemory != null)
                OnWriteExtendedMemory(args);
        }

        void _readHelper_OnReadExtendedMemory(object sender, DataEventArgs args)
        {
            ((ReadExtendedMemoryHelper)sender).OnReadExtendedMemory -= new ReadExtendedMemoryEventHandler(_readHelper_OnReadExtendedMemory);

            // fire the event
            if (OnReadExtendedMemory != null)
                this.OnReadExtendedMemory(args);
        }

        #region public
        public void WriteExtendedMemory(MemoryData memoryData, uint bufferSize)
        {
            // The lock keeps the counter increment and the helper start together when several
            // threads call at once.
            lock (_lockObject)
            {
                // The short counter wraps to a negative value after short.MaxValue and restarts at
                // 0, so IDs stay non-negative and never equal the poller's -1; the first ID issued
                // is 1.
                if ((++_requestID) < 0)
                    _requestID = 0;

                WriteExtendedMemoryHelper helper = new WriteExtendedMemoryHelper(_session);

                helper.OnWriteExtendedMemory += new WriteExtendedMemoryEventHandler(helper_OnWriteExtendedMemory);

                helper.WriteExtendedMemory(memoryData, bufferSize, _requestID);
            }
        }

        public void ReadExtendedMemory(MemoryInfo memoryInfo, uint bufferSize)
        {
            lock (_lockObject)
            {
                if ((++_requestID) < 0)
                    _requestID = 0;

                ReadExtendedMemoryHelper helper = new ReadExtendedMemoryHelper(_session);

                helper.OnReadExtendedMemory += new ReadExtendedMemoryEventHandler(_readHelper_OnReadExtendedMemory);

                // The result arrives later through OnReadExtendedMemory, unless the first request
                // fails at once; then the event fires before this call returns, still inside the
                // lock.
                helper.ReadExtendedMemory(memoryInfo, bufferSize, _requestID);
            }
        }
        #endregion
    }
    #endregion
}
