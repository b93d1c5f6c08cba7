/*
 * Shows the sync users and sync groups as two grids in the same spot, and lets the user switch
 * between them with a pair of toggle buttons. The grids read from the "Join" binding managers,
 * while inserts, edits and deletes go through the plain table managers, so the current grid row is
 * matched back to its base row by id. Add and edit buttons open an edit page with SetNextPage.
 * When that page returns, NextPageBack copies its values into a base row, writes them with Update
 * and refreshes the joined lists. The constructor also creates a "default" group with permission
 * on every plant when the group table is empty.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Npgsql;

namespace GalleRex.BrowserOne.DatabaseSync
{
    public partial class DbSyncPageUserView : DbSyncPageContainer
    {
        /// <summary>
        /// Base list of user rows that every user insert, edit and delete is written through;
        /// SetLastIdData ties it to _sys_users and user_id.
        /// </summary>
        private PgDataBindingManager SyncUsersList { get; set; }
        /// <summary>
        /// Feeds gridUsers, including the group_description column that the base list does not
        /// carry into the grid.
        /// </summary>
        private PgDataBindingManager SyncUsersListJoin { get; set; }
        private PgDataBindingManager GroupsList { get; set; }
        /// <summary>
        /// Feeds gridGroups, including the user_count column, so it is refreshed after user changes
        /// too.
        /// </summary>
        private PgDataBindingManager GroupsListJoin { get; set; }
        /// <summary>
        /// Plants, history, setups and profiles are loaded once here and handed to the group edit
        /// page; the plants also drive the default group's permissions.
        /// </summary>
        private PgDataBindingManager PlantsList { get; set; }
        private PgDataBindingManager HistoryList { get; set; }
        private PgDataBindingManager SetupList { get; set; }
        private PgDataBindingManager ProfileList { get; set; }
        /// <summary>
        /// One instance, shared with every group edit page opened from here, so permission changes
        /// made there land in this same object.
        /// </summary>
        private DatabasePermissionsManager PermissionsManager { get; set; }

        private bool _createUserAndExit = false;
        /// <summary>
        /// Setting this to true at once queues a new user edit page, and NextPageBack then calls
        /// OnBack after any edit page returns, so this page closes too. The setter reads
        /// SyncUsersList and GroupsList, so it only works once the constructor has loaded them.
        /// Setting false just stores the flag.
        /// </summary>
        public bool CreateUserAndExit
        {
            get { return _createUserAndExit; }
            set
            {
                _createUserAndExit = value;
                if (_createUserAndExit)
                {
                    DbSyncPageUserEdit userEditPage = new DbSyncPageUserEdit();
                    userEditPage.SetUserGroupList(new UserGroupList(SyncUsersList, GroupsList));
                    SetNextPage(userEditPage);
                }
            }
        }

        public DbSyncPageUserView()
        {
            // DbWrapper is used below right after InitializeComponent, so it must already be
            // usable when this constructor runs.
            InitializeComponent();
            
            // Page title
            HeaderKey = "DB_SYNC_TITLE_USERS";
            
            // Permissions manager
            PermissionsManager = new DatabasePermissionsManager(DbWrapper);

            // Plants
            PlantsList = DbWrapper.GetPlantList();

            // History
            HistoryList = DbWrapper.GetHistoryList();

            // Setups
            SetupList = DbWrapper.GetSetupList();

            // Profiles
            ProfileList = DbWrapper.GetProfilesList();

            // Users list
            SyncUsersList = DbWrapper.GetSysUsersList();
            SyncUsersList.SetLastIdData(DbWrapper, "_sys_users", "user_id");
            SyncUsersListJoin = DbWrapper.GetSysUsersListJoin();
            // Both joined sources share this handler, which recomputes all four edit and delete
            // buttons, whichever list changed.
            SyncUsersListJoin.Source.CurrentChanged += Source_CurrentChanged;

            // gridUsers columns setup
            DataGridViewColumn gridUsersColumn;

            // Columns are added by hand, and AutoGenerateColumns is turned off before DataSource
            // is set, so only these appear; each DataPropertyName must match a column name in the
            // joined result.
            gridUsersColumn = new DataGridViewTextBoxColumn();
            gridUsersColumn.Name = "user_name";
            gridUsersColumn.DataPropertyName = "user_name";
            gridUsersColumn.HeaderText = StringManager.GetString("lblDbSyncUsername");
            gridUsersColumn.ReadOnly = true;
            gridUsersColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gridUsers.Columns.Add(gridUsersColumn);

            gridUsersColumn = new DataGridViewCheckBoxColumn();
            gridUsersColumn.Name = "user_enabled";
            gridUsersColumn.DataPropertyName = "user_enabled";
            gridUsersColumn.HeaderText = StringManager.GetString("chkDbSyncUserEnabled");
            gridUsersColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gridUsersColumn.ReadOnly = true;
            gridUsers.Columns.Add(gridUsersColumn);

            gridUsersColumn = new DataGridViewTextBoxColumn();
            gridUsersColumn.Name = "expiration_date";
            gridUsersColumn.DataPropertyName = "expiration_date";
            gridUsersColumn.HeaderText = StringManager.GetString("lblDbSyncExpirationDate");
            gridUsersColumn.ReadOnly = true;
            gridUsersColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gridUsers.Columns.Add(gridUsersColumn);

            gridUsersColumn = new DataGridViewTextBoxColumn();
            gridUsersColumn.Name = "date_last_sync";
            gridUsersColumn.DataPropertyName = "date_last_sync";
            gridUsersColumn.HeaderText = StringManager.GetString("lblDbSyncLastDate");
            gridUsersColumn.ReadOnly = true;
            gridUsersColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gridUsers.Columns.Add(gridUsersColumn);

            gridUsersColumn = new DataGridViewTextBoxColumn();
            gridUsersColumn.Name = "group_description";
            gridUsersColumn.DataPropertyName = "group_description";
            gridUsersColumn.HeaderText = StringManager.GetString("lblDbSyncGroup");
            gridUsersColumn.ReadOnly = true;
            gridUsersColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gridUsers.Columns.Add(gridUsersColumn);

            // gridUsers DataSource
            gridUsers.AutoGenerateColumns = false;
            gridUsers.DataSource = SyncUsersListJoin.Source;
            // The initial button state is set directly rather than left to the CurrentChanged
            // handler; with no users, Edit and Delete start disabled.
            btnDbSyncEditUser.Enabled = (SyncUsersListJoin.Source.Current != null);
            btnDbSyncDeleteUser.Enabled = (SyncUsersListJoin.Source.Current != null);


            // Users groups list
            GroupsList = DbWrapper.GetSysGroupsList();
            GroupsList.SetLastIdData(DbWrapper, "_sys_groups", "group_id");
            GroupsListJoin = DbWrapper.GetSysGroupsListJoin();
            GroupsListJoin.Source.CurrentChanged += Source_CurrentChanged;

            // On an empty group table, one "default" group is created so that users always have a
            // group to pick.
            if (GroupsList.DataTable.Rows.Count < 1)
            {
                // Create the default group
                DataRow newRow = GroupsList.DataTable.NewRow();
                // The row is added to the table before its fields are set, the same order
                // NextPageBack uses for new rows.
                GroupsList.DataTable.Rows.Add(newRow);
                newRow["group_description"] = "default";
                newRow["group_enabled"] = true;
                // Update writes the row, and the joined list is refreshed so that the new group
                // shows in the grid.
                GroupsList.Update();
                GroupsListJoin.Refresh();


                // Set full permissions to the default group
                int groupId = (int)GroupsList.DataTable.Rows[0]["group_id"];
                foreach (DataRow plantRow in PlantsList.DataTable.Rows)
                {
                    // Grants the new group permission on each plant; with no plants nothing is
                    // granted, but SavePermissions is still called.
                    PermissionsManager.SetPermission((int)plantRow["plant_id"], groupId, true);
                }
                PermissionsManager.SavePermissions();
            }

            // gridGroups columns setup
            gridUsersColumn = new DataGridViewTextBoxColumn();
            gridUsersColumn.Name = "group_description";
            gridUsersColumn.DataPropertyName = "group_description";
            gridUsersColumn.HeaderText = StringManager.GetString("PF_CONN_HEADER_DESCRIPTION");
            gridUsersColumn.ReadOnly = true;
            gridUsersColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gridGroups.Columns.Add(gridUsersColumn);

            gridUsersColumn = new DataGridViewCheckBoxColumn();
            gridUsersColumn.Name = "group_enabled";
            gridUsersColumn.DataPropertyName = "group_enabled";
            gridUsersColumn.HeaderText = StringManager.GetString("chkDbSyncGroupEnabled");
            gridUsersColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gridUsersColumn.ReadOnly = true;
            gridGroups.Columns.Add(gridUsersColumn);

            gridUsersColumn = new DataGridViewTextBoxColumn();
            gridUsersColumn.Name = "user_count";
            gridUsersColumn.DataPropertyName = "user_count";
            gridUsersColumn.HeaderText = StringManager.GetString("chkDbSyncUsers");
            gridUsersColumn.ReadOnly = true;
            gridUsersColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gridGroups.Columns.Add(gridUsersColumn);

            // gridGroups DataSource
            gridGroups.AutoGenerateColumns = false;
            gridGroups.DataSource = GroupsListJoin.Source;
            btnDbSyncEditGroup.Enabled = (GroupsListJoin.Source.Current != null);
            btnDbSyncDeleteGroup.Enabled = (GroupsListJoin.Source.Current != null);

            SetNextButton(false, false);
        }

        /// <summary>
        /// Runs when a child page returns. The base handling runs first, then the page type decides
        /// whether a user or a group row is saved.
        /// </summary>
        protected override void NextPageBack(DbSyncPageContainer page)
        {
            base.NextPageBack(page);

            if (typeof(DbSyncPageUserEdit).IsInstanceOfType(page))
            {
                DbSyncPageUserEdit userEditPage = (DbSyncPageUserEdit)page;
                if (userEditPage.Save)
                {
                    DataRow editingRow = null;
                    // A non-null EditingRow means the page was opened by Edit; null means Add,
                    // which needs a new row.
                    if (userEditPage.EditingRow != null)
                    {
                        editingRow = userEditPage.EditingRow;
                    }
                    else
                    {
                        // Duplicate check by name: single quotes are doubled for the filter
                        // syntax, so O'Neil becomes 'O''Neil', and a null name is checked as an
                        // empty string.
                        if (SyncUsersList.DataTable.Select("user_name = '" + (userEditPage.UserName ?? string.Empty).Replace("'", "''") + "'").Length > 0)
                        {
                            MessageBox.Show(this, StringManager.GetString("DB_SYNC_ERROR_USER_EXISTS", userEditPage.UserName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Returning here skips the save and also the CreateUserAndExit exit,
                            // so the page stays open after the error.
                            return;
                        }
                        else
                        {
                            editingRow = SyncUsersList.DataTable.NewRow();
                            SyncUsersList.DataTable.Rows.Add(editingRow);
                            editingRow["user_name"] = userEditPage.UserName;
                        }
                    }

                    // These fields are written for both new and edited rows; a null ExpirationDate
                    // is stored as DBNull.
                    editingRow["user_enabled"] = userEditPage.UserEnabled;
                    editingRow["user_password"] = userEditPage.UserPassword;
                    editingRow["group_id"] = userEditPage.Group;
                    if (userEditPage.ExpirationDate != null)
                        editingRow["expiration_date"] = userEditPage.ExpirationDate.Value;
                    else
                        editingRow["expiration_date"] = DBNull.Value;

                    // After the write, both joined lists are refreshed, since a user change can
                    // alter a group's user_count.
                    SyncUsersList.Update();
                    SyncUsersListJoin.Refresh();
                    GroupsListJoin.Refresh();
                }
                // Runs whether or not the page saved, so cancelling also leaves when
                // CreateUserAndExit is set.
                if (CreateUserAndExit)
                    OnBack();
            }
            else if (typeof(DbSyncPageGroupEdit).IsInstanceOfType(page))
            {
                DbSyncPageGroupEdit groupEditPage = (DbSyncPageGroupEdit)page;
                if (groupEditPage.Save)
                {
                    DataRow editingRow = null;
                    if (groupEditPage.EditingRow != null)
                    {
                        editingRow = groupEditPage.EditingRow;
                    }
                    else
                    {
                        // Same duplicate-name check and quote doubling as for users, applied to
                        // group_description.
                        if (GroupsList.DataTable.Select("group_description = '" + (groupEditPage.Description ?? string.Empty).Replace("'", "''") + "'").Length > 0)
                        {
                            MessageBox.Show(this, StringManager.GetString("DB_SYNC_ERROR_GROUP_EXISTS", groupEditPage.Description), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            editingRow = GroupsList.DataTable.NewRow();
                            GroupsList.DataTable.Rows.Add(editingRow);
                            editingRow["group_description"] = groupEditPage.Description;
                        }
                    }

                    // Only the enabled flag is copied back here; no permissions are written in
                    // this method.
                    editingRow["group_enabled"] = groupEditPage.GroupEnabled;

                    // Only the group join is refreshed, since user rows are not touched.
                    GroupsList.Update();
                    GroupsListJoin.Refresh();
                }
                if (CreateUserAndExit)
                    OnBack();
            }
        }

        // USERS

        private void btnDbSyncAddUser_Click(object sender, EventArgs e)
        {
            DbSyncPageUserEdit userEditPage = new DbSyncPageUserEdit();
            // The page gets both base lists, so it can work with the existing users and the
            // available groups.
            userEditPage.SetUserGroupList(new UserGroupList(SyncUsersList, GroupsList));
            SetNextPage(userEditPage);
        }

        private void btnDbSyncEditUser_Click(object sender, EventArgs e)
        {
            // With nothing selected, the button does nothing, which also guards the cast below.
            if (SyncUsersListJoin.Source.Current == null) return;

            // Maps the grid's joined row to its base row by user_id; indexing [0] expects that id
            // to exist in SyncUsersList.
            DataRow editingRow = SyncUsersList.DataTable.Select("user_id = '" + ((DataRowView)SyncUsersListJoin.Source.Current).Row["user_id"] + "'")[0];

            DbSyncPageUserEdit userEditPage = new DbSyncPageUserEdit();
            userEditPage.EditingRow = editingRow;
            // The name and password are cast straight to string, while the group, enabled flag and
            // expiry are checked for DBNull first.
            userEditPage.UserName = (string)editingRow["user_name"];
            userEditPage.UserPassword = (string)editingRow["user_password"];
            userEditPage.SetUserGroupList(new UserGroupList(SyncUsersList, GroupsList));
            if (editingRow["group_id"] != DBNull.Value)
                userEditPage.Group = (int)editingRow["group_id"];
            // A DBNull enabled flag opens the page as disabled, and a DBNull expiry opens it with
            // no date.
            userEditPage.UserEnabled = (editingRow["user_enabled"] != DBNull.Value ? (bool)editingRow["user_enabled"] : false);
            userEditPage.ExpirationDate = (editingRow["expiration_date"] != DBNull.Value ? (DateTime?)editingRow["expiration_date"] : null);

            SetNextPage(userEditPage);
        }

        private void btnDbSyncDeleteUser_Click(object sender, EventArgs e)
        {
            if (SyncUsersListJoin.Source.Current == null) return;

            // Only a Yes answer deletes; Delete marks the row, and Update sends the removal to the
            // database.
            if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_WARN_DELETE_USER", Application.ProductName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                DataRow editingRow = SyncUsersList.DataTable.Select("user_id = '" + ((DataRowView)SyncUsersListJoin.Source.Current).Row["user_id"] + "'")[0];
                editingRow.Delete();
                SyncUsersList.Update();

                // Both joins are refreshed because removing a user changes a group's user_count.
                SyncUsersListJoin.Refresh();
                GroupsListJoin.Refresh();
            }
        }

        // GROUPS

        private void btnDbSyncAddGroup_Click(object sender, EventArgs e)
        {
            // Unlike Edit, the new group page gets no id, lists or permissions manager.
            SetNextPage(new DbSyncPageGroupEdit());
        }

        private void btnDbSyncEditGroup_Click(object sender, EventArgs e)
        {
            if (GroupsListJoin.Source.Current == null) return;

            // Maps the joined row to its base row by group_id, as the user edit does.
            DataRow editingRow = GroupsList.DataTable.Select("group_id = '" + ((DataRowView)GroupsListJoin.Source.Current).Row["group_id"] + "'")[0];

            DbSyncPageGroupEdit groupEditPage = new DbSyncPageGroupEdit();
            groupEditPage.EditingRow = editingRow;
            groupEditPage.GroupId = (int)editingRow["group_id"];
            groupEditPage.PlantsList = PlantsList;
            groupEditPage.HistoryList = HistoryList;
            groupEditPage.SetupList = SetupList;
            groupEditPage.ProfileList = ProfileList;
            // The shared PermissionsManager is handed over, not a fresh one.
            groupEditPage.PermissionsManager = PermissionsManager;
            groupEditPage.Description = (string)editingRow["group_description"];
            groupEditPage.GroupEnabled = (editingRow["group_enabled"] != DBNull.Value ? (bool)editingRow["group_enabled"] : false);

            SetNextPage(groupEditPage);
        }

        private void btnDbSyncDeleteGroup_Click(object sender, EventArgs e)
        {
            if (GroupsListJoin.Source.Current == null) return;

            DataRow editingRow = GroupsList.DataTable.Select("group_id = '" + ((DataRowView)GroupsListJoin.Source.Current).Row["group_id"] + "'")[0];

            // Deletion is refused while any row in SyncUsersList still has this group_id, whatever
            // that user's enabled state.
            if (SyncUsersList.DataTable.Select("group_id = '" + editingRow["group_id"].ToString() + "'").Length > 0)
            {
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_ERROR_DELETE_GROUP", Application.ProductName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Only reached when no user points at the group; Yes marks the row deleted and
                // Update writes it.
                if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_WARN_DELETE_GROUP", Application.ProductName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    editingRow.Delete();
                    GroupsList.Update();

                    GroupsListJoin.Refresh();
                }
            }
        }

        /// <summary>
        /// Fired by either joined source. When a list is empty its bindings are reset with the
        /// schema kept (false), then all four buttons follow whether each list has a current row.
        /// </summary>
        private void Source_CurrentChanged(object sender, EventArgs e)
        {
            if (SyncUsersListJoin.Source.Count == 0)
                ((PgDataBindingManager)SyncUsersListJoin).Source.ResetBindings(false);
            if (GroupsListJoin.Source.Count == 0)
                ((PgDataBindingManager)GroupsListJoin).Source.ResetBindings(false);

            btnDbSyncEditUser.Enabled = (SyncUsersListJoin.Source.Current != null);
            btnDbSyncDeleteUser.Enabled = (SyncUsersListJoin.Source.Current != null);
            btnDbSyncEditGroup.Enabled = (GroupsListJoin.Source.Current != null);
            btnDbSyncDeleteGroup.Enabled = (GroupsListJoin.Source.Current != null);
        }

        /// <summary>
        /// The two check boxes act as toggle buttons: checking one unchecks the other and switches
        /// the view. Unchecking does nothing, so unchecking the active one leaves both unchecked
        /// and the view unchanged.
        /// </summary>
        private void chkDbSyncUsers_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDbSyncUsers.Checked)
            {
                chkDbSyncGroups.Checked = false;
                SetUserViewMode(UserViewMode.Users);
            }
        }

        /// <summary>
        /// Same pattern as the users toggle; the groups view starts hidden, and the users toggle
        /// starts checked.
        /// </summary>
        private void chkDbSyncGroups_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDbSyncGroups.Checked)
            {
                chkDbSyncUsers.Checked = false;
                SetUserViewMode(UserViewMode.Groups);
            }
        }

        /// <summary>
        /// Both grids and both button rows share the same location and size, so exactly one set is
        /// visible for either mode value.
        /// </summary>
        public void SetUserViewMode(UserViewMode mode)
        {
            gridUsers.Visible = (mode == UserViewMode.Users);
            btnDbSyncAddUser.Visible = (mode == UserViewMode.Users);
            btnDbSyncEditUser.Visible = (mode == UserViewMode.Users);
            btnDbSyncDeleteUser.Visible = (mode == UserViewMode.Users);

            gridGroups.Visible = (mode == UserViewMode.Groups);
            btnDbSyncAddGroup.Visible = (mode == UserViewMode.Groups);
            btnDbSyncEditGroup.Visible = (mode == UserViewMode.Groups);
            btnDbSyncDeleteGroup.Visible = (mode == UserViewMode.Groups);
        }

        protected override bool NeedLock { get { return true; } }
    }
}
