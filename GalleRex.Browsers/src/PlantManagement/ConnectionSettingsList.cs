/*
 * Keeps the connection entries of one plant as ConnectionItem objects built from the rows that
 * PlantConnection returns for the plant's ID. List position i and table row i stand for the same
 * entry. Add, Remove and Save keep the two in step, so they rely on both staying in the same
 * order.
 */
using System;
using System.Collections.Generic;
using System.Data;

using MultiDRX.Settings;
using GalleRex.Browsers.Database;

namespace GalleRex.Browsers.PlantManagement
{
    public class ConnectionSettingsList
    {
        private PlantConnection _connection = null;
        private DataBindingManager _settings = null;
        private int _plantID = -1;
        private List<ConnectionItem> _list = new List<ConnectionItem>();

        public ConnectionSettingsList(int plantID, PlantConnection connection)
        {
            _plantID = plantID;
            _connection = connection;

            _settings = _connection.GetConnectionSettingsFromID(_plantID);

            foreach (DataRow row in _settings.DataTable.Rows)
                _list.Add(new ConnectionItem(row));
        }

        public bool FindDuplicate(ConnectionSettings settings)
        {
            return FindDuplicate(settings.Settings);
        }

        /// <summary>
        /// Matches only on exact, case-sensitive equality of the settings string.
        /// </summary>
        public bool FindDuplicate(string settings)
        {
            foreach (ConnectionItem item in _list)
                if (item.Settings.Settings.Equals(settings))
                    return true;

            return false;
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

        public ConnectionItem this[int index]
        {
            get { return _list[index]; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The row is filled before Update stores it, and Fill runs afterwards, so the item is
        /// filled from the row as it stands after the update.
        /// </summary>
        public void Add(ConnectionItem item)
        {
            DataRow row = _settings.NewRow();

            row["plant_id"] = _plantID;
            row["description"] = item.Description;
            row["settings"] = item.Settings.Settings;

            _settings.Update();
            item.Fill(row);

            _list.Add(item);
        }

        public void Remove(ConnectionItem item)
        {
            // An item not in the list gives index -1, which makes the indexer throw before any row
            // is deleted.
            Remove(_list.IndexOf(item));
        }

        public void Remove(int index)
        {
            // controllo se esiste l'indice
            ConnectionItem item = this[index];

            _settings.DeleteRow(_settings.DataTable.Rows[index]);
            _list.RemoveAt(index);
        }

        /// <summary>
        /// Writes back only description changes, with one Update per changed row; settings edited
        /// on an item are neither compared nor written here.
        /// </summary>
        public void Save()
        {
            for (int i = 0; i < Count; i++)
            {
                DataRow row = _settings.DataTable.Rows[i];

                if (!this[i].Description.Equals((string)row["description"]))
                {
                    row["description"] = this[i].Description;

                    _settings.Update();
                    this[i].Fill(row);
                }
            }            
        }

        #endregion
    }
}
