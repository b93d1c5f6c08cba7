/*
 * Keeps one query's rows in a DataTable behind a WinForms BindingSource and writes edits back
 * through an OleDb adapter. Each constructor builds the adapter, attaches a command builder for
 * the write commands, loads schema and rows, and prepares the command that reads the last inserted
 * id. Update stamps the audit columns before writing and then reloads. During the write, the
 * RowUpdated handler copies each new database key into its inserted row.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace GalleRex.Browsers.Database
{
    public class DataBindingManager : DatabaseSyncSource
    {
        private OleDbDataAdapter _dAdapter;
        /// <summary>
        /// Command from dbConn.RecoverLastId, run after each successful insert to read the key the
        /// database assigned.
        /// </summary>
        private OleDbCommand _lastId;
        private DataTable _dataTable = new DataTable();
        private BindingSource _bSource = new BindingSource();

        public DataBindingManager(string query, DbOleConnection dbConn)
        {
            _dAdapter = dbConn.PerformOleDBQuery(query);

            // Hooked before any Update, so inserted rows can receive their keys.
            _dAdapter.RowUpdated += new OleDbRowUpdatedEventHandler(_dAdapter_RowUpdated);

            // The builder creates the insert, update and delete commands from the select command
            // and works through the adapter, so it is not kept in a field.
            OleDbCommandBuilder cmdB = new OleDbCommandBuilder(_dAdapter);

            // FillSchema runs before Fill so the table gets its primary key, which the RowUpdated
            // handler reads and which lets later Fill calls merge rows by key instead of appending
            // duplicates.
            _dAdapter.FillSchema(_dataTable, SchemaType.Mapped);
            _dAdapter.Fill(_dataTable);

            _bSource.DataSource = _dataTable;

            _lastId = dbConn.RecoverLastId();
        }

        /// <summary>
        /// Parameters are added in array order, which is the order OleDb matches against the
        /// placeholders in the query.
        /// </summary>
        public DataBindingManager(DbOleConnection dbConn, string selectCmdQuery, params OleDbParameter[] selectCmdParameters)
        {
            OleDbCommand selectCmd = dbConn.CreateCommand(selectCmdQuery);
            //Add parameters
            for (int i = 0; i < selectCmdParameters.Length; i++)
            {
                selectCmd.Parameters.Add(selectCmdParameters[i]);
            }
            _dAdapter = new OleDbDataAdapter(selectCmd);

            _dAdapter.RowUpdated += new OleDbRowUpdatedEventHandler(_dAdapter_RowUpdated);

            OleDbCommandBuilder cmdB = new OleDbCommandBuilder(_dAdapter);

            _dAdapter.FillSchema(_dataTable, SchemaType.Mapped);
            _dAdapter.Fill(_dataTable);

            _bSource.DataSource = _dataTable;

            _lastId = dbConn.RecoverLastId();
        }

        public DataRow NewRow()
        {
            // The row is added to the table at once, so it is in state Added and the next Update
            // inserts it.
            DataRow result = _dataTable.NewRow();
            _dataTable.Rows.Add(result);
            return result;
        }

        public void DeleteRow(DataRow row)
        {
            // Delete marks the row, Update writes the deletion at once, and the table is then
            // reloaded.
            row.Delete();
            Update();
            Refresh();
        }

        public BindingSource Source { get { return _bSource; } }
        public DataTable DataTable { get { return _dataTable; } }

        public DataRow GetRowByCellValue(string tag, string value)
        {
            // Linear scan that returns the first row whose cell text equals value, or null; a
            // DBNull cell gives empty text, so "" matches null cells.
            foreach (DataRow row in _dataTable.Rows)
            {
                if (row[tag].ToString().Equals(value))
                {
                    return row;
                }
            }

            return null;
        }

        public string GetValueFromCurrentRow(string columnName)
        {
            // Current is the row the binding source points at; with no current row the method
            // returns an empty string.
            DataRowView cRow = (DataRowView)_bSource.Current;
            if (cRow == null)
                return string.Empty;
            return cRow[columnName].ToString();
        }

        public void SetValueInCurrentRow(string columnName, string value)
        {
            DataRowView cRow = (DataRowView)_bSource.Current;
            if (cRow == null)
                return;

            // Ignored when there is no current row; the string is stored and the DataTable
            // converts it to the column type.
            cRow[columnName] = value;
        }

        public void Update()
        {
            Update(false);
        }

        public void Update(bool databaseSync)
        {
            // Local edits get their audit columns stamped and are reloaded after writing; with
            // databaseSync set, rows are written exactly as they are.
            if (!databaseSync)
            {
                foreach (DataRow row in _dataTable.Rows)
                {
                    // date_created is set only on new rows that do not have it yet; date_last_mod
                    // is refreshed on every new or changed row.
                    if (_dataTable.Columns.Contains("date_created") && row.RowState == DataRowState.Added && row["date_created"] == System.DBNull.Value)
                    {
                        row["date_created"] = System.DateTime.Now;
                    }

                    if (_dataTable.Columns.Contains("date_last_mod"))
                    {
                        if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                        {
                            row["date_last_mod"] = System.DateTime.Now;
                        }
                    }

                    if (_dataTable.Columns.Contains("sync_guid"))
                    {
                        if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                        {
                            if (string.IsNullOrEmpty(row["sync_guid"].ToString()))
                            {
                                row["sync_guid"] = GenerateNewGuid();
                            }
                        }
                    }
                }

                _dAdapter.Update(_dataTable);
                Refresh();
            }
            else
            {
                _dAdapter.Update(_dataTable);
            }
        }

        public string GenerateNewGuid()
        {
            string result;
            System.Guid guid = System.Guid.NewGuid();
            // Format "N" gives 32 hex digits; a new one is drawn while any row in the in-memory
            // table already holds it.
            result = guid.ToString("N");

            DataRow[] merda = _dataTable.Select("sync_guid = '" + result + "'");
            while (merda.Length > 0)
            {
                result = System.Guid.NewGuid().ToString("N");
                merda = _dataTable.Select("sync_guid = '" + result + "'");
            }

            return result;
        }

        public void Refresh()
        {
            _dAdapter.Fill(_dataTable);
        }

        private void _dAdapter_RowUpdated(object sender, OleDbRowUpdatedEventArgs e)
        {
            if (e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert)
            {
                DataColumn[] keys = e.Row.Table.PrimaryKey;

                if (keys != null && keys.Length == 1)
                {
                    // The value read through _lastId is parsed as an int and written into the
                    // table's only key column.
                    int err = int.Parse(_lastId.ExecuteScalar().ToString());
                    e.Row[keys[0]] = err;

                    // AcceptChanges keeps the assigned key from leaving the row Modified after the
                    // insert.
                    e.Row.AcceptChanges();
                }
            }
        }
    }
}
