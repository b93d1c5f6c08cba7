/*
 * Brings an older Access (Jet) database into line with a reference database, then fills in missing
 * sync GUIDs. UpdateDatabase opens the log and reads the user-table lists of both connections.
 * UpdateDB then walks the reference tables in order: each one is either created in the old
 * database or has its missing or resized columns rebuilt, and its missing indexes are added. Once
 * every table has been handled, missing foreign keys are added. LoadTableSchema must run for a
 * table before CreateAddColumnCmd builds that table's columns, because both share _tableSchema.
 * Each step catches its own errors, records an ExitCode through ExceptionOccurred and returns
 * false, which stops the remaining steps of UpdateDB.
 */
namespace GalleRex.BrowserOne.DatabaseSync
{
    using System;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Data.OleDb;
    using System.Windows.Forms;
    using GalleRex.Browsers.PlantManagement;
    using GalleRex.Browsers.Database;

    public partial class DatabaseUpdater
    {
        #region constants

        private const string DB_CONNECTION_STRING = "Provider=Microsoft.Jet.OLEDB.4.0;Mode=Share Exclusive;Data Source={0};Jet OLEDB:Database Password={1}";
        private const string DB_CONNECTION_STRING_NO_PWD = "Provider=Microsoft.Jet.OLEDB.4.0;Mode=Share Exclusive;Data Source={0}";
        private const string BACKUP_FILE = "_backup{0}_gallerex_db.mdb";
        /// <summary>
        /// The Jet type names put in place of WChar and VarWChar columns in CreateAddColumnCmd:
        /// Text when a length is reported, Memo when the reported length is 0.
        /// </summary>
        private const string ACCESS_TEXT = "Text";
        private const string ACCESS_MEMO = "Memo";
        /// <summary>
        /// The Jet type written instead of "Integer AUTOINCREMENT" or "Numeric AUTOINCREMENT", so
        /// an autoincrement integer column becomes a COUNTER column.
        /// </summary>
        private const string COUNTER = "COUNTER";
        private const string ALTER_TABLE = "ALTER TABLE ";
        /// <summary>
        /// The surrounding spaces matter. UpdateTable finds " ADD COLUMN name " in a generated
        /// command to rename the column it adds.
        /// </summary>
        private const string ADD_COLUMN = " ADD COLUMN ";
        private const string SET_DEFAULT = " DEFAULT {0}";
        /// <summary>
        /// {0} is the table and {1} is a comma-separated column list built by CreatePkCmd.
        /// </summary>
        private const string PRIMARY_KEY = "ALTER TABLE {0} ADD PRIMARY KEY ({1})";
        /// <summary>
        /// {0} and {1} are the referencing table and column; {2} and {3} are the referenced table
        /// and column.
        /// </summary>
        private const string FOREIGN_KEY = "ALTER TABLE {0} ADD FOREIGN KEY ({1}) REFERENCES {2}({3})";
        /// <summary>
        /// {0} is "UNIQUE" or empty, {1} the index name, {2} the table, {3} the single column.
        /// </summary>
        private const string ADD_INDEX = "CREATE {0} INDEX {1} ON {2} ({3})";
        private const string UNIQUE = "UNIQUE";
        /// <summary>
        /// The spaces on both sides keep the clause apart from the type name before it and from the
        /// length suffix after it.
        /// </summary>
        private const string AUTOINCREMENT = " AUTOINCREMENT ";

        private const string SET_PASSWORD = "ALTER DATABASE PASSWORD `{0}` ``";

        #endregion constants

        #region private fields

        private char[] DATABASE_PASSWORD = { 'P', 'L', 'A', 'C', 'E', 'H', 'O', 'L', 'D', 'E', 'R' };
        /// <summary>
        /// The database that gets altered; every DDL and UPDATE command runs on this connection.
        /// </summary>
        private PlantConnection _oldDb;
        /// <summary>
        /// The reference database, used only for reading schema.
        /// </summary>
        private PlantConnection _newDb;
        /// <summary>
        /// The table lists from ReadTables, filled once in UpdateDatabase and matched by name in
        /// UpdateDB.
        /// </summary>
        private DataTable _oldTables;
        private DataTable _newTables;
        private OleDbDataAdapter _adapter;
        /// <summary>
        /// Replaced by LoadTableSchema for each table being copied or updated; CreateAddColumnCmd
        /// reads AutoIncrement flags from it.
        /// </summary>
        private DataTable _tableSchema;
        /// <summary>
        /// Opened by UpdateDatabase and closed in its finally block; Log cannot write before or
        /// after that.
        /// </summary>
        private TextWriter _log;

        private ExitCode _exitCode;

        #endregion private fields

        #region constructors

        /// <summary>
        /// Initializes a new instance of the DatabaseUpdater class
        /// </summary>
        public DatabaseUpdater()
        {

        }

        #endregion constructors

        #region private methods

        /// <summary>
        /// Adds a timestamp to each entry. Any failure, including a writer that is not open yet or
        /// is already closed, is caught here. It then replaces ReturnValue with LogWriteError and
        /// goes to the console instead.
        /// </summary>
        private void Log(string entry)
        {
            //Catch any unlikely I/O errors, so that logging never throws.
            try
            {
                _log.WriteLine(DateTime.Now.ToString() + " - " + entry);
            }
            catch (Exception ex)
            {
                ReturnValue = ExitCode.LogWriteError;
                Console.WriteLine(ex.Message);
            }
        }

        #endregion private methods

        #region public members

        /// <summary>
        /// Esegue la query per mettere in sincronizzazione i database
        /// </summary>
        /// <param name="oldDb">Database da aggiornare</param>
        /// <param name="newDb">Database di riferimento</param>
        /// <param name="logPath">Percorso del file di log</param>
        public void UpdateDatabase(PlantConnection oldDb, PlantConnection newDb, string logPath)
        {
            // The order matters: the log must exist before Log is called, the table lists before
            // UpdateDB, and the schema changes are done before sync GUIDs are generated.
            try
            {
                if (string.IsNullOrEmpty(logPath))
                {
                    logPath = "DatabaseUpdaterLog.txt";
                }
                // A StreamWriter opened with only a path replaces any earlier log file at that
                // location.
                _log = new StreamWriter(logPath);
                Log("BROWSERONE DATABASE UPDATER");
                Log("---------------------------");

                _newDb = newDb;
                _oldDb = oldDb;

                //Recupero la lista delle Table
                _oldTables = ReadTables(_oldDb.Connection);
                _newTables = ReadTables(_newDb.Connection);

                // ReadTables returns null only after it has already recorded the error. The run
                // stops here, and the finally block still closes the log.
                if ((_oldTables == null) || (_newTables == null))
                {
                    return;
                }

                Log("Tables lists read");

                //Aggiorno le tables
                if (UpdateDB())
                {
                    // A false result from UpdateDB only skips this message. GenerateSyncGuid below
                    // still runs on whatever state the old database was left in.
                    Log("All Tables updated");
                }

                //Genero le nuove sync_guid
                if (GenerateSyncGuid())
                {
                    Log("SyncGuidGenerated");
                }
            }
            catch (Exception ex)
            {
                // This catches failures outside the individual steps, such as the log file failing
                // to open. In that case _log is still null, so the Log call inside
                // ExceptionOccurred also fails and sets LogWriteError.
                ExceptionOccurred(ex);
            }
            finally
            {
                // _log is null when the StreamWriter constructor threw.
                if (_log != null)
                {
                    _log.Close();
                }
            }
        }

        /// <summary>
        /// Processes five lists from the old database in a fixed order. The first exception skips
        /// the remaining lists, while lists that were already processed keep their changes. The
        /// exception is not logged; only SyncGuidError is recorded.
        /// </summary>
        private bool GenerateSyncGuid()
        {
            try
            {
                GenerateSyncGuid(_oldDb.GetHistoryList());
                GenerateSyncGuid(_oldDb.GetPlantList());
                GenerateSyncGuid(_oldDb.GetProfilesList());
                GenerateSyncGuid(_oldDb.GetSetupList());
                GenerateSyncGuid(_oldDb.GetAllUsers());
            }
            catch
            {
                ReturnValue = ExitCode.SyncGuidError;
                return false;
            }
            return true;

        }

        /// <summary>
        /// Assigns a new GUID only where sync_guid is empty; a DBNull value also turns into an
        /// empty string. Rows that already have a value keep it. The whole table is then passed to
        /// Update(true), even when nothing changed.
        /// </summary>
        private void GenerateSyncGuid(DataBindingManager dbManager)
        {
            foreach (DataRow row in dbManager.DataTable.Rows)
            {
                if (string.IsNullOrEmpty(row["sync_guid"].ToString()))
                {
                    row["sync_guid"] = dbManager.GenerateNewGuid();
                }
            }
            dbManager.Update(true);
        }

        /// <summary>
        /// Gets or sets a value indicating the returned value
        /// </summary>
        public ExitCode ReturnValue
        {
            get
            {
                return _exitCode;
            }
            // Only this class sets the code. Most failure paths overwrite an earlier code, while
            // ExceptionOccurred replaces only NoError.
            private set
            {
                _exitCode = value;
            }
        }

        /// <summary>
        /// Column 2 of the OLE DB Tables rowset is TABLE_NAME, and the comparison is
        /// case-sensitive. Any exception is swallowed and gives false, including the one thrown
        /// when ReadTables returned null.
        /// </summary>
        public bool TableExists(string tableName, PlantConnection connection)
        {
            bool result = false;
            try
            {
                DataTable tables = ReadTables(connection.Connection);
                foreach (DataRow row in tables.Rows)
                {
                    if (row[2].ToString().Equals(tableName))
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Column 3 of the OLE DB Columns rowset is COLUMN_NAME. As in TableExists, any failure
        /// gives false.
        /// </summary>
        public bool ColumnExists(string tableName, string columnName, PlantConnection connection)
        {
            bool result = false;
            try
            {
                DataTable columns = ReadColumns(connection.Connection, tableName);
                foreach (DataRow row in columns.Rows)
                {
                    if (row[3].ToString().Equals(columnName))
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the column exists and its CHARACTER_MAXIMUM_LENGTH (column 13)
        /// equals maxLength as text. For example, 50 matches "50", while a non-text column reports
        /// DBNull, which becomes "" and never matches.
        /// </summary>
        public bool ColumnMaxLength(string tableName, string columnName, int maxLength, PlantConnection connection)
        {
            bool result = false;
            try
            {
                DataTable columns = ReadColumns(connection.Connection, tableName);
                foreach (DataRow row in columns.Rows)
                {
                    if (row[3].ToString().Equals(columnName) && row[13].ToString() == maxLength.ToString())
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return result;
        }
        #endregion public members

        #region private methods

        /// <summary>
        /// Recupera la lista delle tabelle Access
        /// </summary>
        /// <param name="openConnection">Connessione Ole Access aperta</param>
        private DataTable ReadTables(DbOleConnection openConnection)
        {
            DataTable tables = null;

            try
            {
                // The restrictions are catalog, schema, table name and table type. Only rows of
                // type "TABLE" come back, so views and system tables are left out.
                tables = openConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            }
            catch (Exception ex)
            {
                ReturnValue = ExitCode.OleDbCommandError;
                ExceptionOccurred(ex);
            }
            return tables;
        }

        /// <summary>
        /// Recupera la lista delle colonne della tabella specificata
        /// </summary>
        /// <param name="openConnection">Connessione Ole Access aperta</param>
        /// <param name="tableName">Nome della tabella</param>
        private DataTable ReadColumns(DbOleConnection openConnection, string tableName)
        {
            DataTable columns = null;

            try
            {
                // Restricting only the third value (the table name) returns every column of that
                // one table.
                columns = openConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tableName, null });
            }
            catch (Exception ex)
            {
                ReturnValue = ExitCode.OleDbCommandError;
                ExceptionOccurred(ex);
            }

            return columns;
        }

        /// <summary>
        /// Aggiorna il Database sorgente con le Table del Database di destinazione
        /// </summary>
        private bool UpdateDB()
        {
            // Tables are matched by exact, case-sensitive name. Tables that exist only in the old
            // database are left as they are.
            string tableName;
            bool tableExists;
            try
            {
                // per ogni Table nel Database di destinazione
                foreach (DataRow newTable in _newTables.Rows)
                {
                    tableName = newTable["table_name"].ToString();
                    tableExists = false;

                    // cerco tale Table tra quelle del Database sorgente
                    foreach (DataRow oldTable in _oldTables.Rows)
                        if (oldTable["table_name"].ToString().Equals(tableName))
                        {
                            tableExists = true; //se lo trovo esco altrimenti aggiungo la Table
                            break;
                        }

                    if (!tableExists)
                    {
                        Log("Missing table in destination database: table will be copied");
                        if (!CopyTable(tableName))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        Log("Matching table found: verifying if update is required");

                        if (!UpdateTable(tableName))
                        {
                            return false;
                        }
                    }

                    // This runs for copied tables too. A copied table's primary-key index still
                    // counts as present because of the PRIMARY_KEY clause in UpdateIndexes, even
                    // if the old database names it differently.
                    if (! UpdateIndexes(tableName))
                    {
                        return false;
                    }

                }

                // Foreign keys come last so that every referenced table has already been created
                // by the loop above.
                if (!UpdateForeignKeys())
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                ReturnValue = ExitCode.OleDbCommandError;
                ExceptionOccurred(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Crea la tabella di Schema della tabella specificata
        /// </summary>
        /// <param name="tableName">Nome della tabella</param>
        private void LoadTableSchema(string tableName)
        {
            //create table schema
            _adapter = _newDb.Connection.PerformOleDBQuery("SELECT * FROM [" + tableName + "] WHERE 1=0");
            // "WHERE 1=0" returns no rows, so FillSchema gets only column metadata from the
            // reference table, including AutoIncrement.
            _tableSchema = new DataTable();
            _adapter.FillSchema(_tableSchema, SchemaType.Source);
        }

        /// <summary>
        /// Aggiunge una Table nel Database sorgente utilizzando la Table del Database di
        /// destinazione come riferimento.
        /// </summary>
        /// <param name="tableName">Tabella da copiare</param>
        private bool CopyTable(string tableName)
        {
            // Called outside the try block, so a failure here reaches UpdateDB's catch instead of
            // this method's.
            LoadTableSchema(tableName);

            OleDbCommand command;
            DataTable columns;
            DataTable keys;

            try
            {
                Log("Creating table...");
                // The table is created by name first. Its columns are then added one at a time by
                // reusing the same command object with a new CommandText.
                command = _oldDb.Connection.CreateCommand("CREATE TABLE " + tableName);
                command.ExecuteNonQuery();

                Log("Copying table structure...");

                columns = _newDb.Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tableName, null });
                foreach (DataRow columnInfo in columns.Rows)
                {
                    command.CommandText = CreateAddColumnCmd(columnInfo);
                    command.ExecuteNonQuery();
                }
                Log("Structured copied");

                //Aggiungo la chiave primaria
                Log("Updating Primary Key...");
                // The restrictions are catalog, schema and table name; a composite key returns one
                // row per column.
                keys = _newDb.Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new object[] { null, null, tableName});
                command.CommandText = CreatePkCmd(keys);
                command.ExecuteNonQuery();
                Log("Primary Key Updated");

                Log("Table Created");
            }
            catch (Exception ex)
            {
                ReturnValue = ExitCode.OleDbCommandError;
                ExceptionOccurred(ex);
               return false;
            }

            return true;
        }

        /// <summary>
        /// Aggiunge le nuove colonne della Table di destinazione nella Table sorgente
        /// </summary>
        /// <param name="tableName">Nome della tabella</param>
        private bool UpdateTable(string tableName)
        {
            // This has to come before CreateAddColumnCmd, which looks up the AutoIncrement flag of
            // each column in _tableSchema.
            LoadTableSchema(tableName);

            DataTable newColumns;
            DataTable oldColumns;
            bool columnExists;
            bool differentCollen;
            OleDbCommand commandAddColumn;
            OleDbCommand commandDropColumn;

            try
            {
                //preparo le due tabelle contenenti le colonne da confrontare
                newColumns = _newDb.Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tableName, null });
                oldColumns = _oldDb.Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tableName, null });

                // Only reference columns are visited, so a column that exists only in the old
                // table is kept. Data types are not compared; only presence and character length
                // are.
                foreach (DataRow newColumnInfo in newColumns.Rows)
                {
                    columnExists = false;
                    differentCollen = false;

                    //Nel caso ci fosse una colonna non presente, va aggiunta
                    foreach (DataRow oldColumnInfo in oldColumns.Rows)
                        if (oldColumnInfo["column_name"].ToString() == newColumnInfo["column_name"].ToString())
                        {
                            columnExists = true;
                            // The lengths are compared as text; for example "50" and "100" differ,
                            // so the column is rebuilt.
                            if (oldColumnInfo["character_maximum_length"].ToString() != newColumnInfo["character_maximum_length"].ToString())
                                differentCollen = true;
                        }

                    if (!columnExists)
                    {
                        Log("Updating Column...");
                        commandAddColumn = _oldDb.Connection.CreateCommand(CreateAddColumnCmd(newColumnInfo));
                        commandAddColumn.ExecuteNonQuery();
                        Log("Column Updated");
                    }
                    else if(differentCollen)
                    {
                        Log("Updating Column...");
                        // A changed length is applied by dropping the column and adding it again.
                        // The values stored in that column of the old database are kept in a copy
                        // column meanwhile.
                        string columnName = newColumnInfo["column_name"].ToString();
                        string copyName = columnName + "_copy";
                        string addColumn = CreateAddColumnCmd(newColumnInfo);
                        // Example: "ALTER TABLE Plants ADD COLUMN Name Text(100)" becomes "ALTER
                        // TABLE Plants ADD COLUMN Name_copy Text(100)". This relies on
                        // CreateAddColumnCmd putting a space right after the column name.
                        _oldDb.Connection.CreateCommand(addColumn.Replace(ADD_COLUMN + columnName + " ", ADD_COLUMN + copyName + " ")).ExecuteNonQuery();
                        _oldDb.Connection.CreateCommand(String.Format("UPDATE {0} SET {1} = {2}", tableName, copyName, columnName)).ExecuteNonQuery();
                        // The original column can only be dropped after its values have been
                        // copied out on the line above.
                        commandDropColumn = _oldDb.Connection.CreateCommand(String.Format("ALTER TABLE {0} DROP COLUMN {1}", tableName, columnName));
                        commandDropColumn.ExecuteNonQuery();
                        commandAddColumn = _oldDb.Connection.CreateCommand(addColumn);
                        commandAddColumn.ExecuteNonQuery();
                        // The values are moved back from the copy into the re-added column before
                        // the copy is dropped.
                        _oldDb.Connection.CreateCommand(String.Format("UPDATE {0} SET {1} = {2}", tableName, columnName, copyName)).ExecuteNonQuery();
                        _oldDb.Connection.CreateCommand(String.Format("ALTER TABLE {0} DROP COLUMN {1}", tableName, copyName)).ExecuteNonQuery();
                        Log("Column Updated");
                    }
                }
                Log("Table Updated");
            }
            catch (Exception ex)
            {
                ReturnValue = ExitCode.OleDbCommandError;
                ExceptionOccurred(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Aggiunge le Foreign Key mancanti delle Table
        /// </summary>
        private bool UpdateForeignKeys()
        {
            DataTable newForeignKeys;
            DataTable oldForeignKeys;
            bool foreignKeyExists;
            OleDbCommand forekeyCommand;

            try
            {
                Log("Updating Foreign Keys...");

                //preparo le due tabelle contenenti le foreign key da confrontare
                newForeignKeys = _newDb.Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Foreign_Keys, new object[] { null, null, null, null, null, null });
                // Six null restrictions return every foreign key in the database, not only those
                // of one table.
                oldForeignKeys = _oldDb.Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Foreign_Keys, new object[] { null, null, null, null, null, null });

                // Each row is one column pair. It is handled on its own and gives a single-column
                // constraint, matched on both table names and both column names.
                foreach (DataRow newFKinfo in newForeignKeys.Rows)
                {
                    foreignKeyExists = false;

                    //Nel caso ci fosse una FK non presente, va aggiunta
                    foreach (DataRow oldFKinfo in oldForeignKeys.Rows)
                        if (oldFKinfo["pk_column_name"].ToString() == newFKinfo["pk_column_name"].ToString()
                            && oldFKinfo["pk_table_name"].ToString() == newFKinfo["pk_table_name"].ToString()
                            && oldFKinfo["fk_column_name"].ToString() == newFKinfo["fk_column_name"].ToString()
                            && oldFKinfo["fk_table_name"].ToString() == newFKinfo["fk_table_name"].ToString())
                            foreignKeyExists = true;

                    if (!foreignKeyExists )
                    {
                        forekeyCommand = _oldDb.Connection.CreateCommand(CreateFkCmd(newFKinfo));
                        forekeyCommand.ExecuteNonQuery();
                    }
                }
                Log("Foreign Keys Updated");
            }
            catch (Exception ex)
            {
                ReturnValue = ExitCode.OleDbCommandError;
                ExceptionOccurred(ex);
                return false;
            }

            return true;
        }


        private bool UpdateIndexes(string tableName)
        {

            DataTable newIndexes;
            DataTable oldIndexes;
            bool indexExists;
            OleDbCommand indexCommand;

            try
            {
                //preparo le due tabelle contenenti gli index da confrontare
                newIndexes = _newDb.Connection.GetSchema("Indexes", new string[] { null,null,null, null,tableName });
                // The fifth restriction of the Indexes schema is the table name; indexes have one
                // row per indexed column.
                oldIndexes = _oldDb.Connection.GetSchema("Indexes", new string[] { null,null,null ,null,tableName  });

                foreach (DataRow newIxInfo in newIndexes.Rows)
                {
                    indexExists = false;

                    //Nel caso ci fosse un Index non presente, va aggiunto
                    foreach (DataRow oldIxInfo in oldIndexes.Rows)
                        if (oldIxInfo["column_name"].ToString() == newIxInfo["column_name"].ToString()
                            && (oldIxInfo["index_name"].ToString() == newIxInfo["index_name"].ToString()
                                || ((bool)oldIxInfo["PRIMARY_KEY"] && (bool)newIxInfo["PRIMARY_KEY"])))
                            indexExists = true;

                    if (!indexExists)
                    {
                        indexCommand = _oldDb.Connection.CreateCommand(CreateIxCmd(newIxInfo));
                        indexCommand.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                ReturnValue = ExitCode.OleDbCommandError;
                ExceptionOccurred(ex);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Builds one ALTER TABLE ... ADD COLUMN statement from a Columns schema row. Example:
        /// VarWChar with length 50 gives "ALTER TABLE T ADD COLUMN Name Text(50)". WChar with
        /// length 0 gives "... Name Memo". An autoincrement Integer gives "... Id COUNTER".
        /// </summary>
        private string CreateAddColumnCmd(DataRow columnsInfo)
        {
            string mDataType = string.Empty;
            string mScaleType = string.Empty;
            string metadataDataType = string.Empty;
            string metadataAutoincremental = string.Empty;

            // data_type holds the OLE DB type code. Types that match no case below keep the enum
            // name as their SQL type, for example Boolean.
            OleDbType oleDbDataType = (OleDbType)columnsInfo["data_type"];
            mDataType = oleDbDataType.ToString();


            // The column must exist in the reference schema loaded by LoadTableSchema for the same
            // table, because this indexer returns no column for an unknown name.
            if (_tableSchema.Columns[columnsInfo["column_name"].ToString()].AutoIncrement)
            {
                metadataAutoincremental = AUTOINCREMENT; // prepare "autoincrement in definition" sql clause
            }

            switch (oleDbDataType)
            {
                //numeric types
                case OleDbType.Integer:
                case OleDbType.Numeric:
                    // For these two types, COUNTER already implies autoincrement, so the separate
                    // clause is cleared.
                    if (metadataAutoincremental == AUTOINCREMENT)
                    {
                        mDataType = COUNTER;
                        metadataAutoincremental = string.Empty; // disable "autoincrement" regular clause
                    }
                    break;

                case OleDbType.BSTR:
                case OleDbType.Char:
                case OleDbType.WChar:
                case OleDbType.VarChar:
                case OleDbType.LongVarChar:
                case OleDbType.VarWChar:
                case OleDbType.LongVarWChar:
                    // The other text types keep their OleDbType name and only get the length
                    // suffix; only the two wide types are renamed.
                    metadataDataType = "(" + columnsInfo["character_maximum_length"].ToString() + ")";
                    if (oleDbDataType == OleDbType.WChar || oleDbDataType == OleDbType.VarWChar)
                    {
                        if (metadataDataType == "(0)")
                        {
                            metadataDataType = string.Empty;
                            mDataType = ACCESS_MEMO;
                        }
                        else
                        {
                            mDataType = ACCESS_TEXT;
                        }
                    }
                    break;

                case OleDbType.Binary:
                case OleDbType.VarBinary:
                case OleDbType.LongVarBinary:
                        // Binary lengths are also read from character_maximum_length.
                        metadataDataType = "(" + columnsInfo["character_maximum_length"].ToString() + ")";
                    break;


            }

            StringBuilder cmd = new StringBuilder();
            cmd.Append(ALTER_TABLE);
            cmd.Append(columnsInfo["table_name"]);
            cmd.Append(ADD_COLUMN);
            cmd.Append(columnsInfo["column_name"]);
            cmd.Append(" ");
            cmd.Append(mDataType);
            cmd.Append(metadataAutoincremental);
            cmd.Append(metadataDataType);

            // The default text from the schema is inserted as it is, with no added quoting.
            if ((bool)columnsInfo["COLUMN_HASDEFAULT"])
            {
                string m_default = columnsInfo["column_default"].ToString(); // already contains quotes for text fields
                cmd.Append(string.Format(SET_DEFAULT, m_default));
            }
            return cmd.ToString();
        }

        private string CreatePkCmd(DataTable pkTable)
        {
            // Every row is used, so a composite key gets all its columns. A table
            // without a primary key has no rows here, and the indexer throws. CopyTable then
            // returns false after the table has already been created.
            string table = pkTable.Rows[0]["TABLE_NAME"].ToString();
            string column = pkTable.Rows[0]["COLUMN_NAME"].ToString();
            for (int i = 1; i < pkTable.Rows.Count; i++)
                column += ", " + pkTable.Rows[i]["COLUMN_NAME"].ToString();
            // Example: rows Id and Code for table Plants give "ALTER TABLE Plants ADD PRIMARY KEY
            // (Id, Code)".
            return string.Format(PRIMARY_KEY, table, column);
        }

        private string CreateFkCmd(DataRow fkInfo)
        {
            string referenceCol = fkInfo["pk_column_name"].ToString();
            string referenceTable = fkInfo["pk_table_name"].ToString();
            // DataRow name lookup ignores case, so "FK_COLUMN_NAME" finds the same column as the
            // lower-case names.
            string keysCol = fkInfo["FK_COLUMN_NAME"].ToString();
            string keysTable = fkInfo["fk_table_name"].ToString();
            // Example: Orders.PlantId referencing Plants.Id gives "ALTER TABLE Orders ADD FOREIGN
            // KEY (PlantId) REFERENCES Plants(Id)".
            return string.Format(FOREIGN_KEY, keysTable, keysCol, referenceTable, referenceCol);
        }

        private string CreateIxCmd(DataRow IxInfo)
        {
            // A non-unique index leaves {0} empty, which gives "CREATE  INDEX" with two spaces.
            string unique = (bool)IxInfo["UNIQUE"] ? UNIQUE : String.Empty;
            string column = IxInfo["column_name"].ToString();
            string indexName = IxInfo["index_name"].ToString();
            string table = IxInfo["table_name"].ToString();

            // The statement is logged before it runs, so a failing index shows up in the log right
            // before the error message.
            Log(String.Format(ADD_INDEX, unique, indexName, table, column));
            return String.Format(ADD_INDEX, unique, indexName, table, column);
        }

        private void ExceptionOccurred(Exception ex)
        {
            Log(ex.Message);
            Console.WriteLine(ex.Message);

            // Keeps a specific code such as OleDbCommandError that the caller set just before.
            // Only a run that still reports NoError is marked UnknownError.
            if (ReturnValue == ExitCode.NoError)
            {
                ReturnValue = ExitCode.UnknownError;
            }
        }

        #endregion private methods
    }
}
