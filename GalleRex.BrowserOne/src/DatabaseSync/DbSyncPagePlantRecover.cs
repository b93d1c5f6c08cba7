/*
 * Shows a plant's change-log rows in a grid and lets the user either compare one log entry with a
 * neighbouring entry or write a log entry back over the live plant row. The caller must assign
 * PlantList and PlantLogList and then call Init, which binds the grid to the log source and hooks
 * CurrentChanged. From then on, the Recover and Compare button states are recomputed whenever the
 * current row changes. Comparing builds a DbSyncPagePlantCompare and hands it to the container as
 * the next page. Recovering edits PlantList in place, saves it and appends a new log entry.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GalleRex.Forms;
using GalleRex.BrowserOne.Properties;

namespace GalleRex.BrowserOne.DatabaseSync
{
    public partial class DbSyncPagePlantRecover : DbSyncPageContainer
    {
        /// <summary>
        /// The columns are added by hand and bound by DataPropertyName, so the log source must
        /// expose plant_name, customer_name, log_user and date_last_mod. All four columns are
        /// read-only and share the grid width through Fill.
        /// </summary>
        public DbSyncPagePlantRecover()
        {
            this.InitializeComponent();

            this.HeaderKey = "btnDbSyncDetails";

            DataGridViewColumn newCol = null;

            newCol = new DataGridViewTextBoxColumn();
            newCol.Name = "plant_name";
            newCol.DataPropertyName = "plant_name";
            newCol.HeaderText = this.StringManager.GetString("PM_NAME");
            newCol.ReadOnly = true;
            newCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grid.Columns.Add(newCol);

            newCol = new DataGridViewTextBoxColumn();
            newCol.Name = "customer_name";
            newCol.DataPropertyName = "customer_name";
            newCol.HeaderText = this.StringManager.GetString("PM_OWNER");
            newCol.ReadOnly = true;
            newCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grid.Columns.Add(newCol);

            newCol = new DataGridViewTextBoxColumn();
            newCol.Name = "log_user";
            newCol.DataPropertyName = "log_user";
            newCol.HeaderText = this.StringManager.GetString("log_user");
            newCol.ReadOnly = true;
            newCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grid.Columns.Add(newCol);

            newCol = new DataGridViewTextBoxColumn();
            newCol.Name = "date_last_mod";
            newCol.DataPropertyName = "date_last_mod";
            newCol.HeaderText = this.StringManager.GetString("log_timestamp_update");
            newCol.ReadOnly = true;
            newCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            newCol.DefaultCellStyle.Format = "dd/MM/yy HH:mm:ss";
            this.grid.Columns.Add(newCol);

            base.SetNextButton(false, false);
        }

        //-------------------- proprietà --------------------
        public PgDataBindingManager PlantList { get; set; }
        public PgDataBindingManager PlantLogList { get; set; }

        /// <summary>
        /// Must run after PlantLogList is assigned, because the first line dereferences it.
        /// AutoGenerateColumns is switched off before DataSource is set, so only the four
        /// constructor columns appear. Recover stays disabled while the last row is selected: with
        /// 5 rows and row 4 selected, 4 &lt; 4 fails. Compare needs at least two log rows so that a
        /// neighbour exists.
        /// </summary>
        public void Init()
        {
            this.PlantLogList.Source.CurrentChanged += new EventHandler(this.Source_CurrentChanged);

            this.grid.AutoGenerateColumns = false;
            this.grid.DataSource = this.PlantLogList.Source;
            if (this.grid.Rows.Count > 0)
            {
                this.grid.Rows[0].Selected = true;
            }

            this.btnDbSyncRecover.Enabled = (this.PlantLogList.Source.Current != null) &&
                (this.grid.SelectedRows.Count > 0) &&
                (this.grid.Rows.IndexOf(this.grid.SelectedRows[0]) < this.grid.Rows.Count - 1);

            this.btnDbSyncCompare.Enabled = (this.PlantLogList.Source.Current != null) && 
                (this.PlantLogList.Source.Count > 1);
        }

        /// <summary>
        /// The menu offers only the directions that have a neighbour, so the first row gets just
        /// "next" and the last row gets just "previous".
        /// </summary>
        private void btnDbSyncCompare_Click(object sender, EventArgs e)
        {
            if (this.grid.SelectedRows.Count < 1) { return; }

            ContextMenuStrip strip = new ContextMenuStrip();
            if (this.grid.Rows.IndexOf(this.grid.SelectedRows[0]) > 0)
            {
                strip.Items.Add(this.StringManager.GetString("DB_SYNC_MENU_PREVIOUS"), null, this.btnDbSyncComparePrevious_Click);
            }
            if (this.grid.Rows.IndexOf(this.grid.SelectedRows[0]) < this.grid.Rows.Count - 1)
            {
                strip.Items.Add(this.StringManager.GetString("DB_SYNC_MENU_NEXT"), null, this.btnDbSyncCompareNext_Click);
            }
            strip.Show(Cursor.Position);
        }

        /// <summary>
        /// Both compare handlers pass the row that sits higher in the grid as the first argument to
        /// Init. With row 2 selected, previous compares rows 1 and 2, and next compares rows 2 and
        /// 3. The old row comes from the source's current item, while the neighbour is found from
        /// the grid selection, so both must refer to the same row.
        /// </summary>
        private void btnDbSyncComparePrevious_Click(object sender, EventArgs e)
        {
            DataRow oldRow = ((DataRowView)this.PlantLogList.Source.Current).Row;
            // The neighbour is found by grid position, the same position the menu was built from.
            DataRow newRow = ((DataRowView)this.grid.Rows[this.grid.Rows.IndexOf(this.grid.SelectedRows[0]) - 1].DataBoundItem).Row;
            DbSyncPagePlantCompare syncComparePage = new DbSyncPagePlantCompare();
            syncComparePage.Init(newRow, oldRow);
            base.SetNextPage(syncComparePage);
        }

        private void btnDbSyncCompareNext_Click(object sender, EventArgs e)
        {
            DataRow oldRow = ((DataRowView)this.PlantLogList.Source.Current).Row;
            DataRow newRow = ((DataRowView)this.grid.Rows[this.grid.Rows.IndexOf(this.grid.SelectedRows[0]) + 1].DataBoundItem).Row;
            DbSyncPagePlantCompare syncComparePage = new DbSyncPagePlantCompare();
            syncComparePage.Init(oldRow, newRow);
            base.SetNextPage(syncComparePage);
        }

        /// <summary>
        /// Copies every column of PlantList's table except plant_id from the current log row onto
        /// the live plant row that has the same sync_guid. Because columns are looked up by name,
        /// the log table must carry each of those column names.
        /// </summary>
        private void btnDbSyncRecover_Click(object sender, EventArgs e)
        {
            if (this.PlantLogList.Source.Current == null) { return; }

            DataRow logRow = ((DataRowView)this.PlantLogList.Source.Current).Row;
            if (MessageBox.Show(
                this,
                this.StringManager.GetString("DB_SYNC_WARN_REVERSE"),
                Application.ProductName,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Quotes in the guid are doubled so the Select filter literal stays valid. Only
                // the first match is changed, and with no match nothing is saved and no message is
                // shown.
                DataRow[] updRows = this.PlantList.DataTable.Select("sync_guid = '" + logRow["sync_guid"].ToString().Replace("'", "''") + "'");
                if (updRows.Length > 0)
                {
                    foreach (DataColumn column in this.PlantList.DataTable.Columns)
                    {
                        if (!column.ColumnName.Equals("plant_id"))
                        {
                            updRows[0][column.ColumnName] = logRow[column.ColumnName];
                        }
                    }
                    // Overwrites the date_last_mod value just copied from the log, so the restored
                    // row is stamped with the time of the restore. The restore itself is then
                    // logged as an UPDATE.
                    updRows[0]["date_last_mod"] = DateTime.Now;
                    this.PlantList.Update(true);

                    DatabaseSyncManager.LogAction(this.PlantLogList, updRows[0],
                        this.PlantList.DataTable.Columns, "UPDATE", "admin");

                    MessageBox.Show(
                        this,
                        this.StringManager.GetString("DB_SYNC_MSG_OPERATION_OK"),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// When the source becomes empty, its bindings are reset before the button rules from Init
        /// are applied again. Keep both copies of these rules identical.
        /// </summary>
        private void Source_CurrentChanged(object sender, EventArgs e)
        {
            if (this.PlantLogList.Source.Count == 0)
            {
                this.PlantLogList.Source.ResetBindings(false);
            }
            this.btnDbSyncRecover.Enabled = (this.PlantLogList.Source.Current != null) && 
                (this.grid.SelectedRows.Count > 0) &&
                (this.grid.Rows.IndexOf(this.grid.SelectedRows[0]) < this.grid.Rows.Count - 1);
            this.btnDbSyncCompare.Enabled = (this.PlantLogList.Source.Current != null) && 
                (this.PlantLogList.Source.Count > 1);
        }


    }
}
