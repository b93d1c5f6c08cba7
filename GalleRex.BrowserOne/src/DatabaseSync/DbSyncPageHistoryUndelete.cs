/*
 * Lists entries from the HistoryLogListDelete binding in a grid and lets the user restore or
 * permanently remove the selected one or all of them. Init must be called after the three
 * PgDataBindingManager properties are set. It binds the grid and wires CurrentChanged so both
 * buttons follow the selection. Restoring copies a log row back into HistoryList by sync_guid,
 * calls HistoryList.Update(true) at once, logs an INSERT and flags the log entry reversed.
 * Deleting marks every HistoryLogList row with that sync_guid deleted. Each action then saves
 * HistoryLogList and refreshes the deleted list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.BrowserOne.PlantManagement;
using GalleRex.BrowserOne.Properties;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// Summary description for DbSyncPageHistoryUndelete.
    /// </summary>
    public class DbSyncPageHistoryUndelete : DbSyncPageContainer
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private TextBox lblDbSyncHistoryUndelete;
        private Button btnDbSyncDelete;
        private Button btnDbSyncRecover;
        /// <summary>
        /// Bound in Init to HistoryLogListDelete.Source; the constructor adds its columns and
        /// AutoGenerateColumns is switched off, so only those three are shown.
        /// </summary>
        private DataGridView grid;

        /// <summary>
        /// Get / set history list
        /// </summary>
        public PgDataBindingManager HistoryList { get; set; }
        /// <summary>
        /// Get / set history log list
        /// </summary>
        public PgDataBindingManager HistoryLogList { get; set; }
        /// <summary>
        /// Get / set history log list delete
        /// </summary>
        public PgDataBindingManager HistoryLogListDelete { get; set; }

        /// <summary>
        /// Reclaims any resources used by the page
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the fixed layout. Both action buttons start disabled and are only enabled by Init
        /// or Source_CurrentChanged; their Click handlers open the choice menus.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblDbSyncHistoryUndelete = new System.Windows.Forms.TextBox();
            this.btnDbSyncDelete = new System.Windows.Forms.Button();
            this.btnDbSyncRecover = new System.Windows.Forms.Button();
            this.grid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(27, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 40;
            this.pictureBox1.TabStop = false;
            // 
            // lblDbSyncHistoryUndelete
            // 
            this.lblDbSyncHistoryUndelete.BackColor = System.Drawing.SystemColors.Control;
            this.lblDbSyncHistoryUndelete.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDbSyncHistoryUndelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncHistoryUndelete.Location = new System.Drawing.Point(78, 18);
            this.lblDbSyncHistoryUndelete.Multiline = true;
            this.lblDbSyncHistoryUndelete.Name = "lblDbSyncHistoryUndelete";
            this.lblDbSyncHistoryUndelete.ReadOnly = true;
            this.lblDbSyncHistoryUndelete.Size = new System.Drawing.Size(545, 52);
            this.lblDbSyncHistoryUndelete.TabIndex = 39;
            this.lblDbSyncHistoryUndelete.TabStop = false;
            this.lblDbSyncHistoryUndelete.Tag = "lblDbSyncHistoryUndelete";
            this.lblDbSyncHistoryUndelete.Text = "Il cestino contiene la lista degli storici eliminati. E\' possibile ripristinare g" +
                "li storici eliminati per errore, oppure è possibile eliminarli definitivamente p" +
                "er salvare spazio su disco.";
            // 
            // btnDbSyncDelete
            // 
            this.btnDbSyncDelete.BackColor = SystemColors.ControlLight;
            this.btnDbSyncDelete.Enabled = false;
            this.btnDbSyncDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncDelete.Image = (System.Drawing.Image)Resources.Recycle_Bin_Empty_75;
            this.btnDbSyncDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncDelete.Location = new System.Drawing.Point(468, 419);
            this.btnDbSyncDelete.Name = "btnDbSyncDelete";
            this.btnDbSyncDelete.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncDelete.TabIndex = 38;
            this.btnDbSyncDelete.TabStop = false;
            this.btnDbSyncDelete.Tag = "btnDbSyncDelete";
            this.btnDbSyncDelete.Text = "Elimina";
            this.btnDbSyncDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncDelete.UseVisualStyleBackColor = false;
            this.btnDbSyncDelete.Click += new System.EventHandler(this.btnDbSyncDelete_Click);
            // 
            // btnDbSyncRecover
            // 
            this.btnDbSyncRecover.BackColor = SystemColors.ControlLight;
            this.btnDbSyncRecover.Enabled = false;
            this.btnDbSyncRecover.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncRecover.Image = (System.Drawing.Image)Resources.lifebelt_75;
            this.btnDbSyncRecover.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncRecover.Location = new System.Drawing.Point(297, 419);
            this.btnDbSyncRecover.Name = "btnDbSyncRecover";
            this.btnDbSyncRecover.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncRecover.TabIndex = 37;
            this.btnDbSyncRecover.TabStop = false;
            this.btnDbSyncRecover.Tag = "btnDbSyncRecover";
            this.btnDbSyncRecover.Text = "Ripristina";
            this.btnDbSyncRecover.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncRecover.UseVisualStyleBackColor = false;
            this.btnDbSyncRecover.Click += new System.EventHandler(this.btnDbSyncRecover_Click);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() { Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, BackColor = System.Drawing.SystemColors.Control, Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))), ForeColor = System.Drawing.SystemColors.WindowText, SelectionBackColor = System.Drawing.SystemColors.Highlight, SelectionForeColor = System.Drawing.SystemColors.HighlightText, WrapMode = System.Windows.Forms.DataGridViewTriState.True };
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle() { Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, BackColor = System.Drawing.SystemColors.Window, Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), ForeColor = System.Drawing.SystemColors.ControlText, SelectionBackColor = System.Drawing.SystemColors.Highlight, SelectionForeColor = System.Drawing.SystemColors.HighlightText, WrapMode = System.Windows.Forms.DataGridViewTriState.False };
            this.grid.Location = new System.Drawing.Point(27, 78);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(596, 324);
            this.grid.TabIndex = 36;
            // 
            // DbSyncPageHistoryUndelete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblDbSyncHistoryUndelete);
            this.Controls.Add(this.btnDbSyncDelete);
            this.Controls.Add(this.btnDbSyncRecover);
            this.Controls.Add(this.grid);
            this.Name = "DbSyncPageHistoryUndelete";
            this.Controls.SetChildIndex(this.grid, 0);
            this.Controls.SetChildIndex(this.btnDbSyncRecover, 0);
            this.Controls.SetChildIndex(this.btnDbSyncDelete, 0);
            this.Controls.SetChildIndex(this.lblDbSyncHistoryUndelete, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        /// <summary>
        /// Constructror
        /// </summary>
        public DbSyncPageHistoryUndelete()
        {
            // Must run first, because grid and pictureBox1 are created here and used just below.
            InitializeComponent();

            this.HeaderKey = "btnDbSyncRecycleBin";
            this.pictureBox1.Image = SystemIcons.Information.ToBitmap();

            // Columns bind through DataPropertyName to date_created, log_timestamp and log_user of
            // the bound table; the two dates show in dd/MM/yy HH:mm:ss form.
            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.Name = "date_created";
            col.DataPropertyName = "date_created";
            col.HeaderText = StringManager.GetString("PM_DATE_CREATED");
            col.ReadOnly = true;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.DefaultCellStyle.Format = "dd/MM/yy HH:mm:ss";
            grid.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "log_timestamp";
            col.DataPropertyName = "log_timestamp";
            col.HeaderText = StringManager.GetString("log_timestamp_delete");
            col.ReadOnly = true;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.DefaultCellStyle.Format = "dd/MM/yy HH:mm:ss";
            grid.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "log_user";
            col.DataPropertyName = "log_user";
            col.HeaderText = StringManager.GetString("log_user");
            col.ReadOnly = true;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(col);

            SetNextButton(false, false);
        }

        /// <summary>
        /// Initialize the page
        /// </summary>
        public void Init()
        {
            // HistoryLogListDelete must already be set; it is dereferenced here without a null
            // check.
            HistoryLogListDelete.Source.CurrentChanged += Source_CurrentChanged;

            grid.AutoGenerateColumns = false;
            grid.DataSource = HistoryLogListDelete.Source;

            // At first, Recover needs a current row while Delete only needs the table to have
            // rows; after that, Source_CurrentChanged ties both to the current row.
            btnDbSyncRecover.Enabled = HistoryLogListDelete.Source.Current != null;
            btnDbSyncDelete.Enabled = HistoryLogListDelete.DataTable.Rows.Count > 0;
        }

        /// <summary>
        /// Recover one plant
        /// </summary>
        /// <param name="sourceRow"></param>
        private void RecoverPlant(DataRow sourceRow)
        {
            DataRow row;
            // Looks for an existing history row with the same sync_guid, so a restore overwrites
            // that row instead of adding a second one; with no match a new row is appended.
            DataRow[] foundRows = HistoryList.DataTable.Select("sync_guid = '" + sourceRow["sync_guid"].ToString() + "'");
            if (foundRows.Length > 0)
                row = foundRows[0];
            else
            {
                row = HistoryList.DataTable.NewRow();
                HistoryList.DataTable.Rows.Add(row);
            }

            // Copies every HistoryList column except history_id, so the target keeps its own id.
            // sourceRow must have each of the other column names, or the DataRow indexer throws
            // ArgumentException.
            foreach (DataColumn col in HistoryList.DataTable.Columns)
            {
                if (!col.ColumnName.Equals("history_id"))
                    row[col.ColumnName] = sourceRow[col.ColumnName];
            }

            // The restored row is stamped with sync_date_added from DbWrapper.GetServerDatetime().
            row["sync_date_added"] = DbWrapper.GetServerDatetime();

            // Driect update!
            HistoryList.Update(true);

            // Searches again after HistoryList.Update, so the INSERT log entry is built from the
            // row as it stands after the update.
            foundRows = HistoryList.DataTable.Select("sync_guid = '" + sourceRow["sync_guid"].ToString() + "'");
            if (foundRows.Length > 0)
                DatabaseSyncManager.LogAction(HistoryLogList, foundRows[0], HistoryList.DataTable.Columns, "INSERT", "admin");

            // Flags the originating log entry, matched by log_id, as reversed; this change reaches
            // the database only when the caller runs HistoryLogList.Update.
            foundRows = HistoryLogList.DataTable.Select("log_id = '" + sourceRow["log_id"].ToString() + "'");
            if (foundRows.Length > 0)
                foundRows[0]["log_reversed"] = true;
        }

        /// <summary>
        /// Delete a plant
        /// </summary>
        /// <param name="syncGuid"></param>
        private void DeletePlant(string syncGuid)
        {
            // Marks every log row with this sync_guid deleted. Rows still in the Added state are
            // removed at once, and the others only reach the database on HistoryLogList.Update.
            DataRow[] logRows = HistoryLogList.DataTable.Select("sync_guid = '" + syncGuid + "'");
            foreach (DataRow row in logRows)
                row.Delete();
        }

        /// <summary>
        /// Span initial choice menu
        /// </summary>
        private void btnDbSyncRecover_Click(object sender, EventArgs e)
        {
            // Shows a popup at the cursor offering "selected" or "all"; each item is routed to its
            // own handler.
            ContextMenuStrip popup = new ContextMenuStrip();
            popup.Items.Add(StringManager.GetString("DB_SYNC_MENU_SELECTED"), null, btnDbSyncRecoverSelected_Click);
            popup.Items.Add(StringManager.GetString("DB_SYNC_MENU_ALL"), null, btnDbSyncRecoverAll_Click);

            popup.Show(Cursor.Position);
        }

        /// <summary>
        /// Recover selected plant
        /// </summary>
        private void btnDbSyncRecoverSelected_Click(object sender, EventArgs e)
        {
            // With no selection the handler returns without asking anything.
            if (HistoryLogListDelete.Source.Current == null)
                return;

            DataRow row = ((DataRowView)HistoryLogListDelete.Source.Current).Row;

            if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_RECOVER_SELECTED"),
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // RecoverPlant has already written HistoryList. The log flag is saved next, and
                // then the deleted-list binding is refreshed.
                RecoverPlant(row);

                HistoryLogList.Update(true);
                HistoryLogListDelete.Refresh();

                MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Recover all plants
        /// </summary>
        private void btnDbSyncRecoverAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_WARN_RECOVER_ALL"),
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Restores each row of the deleted list in table order; log changes are saved
                // once, after the loop.
                for (int n = 0; n < HistoryLogListDelete.DataTable.Rows.Count; ++n)
                {
                    DataRow row = HistoryLogListDelete.DataTable.Rows[n];
                    RecoverPlant(row);
                }

                HistoryLogList.Update(true);
                HistoryLogListDelete.Refresh();

                MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
        /// <summary>
        /// Span initial choice menu
        /// </summary>
        private void btnDbSyncDelete_Click(object sender, EventArgs e)
        {
            ContextMenuStrip popup = new ContextMenuStrip();
            popup.Items.Add(StringManager.GetString("DB_SYNC_MENU_SELECTED"), null, btnDbSyncDeleteSelected_Click);
            popup.Items.Add(StringManager.GetString("DB_SYNC_MENU_ALL"), null, btnDbSyncDeleteAll_Click);

            popup.Show(Cursor.Position);
        }

        /// <summary>
        /// Delete selected plant
        /// </summary>
        private void btnDbSyncDeleteSelected_Click(object sender, EventArgs e)
        {
            if (HistoryLogListDelete.Source.Current == null)
                return;

            DataRow row = ((DataRowView)HistoryLogListDelete.Source.Current).Row;

            if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_WARN_DELETE_SELECTED"),
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                DeletePlant(row["sync_guid"].ToString());

                HistoryLogList.Update(true);
                HistoryLogListDelete.Refresh();

                MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Delete all plants
        /// </summary>
        private void btnDbSyncDeleteAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_WARN_DELETE_ALL"),
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // DeletePlant works on HistoryLogList by sync_guid, so entries that share a guid
                // are all removed by the first call for that guid.
                for (int n = 0; n < HistoryLogListDelete.DataTable.Rows.Count; ++n)
                {
                    DataRow row = HistoryLogListDelete.DataTable.Rows[n];
                    DeletePlant(row["sync_guid"].ToString());
                }

                HistoryLogList.Update(true);
                HistoryLogListDelete.Refresh();

                MessageBox.Show(this, StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #region Event handlers

        /// <summary>
        /// If current changed, change buttons status
        /// </summary>
        private void Source_CurrentChanged(object sender, EventArgs e)
        {
            // When the list is empty, ResetBindings(false) refreshes the bound controls' values
            // without re-reading the schema.
            if (HistoryLogListDelete.Source.Count == 0)
                HistoryLogListDelete.Source.ResetBindings(false);

            btnDbSyncRecover.Enabled = HistoryLogListDelete.Source.Current != null;
            btnDbSyncDelete.Enabled = HistoryLogListDelete.Source.Current != null;
        }

        #endregion
    }
}
