using System.Data;
using System.Windows.Forms;
using GalleRex.Browsers.Database;
using Npgsql;

namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// The server side of DataBindingManager: wraps one query on the sync server as a DataTable and
    /// a BindingSource. Before saving it stamps the date and sync columns, and after each insert it
    /// writes the key that the table's sequence has just given (see SetLastIdData) back into the row.
    /// A join is read only: it gets no command builder and Refresh reloads it whole.
    /// </summary>
    public class PgDataBindingManager : DatabaseSyncSource
    {
        private NpgsqlDataAdapter _dAdapter;
        private NpgsqlCommand _lastId;
        private bool _isJoin;
        private DataTable _dataTable = new DataTable();
        private BindingSource _bSource = new BindingSource();

        public PgDataBindingManager(string query, PostgreSqlWrapper wrapper, bool isJoin)
        {
            _isJoin = isJoin;
            _dAdapter = wrapper.PerformQuery(query);
            _dAdapter.RowUpdated += new NpgsqlRowUpdatedEventHandler(_dAdapter_RowUpdated);

            if (!isJoin)
            {
                // Attached to the adapter, the builder derives the insert, update and delete commands.
                NpgsqlCommandBuilder cmdB = new NpgsqlCommandBuilder(_dAdapter);
                _dAdapter.FillSchema(_dataTable, SchemaType.Mapped);
            }
            _dAdapter.Fill(_dataTable);

            _bSource.DataSource = _dataTable;
        }

        public BindingSource Source { get { return _bSource; } }
        public DataTable DataTable { get { return _dataTable; } }

        /// <summary>
        /// Names the sequence of the table's serial key, read after every insert.
        /// </summary>
        public void SetLastIdData(PostgreSqlWrapper wrapper, string tableName, string primaryKey)
        {
            _lastId = wrapper.RecoverLastId(tableName, primaryKey);
        }

        public void Update()
        {
            Update(false);
        }

        /// <summary>
        /// With databaseSync set, rows are written exactly as they stand, with no timestamps, no
        /// new sync_guid and no reload.
        /// </summary>
        public void Update(bool databaseSync)
        {
            if (!databaseSync)
            {
                foreach (DataRow row in _dataTable.Rows)
                {
                    if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                        continue;
                    if (_dataTable.Columns.Contains("date_created") && row.RowState == DataRowState.Added && row["date_created"] == System.DBNull.Value)
                        row["date_created"] = System.DateTime.Now;
                    if (_dataTable.Columns.Contains("date_last_mod"))
                        row["date_last_mod"] = System.DateTime.Now;
                    if (_dataTable.Columns.Contains("sync_guid") && string.IsNullOrEmpty(row["sync_guid"].ToString()))
                        row["sync_guid"] = GenerateNewGuid();
                }
                _dAdapter.Update(_dataTable);
                Refresh();
            }
            else
            {
                _dAdapter.Update(_dataTable);
            }
        }

        /// <summary>
        /// 32 hex digits, not used by any row already loaded into the table.
        /// </summary>
        public string GenerateNewGuid()
        {
            string result = System.Guid.NewGuid().ToString("N");
            while (_dataTable.Select("sync_guid = '" + result + "'").Length > 0)
                result = System.Guid.NewGuid().ToString("N");
            return result;
        }

        public void Refresh()
        {
            if (_isJoin)
                _dataTable.Clear();
            _dAdapter.Fill(_dataTable);
        }

        private void _dAdapter_RowUpdated(object sender, NpgsqlRowUpdatedEventArgs e)
        {
            if (_lastId == null || e.Status != UpdateStatus.Continue || e.StatementType != System.Data.StatementType.Insert)
                return;
            DataColumn[] keys = e.Row.Table.PrimaryKey;
            if (keys != null && keys.Length == 1)
            {
                // currval runs on the connection that made the insert, which the adapter keeps open.
                e.Row[keys[0]] = System.Convert.ToInt32(_lastId.ExecuteScalar());
                e.Row.AcceptChanges();
            }
        }
    }
}
