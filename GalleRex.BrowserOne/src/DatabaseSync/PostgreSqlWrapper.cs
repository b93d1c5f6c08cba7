/*
 * Wraps a PostgreSQL server reached through Npgsql: login checks against _sys_users and
 * _sys_groups, binding managers over the application's data and log tables, server administration
 * such as creating or dropping the database and enabling remote access in the server's host-based
 * authentication file, and a cross-instance lock and server identifier kept as encrypted records
 * in _sys_global. Each instance keeps two lazily created connections, one bound to DatabaseName
 * for table work and one without a database for server-level queries. Most methods open the
 * connection they need, run their commands and close it in a finally block, printing or swallowing
 * exceptions and returning a default value instead of throwing. The _sys_global methods all decode
 * rows the same way: decrypt with the shared SimpleCrypto, turn the bytes into text with
 * Encoding.Default, then read key/value pairs with GlobalPattern.
 */
using System;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;
using System.Data;
using GalleRex.BrowserOne.Properties;
using GalleRex.Browsers;
using System.Globalization;
using System.Text;
using System.IO;
using Newtonsoft.Json;

namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// Carries the connection settings and the two cached connections; each PgDataBindingManager
    /// made by CreateBinding receives this instance, and GetServerID, SetServerID and SetLock also
    /// pass it to SetLastIdData.
    /// </summary>
    public class PostgreSqlWrapper
    {
        /// <summary>
        /// Default connection values; the chained constructors below repeat the same literals
        /// rather than reading these constants, so editing a constant does not change what the
        /// parameterless constructors use.
        /// </summary>
        public const string DEFAULT_PORT = "5432";
        public const string DEFAULT_USER = "postgres";
        public const string DEFAULT_PASSWORD = "<db-password>";
        public const string DEFAULT_DATABASE = "plant_db";

        public const string FIREWALL_RULE_NAME = "PostgreSQL Server";
        public const string SERVICE_NAME = "postgresql-9.3";

        public const string CURRENT_VERSION = "9.3.5";

        /// <summary>
        /// Matches a flat brace-wrapped record of "key":"value" pairs separated by commas, where
        /// keys are letters only and values hold no quote or comma. Group 1 collects one capture
        /// per key and group 2 one per value, in order, so {"Type":"ServerID","ID":"abc"} gives
        /// keys Type, ID and values ServerID, abc. The pattern is not anchored, so callers read
        /// only the first match.
        /// </summary>
        public static Regex GlobalPattern = new Regex(@"{(?:(?:""([a-zA-Z]+)"":""?([^"",]*)""?)(?:,)?)+}");

        /// <summary>
        /// Created on first access by SystemConnection and DatabaseConnection and then reused for
        /// the instance's lifetime; methods open and close them per call rather than holding them
        /// open.
        /// </summary>
        private NpgsqlConnection _systemConnection;
        private NpgsqlConnection _databaseConnection;

        /// <summary>
        /// Targets the local machine on the standard port with the same user, password and database
        /// as the second constructor.
        /// </summary>
        public PostgreSqlWrapper()
            : this("127.0.0.1", "5432")
        { }

        public PostgreSqlWrapper(string server, string port)
            : this(server, port, "postgres", "<db-password>", "plant_db")
        { }

        /// <summary>
        /// Only stores the settings; no connection is made until a method needs one.
        /// </summary>
        public PostgreSqlWrapper(string server, string port, string user, string password, string databaseName)
        {
            Server = server;
            Port = port;
            User = user;
            Password = password;
            DatabaseName = databaseName;
        }

        #region Properties

        public string Server { get; set; }
        public string Port { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public string DatabaseName { get; set; }
        /// <summary>
        /// Static, so one crypto object is shared by every instance; it must be assigned before any
        /// _sys_global method runs, because those methods catch the resulting exception and return
        /// empty or false instead.
        /// </summary>
        internal static SimpleCrypto SimpleCrypto { get; set; }

        public NpgsqlConnection DatabaseConnection
        {
            get
            {
                // The connection string is formatted once from the current properties; changing
                // Server, Port, User, Password or DatabaseName after this first access does not
                // affect the cached connection.
                if (_databaseConnection == null)
                {
                    _databaseConnection = new NpgsqlConnection(string.Format("Server={0};Port={1};User Id={2};Password={3};Database={4}", Server, Port, User, Password, DatabaseName));
                }
                return _databaseConnection;
            }
        }
        #endregion Properties

        #region Database Functions
        /// <summary>
        /// Opening only when not already open lets a caller that already opened the connection call
        /// this again without an exception.
        /// </summary>
        private void OpenDatabaseConnection()
        {
            if (DatabaseConnection.State != ConnectionState.Open)
                DatabaseConnection.Open();
        }

        /// <summary>
        /// Closing only when Open avoids an exception in finally blocks when Open itself failed and
        /// the connection never opened.
        /// </summary>
        private void CloseDatabaseConnection()
        {
            if (DatabaseConnection.State == ConnectionState.Open)
                DatabaseConnection.Close();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' SQL literal: O'Neil becomes
        /// O''Neil. Null stays null, which string.Format then inserts as an empty string.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps a name in double quotes and doubles any inner quote, so a"b becomes "a""b" and
        /// null becomes "". A quoted name is matched case-sensitively by PostgreSQL and is taken as
        /// one identifier even if it contains a dot.
        /// </summary>
        private static string QuoteIdentifier(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }
        #endregion Database Functions

        #region Login
        /// <summary>
        /// Check if user exists
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="password">user's password</param >
        /// <returns>true if the user is ok, false otherwise</returns>
        public bool CheckUserExists(string username, string password)
        {
            // Stays false unless the query succeeds and finds a row, so connection errors and
            // wrong credentials both read as false.
            bool ret = false;
            try
            {
                OpenDatabaseConnection();
                // Name and password are compared for exact equality against the stored columns,
                // embedded as escaped literals in the where tail that GetSysUsersList appends to
                // its select.
                var users = GetSysUsersList(string.Format("where user_name = '{0}' AND user_password = '{1}'", EscapeLiteral(username), EscapeLiteral(password)));

                // Select() with no filter returns every loaded row, so its length is the number of
                // matching users.
                DataRow[] dr = users.DataTable.Select();
                if (dr.Length > 0)
                {
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseDatabaseConnection();
            }
            return ret;
        }

        /// <summary>
        /// Check if user is able to use BrowserOne
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="password">user's password</param >
        /// <returns>true if the user can use BrowserOne, false otherwise</returns>
        public bool CheckUserEnabled(string username, string password)
        {
            // All three checks must pass for true: the user row is enabled, its group is enabled,
            // and the expiration date, when set, lies after today.
            bool ret = false;
            try
            {
                OpenDatabaseConnection();
                var users = GetSysUsersList(string.Format("where user_name = '{0}' AND user_password = '{1}' AND user_enabled = true", EscapeLiteral(username), EscapeLiteral(password)));
                DataRow[] userRow = users.DataTable.Select();
                if (userRow.Length > 0)
                {
                    // Only the first matching user row is used; group_id is unboxed as int, so a
                    // column of another type throws and the method returns false.
                    int groupId = (int)userRow[0]["group_id"];
                    var groups = GetSysGroupsList();
                    // The group filter runs in memory with DataTable.Select over the whole
                    // _sys_groups table loaded by GetSysGroupsList, not in SQL.
                    DataRow[] groupRow = groups.DataTable.Select("group_id = '" + groupId + "' AND group_enabled = true");
                    if (groupRow.Length > 0)
                    {
                        if (userRow[0]["expiration_date"] != DBNull.Value)
                        {
                            // Both dates are cut to midnight and today comes from the server clock
                            // through the system connection, so an account whose expiration date
                            // is today is rejected: CompareTo of equal dates gives 0, not a
                            // positive value.
                            var now = GetServerDatetime().Date;
                            var date = ((DateTime)userRow[0]["expiration_date"]).Date;
                            if (date.CompareTo(now) > 0)
                            {
                                ret = true;
                            }
                        }
                        else
                        {
                            // A null expiration_date means the account does not expire.
                            ret = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseDatabaseConnection();
            }
            return ret;
        }

        /// <summary>
        /// Set user's last successful synchronization
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="syncTimestamp">user's timestamp for last successful synchronization</param>
        public void UserHasSynchronized(string username, DateTime syncTimestamp)
        {
            try
            {
                OpenDatabaseConnection();
                // Only the first row with this name receives the timestamp; if there is none,
                // nothing is changed but Update is still called.
                var users = GetSysUsersList(string.Format("where user_name = '{0}'", EscapeLiteral(username)));
                DataRow[] dr = users.DataTable.Select();
                if (dr.Length > 0)
                {
                    dr[0]["date_last_sync"] = syncTimestamp;
                }
                // Writes the changed row back through the binding manager; failures are printed
                // and not reported to the caller.
                users.Update();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseDatabaseConnection();
            }
        }

        /// <summary>
        /// Get user's timestamp for last successful synchronization
        /// </summary>
        /// <param name="username">username</param>
        /// <returns>timestamp for user's last successful synchronization</returns>
        public DateTime GetUserLastSync(string username)
        {
            // DateTime.MinValue is returned when the user is unknown, has never synchronized, or
            // the query fails, so callers cannot tell these cases apart.
            DateTime dt = DateTime.MinValue;
            try
            {
                OpenDatabaseConnection();
                var users = GetSysUsersList(string.Format("where user_name = '{0}'", EscapeLiteral(username)));
                DataRow[] dr = users.DataTable.Select();
                if (dr.Length > 0 && dr[0]["date_last_sync"] != DBNull.Value)
                {
                    dt = (DateTime)dr[0]["date_last_sync"];
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseDatabaseConnection();
            }
            return dt;
        }
        #endregion Login

        public long GetTableSize(string table)
        {
            long ret = 0;
            try
            {
                OpenDatabaseConnection();
                // The name is bound as a parameter and cast to regclass on the server, so it is
                // resolved like a table reference; an unknown name makes the query fail and the
                // method returns 0. pg_total_relation_size counts the table together with its
                // indexes and TOAST data.
                NpgsqlCommand command = new NpgsqlCommand("select pg_total_relation_size(@table::regclass);", DatabaseConnection);
                command.Parameters.AddWithValue("@table", (object)table ?? DBNull.Value);
                NpgsqlDataReader dr = command.ExecuteReader();
                if (dr.Read())
                {
                    ret = dr.GetInt64(0);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseDatabaseConnection();
            }
            return ret;
        }

        public bool CheckTable(string tableName)
        {
            bool ret = false;
            try
            {
                OpenDatabaseConnection();
                // information_schema.tables lists tables and views of every schema visible to the
                // user, so a same-named relation in any schema makes this true.
                NpgsqlCommand command = new NpgsqlCommand("SELECT table_name from information_schema.tables WHERE table_name=@tableName;", DatabaseConnection);
                command.Parameters.AddWithValue("@tableName", (object)tableName ?? DBNull.Value);
                NpgsqlDataReader dr = command.ExecuteReader();
                while (dr.Read())
                {
                    // Any matching row sets the flag; the loop still reads to the end before the
                    // reader is closed.
                    if (dr.GetString(0).Equals(tableName))
                    {
                        ret = true;
                    }
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseDatabaseConnection();
            }
            return ret;
        }
        #region DataBindingManager's
        

        /// <summary>
        /// Only the first argument is used, appended after a single space, so it must be a complete
        /// SQL tail such as "where id = 5" or "order by x"; further arguments are ignored and with
        /// none every row is loaded. The other Get*List methods with params follow the same rule.
        /// </summary>
        public PgDataBindingManager GetHistoryList(params string[] where)
        {
            if (where != null && where.Length > 0)
            {
                return CreateBinding("SELECT * FROM history " + where[0]);
            }
            else
            {
                return CreateBinding("SELECT * FROM history");
            }
        }

        /// <summary>
        /// Always ordered by plant_name; there is no filter overload.
        /// </summary>
        public PgDataBindingManager GetPlantList()
        {
            return CreateBinding("SELECT * FROM plant order by plant_name");
        }

        public PgDataBindingManager GetProfilesList(params string[] where)
        {
            if (where != null && where.Length > 0)
            {
                return CreateBinding("SELECT * FROM profiles " + where[0]);
            }
            else
            {
                return CreateBinding("SELECT * FROM profiles");
            }
        }

        public PgDataBindingManager GetSetupList()
        {
            return CreateBinding("SELECT * FROM setup");
        }

        public long GetRowCount(string table)
        {
            long ret = 0;
            try
            {
                OpenDatabaseConnection();
                // The table name cannot be a bound parameter here, so it is quoted: "plant"
                // matches only the lowercase table, and public.plant becomes the single identifier
                // "public.plant" rather than a schema-qualified name. Errors, such as an unknown
                // table, return 0.
                NpgsqlCommand command = new NpgsqlCommand(string.Format("select count(*) from {0};", QuoteIdentifier(table)), DatabaseConnection);
                NpgsqlDataReader dr = command.ExecuteReader();
                if (dr.Read())
                {
                    ret = dr.GetInt64(0);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseDatabaseConnection();
            }
            return ret;
        }

        public PgDataBindingManager GetHistoryLogList(params string[] where)
        {
            if (where != null && where.Length > 0)
            {
                return CreateBinding("SELECT * FROM _sys_history_log " + where[0]);
            }
            else
            {
                return CreateBinding("SELECT * FROM _sys_history_log");
            }
        }

        /// <summary>
        /// Unlike the other log lists, the unfiltered form is ordered by plant_id; passing a tail
        /// drops that ordering unless the tail adds its own.
        /// </summary>
        public PgDataBindingManager GetPlantLogList(params string[] where)
        {
            if (where != null && where.Length > 0)
            {
                return CreateBinding("SELECT * FROM _sys_plant_log " + where[0]);
            }
            else
            {
                return CreateBinding("SELECT * FROM _sys_plant_log order by plant_id");
            }
        }

        public PgDataBindingManager GetProfilesLogList(params string[] where)
        {
            if (where != null && where.Length > 0)
            {
                return CreateBinding("SELECT * FROM _sys_profiles_log " + where[0]);
            }
            else
            {
                return CreateBinding("SELECT * FROM _sys_profiles_log");
            }
        }

        public PgDataBindingManager GetSetupLogList(params string[] where)
        {
            if (where != null && where.Length > 0)
            {
                return CreateBinding("SELECT * FROM _sys_setup_log " + where[0]);
            }
            else
            {
                return CreateBinding("SELECT * FROM _sys_setup_log");
            }
        }

        /// <summary>
        /// The login methods call this with an escaped where tail; without one, users come back
        /// sorted by name.
        /// </summary>
        public PgDataBindingManager GetSysUsersList(params string[] where)
        {
            if (where != null && where.Length > 0)
            {
                return CreateBinding("SELECT * FROM _sys_users " + where[0]);
            }
            else
            {
                return CreateBinding("SELECT * FROM _sys_users order by user_name");
            }
        }

        /// <summary>
        /// LEFT JOIN keeps users with no matching group, whose group columns are then null; the
        /// true flag tells PgDataBindingManager the query is a join.
        /// </summary>
        public PgDataBindingManager GetSysUsersListJoin()
        {
            return CreateBinding("SELECT * FROM _sys_users LEFT JOIN _sys_groups ON _sys_users.group_id = _sys_groups.group_id order by _sys_users.user_name", true);
        }

        public PgDataBindingManager GetSysGlobalList()
        {
            return CreateBinding("SELECT * FROM _sys_global");
        }

        public PgDataBindingManager GetSysGroupsList()
        {
            return CreateBinding("SELECT * FROM _sys_groups");
        }

        public PgDataBindingManager GetSysGroupsListJoin()
        {
            // RIGHT JOIN keeps groups that have no users, and COUNT(_sys_users.user_id) skips
            // nulls, so such a group gets user_count 0 rather than 1.
            return CreateBinding("SELECT _sys_groups.*, COUNT(_sys_users.user_id) user_count FROM _sys_users RIGHT JOIN _sys_groups ON _sys_users.group_id = _sys_groups.group_id GROUP BY _sys_groups.group_id ORDER BY _sys_groups.group_description", true);
        }

        public PgDataBindingManager GetSysPlantPermissions()
        {
            return CreateBinding("SELECT * FROM _sys_plant_permissions");
        }

        /// <summary>
        /// Single-table overload; passes isJoin as false.
        /// </summary>
        protected PgDataBindingManager CreateBinding(string sqlQuery)
        {
            return CreateBinding(sqlQuery, false);
        }

        /// <summary>
        /// Runs no SQL itself: it only hands the query, this wrapper and the join flag to a new
        /// PgDataBindingManager.
        /// </summary>
        protected PgDataBindingManager CreateBinding(string sqlQuery, bool isJoin)
        {
            return new PgDataBindingManager(sqlQuery, this, isJoin);
        }
        #endregion DataBindingManager's

        #region Database Outbound Functions

        /// <summary>
        /// Neither this nor CreateCommand opens the connection; a data adapter opens and closes a
        /// closed connection around Fill, but commands need the caller to open it first.
        /// </summary>
        public NpgsqlDataAdapter PerformQuery(string dbQuery)
        {
          return new NpgsqlDataAdapter(dbQuery, DatabaseConnection);
        }

        public NpgsqlCommand CreateCommand(string query)
        {
            return new NpgsqlCommand(query, DatabaseConnection);
        }

        /// <summary>
        /// Builds the default serial sequence name, e.g. table _sys_global with key id gives
        /// _sys_global_id_seq. currval only returns a value after nextval ran on that sequence in
        /// the same session. It binds to the field directly, so DatabaseConnection must have been
        /// read at least once before.
        /// </summary>
        public NpgsqlCommand RecoverLastId(string tableName, string primaryKey)
        {
            NpgsqlCommand command = new NpgsqlCommand("select currval(@sequence::regclass);", _databaseConnection);
            command.Parameters.AddWithValue("@sequence", string.Format("{0}_{1}_seq", tableName, primaryKey));
            return command;
        }

        /// <summary>
        /// The whole script goes in one command, so several statements run in one round trip; true
        /// means no exception was raised, not that any row changed.
        /// </summary>
        public bool ExecuteScript(string script)
        {
            bool ret = false;
            try
            {
                OpenDatabaseConnection();
                NpgsqlCommand sqlCommNpgsqlCommand = new NpgsqlCommand(script, DatabaseConnection);
                sqlCommNpgsqlCommand.ExecuteNonQuery();
                ret = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseDatabaseConnection();
            }
            return ret;
        }

        #region _sys_global - ServerID
        /// <summary>
        /// Returns the ID of the first _sys_global record whose Type is ServerID and whose ID is
        /// non-empty. If none exists and generateNew is true, a new GUID in "N" form (32 hex
        /// digits, no hyphens) is stored through SetServerID and returned. Any exception, such as
        /// an unset SimpleCrypto, yields an empty string and no new ID is made.
        /// </summary>
        public string GetServerID(bool generateNew = true)
        {
            string serverID = string.Empty;
            try
            {
                var globalList = GetSysGlobalList();
                globalList.SetLastIdData(this, "_sys_global", "id");
                for (int i = 0; i < globalList.DataTable.Rows.Count; i++)
                {
                    byte[] encdata = (byte[])globalList.DataTable.Rows[i]["data"];
                    byte[] data = SimpleCrypto.Decrypt(encdata);
                    var datastring = Encoding.Default.GetString(data);
                    if (PostgreSqlWrapper.GlobalPattern.IsMatch(datastring))
                    {
                        var m = PostgreSqlWrapper.GlobalPattern.Matches(datastring);
                        var isServerID = false;
                        // Key and value captures line up by index, so key c pairs with value c;
                        // the order of Type and ID inside the record does not matter.
                        for (int c = 0; c < m[0].Groups[1].Captures.Count; c++)
                        {
                            if (m[0].Groups[1].Captures[c].Value.Equals("Type"))
                            {
                                isServerID = m[0].Groups[2].Captures[c].Value.Equals("ServerID");
                            }
                            if (m[0].Groups[1].Captures[c].Value.Equals("ID"))
                            {
                                serverID = m[0].Groups[2].Captures[c].Value;
                            }
                        }
                        if (isServerID && !string.IsNullOrEmpty(serverID))
                        {
                            return serverID;
                        }
                    }
                }
                if (generateNew)
                {
                    // The GUID is returned even if the write in SetServerID fails, since that
                    // method swallows its own errors.
                    serverID = Guid.NewGuid().ToString("N");
                    SetServerID(serverID);
                    return serverID;
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Reuses the first row whose Type is ServerID or appends a new one, overwrites its data
        /// with a freshly encrypted record and writes it back with Update; exceptions are
        /// swallowed, so a failed write is silent.
        /// </summary>
        public void SetServerID(string newServerID)
        {
            try
            {
                var globalList = GetSysGlobalList();
                globalList.SetLastIdData(this, "_sys_global", "id");
                DataRow dr = null;
                byte[] encdata;
                byte[] data;
                string datastring;

                for (int i = 0; i < globalList.DataTable.Rows.Count; i++)
                {
                    encdata = (byte[])globalList.DataTable.Rows[i]["data"];
                    data = SimpleCrypto.Decrypt(encdata);
                    datastring = Encoding.Default.GetString(data);
                    if (PostgreSqlWrapper.GlobalPattern.IsMatch(datastring))
                    {
                        var m = PostgreSqlWrapper.GlobalPattern.Matches(datastring);
                        for (int c = 0; c < m[0].Groups[1].Captures.Count; c++)
                        {
                            if (m[0].Groups[1].Captures[c].Value.Equals("Type") &&
                                m[0].Groups[2].Captures[c].Value.Equals("ServerID"))
                            {
                                dr = globalList.DataTable.Rows[i];
                            }
                        }
                        // Stops scanning rows once a ServerID record is found, so only the first
                        // such row is overwritten.
                        if (dr != null) break;
                    }
                }

                if (dr == null)
                {
                    // A new row gets only its data column here; other columns keep their DataTable
                    // defaults until Update inserts it.
                    dr = globalList.DataTable.NewRow();
                    globalList.DataTable.Rows.Add(dr);
                }

                // For "abc" this produces {"Type":"ServerID","ID":"abc"}, which GlobalPattern
                // parses back as long as the ID holds no quote or comma.
                string oData = string.Format("{{\"Type\":\"ServerID\",\"ID\":\"{0}\"}}", newServerID);
                encdata = SimpleCrypto.Encrypt(Encoding.Default.GetBytes(oData));
                dr["data"] = encdata;
                globalList.Update();
            }
            catch
            {
            }
        }
        #endregion // _sys_global - ServerID
        #endregion Database Outbound Functions

        #region System Functions
        #region SystemConnection
        /// <summary>
        /// The connection string omits Database, so this connection works whether or not
        /// DatabaseName exists; CheckDatabase, CreateDatabase and DeleteDatabase depend on that.
        /// </summary>
        private NpgsqlConnection SystemConnection
        {
            get
            {
                if (_systemConnection == null)
                {
                    _systemConnection = new NpgsqlConnection(string.Format("Server={0};Port={1};User Id={2};Password={3};", Server, Port, User, Password));
                }
                return _systemConnection;
            }
        }

        private void OpenSystemConnection()
        {
            if (SystemConnection.State != ConnectionState.Open)
                SystemConnection.Open();
        }

        private void CloseSystemConnection()
        {
            if (SystemConnection.State == ConnectionState.Open)
                SystemConnection.Close();
        }
        #endregion SystemConnection

        /// <summary>
        /// SHOW reports the path on the server machine, which matches a local path only when the
        /// server runs on this computer.
        /// </summary>
        public string GetDataFolder()
        {
            string ret = string.Empty;
            try
            {
                OpenSystemConnection();
                NpgsqlCommand command = new NpgsqlCommand("SHOW data_directory;", SystemConnection);
                NpgsqlDataReader dr = command.ExecuteReader();
                if (dr.Read())
                {
                    ret = dr.GetString(0);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseSystemConnection();
            }
            return ret;
        }

        /// <summary>
        /// CheckRemoteAccess reads and appends to the file at this path directly, so the path must
        /// be reachable from this machine.
        /// </summary>
        public string GetHbaFile()
        {
            string ret = string.Empty;
            try
            {
                OpenSystemConnection();
                NpgsqlCommand command = new NpgsqlCommand("SHOW hba_file;", SystemConnection);
                NpgsqlDataReader dr = command.ExecuteReader();
                if (dr.Read())
                {
                    ret = dr.GetString(0);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseSystemConnection();
            }
            return ret;
        }

        /// <summary>
        /// GetListeningPort reads this path locally, with the same requirement as the hba file.
        /// </summary>
        public string GetConfigFile()
        {
            string ret = string.Empty;
            try
            {
                OpenSystemConnection();
                NpgsqlCommand command = new NpgsqlCommand("SHOW config_file;", SystemConnection);
                NpgsqlDataReader dr = command.ExecuteReader();
                if (dr.Read())
                {
                    ret = dr.GetString(0);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseSystemConnection();
            }
            return ret;
        }

        /// <summary>
        /// ServerVersion is read from the opened connection, so no query is sent; empty on failure.
        /// </summary>
        public string GetServerVersion()
        {
            string ret = string.Empty;
            try
            {
                OpenSystemConnection();
                ret = SystemConnection.ServerVersion;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseSystemConnection();
            }
            return ret;
        }

        /// <summary>
        /// Falls back to the local clock when the server query fails, so CheckUserEnabled and the
        /// lock methods compare against local time in that case.
        /// </summary>
        public DateTime GetServerDatetime()
        {
            DateTime now = DateTime.Now;
            try
            {
                OpenSystemConnection();
                NpgsqlCommand command = new NpgsqlCommand("SELECT now();", SystemConnection);
                NpgsqlDataReader dr = command.ExecuteReader();
                if (dr.Read())
                {
                    now = dr.GetDateTime(0);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseSystemConnection();
            }
            return now;
        }

        /// <summary>
        /// True only when the system connection opens, which checks host, port and credentials but
        /// not that DatabaseName exists.
        /// </summary>
        public bool CheckServer()
        {
            bool ret = false;
            try
            {
                OpenSystemConnection();
                ret = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseSystemConnection();
            }
            return ret;
        }

        public long GetDatabaseSize()
        {
            long ret = 0;
            try
            {
                OpenSystemConnection();
                // The database name is bound as a parameter and cast to name; the size is in
                // bytes, and 0 on failure.
                NpgsqlCommand command = new NpgsqlCommand("select pg_database_size(@dbName::name);", SystemConnection);
                command.Parameters.AddWithValue("@dbName", (object)DatabaseName ?? DBNull.Value);
                NpgsqlDataReader dr = command.ExecuteReader();
                if (dr.Read())
                {
                    ret = dr.GetInt64(0);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseSystemConnection();
            }
            return ret;
        }

        public bool CheckDatabase()
        {
            return CheckDatabase(DatabaseName);
        }

        /// <summary>
        /// Looked up in pg_database over the system connection, since the target database may not
        /// exist; the extra Equals keeps the match exact.
        /// </summary>
        public bool CheckDatabase(string dbName)
        {
            bool ret = false;
            try
            {
                OpenSystemConnection();
                NpgsqlCommand command = new NpgsqlCommand("SELECT datname from pg_database WHERE datname=@dbName;", SystemConnection);
                command.Parameters.AddWithValue("@dbName", (object)dbName ?? DBNull.Value);
                NpgsqlDataReader dr = command.ExecuteReader();
                while (dr.Read())
                {
                    if (dr.GetString(0).Equals(dbName))
                    {
                        ret = true;
                    }
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseSystemConnection();
            }
            return ret;
        }

        public bool CreateDatabase()
        {
            return CreateDatabase(DatabaseName);
        }

        /// <summary>
        /// Returns true at once when the database already exists, so repeated calls are harmless.
        /// The name is quoted because CREATE DATABASE takes no bound parameter, which also keeps
        /// its case so that CheckDatabase's exact match finds it later.
        /// </summary>
        public bool CreateDatabase(string dbName)
        {
            if (CheckDatabase(dbName))
                return true;

            bool ret = false;
            try
            {
                OpenSystemConnection();
                NpgsqlCommand command = new NpgsqlCommand(string.Format("CREATE DATABASE {0};", QuoteIdentifier(dbName)), SystemConnection);
                command.ExecuteNonQuery();
                ret = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseSystemConnection();
            }
            return ret;
        }

        /// <summary>
        /// The database is created first because every ExecuteScript runs on DatabaseConnection,
        /// which needs DatabaseName to exist. Script results are ignored, so one failing script
        /// does not stop the rest.
        /// </summary>
        public void CreateDatabaseAndTables()
        {
            if (!CheckDatabase())
            {
                CreateDatabase();
            }
            ExecuteScript(Resources._sys_global);
            ExecuteScript(Resources._sys_groups);
            ExecuteScript(Resources._sys_history_log);
            ExecuteScript(Resources._sys_plant_log);
            ExecuteScript(Resources._sys_plant_permissions);
            ExecuteScript(Resources._sys_profiles_log);
            ExecuteScript(Resources._sys_setup_log);
            ExecuteScript(Resources._sys_users);
            ExecuteScript(Resources.history);
            ExecuteScript(Resources.plant);
            ExecuteScript(Resources.profiles);
            ExecuteScript(Resources.setup);
        }

        public bool DeleteDatabase()
        {
            return DeleteDatabase(DatabaseName);
        }

        /// <summary>
        /// Returns true when the database is already gone. The steps run in order: new connections
        /// are refused, existing sessions on it are terminated, and only then can DROP DATABASE
        /// succeed, since it fails while any session is connected. If DROP fails, datallowconn
        /// stays false.
        /// </summary>
        public bool DeleteDatabase(string dbName)
        {
            if (!CheckDatabase(dbName))
                return true;

            bool ret = false;
            try
            {
                OpenSystemConnection();
                NpgsqlCommand command = new NpgsqlCommand("update pg_database set datallowconn = 'false' where datname = @dbName;", SystemConnection);
                command.Parameters.AddWithValue("@dbName", (object)dbName ?? DBNull.Value);
                command.ExecuteNonQuery();

                command = new NpgsqlCommand("SELECT pg_terminate_backend(pid) FROM pg_stat_activity WHERE datname = @dbName;", SystemConnection);
                command.Parameters.AddWithValue("@dbName", (object)dbName ?? DBNull.Value);
                command.ExecuteNonQuery();

                command = new NpgsqlCommand(string.Format("DROP DATABASE {0};", QuoteIdentifier(dbName)), SystemConnection);
                command.ExecuteNonQuery();
                ret = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseSystemConnection();
            }
            return ret;
        }

        /// <summary>
        /// pg_reload_conf makes the server reread its configuration and authentication files; it
        /// needs sufficient privileges, and a failure is only printed.
        /// </summary>
        public void ReloadConfigFile()
        {
            try
            {
                OpenSystemConnection();
                NpgsqlCommand command = new NpgsqlCommand("SELECT pg_reload_conf();", SystemConnection);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                CloseSystemConnection();
            }
        }

        /// <summary>
        /// Looks for the three marker lines as consecutive, exactly equal lines and reports whether
        /// they are present; with enable set and the block missing, it appends the block, which
        /// allows password logins from any IPv4 address, and reloads the configuration. Exceptions
        /// from reading or writing the file reach the caller.
        /// </summary>
        public bool CheckRemoteAccess(bool enable)
        {
            string[] toAdd = new[] { 
                "### ADDED BY BROWSERONE - START ###",
                "host    all             all             0.0.0.0/0               md5",
                "### ADDED BY BROWSERONE - END ###" 
            };
            string filename = GetHbaFile();
            // No path means the server could not be queried, which counts as remote access not
            // enabled.
            if (string.IsNullOrEmpty(filename))
                return false;
            string[] lines = System.IO.File.ReadAllLines(filename);

            bool isListening = false;
            // Stopping at Length - 2 keeps i + 2 inside the array; a file shorter than three lines
            // never matches.
            for (int i = 0; i < lines.Length - 2; i++)
            {
                if (lines[i].Equals(toAdd[0]) && lines[i + 1].Equals(toAdd[1]) && lines[i + 2].Equals(toAdd[2]))
                {
                    isListening = true;
                    break;
                }
            }

            if (enable && !isListening)
            {
                // Each line is preceded by a newline, so the block starts on a fresh line even if
                // the file lacks a trailing newline.
                System.IO.File.AppendAllText(filename, Environment.NewLine + toAdd[0]);
                System.IO.File.AppendAllText(filename, Environment.NewLine + toAdd[1]);
                System.IO.File.AppendAllText(filename, Environment.NewLine + toAdd[2]);
                // Without the reload the server keeps using its old rules until restarted.
                ReloadConfigFile();
                isListening = true;
            }

            return isListening;
        }

        /// <summary>
        /// Returns the port from the first line of the configuration file that fits the pattern, or
        /// "?" when the path is unknown or no line fits.
        /// </summary>
        public string GetListeningPort()
        {
            // The pattern needs a trailing #, as in a line like port = 5432 followed by spaces and
            // a comment, which yields 5432; a setting with no comment after it is not matched.
            Regex portPattern = new Regex(@"port\s*=\s*([0-9]+)\s*#");
            string port = "?";
            string filename = GetConfigFile();
            if (string.IsNullOrEmpty(filename))
                return port;
            string[] lines = System.IO.File.ReadAllLines(filename);
            for (int i = 0; i < lines.Length; i++)
            {
                if (portPattern.IsMatch(lines[i]))
                {
                    port = portPattern.Match(lines[i]).Groups[1].Value;
                    break;
                }
            }
            return port;
        }

        /// <summary>
        /// Returns false when any record is a Lock held by another instance GUID and written less
        /// than 900 seconds ago by the server clock, true otherwise, and false on any exception.
        /// Example: another GUID written 600 seconds ago blocks; one written 1000 seconds ago has
        /// expired and does not.
        /// </summary>
        private bool CheckLock(PgDataBindingManager globalList)
        {
            try
            {
                foreach (DataRow dr in globalList.DataTable.Rows)
                {
                    byte[] encdata = (byte[])dr["data"];
                    var data = SimpleCrypto.Decrypt(encdata);
                    var datastring = Encoding.Default.GetString(data);
                    if (PostgreSqlWrapper.GlobalPattern.IsMatch(datastring))
                    {
                        var m = PostgreSqlWrapper.GlobalPattern.Matches(datastring);
                        var isLock = false;
                        var lockGUID = string.Empty;
                        // If a lock record has no Datetime key this stays MaxValue, the
                        // subtraction is hugely negative and below 900, so such a lock counts as
                        // current.
                        var lockDatetime = DateTime.MaxValue;

                        for (int c = 0; c < m[0].Groups[1].Captures.Count; c++)
                        {
                            if (m[0].Groups[1].Captures[c].Value.Equals("Type"))
                            {
                                isLock = m[0].Groups[2].Captures[c].Value.Equals("Lock");
                            }
                            if (m[0].Groups[1].Captures[c].Value.Equals("GUID"))
                            {
                                lockGUID = m[0].Groups[2].Captures[c].Value;
                            }
                            if (m[0].Groups[1].Captures[c].Value.Equals("Datetime"))
                            {
                                // Parsed with the invariant culture to match how SetLock formats
                                // it; an unparsable value throws and the method returns false.
                                lockDatetime = DateTime.Parse(m[0].Groups[2].Captures[c].Value, CultureInfo.InvariantCulture);
                            }
                        }
                        // An empty GUID, as written by ClearLocks, never blocks, and a lock owned
                        // by this instance never blocks.
                        if (isLock && !string.IsNullOrEmpty(lockGUID) && !lockGUID.Equals(BrowserOne.INSTANCE_GUID) && (((GetServerDatetime().Subtract(lockDatetime)).TotalSeconds) < 900)) return false;
                    }
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Takes or renews the lock record in _sys_global: the first Lock row is reused or a new
        /// row is added, an existing lock owned by another live instance makes this return false,
        /// and otherwise the record is rewritten with this instance's GUID and the current server
        /// time.
        /// </summary>
        public bool SetLock()
        {
            try
            {
                var globalList = GetSysGlobalList();
                globalList.SetLastIdData(this, "_sys_global", "id");
                DataRow dr = null;
                byte[] encdata;
                byte[] data;
                string datastring;

                for (int i = 0; i < globalList.DataTable.Rows.Count; i++)
                {
                    encdata = (byte[])globalList.DataTable.Rows[i]["data"];
                    data = SimpleCrypto.Decrypt(encdata);
                    datastring = Encoding.Default.GetString(data);
                    if (PostgreSqlWrapper.GlobalPattern.IsMatch(datastring))
                    {
                        var m = PostgreSqlWrapper.GlobalPattern.Matches(datastring);
                        for (int c = 0; c < m[0].Groups[1].Captures.Count; c++)
                        {
                            if (m[0].Groups[1].Captures[c].Value.Equals("Type") &&
                                m[0].Groups[2].Captures[c].Value.Equals("Lock"))
                            {
                                dr = globalList.DataTable.Rows[i];
                                break;
                            }
                        }
                    }
                    // The inner break leaves only the capture loop; this one stops the row scan at
                    // the first Lock record.
                    if (dr != null) break;
                }

                if (dr == null)
                {
                    dr = globalList.DataTable.NewRow();
                    globalList.DataTable.Rows.Add(dr);
                }
                else
                {
                    // already has lock
                    // if lock belongs to someone else, return false
                    // if lock belongs to this instance, extend timeout (just set SetLock again)
                    if (!CheckLock(globalList))
                        return false;
                }
                // The server time in invariant format contains no quote or comma, so GlobalPattern
                // can read it back and CheckLock can parse it with the same culture.
                string oData = string.Format("{{\"Type\":\"Lock\",\"GUID\":\"{0}\",\"Datetime\":\"{1}\"}}", BrowserOne.INSTANCE_GUID, GetServerDatetime().ToString(CultureInfo.InvariantCulture));
                encdata = SimpleCrypto.Encrypt(Encoding.Default.GetBytes(oData));
                dr["data"] = encdata;
                globalList.Update();
                // Checks again after Update, on the same binding's rows, and returns that result
                // as the outcome.
                return CheckLock(globalList);
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Resets every Lock record to an empty GUID so no instance holds the lock, but only when
        /// CheckLock finds no live lock held by another instance; otherwise it returns without
        /// changes.
        /// </summary>
        public void ClearLocks()
        {
            try
            {
                var globalList = GetSysGlobalList();
                if (!CheckLock(globalList)) return;
                globalList.SetLastIdData(this, "_sys_global", "id");
                for (int i = 0; i < globalList.DataTable.Rows.Count; i++)
                {
                    byte[] encdata = (byte[])globalList.DataTable.Rows[i]["data"];
                    byte[] data = SimpleCrypto.Decrypt(encdata);
                    var datastring = Encoding.Default.GetString(data);
                    if (PostgreSqlWrapper.GlobalPattern.IsMatch(datastring))
                    {
                        var m = PostgreSqlWrapper.GlobalPattern.Matches(datastring);
                        DataRow dr = null;
                        for (int c = 0; c < m[0].Groups[1].Captures.Count; c++)
                        {
                            if (m[0].Groups[1].Captures[c].Value.Equals("Type") &&
                                m[0].Groups[2].Captures[c].Value.Equals("Lock"))
                            {
                                dr = globalList.DataTable.Rows[i];
                                break;
                            }
                        }
                        if (dr != null)
                        {
                            // The empty GUID is what releases the lock, since CheckLock ignores
                            // locks without a GUID; the timestamp here comes from the local clock,
                            // not the server.
                            string oData = string.Format("{{\"Type\":\"Lock\",\"GUID\":\"{0}\",\"Datetime\":\"{1}\"}}", string.Empty, DateTime.Now.ToString(CultureInfo.InvariantCulture));
                            encdata = SimpleCrypto.Encrypt(Encoding.Default.GetBytes(oData));
                            dr["data"] = encdata;
                        }
                    }
                }
                // One Update writes all reset rows together; errors are swallowed, so callers
                // cannot tell whether the locks were cleared.
                globalList.Update();
            }
            catch
            {
            }
        }

        #endregion System Functions
    }
}
