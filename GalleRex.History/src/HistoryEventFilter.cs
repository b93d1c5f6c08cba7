using System;

namespace GalleRex.History
{
    /// <summary>
    /// Keeps the events whose id is not excluded and whose date lies between DateStart and DateEnd,
    /// both included. Every change raises FilterChanged.
    /// </summary>
    public class HistoryEventFilter
    {
        public event EventHandler FilterChanged;

        private uint[] _excludedIds = new uint[0];
        private DateTime _dateStart = DateTime.MinValue;
        private DateTime _dateEnd = DateTime.MaxValue;

        public uint[] ExcludedIds
        {
            get { return _excludedIds; }
            set { _excludedIds = value; OnFilterChanged(); }
        }

        public DateTime DateStart
        {
            get { return _dateStart; }
            set { _dateStart = value; OnFilterChanged(); }
        }

        public DateTime DateEnd
        {
            get { return _dateEnd; }
            set { _dateEnd = value; OnFilterChanged(); }
        }

        public bool CheckEvent(HistoryEvent evnt)
        {
            return Array.IndexOf(_excludedIds, evnt.EventID) < 0
                && evnt.DateTime >= _dateStart && evnt.DateTime <= _dateEnd;
        }

        protected void OnFilterChanged()
        {
            if (FilterChanged != null) { FilterChanged(this, EventArgs.Empty); }
        }
    }
}
