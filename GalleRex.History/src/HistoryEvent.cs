using System;

namespace GalleRex.History
{
    /// <summary>
    /// One event of a panel history. The base record holds, from its first byte: the event id
    /// (2 bytes, most significant first), the parameter (2 bytes, most significant first), then
    /// day, month, year from 2000, hour, minute and second (1 byte each). Derived events read
    /// further bytes of longer records in ParseData and set Groups.
    /// Description and Details are decoded by the decoder given to the constructor.
    /// </summary>
    public class HistoryEvent
    {
        public const uint HISTORY_EVENT_SIZE = 10;

        /// <summary>
        /// Event 0 with parameter 0 and no decoder, used to verify decoding patterns.
        /// </summary>
        public static readonly HistoryEvent DefaultEmpty = new HistoryEvent();

        private HistoryEventDecoder _decoder;
        private uint _eventId;
        private uint _parameter;
        private DateTime _dateTime = DateTime.MinValue;
        private EventGroups _groups = new EventGroups(new bool[0], 1);

        private HistoryEvent() { }

        /// <summary>
        /// Reads the index-th record of array, each record EventSize bytes long.
        /// </summary>
        public HistoryEvent(byte[] array, int index, HistoryEventDecoder decoder)
        {
            _decoder = decoder;
            ParseData(array, index);
        }

        protected virtual void ParseData(byte[] array, int index)
        {
            uint offset = CalculateEventOffset(index);
            _eventId = (uint)((array[offset] << 8) | array[offset + 1]);
            _parameter = (uint)((array[offset + 2] << 8) | array[offset + 3]);
            _dateTime = new DateTime(2000 + array[offset + 6], array[offset + 5], array[offset + 4],
                array[offset + 7], array[offset + 8], array[offset + 9]);
        }

        protected uint CalculateEventOffset(int index)
        {
            return (uint)index * EventSize;
        }

        public virtual uint EventSize { get { return HISTORY_EVENT_SIZE; } }

        public uint EventID { get { return _eventId; } }

        public uint Parameter { get { return _parameter; } }

        public DateTime DateTime { get { return _dateTime; } }

        public EventGroups Groups
        {
            get { return _groups; }
            protected set { _groups = value; }
        }

        public string Description
        {
            get { return _decoder.GetEventDescription(_eventId); }
        }

        public string Details
        {
            get { return _decoder.GetEventDetailsDescription(this); }
        }
    }
}
