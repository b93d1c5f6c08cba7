/*
 * Shows the recycle bin of deleted profiles bound to ProfileLogListDelete and lets the user
 * recover or permanently delete the selected entry or all entries. Recovering copies a log row's
 * columns into ProfileList, reusing the row with the same sync_guid or adding one, then saves and
 * logs an INSERT. It also flags the matching ProfileLogList entry as reversed. Deleting removes
 * every ProfileLogList row with that sync_guid. The three PgDataBindingManager properties must be
 * set before Init binds the grid. Each action ends with ProfileLogList.Update(true) followed by
 * ProfileLogListDelete.Refresh.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace GalleRex.BrowserOne.DatabaseSync
{
    public partial class DbSyncPageProfileUndelete : DbSyncPageContainer
    {
        
        public DbSyncPageProfileUndelete()
        {
            InitializeComponent();
            this.HeaderKey = "btnDbSyncRecycleBin";

            this.pictureBox1.Image = SystemIcons.Information.ToBitmap();

            DataGridViewTextBoxColumn col;

            // Columns are built by hand with DataPropertyName. Once Init turns off
            // AutoGenerateColumns, only these four fields of the bound table appear.
            col = new DataGridViewTextBoxColumn();
            col.Name = "description";
            col.DataPropertyName = "description";
            col.HeaderText = this.StringManager.GetString("PF_CONN_HEADER_DESCRIPTION");
            col.ReadOnly = true;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grid.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "sync_date_added";
            col.DataPropertyName = "sync_date_added";
            col.HeaderText = this.StringManager.GetString("lblDbSyncLastDate");
            col.ReadOnly = true;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.DefaultCellStyle.Format = "dd/MM/yy HH:mm:ss";
            this.grid.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "log_timestamp";
            col.DataPropertyName = "log_timestamp";
            col.HeaderText = this.StringManager.GetString("log_timestamp_delete");
            col.ReadOnly = true;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.DefaultCellStyle.Format = "dd/MM/yy HH:mm:ss";
            this.grid.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "log_user";
            col.DataPropertyName = "log_user";
            col.HeaderText = this.StringManager.GetString("log_user");
            col.ReadOnly = true;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grid.Columns.Add(col);

            this.SetNextButton(false, false);
        }

        #region Public methods
        /// <summary>
        /// Must run after ProfileLogListDelete is assigned. Recover starts enabled only with a
        /// current row, and Delete with any row in the table. Later, Source_CurrentChanged ties
        /// both buttons to the current row.
        /// </summary>
        public void Init()
        {
            this.ProfileLogListDelete.Source.CurrentChanged += new EventHandler(Source_CurrentChanged);

            this.grid.AutoGenerateColumns = false;
            this.grid.DataSource = this.ProfileLogListDelete.Source;

            this.btnDbSyncRecover.Enabled = this.ProfileLogListDelete.Source.Current != null;
            this.btnDbSyncDelete.Enabled = this.ProfileLogListDelete.DataTable.Rows.Count > 0;
        }
        #endregion

        #region Operazioni varie
        /// <summary>
        /// The log row must carry every column name of the ProfileList table, because each is read
        /// by name from sourceRow.
        /// </summary>
        private void RecoverPlant(DataRow sourceRow)
        {
            DataRow targetRow;
            DataRow[] findRows = this.ProfileList.DataTable.Select("sync_guid = '" + sourceRow["sync_guid"].ToString() + "'");
            if (findRows.Length > 0)
            {
                targetRow = findRows[0];
            }
            else
            {
                targetRow = this.ProfileList.DataTable.NewRow();

                this.ProfileList.DataTable.Rows.Add(targetRow);
            }

            foreach (DataColumn col in this.ProfileList.DataTable.Columns)
            {
                // profile_id is never copied, so a reused row keeps its own id and a new row's id
                // is left to the table and database.
                if (!col.ColumnName.Equals("profile_id"))
                {
                    targetRow[col.ColumnName] = sourceRow[col.ColumnName];
                }
            }

            targetRow["sync_date_added"] = DbWrapper.GetServerDatetime();

            // The row is looked up again after the save so that LogAction receives it as it stands
            // once Update has run.
            this.ProfileList.Update(true);

            findRows = this.ProfileList.DataTable.Select("sync_guid = '" + sourceRow["sync_guid"].ToString() + "'");
            if (findRows.Length > 0)
            {
                DatabaseSyncManager.LogAction(this.ProfileLogList, findRows[0], this.ProfileList.DataTable.Columns, "INSERT", "admin");
            }

            // The reversed flag is set on the ProfileLogList row with the same log_id, not on
            // sourceRow. It stays in memory until the caller runs ProfileLogList.Update(true).
            findRows = this.ProfileLogList.DataTable.Select("log_id = '" + sourceRow["log_id"].ToString() + "'");
            if (findRows.Length > 0)
            {
                findRows[0]["log_reversed"] = true;
            }
        }

        /// <summary>
        /// DataRow.Delete only marks each matching row, or drops it if it was never saved. The
        /// removal reaches the database through the caller's ProfileLogList.Update(true).
        /// </summary>
        private void DeletePlant(string syncGuid)
        {
            DataRow[] findRows = this.ProfileLogList.DataTable.Select("sync_guid = '" + syncGuid + "'");
            foreach (DataRow plantRow in findRows)
            {
                plantRow.Delete();
            }
        }
        #endregion

        #region Eventi bottoni
        /// <summary>
        /// Opens a two-item menu at the mouse pointer: selected entry or all entries.
        /// </summary>
        private void btnDbSyncRecover_Click(object sender, EventArgs e)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(this.StringManager.GetString("DB_SYNC_MENU_SELECTED"), null, btnDbSyncRecoverSelected_Click);
            menu.Items.Add(this.StringManager.GetString("DB_SYNC_MENU_ALL"), null, btnDbSyncRecoverAll_Click);
            menu.Show(Cursor.Position);
        }

        /// <summary>
        /// Does nothing without a current row. The row is captured before the confirmation dialog,
        /// so a "No" answer leaves everything untouched.
        /// </summary>
        private void btnDbSyncRecoverSelected_Click(object sender, EventArgs e)
        {
            if (this.ProfileLogListDelete.Source.Current == null)
            {
                return;
            }

            DataRow sourceRow = ((DataRowView)this.ProfileLogListDelete.Source.Current).Row;

            if (MessageBox.Show(this, this.StringManager.GetString("DB_SYNC_MSG_RECOVER_SELECTED"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                this.RecoverPlant(sourceRow);

                this.ProfileLogList.Update(true);
                this.ProfileLogListDelete.Refresh();

                MessageBox.Show(this, this.StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Every row of the deleted list is recovered first, then ProfileLogList is saved once for
        /// the whole batch.
        /// </summary>
        private void btnDbSyncRecoverAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, this.StringManager.GetString("DB_SYNC_WARN_RECOVER_ALL"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                for (int i = 0; i < this.ProfileLogListDelete.DataTable.Rows.Count; i++)
                {
                    this.RecoverPlant(this.ProfileLogListDelete.DataTable.Rows[i]);
                }

                this.ProfileLogList.Update(true);
                this.ProfileLogListDelete.Refresh();

                MessageBox.Show(this, this.StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnDbSyncDelete_Click(object sender, EventArgs e)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(this.StringManager.GetString("DB_SYNC_MENU_SELECTED"), null, btnDbSyncDeleteSelected_Click);
            menu.Items.Add(this.StringManager.GetString("DB_SYNC_MENU_ALL"), null, btnDbSyncDeleteAll_Click);
            menu.Show(Cursor.Position);
        }

        private void btnDbSyncDeleteSelected_Click(object sender, EventArgs e)
        {
            if (this.ProfileLogListDelete.Source.Current == null)
            {
                return;
            }

            DataRow sourceRow = ((DataRowView)this.ProfileLogListDelete.Source.Current).Row;

            if (MessageBox.Show(this, this.StringManager.GetString("DB_SYNC_WARN_DELETE_SELECTED"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                this.DeletePlant(sourceRow["sync_guid"].ToString());

                this.ProfileLogList.Update(true);
                this.ProfileLogListDelete.Refresh();

                MessageBox.Show(this, this.StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Each row's sync_guid is passed to DeletePlant. Entries that share a sync_guid are all
        /// removed by the first call, and later calls for it find nothing left.
        /// </summary>
        private void btnDbSyncDeleteAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, this.StringManager.GetString("DB_SYNC_WARN_DELETE_ALL"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                for (int i = 0; i < this.ProfileLogListDelete.DataTable.Rows.Count; i++)
                {
                    this.DeletePlant(this.ProfileLogListDelete.DataTable.Rows[i]["sync_guid"].ToString());
                }

                this.ProfileLogList.Update(true);
                this.ProfileLogListDelete.Refresh();

                MessageBox.Show(this, this.StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region Eventi su controlli e dati
        /// <summary>
        /// When the list becomes empty, ResetBindings(false) refreshes the bound grid. Unlike Init,
        /// Delete here follows the current row, so it is disabled when nothing is selected.
        /// </summary>
        void Source_CurrentChanged(object sender, EventArgs e)
        {
            if (this.ProfileLogListDelete.Source.Count == 0)
            {
                this.ProfileLogListDelete.Source.ResetBindings(false);
            }

            this.btnDbSyncRecover.Enabled = this.ProfileLogListDelete.Source.Current != null;
            this.btnDbSyncDelete.Enabled = this.ProfileLogListDelete.Source.Current != null;
        }
        #endregion

        #region Proprietà
        /// <summary>
        /// Set by the owner before Init: ProfileList holds live profiles and ProfileLogList the
        /// full log. ProfileLogListDelete holds the deleted entries shown in the grid.
        /// </summary>
        public PgDataBindingManager ProfileList { get; set; }
        public PgDataBindingManager ProfileLogList { get; set; }
        public PgDataBindingManager ProfileLogListDelete { get; set; }
        #endregion
    }
}
