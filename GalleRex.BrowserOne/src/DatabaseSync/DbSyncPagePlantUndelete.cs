using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using System.Data;

namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// Wizard page over the deleted-plant list in PlantLogListDelete. Restore and purge both go
    /// through the in-memory tables first, and the database is written only by the Update and
    /// SavePermissions calls in the click handlers.
    /// </summary>
    public class DbSyncPagePlantUndelete : DbSyncPageContainer
    {
        private System.ComponentModel.IContainer components;
        private DataGridView grid;
        private Button btnDbSyncRecover;
        private Button btnDbSyncDelete;
        private PictureBox pictureBox1;
        private TextBox lblDbSyncPlantDelete;

        /// <summary>
        /// Defines if data, the coordinated and all the tables linked by foreign key to plant should be restored
        /// </summary>
        private bool _recoverData;


        /// <summary>
        /// The four columns bind by DataPropertyName, so PlantLogListDelete must expose plant_name,
        /// customer_name, log_user and log_timestamp.
        /// </summary>
        public DbSyncPagePlantUndelete()
        {
            InitializeComponent();
            HeaderKey = "btnDbSyncRecycleBin";

            this.pictureBox1.Image = SystemIcons.Information.ToBitmap();

            DataGridViewColumn col;
            col = new DataGridViewTextBoxColumn();
            col.Name = "plant_name"; col.DataPropertyName = "plant_name";
            col.HeaderText = StringManager.GetString("PM_NAME"); col.ReadOnly = true;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "customer_name"; col.DataPropertyName = "customer_name";
            col.HeaderText = StringManager.GetString("PM_OWNER"); col.ReadOnly = true;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "log_user"; col.DataPropertyName = "log_user";
            col.HeaderText = StringManager.GetString("log_user"); col.ReadOnly = true;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "log_timestamp"; col.DataPropertyName = "log_timestamp";
            col.HeaderText = StringManager.GetString("log_timestamp_delete"); col.ReadOnly = true;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.DefaultCellStyle.Format = "dd/MM/yy HH:mm:ss";
            grid.Columns.Add(col);


            SetNextButton(false, false);
        }

        /// <summary>
        /// Datasets and data binding
        /// </summary>
        public DatabasePermissionsManager PermissionsManager { get; set; }
        public PgDataBindingManager PlantList { get; set; }
        public PgDataBindingManager PlantLogList { get; set; }
        public PgDataBindingManager PlantLogListDelete { get; set; }
        public PgDataBindingManager SetupList { get; set; }
        public PgDataBindingManager SetupLogList { get; set; }
        public PgDataBindingManager HistoryList { get; set; }
        public PgDataBindingManager HistoryLogList { get; set; }
        public PgDataBindingManager ProfileList { get; set; }
        public PgDataBindingManager ProfileLogList { get; set; }


        public void Init()
        {
            // Init must run after the binding managers are assigned. Each call subscribes the
            // handler again.
            PlantLogListDelete.Source.CurrentChanged += new EventHandler(Source_CurrentChanged);

            // Without this the grid would add every column of the bound table next to the four
            // built in the constructor.
            grid.AutoGenerateColumns = false;
            grid.DataSource = PlantLogListDelete.Source;

            btnDbSyncRecover.Enabled = PlantLogListDelete.Source.Current != null;
            btnDbSyncDelete.Enabled = PlantLogListDelete.DataTable.Rows.Count > 0;
        }

        private void RecoverPlant(DataRow sourceRow)
        {
            DataRow localRow;

            //the plant log has been deleted, so we need to recover 2 records in the local DB
            //the plant row, and also the a plant_log row
            //IMPORTANT NOTE: the plant is added with the same row values, but a new PK is generated!

            var rows = PlantList.DataTable.Select("sync_guid = '" + sourceRow["sync_guid"] + "'");
            if (rows.Length > 0) {  //the row could be already present, for example if it was renamed
                localRow = rows[0];
            }
            else {
                localRow = PlantList.DataTable.NewRow();
                PlantList.DataTable.Rows.Add(localRow);
            }

            //recover the values of all the columns (except plant_id, which is the PK)
            foreach (DataColumn col in PlantList.DataTable.Columns) {
                if (col.ColumnName.Equals("plant_id")) { continue; }

                localRow[col.ColumnName] = sourceRow[col.ColumnName];
            }

            //set the date only at first insert
            localRow["sync_date_added"] = DbWrapper.GetServerDatetime();

            //update the database and get the plant_id from the DB server response
            PlantList.Update(true);

            //select the row
            var savedRow = PlantList.DataTable.Select("sync_guid = '" + sourceRow["sync_guid"] + "'");
            // If the saved row cannot be found again, no logs, data or permissions are remapped,
            // and only the log flag below is set.
            if (savedRow.Length > 0) {
                //log the action, to get consistent log and not triggering other entities
                DatabaseSyncManager.LogAction(PlantLogList, savedRow[0], PlantList.DataTable.Columns, "INSERT", "admin");

                //foreign key on deleting [old] plant_id
                var oldPlantId = int.Parse(sourceRow["plant_id"].ToString());

                //foreign key on data insert [new] plant_id
                var currentPlantId = int.Parse(savedRow[0]["plant_id"].ToString());

                //move the logs from the old plant_id to the new one
                UpdatePlantId(PlantLogList.DataTable, oldPlantId, currentPlantId);
                // These must run before RecoverData, which finds the deleted child rows by the new
                // plant_id. For example, a plant deleted as 12 and restored as 40 has its setup
                // log rows moved from 12 to 40, so the DELETE rows are then found under 40.
                UpdatePlantId(SetupLogList.DataTable, oldPlantId, currentPlantId);
                UpdatePlantId(HistoryLogList.DataTable, oldPlantId, currentPlantId);
                UpdatePlantId(ProfileLogList.DataTable, oldPlantId, currentPlantId);

                // _recoverData holds the answer to the second message box. In recover-all, one
                // answer applies to every plant.
                if (_recoverData) {
                    //recover all the rows which has been deleted
                    //without checking if the primary key of the data was colliding with other data in the DB
                    RecoverData(SetupList, SetupLogList, currentPlantId, "data_id");
                    RecoverData(HistoryList, HistoryLogList, currentPlantId, "history_id");
                    RecoverData(ProfileList, ProfileLogList, currentPlantId, "profile_id");
                }

                //move also the permissions to the new plant_id
                var permissionsRows = PermissionsManager.PlantPermissions.DataTable.Select("plant_id = '" + oldPlantId + "'");
                // Permissions are only changed in memory here, and SavePermissions in the click
                // handler writes them.
                foreach (var permRow in permissionsRows) {
                    permRow["plant_id"] = currentPlantId;
                }
            }

            //set the log reverse flag on the initial logging row
            rows = PlantLogList.DataTable.Select("log_id = '" + sourceRow["log_id"] + "'");
            // Marking the DELETE log row as reversed makes the refreshed list drop this plant.
            if (rows.Length > 0) {
                rows[0]["log_reversed"] = true;
            }
        }

        /// <summary>
        /// DataTable.Select converts the quoted value to the column type. With no matching rows
        /// nothing changes.
        /// </summary>
        private void UpdatePlantId(DataTable dt, int oldPlantId, int newPlantId)
        {
            foreach (var row in dt.Select("plant_id = '" + oldPlantId + "'")) {
                row["plant_id"] = newPlantId;
            }
        }

        /// <summary>
        /// Only DELETE log rows not yet reversed are restored, so running it again for the same
        /// plant restores nothing twice. The log table must hold every column of the data table,
        /// because each column is read from the log row by name.
        /// </summary>
        private void RecoverData(PgDataBindingManager source, PgDataBindingManager sourceLog, int plantId, string primary_key)
        {
            //select all the logged rows
            var logRows = sourceLog.DataTable.Select("plant_id = '" + plantId + "' AND log_action = 'DELETE' AND log_reversed = false");
            
            // logRows is captured before the loop, so the INSERT rows added by LogAction are never
            // visited.
            for (int i = 0; i < logRows.Length; i++)
            {
                DataRow localRow;

                //the source tables, except the primary key, contains all the old values, so we don't need any other join with the logging table

                var rows = source.DataTable.Select("sync_guid = '" + logRows[i]["sync_guid"] + "'");
                if (rows.Length > 0) {  //the row could be already present, for example if it was renamed
                    localRow = rows[0];
                }
                else {
                    localRow = source.DataTable.NewRow();
                    source.DataTable.Rows.Add(localRow);
                }

                //recover the values of all the columns (except PK)
                foreach (DataColumn col in source.DataTable.Columns) {
                    // The primary key is left for the database to generate, like plant_id in
                    // RecoverPlant.
                    if (col.ColumnName.Equals(primary_key)) { continue; }

                    localRow[col.ColumnName] = logRows[i][col.ColumnName];
                }

                //set the date only at first insert
                localRow["sync_date_added"] = DbWrapper.GetServerDatetime();

                //update the database
                source.Update(true);

                //now select it again, to get also the new PK
                rows = source.DataTable.Select("sync_guid = '" + logRows[i]["sync_guid"] + "'");
                if (rows.Length > 0) {
                    //log the action, to get consistent log and not triggering other entities
                    DatabaseSyncManager.LogAction(sourceLog, rows[0], source.DataTable.Columns, "INSERT", "admin");
                }

                //set the log reverse flag on the initial logging row
                logRows[i]["log_reversed"] = true;
            }
        }

        /// <summary>
        /// A plant may have several log rows under the same sync_guid, each carrying the plant_id
        /// it had then. Every one of them is purged with its data logs and permissions.
        /// </summary>
        private void DeletePlant(string syncGuid)
        {
            //select all the log row having
            var logRows = PlantLogList.DataTable.Select("sync_guid = '" + syncGuid + "'");
            foreach (var row in logRows) {
                //delete all the data logs for a certain plant_id
                DeleteData(int.Parse(row["plant_id"].ToString()));

                //delete also the permissions row
                var permissionsRows = PermissionsManager.PlantPermissions.DataTable.Select("plant_id = '" + row["plant_id"] + "'");
                foreach (var permRow in permissionsRows) {
                    permRow.Delete();
                }

                //delete the plant log row
                row.Delete();
            }
        }

        /// <summary>
        /// Only the log tables are touched, and the setup, history and profile data tables are left
        /// as they are.
        /// </summary>
        private void DeleteData(int plantId)
        {
            foreach (var row in SetupLogList.DataTable.Select("plant_id = '" + plantId + "'")) {
                row.Delete();
            }

            foreach (var row in HistoryLogList.DataTable.Select("plant_id = '" + plantId + "'")) {
                row.Delete();
            }

            foreach (var row in ProfileLogList.DataTable.Select("plant_id = '" + plantId + "'")) {
                row.Delete();
            }
        }

        private void btnDbSyncRecover_Click(object sender, EventArgs e)
        {
            // Both menu entries ask for their own confirmation before anything changes.
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(StringManager.GetString("DB_SYNC_MENU_SELECTED"), null, btnDbSyncRecoverSelected_Click);
            menu.Items.Add(StringManager.GetString("DB_SYNC_MENU_ALL"), null, btnDbSyncRecoverAll_Click);
            menu.Show(Cursor.Position);
        }

        private void btnDbSyncRecoverSelected_Click(object sender, EventArgs e)
        {
            // With nothing selected the menu entry does nothing.
            if (PlantLogListDelete.Source.Current == null) { return; }

            var current = (PlantLogListDelete.Source.Current as DataRowView).Row;

            if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_RECOVER_SELECTED"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes) {

                // Asked only after the restore is confirmed. Answering No restores the plant and
                // remaps its logs and permissions, but not its setups, history or profiles.
                _recoverData = (MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_RECOVER_DATA"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes);

                //recover the plant log
                RecoverPlant(current);

                //update the databases, refresh just the PlantLog table, because the recovered plant would be undeleted
                PlantLogList.Update(true);
                // The refresh runs after the plant log is saved, so the reversed flag is already
                // in the database when the list is reloaded.
                PlantLogListDelete.Refresh();
                // Saves the remapped plant_id values and the new INSERT log rows written by
                // RecoverData.
                SetupLogList.Update(true);
                HistoryLogList.Update(true);
                ProfileLogList.Update(true);

                //save also the permissions row
                PermissionsManager.SavePermissions();

                //show some msg
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnDbSyncRecoverAll_Click(object sender, EventArgs e)
        {
            //this message box can seem paradoxial: to recover the data you need to confirm a message box requesting to re-confirm you want recover the data :-)
            if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_WARN_RECOVER_ALL"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {

                _recoverData = (MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_RECOVER_DATA"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes);

                // The list is refreshed once after the loop, not after each plant.
                for (int i = 0; i < PlantLogListDelete.DataTable.Rows.Count; i++)
                {
                    //recover the plant log
                    RecoverPlant(PlantLogListDelete.DataTable.Rows[i]);
                }

                //update the database, refresh just the PlantLog table, because the recovered plant would be undeleted
                PlantLogList.Update(true);
                // As with a single restore, the refresh follows the plant log save so restored
                // plants leave the list.
                PlantLogListDelete.Refresh();
                SetupLogList.Update(true);
                HistoryLogList.Update(true);
                ProfileLogList.Update(true);

                //save also the permissions row
                PermissionsManager.SavePermissions();

                //show some msg
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnDbSyncDelete_Click(object sender, EventArgs e)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(StringManager.GetString("DB_SYNC_MENU_SELECTED"), null, btnDbSyncDeleteSelected_Click);
            menu.Items.Add(StringManager.GetString("DB_SYNC_MENU_ALL"), null, btnDbSyncDeleteAll_Click);
            menu.Show(Cursor.Position);
        }

        private void btnDbSyncDeleteSelected_Click(object sender, EventArgs e)
        {
            if (PlantLogListDelete.Source.Current == null) { return; }

            var current = (PlantLogListDelete.Source.Current as DataRowView).Row;

            if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_WARN_DELETE_SELECTED"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {

                //delete the selected plant
                DeletePlant(current["sync_guid"].ToString());

                //update the database
                PlantLogList.Update(true);
                // The refresh follows the save, so the purged log rows are gone from the reloaded
                // list.
                PlantLogListDelete.Refresh();
                SetupLogList.Update(true);
                HistoryLogList.Update(true);
                ProfileLogList.Update(true);

                //save also the permissions row
                PermissionsManager.SavePermissions();
                
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnDbSyncDeleteAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_WARN_DELETE_ALL"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {

                // Each plant is looked up by sync_guid, so all of its log rows are purged, not
                // only the DELETE row shown in the list.
                for (int i = 0; i < PlantLogListDelete.DataTable.Rows.Count; i++) {
                    //delete each plant of the list
                    DeletePlant(PlantLogListDelete.DataTable.Rows[i]["sync_guid"].ToString());
                }

                //update the database
                PlantLogList.Update(true);
                PlantLogListDelete.Refresh();
                SetupLogList.Update(true);
                HistoryLogList.Update(true);
                ProfileLogList.Update(true);

                //save also the permissions row
                PermissionsManager.SavePermissions();

                MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void Source_CurrentChanged(object sender, EventArgs e)
        {
            // When the last row goes, the grid is told to redraw without a schema change.
            if (PlantLogListDelete.Source.Count == 0) {
                PlantLogListDelete.Source.ResetBindings(false);
            }

            btnDbSyncRecover.Enabled = PlantLogListDelete.Source.Current != null;
            btnDbSyncDelete.Enabled = PlantLogListDelete.Source.Current != null;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbSyncPagePlantUndelete));
			this.grid = new System.Windows.Forms.DataGridView();
			this.btnDbSyncRecover = new System.Windows.Forms.Button();
			this.btnDbSyncDelete = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblDbSyncPlantDelete = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToResizeColumns = false;
			this.grid.AllowUserToResizeRows = false;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.grid.DefaultCellStyle = dataGridViewCellStyle4;
			this.grid.Location = new System.Drawing.Point(27, 78);
			this.grid.MultiSelect = false;
			this.grid.Name = "grid";
			this.grid.RowHeadersVisible = false;
			this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grid.Size = new System.Drawing.Size(596, 324);
			this.grid.TabIndex = 29;
			// 
			// btnDbSyncRecover
			// 
			this.btnDbSyncRecover.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnDbSyncRecover.Enabled = false;
			this.btnDbSyncRecover.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDbSyncRecover.Image = global::GalleRex.BrowserOne.Properties.Resources.lifebelt_75;
			this.btnDbSyncRecover.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnDbSyncRecover.Location = new System.Drawing.Point(297, 419);
			this.btnDbSyncRecover.Name = "btnDbSyncRecover";
			this.btnDbSyncRecover.Size = new System.Drawing.Size(155, 109);
			this.btnDbSyncRecover.TabIndex = 31;
			this.btnDbSyncRecover.TabStop = false;
			this.btnDbSyncRecover.Tag = "btnDbSyncRecover";
			this.btnDbSyncRecover.Text = "Ripristina";
			this.btnDbSyncRecover.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnDbSyncRecover.UseVisualStyleBackColor = false;
			this.btnDbSyncRecover.Click += new System.EventHandler(this.btnDbSyncRecover_Click);
			// 
			// btnDbSyncDelete
			// 
			this.btnDbSyncDelete.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnDbSyncDelete.Enabled = false;
			this.btnDbSyncDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDbSyncDelete.Image = global::GalleRex.BrowserOne.Properties.Resources.Recycle_Bin_Empty_75;
			this.btnDbSyncDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnDbSyncDelete.Location = new System.Drawing.Point(468, 419);
			this.btnDbSyncDelete.Name = "btnDbSyncDelete";
			this.btnDbSyncDelete.Size = new System.Drawing.Size(155, 109);
			this.btnDbSyncDelete.TabIndex = 33;
			this.btnDbSyncDelete.TabStop = false;
			this.btnDbSyncDelete.Tag = "btnDbSyncDelete";
			this.btnDbSyncDelete.Text = "Elimina";
			this.btnDbSyncDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnDbSyncDelete.UseVisualStyleBackColor = false;
			this.btnDbSyncDelete.Click += new System.EventHandler(this.btnDbSyncDelete_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(27, 18);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 35;
			this.pictureBox1.TabStop = false;
			// 
			// lblDbSyncPlantDelete
			// 
			this.lblDbSyncPlantDelete.BackColor = System.Drawing.SystemColors.Control;
			this.lblDbSyncPlantDelete.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDbSyncPlantDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDbSyncPlantDelete.Location = new System.Drawing.Point(78, 18);
			this.lblDbSyncPlantDelete.Multiline = true;
			this.lblDbSyncPlantDelete.Name = "lblDbSyncPlantDelete";
			this.lblDbSyncPlantDelete.ReadOnly = true;
			this.lblDbSyncPlantDelete.Size = new System.Drawing.Size(545, 52);
			this.lblDbSyncPlantDelete.TabIndex = 34;
			this.lblDbSyncPlantDelete.TabStop = false;
			this.lblDbSyncPlantDelete.Tag = "lblDbSyncPlantDelete";
			this.lblDbSyncPlantDelete.Text = resources.GetString("lblDbSyncPlantDelete.Text");
			// 
			// DbSyncPagePlantUndelete
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblDbSyncPlantDelete);
			this.Controls.Add(this.btnDbSyncDelete);
			this.Controls.Add(this.btnDbSyncRecover);
			this.Controls.Add(this.grid);
			this.Name = "DbSyncPagePlantUndelete";
			this.Controls.SetChildIndex(this.grid, 0);
			this.Controls.SetChildIndex(this.btnDbSyncRecover, 0);
			this.Controls.SetChildIndex(this.btnDbSyncDelete, 0);
			this.Controls.SetChildIndex(this.lblDbSyncPlantDelete, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }
}
