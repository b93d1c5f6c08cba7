/*
 * Keeps a plant's history entries in memory, row for row beside the history table loaded from the
 * plant connection. The constructor wraps each loaded row as an entry. Add saves a new row and
 * then appends the entry. Remove deletes the table row and the list entry at the same index, so it
 * relies on list position i matching table row i.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Database;

namespace GalleRex.Browsers.PlantManagement
{
    /// <summary>
    /// The histories archived for a plant, oldest first, kept in the history table. Adding and
    /// removing save at once and raise HistoryAdded and HistoryRemoved with the entry's index.
    /// </summary>
    public class HistoryList
    {
        private PlantConnection _connection = null;
        private DataBindingManager _history = null;
        private int _plantID = -1;
        private List<DatabaseDeviceHistory> _list = new List<DatabaseDeviceHistory>();

        public event DeviceHistoryEvent HistoryAdded;
        public event DeviceHistoryEvent HistoryRemoved;

        public HistoryList(int plantID, PlantConnection connection)
        {
            _plantID = plantID;
            _connection = connection;

            _history = _connection.GetHistoryFromID(_plantID);

            foreach (DataRow row in _history.DataTable.Rows)
                _list.Add(new DatabaseDeviceHistory(row));
        }

        /// <summary>
        /// The archived entry holding the same events, or null.
        /// </summary>
        public DatabaseDeviceHistory FindDuplicate(DeviceHistory history)
        {
            // A linear search that returns the first entry whose Equals matches, so any later
            // duplicates are never returned.
            foreach (DatabaseDeviceHistory item in _list)
                if (item.Equals(history))
                    return item;

            return null;
        }

        #region Proprietà

        internal int PlantID
        {
            get { return _plantID; }
            set { _plantID = value; }
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public DatabaseDeviceHistory this[int index]
        {
            get { return _list[index]; }
        }

        #endregion

        #region Public methods

        public void Add(byte[] data)
        {
            Add(new DatabaseDeviceHistory(data));
        }

        public void Add(DatabaseDeviceHistory item)
        {
            DataRow row = _history.NewRow();

            row["plant_id"] = _plantID;
            row["history_data"] = item.Data;
            row["date_created"] = item.DateTime;

            _history.Update();
            // Fill runs after Update, so the item takes its values from the saved row.
            item.Fill(row);

            _list.Add(item);
            // The new entry is appended last, so its index is Count - 1; the third entry gets
            // index 2.
            if (HistoryAdded != null)
                HistoryAdded(this, new DeviceHistoryEventArgs(item, _list.Count - 1));
        }

        public void Remove(int index)
        {
            // Read before deleting so the event can still carry the removed entry; an out-of-range
            // index throws here, before the table is touched.
            DatabaseDeviceHistory item = this[index];

            _history.DeleteRow(_history.DataTable.Rows[index]);
            _list.RemoveAt(index);
            if (HistoryRemoved != null)
                HistoryRemoved(this, new DeviceHistoryEventArgs(item, index));
        }

        #endregion
    }
}
