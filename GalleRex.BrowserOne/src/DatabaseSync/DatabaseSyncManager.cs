/*
 * Synchronizes a local plant database with a PostgreSQL server in both directions. Rows are
 * matched by their sync_guid column, and the copy with the newer date_last_mod wins. PerformSync
 * opens the server connection through Connect and takes a server lock before each phase. It syncs
 * plant first, then history, profiles and setup, passing the plant key map down so child rows get
 * the right plant_id on the other side. SyncTable runs SyncTableStep local-to-server, then
 * server-to-local, and then trims the server log. A cancel from the wait dialog sets a flag that
 * each SetLock call checks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GalleRex.Browsers;
using GalleRex.Browsers.Database;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// Shared single instance. LocalDbManager must be set before PerformSync or FindDuplicates,
    /// because Connect reads the local user through it.
    /// </summary>
    public class DatabaseSyncManager
    {
        #region Constants

        /// <summary>
        /// PerformMaintenance trims a key's log rows back to this count only once there are more
        /// than 110. For example, 115 rows lose 15 and keep 100, while 110 rows are left as they
        /// are.
        /// </summary>
        public const int MAX_LOG_ITEMS = 100;
        public const string AdminUsername = "admin";

        #endregion

        #region Variables and Data

        /// <summary>
        /// Set by WaitThread_OnCancel from the wait dialog. It is reset at the start of PerformSync
        /// and when SetLock begins waiting for a busy lock, and read only by SetLock.
        /// </summary>
        private bool _cancelSync;

        #endregion

        #region Singleton

        private static DatabaseSyncManager _instance;

        private DatabaseSyncManager()
        {

        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on later calls.
        /// </summary>
        public static DatabaseSyncManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new DatabaseSyncManager();
            }
            return _instance;
        }

        #endregion

        #region Public Interface

        public PlantManager LocalDbManager { get; set; }
        /// <summary>
        /// Replaced by a new wrapper on each Connect call, so every sync or duplicate check uses a
        /// fresh connection.
        /// </summary>
        private PostgreSqlWrapper ServerDbManager { get; set; }

        /// <summary>
        /// Returns true when all four tables are synced. Returns false when the user cancels while
        /// SetLock waits for a busy lock. Throws OperationCanceledException on an earlier cancel or
        /// a declined slow-sync prompt. When purgeLocal is true, each local table is emptied and
        /// then refilled from the server.
        /// </summary>
        public bool PerformSync(bool purgeLocal)
        {
            _cancelSync = false;
            WaitThread.OnCancel += WaitThread_OnCancel;
            WaitThread.CancelButtonVisible = true;

            // Connect runs before the try block, so its errors propagate before any lock is taken
            // and without touching ClearLocks.
            DataBindingManager localUserManager = this.Connect();

            try
            {

            if (!SetLock()) return false;

            WaitThread.CustomMessage = BOLocalization.getInstance().StringManager.GetString("DB_SYNC_MSG_IN_PROGRESS");
            // Connect has already thrown if the local user table is empty, so row 0 exists here.
            DataRow user = localUserManager.DataTable.Rows[0];

            // groupId stays -1 when the server has no enabled user with these credentials, and
            // that -1 is what the permission checks then receive.
            int groupId = -1;
            DataRow[] groupRows = ServerDbManager.GetSysUsersList("where user_name = '" + user["user_name"].ToString().Replace("'", "''") + "' AND user_password = '" + user["user_password"].ToString().Replace("'", "''") + "' and user_enabled = true").DataTable.Select();
            if (groupRows.Length > 0) groupId = (int)groupRows[0]["group_id"];

            // server datetime
            DateTime syncDateTime = ServerDbManager.GetServerDatetime();

            DatabasePermissionsManager serverPermissions = new DatabasePermissionsManager(ServerDbManager);

            // These counts are used only to estimate the total download time below.
            long plantCount = ServerDbManager.GetRowCount("plant");
            long historyCount = ServerDbManager.GetRowCount("history");
            long profilesCount = ServerDbManager.GetRowCount("profiles");
            long setupCount = ServerDbManager.GetRowCount("setup");
            long totalCount = plantCount + historyCount + profilesCount + setupCount;

            // Only the plant list download is timed. Its duration is then scaled by the ratio of
            // all rows to plant rows.
            DateTime datetimeP1 = DateTime.Now;

            PgDataBindingManager serverPlantTable = ServerDbManager.GetPlantList();

            if (!SetLock()) return false;

            DateTime datetimeP2 = DateTime.Now;
            TimeSpan runtimeP = new TimeSpan(datetimeP2.Ticks - datetimeP1.Ticks);
            // For example, if 500 plant rows take 2 s and the four tables hold 4000 rows in all,
            // eta is 2 × 4000 / 500 = 16 s, so the user is asked. With no plant rows eta is 0 and
            // no prompt appears.
            double eta = plantCount > 0 ? runtimeP.TotalSeconds * totalCount / plantCount : 0;
            if (eta > 10)
            {
                // The wait dialog is stopped so the message box can be seen, and restarted with
                // the cancel button if the user chooses to continue.
                WaitThread.Stop();
                if (MessageBox.Show(BOLocalization.getInstance().StringManager.GetString("DB_SYNC_ERROR_SLOW") + " [" + (int)eta + "]", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    WaitThread.OnCancel -= WaitThread_OnCancel;
                    ServerDbManager.ClearLocks();
                    // This exception lands in the catch below, which unsubscribes and clears the
                    // locks once more before rethrowing.
                    throw new OperationCanceledException();
                }
                WaitThread.Start();
                WaitThread.CancelButtonVisible = true;
                WaitThread.CustomMessage = BOLocalization.getInstance().StringManager.GetString("DB_SYNC_MSG_IN_PROGRESS");
            }

            if (!SetLock()) return false;
            PgDataBindingManager serverHistoryTable = ServerDbManager.GetHistoryList();

            if (!SetLock()) return false;
            PgDataBindingManager serverProfilesTable = ServerDbManager.GetProfilesList();

            if (!SetLock()) return false;
            PgDataBindingManager serverSetupTable = ServerDbManager.GetSetupList();

            // Cancel is offered only while the server tables are downloading. After this point
            // nothing sets _cancelSync, because the handler is detached.
            WaitThread.CancelButtonVisible = false;
            WaitThread.OnCancel -= WaitThread_OnCancel;

            if (!SetLock()) return false;

            DatabaseSyncSource localPlantTable = LocalDbManager.Connection.GetPlantList();
            DatabaseSyncSource localPlantRefTable = LocalDbManager.Connection.GetPlantRef();

            serverPlantTable.SetLastIdData(ServerDbManager, "plant", "plant_id");
            // The "where false" filter loads an empty log table that carries only the columns, so
            // this run's log rows are appended without fetching older ones.
            PgDataBindingManager serverPlantLogTable = ServerDbManager.GetPlantLogList("where false");
            serverPlantLogTable.SetLastIdData(ServerDbManager, "_sys_plant_log", "log_id");

            // Plant has no foreign key. The returned map from local plant_id to server plant_id is
            // passed to the three child tables. localPlantRefTable holds each plant's values as of
            // the last sync, for per-column merging.
            Dictionary<object, object> keys = SyncTable(localPlantTable, serverPlantTable, serverPlantLogTable, localPlantRefTable, "plant_id", string.Empty, null, purgeLocal, groupId, serverPermissions, syncDateTime);

            if (!SetLock()) return false;
            DatabaseSyncSource localHistoryTable = LocalDbManager.Connection.GetHistoryList();

            serverHistoryTable.SetLastIdData(ServerDbManager, "history", "history_id");
            serverPlantLogTable = ServerDbManager.GetHistoryLogList("where false");
            serverPlantLogTable.SetLastIdData(ServerDbManager, "_sys_history_log", "log_id");
            // History, profiles and setup rows are translated through the plant key map. A new row
            // whose plant_id is not in that map is not copied to the other side.
            SyncTable(localHistoryTable, serverHistoryTable, serverPlantLogTable, null, "history_id", "plant_id", keys, purgeLocal, groupId, serverPermissions, syncDateTime);

            if (!SetLock()) return false;
            DatabaseSyncSource localProfilesTable = LocalDbManager.Connection.GetProfilesList();

            serverProfilesTable.SetLastIdData(ServerDbManager, "profiles", "profile_id");
            serverPlantLogTable = ServerDbManager.GetProfilesLogList("where false");
            serverPlantLogTable.SetLastIdData(ServerDbManager, "_sys_profiles_log", "log_id");
            SyncTable(localProfilesTable, serverProfilesTable, serverPlantLogTable, null, "profile_id", "plant_id", keys, purgeLocal, groupId, serverPermissions, syncDateTime);

            if (!SetLock()) return false;
            DatabaseSyncSource localSetupTable = LocalDbManager.Connection.GetSetupList();

            serverSetupTable.SetLastIdData(ServerDbManager, "setup", "data_id");
            serverPlantLogTable = ServerDbManager.GetSetupLogList("where false");
            serverPlantLogTable.SetLastIdData(ServerDbManager, "_sys_setup_log", "log_id");
            SyncTable(localSetupTable, serverSetupTable, serverPlantLogTable, null, "data_id", "plant_id", keys, purgeLocal, groupId, serverPermissions, syncDateTime);

            // aggiorno timestamp
            syncDateTime = syncDateTime.AddSeconds(1);
            // Storing server time plus one second means rows stamped with syncDateTime during this
            // run are not "newer than last sync" next time. A later disappearance of such a row is
            // therefore treated as a deletion, not as a new row.
            user["date_last_sync"] = syncDateTime;
            localUserManager.Update();

            // Records the sync time on the server and then releases the lock.
            ServerDbManager.UserHasSynchronized(user["user_name"].ToString(), syncDateTime);
            ServerDbManager.ClearLocks();

            return true;
            }
            catch
            {
                // Any failure, including the OperationCanceledException raised by SetLock or by
                // the slow prompt, detaches the cancel handler and releases the server locks
                // before rethrowing.
                WaitThread.OnCancel -= WaitThread_OnCancel;
                ServerDbManager.ClearLocks();
                throw;
            }
        }

        /// <summary>
        /// Throws OperationCanceledException if cancel was requested since the last check. Returns
        /// true once the server lock is held, which may come only after polling. Returns false if
        /// the user cancels during polling, and PerformSync then returns false.
        /// </summary>
        private bool SetLock()
        {
            if (_cancelSync)
            {
                WaitThread.OnCancel -= WaitThread_OnCancel;
                ServerDbManager.ClearLocks();
                throw new OperationCanceledException();
            }
            if (!ServerDbManager.SetLock())
            {
                WaitThread.CustomMessage = BOLocalization.getInstance().StringManager.GetString("DB_SYNC_WARN_LOCKED");
                // Clearing the flag here means only a cancel pressed during this wait ends the
                // polling loop.
                _cancelSync = false;
                while (!ServerDbManager.SetLock() && !_cancelSync)
                {
                    // Polls every 5 s. DoEvents lets the cancel button's handler run on this
                    // thread, so it can set _cancelSync.
                    Thread.Sleep(5000);
                    Application.DoEvents();
                }
                if (_cancelSync)
                {
                    WaitThread.OnCancel -= WaitThread_OnCancel;
                    return false;
                }
                WaitThread.CustomMessage = BOLocalization.getInstance().StringManager.GetString("DB_SYNC_MSG_IN_PROGRESS");
            }
            return true;
        }

        private void WaitThread_OnCancel(object sender, EventArgs e)
        {
            WaitThread.CustomMessage = BOLocalization.getInstance().StringManager.GetString("WIZCONN_ABORTING");
            _cancelSync = true;
        }

        /// <summary>
        /// Returns a map from local primary key to server primary key. It is built from the
        /// local-to-server pass, plus the server-to-local pairs flipped round. reverseForeignKeys
        /// turns the parent map around for the server-to-local pass. Dictionary.Add throws if two
        /// local parents map to the same server key.
        /// </summary>
        private Dictionary<object, object> SyncTable(DatabaseSyncSource localTable, DatabaseSyncSource serverTable, DatabaseSyncSource serverLogTable, DatabaseSyncSource localRefTable, string primaryKey, string foreignKey, Dictionary<object, object> foreignKeys, bool purgeLocal, int groupId, DatabasePermissionsManager permissionsManager, DateTime timestamp)
        {
            Dictionary<object, object> result = new Dictionary<object, object>();
            Dictionary<object, object> reverseResult = new Dictionary<object, object>();
            Dictionary<object, object> reverseForeignKeys = null;
            if (foreignKeys != null)
            {
                reverseForeignKeys = new Dictionary<object, object>();
                foreach (object localValue in foreignKeys.Keys)
                {
                    reverseForeignKeys.Add(foreignKeys[localValue], localValue);
                }
            }

            // In purge mode every local row is deleted and saved first. Only the server-to-local
            // pass then runs, so result is filled only by the merge below.
            if (purgeLocal)
            {
                for (int i = 0; i < localTable.DataTable.Rows.Count; i++)
                {
                    localTable.DataTable.Rows[i].Delete();
                }
                localTable.Update();
                reverseResult = SyncTableStep(serverTable, localTable, serverLogTable, null, localRefTable, primaryKey, foreignKey, reverseForeignKeys, groupId, permissionsManager, null, timestamp);
            }
            else
            {
                // Local changes go to the server first. The server-to-local pass then brings back
                // server rows, with permission filtering from the server side.
                result = SyncTableStep(localTable, serverTable, null, serverLogTable, localRefTable, primaryKey, foreignKey, foreignKeys, groupId, null, permissionsManager, timestamp);
                reverseResult = SyncTableStep(serverTable, localTable, serverLogTable, null, localRefTable, primaryKey, foreignKey, reverseForeignKeys, groupId, permissionsManager, null, timestamp);
            }
            // log management
            List<object> keys = new List<object>();
            // reverseResult maps server key to local key. Each pair is added to result reversed,
            // unless its local key is already there. The server keys are also collected for
            // trimming the log.
            foreach (object key in reverseResult.Keys)
            {
                keys.Add(key);
                if (!result.ContainsKey(reverseResult[key])) result.Add(reverseResult[key], key);
            }
            PerformMaintenance(serverLogTable, primaryKey, keys);
            return result;
        }

        /// <summary>
        /// For each source row: skip it if its group lacks permission, give it a guid if it has
        /// none, then look for the same guid in destination. A matched row is merged column by
        /// column using date_last_mod. An unmatched row is inserted into destination if it was
        /// created after the last sync, and deleted from source otherwise. Returns source key to
        /// destination key for matched and inserted rows.
        /// </summary>
        private Dictionary<object, object> SyncTableStep(DatabaseSyncSource source, DatabaseSyncSource destination, DatabaseSyncSource sourceLogTable, DatabaseSyncSource destinationLogTable, DatabaseSyncSource refTable, string primaryKey, string foreignKey, Dictionary<object, object> foreignKeys, int groupId, DatabasePermissionsManager sourcePm, DatabasePermissionsManager destinationPm, DateTime timestamp)
        {
            // date_last_sync still holds the previous sync time here, because PerformSync writes
            // the new one only after all tables are done.
            DataRow user = LocalDbManager.Connection.GetLocalUser().DataTable.Rows[0];

            Dictionary<object, object> result = new Dictionary<object, object>();
            for (int i = 0; i < source.DataTable.Rows.Count; i++)
            {
                DataRow sourceRow = source.DataTable.Rows[i];

                // sourcePm is set only when the server is the source, so server rows the group
                // lacks permission for are skipped.
                if (sourcePm != null && source.DataTable.Columns.Contains("plant_id") && !sourcePm.GetPermission((int)sourceRow["plant_id"], groupId))
                    continue;

                // The new guid reaches the database through source.Update at the end of this
                // method.
                if (string.IsNullOrEmpty(sourceRow["sync_guid"].ToString()))
                    sourceRow["sync_guid"] = source.GenerateNewGuid();

                DataRow[] rows = destination.DataTable.Select("sync_guid = '" + sourceRow["sync_guid"] + "'");
                if (rows.Length > 0)
                {
                    // row exists in destination and should be synchronized
                    DataRow desRow = rows[0];

                    // destinationPm is set only when the server is the destination. A local row
                    // whose matching server row is off-limits to the group is deleted locally.
                    if (destinationPm != null && destination.DataTable.Columns.Contains("plant_id") && !destinationPm.GetPermission((int)desRow["plant_id"], groupId))
                    {
                        sourceRow.Delete();
                        continue;
                    }

                    // Without date_last_mod on both sides, a matched row only records its key pair
                    // and no values move.
                    if (source.DataTable.Columns.Contains("date_last_mod") && destination.DataTable.Columns.Contains("date_last_mod"))
                    {
                        DateTime dateSource = DateTime.MinValue;
                        DateTime dateDestination = DateTime.MinValue;
                        // When TryParse fails it sets its result to DateTime.MinValue, so an empty
                        // or unreadable date counts as the oldest.
                        DateTime.TryParse(sourceRow["date_last_mod"].ToString(), out dateSource);
                        DateTime.TryParse(desRow["date_last_mod"].ToString(), out dateDestination);
                        DataRow sourceRefRow = null;
                        // The reference row keeps the values from the last sync for this guid. An
                        // empty one is created when the guid is not there yet.
                        if (refTable != null)
                        {
                            DataRow[] sourceRefRows = refTable.DataTable.Select("sync_guid = '" + sourceRow["sync_guid"] + "'");
                            if (sourceRefRows.Length < 1)
                            {
                                sourceRefRow = refTable.DataTable.NewRow();
                                refTable.DataTable.Rows.Add(sourceRefRow);
                            }
                            else
                                sourceRefRow = sourceRefRows[0];
                        }
                        foreach (DataColumn column in source.DataTable.Columns)
                        {
                            if (!(column.ColumnName.Equals(primaryKey) || column.ColumnName.Equals(foreignKey)))
                            {
                                // If the destination is newer, it wins. If the source is newer but
                                // this column still equals its reference value, the destination's
                                // value is also taken. Example: local date 10:05 and server 10:00.
                                // A local name left at reference "A" while the server holds "B"
                                // becomes "B". A local column changed from "A" to "C" is pushed to
                                // the server. Equal dates move nothing.
                                if (dateSource.CompareTo(dateDestination) < 0 || (dateSource.CompareTo(dateDestination) > 0 && refTable != null && sourceRow[column.ColumnName].ToString() == sourceRefRow[column.ColumnName].ToString()))
                                {
                                    sourceRow[column.ColumnName] = desRow[column.ColumnName];
                                }
                                else if (dateSource.CompareTo(dateDestination) > 0)
                                {
                                    desRow[column.ColumnName] = sourceRow[column.ColumnName];
                                }
                                // The reference now holds the merged value, ready for the next
                                // comparison.
                                if (sourceRefRow != null) sourceRefRow[column.ColumnName] = sourceRow[column.ColumnName];
                            }
                        }

                        if (refTable != null) refTable.Update(true);

                        // destinationLogTable is non-null only when the server is the destination,
                        // so only updates pushed to the server get logged.
                        if (dateSource.CompareTo(dateDestination) > 0)
                        {
                            LogAction(destinationLogTable, desRow, destination.DataTable.Columns, "UPDATE", user["user_name"].ToString());
                        }
                    }
                    result.Add(sourceRow[primaryKey], desRow[primaryKey]);
                }
                else
                {
                    // A missing sync_date_added leaves MaxValue, so the row counts as new and is
                    // copied. A present value that fails to parse becomes MinValue, so the row is
                    // treated as deleted.
                    DateTime dateCreation = DateTime.MaxValue;
                    if (!string.IsNullOrEmpty(sourceRow["sync_date_added"].ToString()))
                        DateTime.TryParse(sourceRow["sync_date_added"].ToString(), out dateCreation);

                    // With no previous sync, lastSync is MinValue, so any parsed creation date
                    // counts as newer.
                    DateTime lastSync = DateTime.MinValue;
                    if (!string.IsNullOrEmpty(user["date_last_sync"].ToString()))
                        DateTime.TryParse(user["date_last_sync"].ToString(), out lastSync);

                    // A row older than the last sync, or a child row whose parent key is not in
                    // foreignKeys, falls to the delete branch below.
                    if (dateCreation.CompareTo(lastSync) > 0 && (foreignKeys == null || foreignKeys.ContainsKey(sourceRow[foreignKey])))
                    {
                        // row has been created after last synchronization; record should be added
                        DataRow newRow = destination.DataTable.NewRow();
                        destination.DataTable.Rows.Add(newRow);
                        DataRow refRow = null;

                        if (refTable != null)
                        {
                            DataRow[] refRows = refTable.DataTable.Select("sync_guid = '" + sourceRow["sync_guid"] + "'");
                            if (refRows.Length < 1)
                            {
                                refRow = refTable.DataTable.NewRow();
                                refTable.DataTable.Rows.Add(refRow);
                            }
                            else
                                refRow = refRows[0];
                        }

                        // Setting this before the copy loop means the new destination row carries
                        // the same creation stamp.
                        if (string.IsNullOrEmpty(sourceRow["sync_date_added"].ToString()))
                            sourceRow["sync_date_added"] = timestamp;

                        foreach (DataColumn column in source.DataTable.Columns)
                        {
                            if (!(column.ColumnName.Equals(primaryKey) || column.ColumnName.Equals(foreignKey)))
                            {
                                newRow[column.ColumnName] = sourceRow[column.ColumnName];
                                if (refRow != null) refRow[column.ColumnName] = sourceRow[column.ColumnName];
                            }
                        }

                        // Neither primary nor foreign key is copied by the loop above. The
                        // destination assigns its own primary key, and the parent key is
                        // translated through the map.
                        if (foreignKeys != null) newRow[foreignKey] = foreignKeys[sourceRow[foreignKey]];
                        if (refTable != null) refTable.Update(true);
                        // The destination is saved before the reselect by guid, so the primary key
                        // it assigned can be read back.
                        destination.Update(true);

                        rows = destination.DataTable.Select("sync_guid = '" + sourceRow["sync_guid"] + "'");
                        if (rows.Length > 0)
                        {
                            result.Add(sourceRow[primaryKey], rows[0][primaryKey]);
                            LogAction(destinationLogTable, rows[0], destination.DataTable.Columns, "INSERT", user["user_name"].ToString());
                            if (destinationPm != null && destination.DataTable.Columns.Contains("plant_id"))
                            {
                                // Gives the group permission on the server plant row just
                                // inserted.
                                destinationPm.SetPermission((int)rows[0]["plant_id"], groupId, true);
                            }
                        }
                    }
                    else
                    {
                        // row has been deleted from destination; record should be deleted from source
                        LogAction(sourceLogTable, sourceRow, source.DataTable.Columns, "DELETE", user["user_name"].ToString());
                        // The reference entry is removed together with the source row, so it
                        // cannot feed a later merge.
                        if (refTable != null)
                        {
                            DataRow[] refRows = refTable.DataTable.Select("sync_guid = '" + sourceRow["sync_guid"] + "'");
                            if (refRows.Length > 0)
                            {
                                refRows[0].Delete();
                                refTable.Update(true);
                            }
                        }
                        sourceRow.Delete();
                    }
                }
            }
            // Saves guids, merged values and deletions on the source, then merged values on the
            // destination.
            source.Update(true);
            destination.Update(true);
            return result;
        }

        /// <summary>
        /// Reads the local user and throws if there is none. Opens a new server wrapper at the
        /// resolved address and port, and throws if the server reports this user disabled. The
        /// returned manager lets PerformSync write date_last_sync back.
        /// </summary>
        private DataBindingManager Connect()
        {
            // recupero il profilo utente dell'operatore in uso
            DataBindingManager localUserManager = LocalDbManager.Connection.GetLocalUser();
            if (localUserManager.DataTable.Rows.Count < 1) throw new Exception(BOLocalization.getInstance().StringManager.GetString("DB_SYNC_ERROR_USER_NOT_EXISTS"));
            DataRow user = localUserManager.DataTable.Rows[0];

            // var di supporto per semplificare l'apertura della connessione
            string userName = user["user_name"].ToString();
            string userPass = user["user_password"].ToString();
            string serverAddress = user["server_address"].ToString();
            string serverPort = user["server_port"].ToString();

            // apertura connessione
            ServerDbManager = new PostgreSqlWrapper(ResolveAddress(serverAddress), serverPort);

            // verifico permessi da database
            if (!ServerDbManager.CheckUserEnabled(userName, userPass))
                throw new Exception(BOLocalization.getInstance().StringManager.GetString("DB_SYNC_ERROR_USER_DISABLED"));

            return localUserManager;
        }

        /// <summary>
        /// An empty input returns empty, and a literal IP address is returned unchanged. A host
        /// name returns the first IPv4 address from DNS. A failed lookup, or one with no IPv4
        /// address, returns the input unchanged.
        /// </summary>
        public static string ResolveAddress(string address)
        {
            if (string.IsNullOrEmpty(address)) return string.Empty;

            try
            {
                // test address
                IPAddress.Parse(address);
                return address;
            }
            catch { }

            // try to resolve host name
            try
            {
                IPHostEntry entry = Dns.GetHostEntry(address);
                foreach (IPAddress addr in entry.AddressList)
                {
                    if (addr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        return addr.ToString();
                }
            }
            catch { }

            return address;
        }

        /// <summary>
        /// Returns true when some local plant has a server plant with the same plant_name and
        /// module_name but a different guid, and no server plant matches it on all three. Missing
        /// local guids are assigned and saved on the way, so the sync that follows reuses them.
        /// </summary>
        public bool FindDuplicates(out int serverPlantCount)
        {
            Connect();

            // ottengo le tabelle dei dati
            DataBindingManager localPlantTable = LocalDbManager.Connection.GetPlantList();
            PgDataBindingManager serverPlantTable = ServerDbManager.GetPlantList();

            serverPlantCount = serverPlantTable.DataTable.Rows.Count;
            for (int i = 0; i < localPlantTable.DataTable.Rows.Count; i++)
            {
                DataRow localPlant = localPlantTable.DataTable.Rows[i];
                if (string.IsNullOrEmpty(localPlant["sync_guid"].ToString()))
                {
                    localPlant["sync_guid"] = localPlantTable.GenerateNewGuid();
                    localPlantTable.Update(true);
                }

                DataRow[] serverPlants = serverPlantTable.DataTable.Select("plant_name = '" + localPlant["plant_name"].ToString().Replace("'", "''") + "' AND module_name = '" + localPlant["module_name"].ToString().Replace("'", "''") + "' AND sync_guid <> '" + localPlant["sync_guid"] + "'");
                if (serverPlants.Length > 0)
                {
                    serverPlants = serverPlantTable.DataTable.Select("plant_name = '" + localPlant["plant_name"].ToString().Replace("'", "''") + "' AND module_name = '" + localPlant["module_name"].ToString().Replace("'", "''") + "' AND sync_guid = '" + localPlant["sync_guid"] + "'");
                    if (serverPlants.Length < 1)   // 'Impossibile sincronizzare dati. Si sono verificati dei conflitti. Vedere messaggi di sistema per maggiori informazioni';
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Trims each given key's log rows, then saves the log table once.
        /// </summary>
        public void PerformMaintenance(DatabaseSyncSource logTable, string primaryKey, List<object> keys)
        {
            foreach (object key in keys)
            {
                DataRow[] existingKeyRows = logTable.DataTable.Select(primaryKey + "='" + key.ToString() + "'");
                if (existingKeyRows.Length > MAX_LOG_ITEMS + 10)
                {
                    // Deletes the first rows in the order Select returned them. For example, 120
                    // rows lose rows 0 to 19 and keep 100.
                    for (int i = 0; i < existingKeyRows.Length - MAX_LOG_ITEMS; i++) existingKeyRows[i].Delete();
                }
            }
            logTable.Update(false);
        }

        #endregion

        /// <summary>
        /// Copies every given column of the modified row into a new log row, so the log table must
        /// have those columns. It then sets the action, an unreversed flag, the user and the local
        /// time, and saves at once. A null log table is how callers skip logging in the unlogged
        /// direction.
        /// </summary>
        public static void LogAction(DatabaseSyncSource logTable, DataRow modifiedRow, DataColumnCollection columns, string action, string user)
        {
            if (logTable == null)
                return;

            DataRow row = logTable.DataTable.NewRow();
            logTable.DataTable.Rows.Add(row);
            foreach (DataColumn c in columns)
            {
                row[c.ColumnName] = modifiedRow[c.ColumnName];
            }
            row["log_action"] = action;
            row["log_reversed"] = false;
            row["log_user"] = user;
            row["log_timestamp"] = DateTime.Now;
            logTable.Update(true);
        }
    }
}
