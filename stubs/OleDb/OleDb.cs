// Stand-in for Jet OLE DB: the System.Data.OleDb classes and members that the program calls, handing on
// to SQLite through Mono.Data.Sqlite (Mono's System.Data throws "OleDb is not implemented"). Compiled as
// source into BrowserOne.exe, so these types win over System.Data's for its callers (warning CS0436).
// The local database (.mdb) is an SQLite file; the Jet password is not applied. The Jet SQL the program
// sends runs as written: '?' markers, @@IDENTITY, and the Jet DDL that SQLite lacks (CREATE TABLE without
// columns, ADD PRIMARY KEY, ADD FOREIGN KEY) are translated here. Jet has no 64-bit integers, so SQLite
// integers come back as Int32. Schema rowsets: tables, columns, primary and foreign keys, indexes.
// Jet's Excel driver ("Extended Properties=Excel 8.0") hands on to NPOI: the .xls workbook is read on Open
// and written back on Close, and INSERT INTO [Sheet$] VALUES (...) adds a row of the parameters below the
// sheet's last row.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        SmallInt = 2, Integer = 3, Double = 5, Date = 7, BSTR = 8, Boolean = 11, UnsignedTinyInt = 17,
        Binary = 128, Char = 129, WChar = 130, Numeric = 131,
        VarChar = 200, LongVarChar = 201, VarWChar = 202, LongVarWChar = 203, VarBinary = 204, LongVarBinary = 205
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Primary_Keys = new Guid("c8b5224c-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Foreign_Keys = new Guid("c8b522c4-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbConnection : DbConnection
    {
        private string _connectionString;
        private SqliteConnection _sqlite;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { _connectionString = connectionString; }

        private HSSFWorkbook _workbook;
        private ICellStyle _dateStyle;

        internal SqliteConnection Sqlite { get { return _sqlite; } }
        internal HSSFWorkbook Workbook { get { return _workbook; } }
        internal ICellStyle DateStyle { get { return _dateStyle; } }

        public override string ConnectionString { get { return _connectionString; } set { _connectionString = value; } }
        public override string Database { get { return string.Empty; } }
        public override string DataSource { get { return Property("Data Source"); } }

        private string Property(string name)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder();
            b.ConnectionString = _connectionString;
            object value;
            return b.TryGetValue(name, out value) ? value.ToString() : string.Empty;
        }
        /// <summary>
        /// A fixed version string whatever the connection's state, whereas the real OleDbConnection
        /// asks the provider and throws InvalidOperationException while the connection is closed.
        /// </summary>
        public override string ServerVersion { get { return "04.00.0000"; } }
        public override ConnectionState State { get { return _workbook != null ? ConnectionState.Open : _sqlite == null ? ConnectionState.Closed : _sqlite.State; } }

        public override void Open()
        {
            string path = DataSource;
            if (!IO.File.Exists(path))
                throw new OleDbException("Could not find file '" + path + "'.");
            if (Property("Extended Properties").IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                using (IO.FileStream file = IO.File.OpenRead(path))
                    _workbook = new HSSFWorkbook(file);
                _dateStyle = _workbook.CreateCellStyle();
                _dateStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("m/d/yy h:mm");
                return;
            }
            _sqlite = new SqliteConnection("Data Source=" + path);
            _sqlite.Open();
        }

        public override void Close()
        {
            if (_workbook != null)
            {
                using (IO.FileStream file = IO.File.Create(DataSource))
                    _workbook.Write(file);
                _workbook = null;
            }
            if (_sqlite != null)
            {
                _sqlite.Close();
                _sqlite = null;
            }
        }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        /// <summary>
        /// Returns SQLite's own transaction object rather than an OleDbTransaction as the real
        /// connection does; commands use it only through the cast to SqliteTransaction in
        /// Translate.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return _sqlite.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new OleDbCommand(null, this); }

        internal DataTable Query(string sql)
        {
            DataTable result = new DataTable();
            using (SqliteCommand cmd = new SqliteCommand(sql, _sqlite))
            using (SqliteDataReader reader = cmd.ExecuteReader())
                result.Load(reader);
            return result;
        }

        private List<string> TableNames(object tableRestriction)
        {
            List<string> names = new List<string>();
            foreach (DataRow row in Query("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%' ORDER BY name").Rows)
            {
                string name = row[0].ToString();
                if (tableRestriction == null || name.Equals(tableRestriction.ToString(), StringComparison.OrdinalIgnoreCase))
                    names.Add(name);
            }
            return names;
        }

        private static object Restriction(object[] restrictions, int index)
        {
            return restrictions != null && restrictions.Length > index && restrictions[index] != null && !(restrictions[index] is DBNull) ? restrictions[index] : null;
        }

        private static DataTable NewTable(params string[] columns)
        {
            DataTable table = new DataTable();
            foreach (string c in columns)
            {
                string[] nameType = c.Split(':');
                table.Columns.Add(nameType[0], nameType.Length > 1 ? Type.GetType("System." + nameType[1]) : typeof(string));
            }
            return table;
        }

        // Jet type and length of an SQLite declared type such as "Text(50)", "Memo", "COUNTER".
        private static void JetType(string declared, out OleDbType type, out object length)
        {
            Match m = Regex.Match(declared ?? string.Empty, @"^\s*(\w+)\s*(?:\(\s*(\d+)\s*\))?");
            string name = m.Groups[1].Value.ToUpperInvariant();
            length = DBNull.Value;
            switch (name)
            {
                case "TEXT": case "VARCHAR": case "CHAR": case "NVARCHAR":
                    type = OleDbType.WChar;
                    length = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 255;
                    break;
                case "MEMO": case "LONGTEXT":
                    type = OleDbType.WChar; length = 0; break;
                case "BINARY": case "VARBINARY": case "LONGBINARY": case "OLEOBJECT": case "BLOB": case "IMAGE":
                    type = OleDbType.Binary; length = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0; break;
                case "DATETIME": case "DATE": type = OleDbType.Date; break;
                case "YESNO": case "BIT": case "BOOLEAN": type = OleDbType.Boolean; break;
                case "DOUBLE": case "FLOAT": case "REAL": type = OleDbType.Double; break;
                case "SHORT": case "SMALLINT": type = OleDbType.SmallInt; break;
                case "BYTE": type = OleDbType.UnsignedTinyInt; break;
                default: type = OleDbType.Integer; break;
            }
        }

        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            // Only the table-name restriction (index 2) is honoured, plus the type restriction for
            // Tables, and Foreign_Keys ignores even the table name; the real provider also filters
            // on catalog, schema and column restrictions.
            object tableRestriction = Restriction(restrictions, 2);
            if (schema == OleDbSchemaGuid.Tables)
            {
                DataTable result = NewTable("TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE", "TABLE_GUID:Guid", "DESCRIPTION");
                object type = Restriction(restrictions, 3);
                // Only rows typed "TABLE" appear, whereas the real Jet Tables rowset also lists
                // views and system tables under other TABLE_TYPE values.
                if (type == null || type.ToString() == "TABLE")
                    foreach (string name in TableNames(tableRestriction))
                        result.Rows.Add(null, null, name, "TABLE");
                return result;
            }
            if (schema == OleDbSchemaGuid.Columns)
            {
                DataTable result = NewTable("TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "COLUMN_NAME", "COLUMN_GUID:Guid", "COLUMN_PROPID:Int64",
                    "ORDINAL_POSITION:Int64", "COLUMN_HASDEFAULT:Boolean", "COLUMN_DEFAULT", "COLUMN_FLAGS:Int64", "IS_NULLABLE:Boolean",
                    "DATA_TYPE:Int32", "TYPE_GUID:Guid", "CHARACTER_MAXIMUM_LENGTH:Int64");
                foreach (string table in TableNames(tableRestriction))
                    foreach (DataRow c in Query("PRAGMA table_info([" + table + "])").Rows)
                    {
                        OleDbType type;
                        object length;
                        JetType(c["type"].ToString(), out type, out length);
                        result.Rows.Add(null, null, table, c["name"], null, null, Convert.ToInt64(c["cid"]) + 1, !(c["dflt_value"] is DBNull),
                            c["dflt_value"], null, Convert.ToInt64(c["notnull"]) == 0, (int)type, null, length);
                    }
                return result;
            }
            if (schema == OleDbSchemaGuid.Primary_Keys)
            {
                DataTable result = NewTable("TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "COLUMN_NAME", "COLUMN_GUID:Guid", "COLUMN_PROPID:Int64", "ORDINAL:Int64", "PK_NAME");
                foreach (string table in TableNames(tableRestriction))
                    foreach (DataRow c in Query("PRAGMA table_info([" + table + "])").Rows)
                        if (Convert.ToInt64(c["pk"]) > 0)
                            result.Rows.Add(null, null, table, c["name"], null, null, Convert.ToInt64(c["pk"]), "PrimaryKey");
                return result;
            }
            if (schema == OleDbSchemaGuid.Foreign_Keys)
            {
                DataTable result = NewTable("PK_TABLE_CATALOG", "PK_TABLE_SCHEMA", "PK_TABLE_NAME", "PK_COLUMN_NAME", "FK_TABLE_CATALOG", "FK_TABLE_SCHEMA",
                    "FK_TABLE_NAME", "FK_COLUMN_NAME", "ORDINAL:Int64", "FK_NAME");
                foreach (string table in TableNames(null))
                    foreach (DataRow fk in Query("PRAGMA foreign_key_list([" + table + "])").Rows)
                        result.Rows.Add(null, null, fk["table"], fk["to"], null, null, table, fk["from"], Convert.ToInt64(fk["seq"]) + 1, fk["table"] + table);
                return result;
            }
            // Any other schema GUID throws here, whereas the real method returns any rowset the
            // provider supports.
            throw new NotSupportedException("Schema rowset " + schema + " is not served by the OleDb stand-in.");
        }

        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            if (collectionName != "Indexes")
                return _sqlite.GetSchema(collectionName, restrictionValues);
            // Indexes made by CREATE INDEX; the primary key is reported by Primary_Keys.
            DataTable result = NewTable("TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "INDEX_CATALOG", "INDEX_SCHEMA", "INDEX_NAME",
                "PRIMARY_KEY:Boolean", "UNIQUE:Boolean", "ORDINAL_POSITION:Int64", "COLUMN_NAME");
            foreach (string table in TableNames(Restriction(restrictionValues, 4)))
                foreach (DataRow index in Query("PRAGMA index_list([" + table + "])").Rows)
                    if (index["origin"].ToString() == "c")
                        foreach (DataRow c in Query("PRAGMA index_info([" + index["name"] + "])").Rows)
                            result.Rows.Add(null, null, table, null, null, index["name"], false, Convert.ToInt64(index["unique"]) != 0,
                                Convert.ToInt64(c["seqno"]) + 1, c["name"]);
            return result;
        }
    }

    public sealed class OleDbException : DbException
    {
        /// <summary>
        /// Built from a message alone; the real OleDbException has no public constructor and
        /// carries the provider's error list in Errors.
        /// </summary>
        public OleDbException(string message) : base(message) { }
    }

    public sealed class OleDbCommand : DbCommand
    {
        private OleDbConnection _connection;
        private DbTransaction _transaction;
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; _connection = connection; }

        public override string CommandText { get; set; }
        /// <summary>
        /// Defaults to 0 and is never passed on to the SQLite command, whereas the real
        /// OleDbCommand defaults to 30 seconds.
        /// </summary>
        public override int CommandTimeout { get; set; }
        /// <summary>
        /// Defaults to 0, which is no CommandType member, and nothing here reads it, whereas the
        /// real class defaults to CommandType.Text and acts on StoredProcedure and TableDirect.
        /// </summary>
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get { return _connection; } set { _connection = value; } }
        public new OleDbParameterCollection Parameters { get { return _parameters; } }
        protected override DbConnection DbConnection { get { return _connection; } set { _connection = (OleDbConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }
        protected override DbTransaction DbTransaction { get { return _transaction; } set { _transaction = value; } }

        /// <summary>
        /// Cancel and Prepare do nothing here, whereas the real command forwards both to the
        /// provider.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }

        public override int ExecuteNonQuery()
        {
            string sql = CommandText.Trim();
            if (_connection != null && _connection.Workbook != null)
                return InsertRow(sql);
            Match m = Regex.Match(sql, @"^CREATE\s+TABLE\s+(\S+)$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                // SQLite wants at least one column: a placeholder stands until the first ADD COLUMN.
                Run("CREATE TABLE " + m.Groups[1].Value + " (" + Placeholder + " INTEGER)");
                return 0;
            }
            m = Regex.Match(sql, @"^ALTER\s+TABLE\s+(\S+)\s+ADD\s+COLUMN\s", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                Run(sql);
                string table = Unquote(m.Groups[1].Value);
                foreach (DataRow c in _connection.Query("PRAGMA table_info([" + table + "])").Rows)
                    if (c["name"].ToString() == Placeholder)
                        Run("ALTER TABLE [" + table + "] DROP COLUMN " + Placeholder);
                return 0;
            }
            m = Regex.Match(sql, @"^ALTER\s+TABLE\s+(\S+)\s+ADD\s+PRIMARY\s+KEY\s*\(([^)]*)\)$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                Rebuild(Unquote(m.Groups[1].Value), Split(m.Groups[2].Value), null);
                return 0;
            }
            m = Regex.Match(sql, @"^ALTER\s+TABLE\s+(\S+)\s+ADD\s+(FOREIGN\s+KEY\s*\([^)]*\)\s*REFERENCES\s+\S+?\s*\([^)]*\))$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                Rebuild(Unquote(m.Groups[1].Value), null, m.Groups[2].Value);
                return 0;
            }
            return Run(sql);
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader reader = ExecuteDbDataReader(CommandBehavior.Default))
                return reader.Read() ? reader.GetValue(0) : null;
        }

        public new OleDbDataReader ExecuteReader() { return (OleDbDataReader)ExecuteDbDataReader(CommandBehavior.Default); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Translate().ExecuteReader(behavior));
        }

        private const string Placeholder = "jet_no_columns";

        // The Excel driver: the parameters' values, in order, as a new row below the sheet's last one.
        private int InsertRow(string sql)
        {
            Match m = Regex.Match(sql, @"^INSERT\s+INTO\s+\[([^\]]+)\$\]\s+VALUES\s*\(", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new NotSupportedException("The Excel driver's stand-in runs INSERT INTO [Sheet$] VALUES (...) only.");
            ISheet sheet = _connection.Workbook.GetSheet(m.Groups[1].Value);
            if (sheet == null)
                throw new OleDbException("The Microsoft Jet database engine could not find the object '" + m.Groups[1].Value + "$'.");
            IRow row = sheet.CreateRow(sheet.PhysicalNumberOfRows == 0 ? 0 : sheet.LastRowNum + 1);
            for (int i = 0; i < _parameters.Count; i++)
            {
                object value = _parameters[i].Value;
                if (value == null || value is DBNull)
                    continue;
                ICell cell = row.CreateCell(i);
                if (_parameters[i].OleDbType == OleDbType.Date)
                {
                    cell.SetCellValue(value is string ? DateTime.Parse((string)value) : Convert.ToDateTime(value));
                    cell.CellStyle = _connection.DateStyle;
                }
                else
                    cell.SetCellValue(value.ToString());
            }
            return 1;
        }

        private int Run(string sql)
        {
            string saved = CommandText;
            CommandText = sql;
            try { return Translate().ExecuteNonQuery(); }
            finally { CommandText = saved; }
        }

        private static string Unquote(string name) { return name.Trim().TrimStart('[', '`').TrimEnd(']', '`'); }

        private static List<string> Split(string list)
        {
            List<string> result = new List<string>();
            foreach (string s in list.Split(','))
                result.Add(Unquote(s));
            return result;
        }

        // SQLite cannot add keys to a table: the table is made again with them and its rows copied over.
        private void Rebuild(string table, List<string> primaryKey, string foreignKey)
        {
            DataTable columns = _connection.Query("PRAGMA table_info([" + table + "])");
            List<string> keys = new List<string>();
            foreach (DataRow c in columns.Rows)
                if (Convert.ToInt64(c["pk"]) > 0)
                    keys.Add(c["name"].ToString());
            if (primaryKey != null)
                keys = primaryKey;
            List<string> constraints = new List<string>();
            foreach (DataRow fk in _connection.Query("PRAGMA foreign_key_list([" + table + "])").Rows)
                constraints.Add("FOREIGN KEY ([" + fk["from"] + "]) REFERENCES [" + fk["table"] + "]([" + fk["to"] + "])");
            if (foreignKey != null)
                constraints.Add(foreignKey);

            StringBuilder definition = new StringBuilder();
            StringBuilder names = new StringBuilder();
            foreach (DataRow c in columns.Rows)
            {
                string name = c["name"].ToString();
                string type = c["type"].ToString();
                if (names.Length > 0) { names.Append(", "); definition.Append(", "); }
                names.Append("[" + name + "]");
                bool counter = type.Equals("COUNTER", StringComparison.OrdinalIgnoreCase) || type.Equals("INTEGER", StringComparison.OrdinalIgnoreCase);
                if (keys.Count == 1 && keys[0] == name && counter)
                {
                    definition.Append("[" + name + "] INTEGER PRIMARY KEY AUTOINCREMENT");
                    keys.Clear();
                    continue;
                }
                definition.Append("[" + name + "] " + type);
                if (Convert.ToInt64(c["notnull"]) != 0) definition.Append(" NOT NULL");
                if (!(c["dflt_value"] is DBNull)) definition.Append(" DEFAULT " + c["dflt_value"]);
            }
            if (keys.Count > 0)
                definition.Append(", PRIMARY KEY ([" + string.Join("], [", keys.ToArray()) + "])");
            foreach (string constraint in constraints)
                definition.Append(", " + constraint);

            List<string> indexes = new List<string>();
            foreach (DataRow index in _connection.Query("SELECT sql FROM sqlite_master WHERE type = 'index' AND sql IS NOT NULL AND tbl_name = '" + table.Replace("'", "''") + "'").Rows)
                indexes.Add(index[0].ToString());

            Run("CREATE TABLE [" + table + "_jet_new] (" + definition + ")");
            Run("INSERT INTO [" + table + "_jet_new] (" + names + ") SELECT " + names + " FROM [" + table + "]");
            Run("DROP TABLE [" + table + "]");
            Run("ALTER TABLE [" + table + "_jet_new] RENAME TO [" + table + "]");
            foreach (string index in indexes)
                Run(index);
        }

        // Jet SQL to SQLite: positional '?' markers become numbered parameters, @@IDENTITY the last rowid.
        private SqliteCommand Translate()
        {
            if (_connection == null || _connection.Sqlite == null)
                throw new InvalidOperationException("The connection is not open.");
            StringBuilder sql = new StringBuilder();
            string text = Regex.Replace(CommandText, @"@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            int marker = 0;
            char quote = '\0';
            foreach (char ch in text)
            {
                if (quote != '\0')
                {
                    if (ch == quote) quote = '\0';
                    sql.Append(ch);
                }
                else if (ch == '\'' || ch == '"' || ch == '`') { quote = ch; sql.Append(ch); }
                else if (ch == '[') { quote = ']'; sql.Append(ch); }
                else if (ch == '?') sql.Append("@jet_p" + marker++);
                else sql.Append(ch);
            }
            SqliteCommand cmd = new SqliteCommand(sql.ToString(), _connection.Sqlite);
            cmd.Transaction = _transaction as SqliteTransaction;
            for (int i = 0; i < _parameters.Count; i++)
            {
                OleDbParameter p = _parameters[i];
                // Real OleDb binds parameters by position and ignores their names. That holds here
                // only when the SQL contains '?' markers; SQL without them binds each parameter by
                // its ParameterName instead.
                string name = marker > 0 ? "@jet_p" + i : p.ParameterName;
                object value = p.Value;
                if (value == null) value = DBNull.Value;
                if (p.OleDbType == OleDbType.Date && value is string)
                    value = DateTime.Parse((string)value);
                cmd.Parameters.Add(new SqliteParameter(name, value));
            }
            return cmd;
        }
    }

    public sealed class OleDbParameter : DbParameter
    {
        private OleDbType _type = OleDbType.VarWChar;

        public OleDbParameter() { }
        public OleDbParameter(string name, OleDbType dataType) { ParameterName = name; _type = dataType; }
        public OleDbParameter(string name, OleDbType dataType, int size) : this(name, dataType) { Size = size; }

        public OleDbType OleDbType { get { return _type; } set { _type = value; } }
        /// <summary>
        /// DbType is a plain property here, set and read apart from OleDbType, whereas the real
        /// class keeps the two in step; ResetDbType likewise does nothing.
        /// </summary>
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> _items = new List<OleDbParameter>();

        public new OleDbParameter this[int index] { get { return _items[index]; } set { _items[index] = value; } }

        /// <summary>
        /// There is no check for null or for a parameter that already belongs to another
        /// collection, whereas the real Add throws ArgumentNullException or ArgumentException in
        /// those cases.
        /// </summary>
        public OleDbParameter Add(OleDbParameter value) { _items.Add(value); return value; }
        public OleDbParameter Add(string name, OleDbType type, int size) { return Add(new OleDbParameter(name, type, size)); }

        public override int Count { get { return _items.Count; } }
        public override object SyncRoot { get { return ((ICollection)_items).SyncRoot; } }
        public override int Add(object value) { _items.Add((OleDbParameter)value); return _items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { _items.Clear(); }
        public override bool Contains(object value) { return _items.Contains((OleDbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
        public override int IndexOf(object value) { return _items.IndexOf((OleDbParameter)value); }
        public override int IndexOf(string parameterName) { return _items.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { _items.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { _items.Remove((OleDbParameter)value); }
        public override void RemoveAt(int index) { _items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { _items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return _items[index]; }
        /// <summary>
        /// An unknown name makes IndexOf return -1, so the list indexer throws
        /// ArgumentOutOfRangeException here and in the other by-name members, whereas the real
        /// collection throws IndexOutOfRangeException.
        /// </summary>
        protected override DbParameter GetParameter(string parameterName) { return _items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { _items[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { _items[IndexOf(parameterName)] = (OleDbParameter)value; }
    }

    /// <summary>Reads SQLite rows the way Jet gives them: integers as Int32.</summary>
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteDataReader _reader;

        internal OleDbDataReader(SqliteDataReader reader) { _reader = reader; }

        private static object Jet(object value) { return value is long ? (object)Convert.ToInt32((long)value) : value; }

        public override Type GetFieldType(int ordinal)
        {
            Type t = _reader.GetFieldType(ordinal);
            return t == typeof(long) ? typeof(int) : t;
        }

        public override object GetValue(int ordinal) { return Jet(_reader.GetValue(ordinal)); }
        public override int GetValues(object[] values)
        {
            int n = _reader.GetValues(values);
            for (int i = 0; i < n; i++) values[i] = Jet(values[i]);
            return n;
        }

        public override DataTable GetSchemaTable()
        {
            DataTable schema = _reader.GetSchemaTable();
            if (schema != null)
                foreach (DataRow row in schema.Rows)
                    if ((Type)row["DataType"] == typeof(long))
                        row["DataType"] = typeof(int);
            return schema;
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return _reader.Depth; } }
        public override int FieldCount { get { return _reader.FieldCount; } }
        public override bool HasRows { get { return _reader.HasRows; } }
        public override bool IsClosed { get { return _reader.IsClosed; } }
        public override int RecordsAffected { get { return _reader.RecordsAffected; } }
        public override void Close() { _reader.Close(); }
        public override bool GetBoolean(int ordinal) { return _reader.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return _reader.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return _reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return _reader.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return _reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return _reader.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return _reader.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return _reader.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return _reader.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override float GetFloat(int ordinal) { return _reader.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return _reader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return _reader.GetInt16(ordinal); }
        /// <summary>
        /// Any field value goes through Convert.ToInt32, so text or a double becomes a number. The
        /// real GetInt32 throws InvalidCastException unless the field is already Int32.
        /// </summary>
        public override int GetInt32(int ordinal) { return Convert.ToInt32(_reader.GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return _reader.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return _reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return _reader.GetOrdinal(name); }
        public override string GetString(int ordinal) { return _reader.GetString(ordinal); }
        public override bool IsDBNull(int ordinal) { return _reader.IsDBNull(ordinal); }
        public override bool NextResult() { return _reader.NextResult(); }
        public override bool Read() { return _reader.Read(); }
    }

    public delegate void OleDbRowUpdatedEventHandler(object sender, OleDbRowUpdatedEventArgs e);

    public sealed class OleDbRowUpdatedEventArgs : RowUpdatedEventArgs
    {
        public OleDbRowUpdatedEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(dataRow, command, statementType, tableMapping) { }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) : this(new OleDbCommand(selectCommandText, selectConnection)) { }

        public event OleDbRowUpdatedEventHandler RowUpdated;
        /// <summary>
        /// RowUpdating is internal and typed EventHandler&lt;RowUpdatingEventArgs&gt;, so only
        /// OleDbCommandBuilder subscribes; the real adapter exposes a public RowUpdating event of
        /// OleDbRowUpdatingEventHandler.
        /// </summary>
        internal event EventHandler<RowUpdatingEventArgs> RowUpdating;

        protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new OleDbRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override RowUpdatingEventArgs CreateRowUpdatingEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new RowUpdatingEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            if (RowUpdating != null) RowUpdating(this, value);
        }

        protected override void OnRowUpdated(RowUpdatedEventArgs value)
        {
            if (RowUpdated != null) RowUpdated(this, (OleDbRowUpdatedEventArgs)value);
        }
    }

    /// <summary>Derives insert, update and delete commands from the adapter's select, matching rows by key.</summary>
    public sealed class OleDbCommandBuilder : DbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
            // The real builder starts at CompareAllSearchableValues; this one starts at
            // OverwriteChanges.
            ConflictOption = ConflictOption.OverwriteChanges;
            DataAdapter = adapter;
        }

        /// <summary>
        /// This does nothing here, whereas the real builder sets each parameter's OleDbType from
        /// the column's provider type; generated parameters therefore stay VarWChar unless a caller
        /// changes them.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) { return "p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "?"; }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            if (adapter == DataAdapter)
                ((OleDbDataAdapter)adapter).RowUpdating -= Handler;
            else
                ((OleDbDataAdapter)adapter).RowUpdating += Handler;
        }

        private void Handler(object sender, RowUpdatingEventArgs e) { RowUpdatingHandler(e); }
    }
}
