/*
 * Keeps a filtered view of a list of history events and raises FilteredListChanged after every
 * rebuild. The view is rebuilt when Source is set, when Highlight or RemoveExcluded changes, or
 * when the filter reports a change. With a source set and RemoveExcluded true, only events that
 * the filter's CheckEvent accepts are kept.
 */
using System;
using System.Collections.Generic;
using GalleRex.History;

namespace GalleRex.Browsers.Modules.Pages
{
    internal class HistoryFilteredList
    {
        public event EventHandler FilteredListChanged;

        private HistoryEventFilter _filter = new HistoryEventFilter();
        private List<HistoryEvent> _source;
        private List<HistoryEvent> _filteredList = new List<HistoryEvent>();

        private bool _removeExluded = true;
        private bool _hightLight;

        public HistoryFilteredList()
        {
            // Subscribing here makes any change to the filter's criteria rebuild the list.
            _filter.FilterChanged += new EventHandler(_filter_FilterChanged);
        }

        public HistoryEventFilter Filter { get { return _filter; } }
        public List<HistoryEvent> Source {get { return _source; } set { _source = value; UpdateFilter(); } }
        public List<HistoryEvent> FilteredList { get { return _filteredList; } }

        /// <summary>
        /// Both flag setters return early on an unchanged value, so no rebuild or event happens.
        /// </summary>
        public bool Highlight { get { return _hightLight; } set { if (_hightLight.Equals(value)) { return; } _hightLight = value; UpdateFilter(); } }
        public bool RemoveExcluded { get { return _removeExluded; } set { if (_removeExluded.Equals(value)) { return; } _removeExluded = value; UpdateFilter(); } }


        protected void UpdateFilter()
        {
            // Each rebuild replaces the list, so a FilteredList reference obtained earlier is not
            // updated.
            _filteredList = new List<HistoryEvent>();
            if (Source != null && RemoveExcluded)
            {
                _filteredList = new List<HistoryEvent>();
                foreach (HistoryEvent evt in Source) { if (Filter.CheckEvent(evt)) { _filteredList.Add(evt); } }
            }
            else
            {
                // Here FilteredList is the very Source reference (or null), not a copy.
                _filteredList = Source;
            }
            OnFilteredListChanged();
        }

        /// <summary>
        /// Segnala che la lista filtrata dell'history è stata modificata
        /// </summary>
        protected void OnFilteredListChanged() { if (FilteredListChanged != null) { FilteredListChanged(this, EventArgs.Empty); } }

        void _filter_FilterChanged(object sender, System.EventArgs e) { UpdateFilter(); }
    }
}
