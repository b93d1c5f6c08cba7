/*
 * Lists the plants in a grid bound to PlantList and, from the selected row, opens follow-up pages
 * for a plant's data, setup, history or profiles, or a recycle-bin page for deleted plants. Init
 * loads all the shared lists from DbWrapper and must run before any click handler, since each
 * handler dereferences them. Every page gets the shared lists plus log lists filtered to one
 * plant, has its own Init called, and is then handed to SetNextPage. PlantList.Source.Current is
 * the single piece of selection state: it sets whether the details button is enabled and which
 * plant the pages are built for.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using GalleRex.Localization;
using GalleRex.Utilities;
using GalleRex.Browsers;
using System.Globalization;



namespace GalleRex.BrowserOne.DatabaseSync
{
    public partial class DbSyncPagePlantView : DbSyncPageContainer
    {
        public DbSyncPagePlantView(): base()
        {
            InitializeComponent();

            HeaderKey = "DB_SYNC_TITLE_EXAMINE_DATA";

            pictureBox1.Image = SystemIcons.Information.ToBitmap();

            DataGridViewColumn dgvColumn;

            // plant_name
            dgvColumn = new DataGridViewTextBoxColumn();
            // Name is the key grid_KeyPress uses to read the plant name, and DataPropertyName
            // binds the column to the field of the same name in PlantList's table.
            dgvColumn.Name = "plant_name";
            dgvColumn.DataPropertyName = "plant_name";
            dgvColumn.HeaderText = StringManager.GetString("PM_NAME");
            dgvColumn.ReadOnly = true;
            dgvColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(dgvColumn);

            // customer_name
            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.Name = "customer_name";
            dgvColumn.DataPropertyName = "customer_name";
            dgvColumn.HeaderText = StringManager.GetString("PM_OWNER");
            dgvColumn.ReadOnly = true;
            dgvColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(dgvColumn);

            // date_last_mod
            dgvColumn = new DataGridViewTextBoxColumn();
            dgvColumn.Name = "date_last_mod";
            dgvColumn.DataPropertyName = "date_last_mod";
            dgvColumn.HeaderText = StringManager.GetString("PM_DATE_LAST_MOD");
            dgvColumn.ReadOnly = true;
            dgvColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Applies only to DateTime cells, giving two-digit day, month and year followed by
            // 24-hour time with seconds.
            dgvColumn.DefaultCellStyle.Format = "dd/MM/yy HH:mm:ss";
            grid.Columns.Add(dgvColumn);

            // The buttons share the grid's handler, so typing a letter while either button has
            // focus still moves the grid selection.
            grid.KeyPress += new KeyPressEventHandler(grid_KeyPress);
            btnDbSyncDetails.KeyPress += new KeyPressEventHandler(grid_KeyPress);
            btnDbSyncRecycleBin.KeyPress += new KeyPressEventHandler(grid_KeyPress);

            SetNextButton(false, false);
        }

        #region Prop
        DatabasePermissionsManager PermissionsManager { get; set; }
        PgDataBindingManager PlantList { get; set; }
        PgDataBindingManager PlantLogList { get; set; }
        PgDataBindingManager PlantLogListDelete { get; set; }
        PgDataBindingManager HistoryList { get; set; }
        PgDataBindingManager SetupList { get; set; }
        PgDataBindingManager ProfileList { get; set; }

        #endregion

        #region Init
        /// <summary>
        /// Every list gets SetLastIdData with its own table and key column, and the same pair is
        /// repeated wherever another list over that table is built later. CurrentChanged is hooked
        /// before the grid is bound, so the details button follows each later selection change.
        /// </summary>
        public void Init()
        {
            PermissionsManager = new DatabasePermissionsManager(DbWrapper);

            PlantList = DbWrapper.GetPlantList();
            PlantList.SetLastIdData(DbWrapper, "plant", "plant_id");
            PlantList.Source.CurrentChanged += new EventHandler(Source_CurrentChanged);

            PlantLogList = DbWrapper.GetPlantLogList();
            PlantLogList.SetLastIdData(DbWrapper, "_sys_plant_log", "log_id");

            // Holds only deletions that have not been reversed, sorted by plant name. Its row
            // count drives both the recycle-bin icon and the warning below.
            PlantLogListDelete = DbWrapper.GetPlantLogList("where log_action = 'DELETE' AND log_reversed = false order by plant_name");
            PlantLogListDelete.SetLastIdData(DbWrapper, "_sys_plant_log", "log_id");

            HistoryList = DbWrapper.GetHistoryList();
            HistoryList.SetLastIdData(DbWrapper, "history", "history_id");

            SetupList = DbWrapper.GetSetupList();
            SetupList.SetLastIdData(DbWrapper, "setup", "data_id");

            ProfileList = DbWrapper.GetProfilesList();
            ProfileList.SetLastIdData(DbWrapper, "profiles", "profile_id");

            grid.AutoGenerateColumns = false;
            // The grid and every follow-up page share this binding source, so the row selected in
            // the grid is PlantList.Source.Current.
            grid.DataSource = PlantList.Source;

            // Sets the starting state once; after this, Source_CurrentChanged keeps the button in
            // step with the selection.
            btnDbSyncDetails.Enabled = PlantList.Source.Current != null;

            UpdateRecycleBinIcon();
            // Uses the same threshold as UpdateRecycleBinIcon. With 101 pending deletions the icon
            // shows full and the warning appears, while with exactly 100 the icon is medium and
            // there is no warning.
            if (PlantLogListDelete.DataTable.Rows.Count > 100)
            {
                WaitThread.Stop();
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_WARN_RECYCLEBIN_FULL", 100), Application.ProductName,
                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // *** Aggiorna l'icona del bidone in base alle eliminazioni ***
        private void UpdateRecycleBinIcon() 
        {
            // Three states by row count: 0 gives empty, 1 to 100 gives medium, and more than 100
            // gives full.
            if (PlantLogListDelete.DataTable.Rows.Count == 0)
                btnDbSyncRecycleBin.Image = Properties.Resources.Recycle_Bin_Empty_75;
            else if (PlantLogListDelete.DataTable.Rows.Count > 100)
                btnDbSyncRecycleBin.Image = Properties.Resources.Recycle_Bin_Full_75;
            else
                btnDbSyncRecycleBin.Image = Properties.Resources.Recycle_Bin_Med_75;
        }

        /// <summary>
        /// Re-reads the deletion count when a follow-up page returns, because the undelete page was
        /// given this same PlantLogListDelete object.
        /// </summary>
        protected override void NextPageBack(DbSyncPageContainer page)
        {
            base.NextPageBack(page);
            UpdateRecycleBinIcon();
        }

        #endregion

        #region General event
        /// <summary>
        /// A new menu is built on every click and shown at the mouse position. Each item's handler
        /// checks Current again before using it.
        /// </summary>
        private void btnDbSyncDetails_Click(object sender, EventArgs e)
        {
            if (PlantList.Source.Current == null)
                return;

            ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
            contextMenuStrip.Items.Add(StringManager.GetString("btnDbSyncPlantData"), null, new EventHandler(btnDbSyncPlantData_Click));
            contextMenuStrip.Items.Add(StringManager.GetString("btnDbSyncSetup"), null, new EventHandler(btnDbSyncSetup_Click));
            contextMenuStrip.Items.Add(StringManager.GetString("btnDbSyncHistory"), null, new EventHandler(btnDbSyncHistory_Click));
            contextMenuStrip.Items.Add(StringManager.GetString("btnDbSyncProfiles"), null, new EventHandler(btnDbSyncProfiles_Click));
            contextMenuStrip.Show(Cursor.Position);
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal in the where
        /// clauses below, e.g. O'Brien becomes O''Brien.
        /// </summary>
        private static string QuoteValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void btnDbSyncPlantData_Click(object sender, EventArgs e)
        {
            if (PlantList.Source.Current == null)
                return;

            // The items of the binding source are DataRowView objects, so this cast gives the
            // selected plant's underlying row.
            DataRow plantRow = ((DataRowView)PlantList.Source.Current).Row;

            var page = new DbSyncPagePlantRecover();
            page.PlantList = PlantList;
            // Selects this plant's log entries by its sync_guid instead of plant_id, in ascending
            // log_id order.
            page.PlantLogList = DbWrapper.GetPlantLogList("where sync_guid = '" + QuoteValue(plantRow["sync_guid"]) + "' order by log_id");
            page.PlantLogList.SetLastIdData(DbWrapper, "_sys_plant_log", "log_id");
            page.Init();
            SetNextPage(page);
        }

        private void btnDbSyncSetup_Click(object sender, EventArgs e)
        {
            if (PlantList.Source.Current == null)
                return;

            DataRow plantRow = ((DataRowView)PlantList.Source.Current).Row;

            // The setup and profile pages both require module_name to begin with "M:", using a
            // case-sensitive, culture-sensitive comparison; otherwise an error box is shown and no
            // page opens. The plant data and history pages skip this check.
            if (!plantRow["module_name"].ToString().StartsWith("M:"))
            {
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_ERROR_OLDBROWSER"),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var page = new DbSyncPageSetupRecover();
            page.PlantList = PlantList;
            page.SetupList = SetupList;
            // The page gets the full shared SetupList, but its log list is narrowed to the
            // selected plant.
            page.SetupLogList = DbWrapper.GetSetupLogList("where plant_id = '" + QuoteValue(plantRow["plant_id"]) + "' order by log_id");
            page.SetupLogList.SetLastIdData(DbWrapper, "_sys_setup_log", "log_id");
            page.Init();
            SetNextPage(page);
        }

        private void btnDbSyncHistory_Click(object sender, EventArgs e)
        {
            if (PlantList.Source.Current == null)
                return;

            DataRow plantRow = ((DataRowView)PlantList.Source.Current).Row;
            // Quoted once here and then reused in all three filters.
            string plantId = QuoteValue(plantRow["plant_id"]);

            var page = new DbSyncPageHistoryView();
            page.HistoryList = HistoryList;
            // The page gets three plant-scoped lists: its history rows ordered by creation date,
            // all of its history log entries, and only the deletions that have not been reversed.
            page.HistoryListPlant = DbWrapper.GetHistoryList("where plant_id = '" + plantId + "' order by date_created");
            page.HistoryListPlant.SetLastIdData(DbWrapper, "history", "history_id");
            page.HistoryLogList = DbWrapper.GetHistoryLogList("where plant_id = '" + plantId + "' order by log_id");
            page.HistoryLogList.SetLastIdData(DbWrapper, "_sys_history_log", "log_id");
            page.HistoryLogListDelete = DbWrapper.GetHistoryLogList("where plant_id = '" + plantId + "' AND log_action = 'DELETE' AND log_reversed = false order by log_id");
            page.HistoryLogListDelete.SetLastIdData(DbWrapper, "_sys_history_log", "log_id");
            page.Init();
            SetNextPage(page);
        }

        private void btnDbSyncProfiles_Click(object sender, EventArgs e)
        {
            if (PlantList.Source.Current == null)
                return;

            DataRow plantRow = ((DataRowView)PlantList.Source.Current).Row;

            if (!plantRow["module_name"].ToString().StartsWith("M:"))
            {
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_ERROR_OLDBROWSER"),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string plantId = QuoteValue(plantRow["plant_id"]);

            DbSyncPageProfileView page = new DbSyncPageProfileView();
            page.ProfileList = ProfileList;
            page.ProfileListPlant = DbWrapper.GetProfilesList("where plant_id = '" + plantId + "'");
            page.ProfileListPlant.SetLastIdData(DbWrapper, "profiles", "profile_id");
            page.ProfileLogList = DbWrapper.GetProfilesLogList("where plant_id = '" + plantId + "' order by log_id");
            page.ProfileLogList.SetLastIdData(DbWrapper, "_sys_profiles_log", "log_id");
            page.ProfileLogListDelete = DbWrapper.GetProfilesLogList("where plant_id = '" + plantId + "' AND log_action = 'DELETE' AND log_reversed = false order by log_id");
            page.ProfileLogListDelete.SetLastIdData(DbWrapper, "_sys_profiles_log", "log_id");
            page.Init();
            SetNextPage(page);
        }

        /// <summary>
        /// Does not depend on the selected row. The setup, history and profile log lists are loaded
        /// unfiltered, and WaitThread brackets that loading and the page's Init; it is stopped
        /// before the page is shown.
        /// </summary>
        private void btnDbSyncRecycleBin_Click(object sender, EventArgs e)
        {
            WaitThread.Start();
            var page = new DbSyncPagePlantUndelete();
            page.PermissionsManager = PermissionsManager;
            page.PlantList = PlantList;
            page.PlantLogList = PlantLogList;
            page.PlantLogListDelete = PlantLogListDelete;
            page.SetupList = SetupList;
            page.SetupLogList = DbWrapper.GetSetupLogList();
            page.SetupLogList.SetLastIdData(DbWrapper, "_sys_setup_log", "log_id");
            page.HistoryList = HistoryList;
            page.HistoryLogList = DbWrapper.GetHistoryLogList();
            page.HistoryLogList.SetLastIdData(DbWrapper, "_sys_history_log", "log_id");
            page.ProfileList = ProfileList;
            page.ProfileLogList = DbWrapper.GetProfilesLogList();
            page.ProfileLogList.SetLastIdData(DbWrapper, "_sys_profiles_log", "log_id");
            page.Init();
            WaitThread.Stop();
            SetNextPage(page);
        }

        /// <summary>
        /// When the source has no rows, bound controls are told to refresh with the schema left
        /// unchanged, and the button is then disabled because Current is null.
        /// </summary>
        private void Source_CurrentChanged(object sender, EventArgs e)
        {
            if (PlantList.Source.Count == 0)
                PlantList.Source.ResetBindings(false);
            btnDbSyncDetails.Enabled = PlantList.Source.Current != null;
        }

        /// <summary>
        /// Searches from the row after the current one and wraps around, comparing without regard
        /// to case. With 5 rows and current index 3, j runs 4, 0, 1, 2, 3, so the current row is
        /// checked last. Keys that are not letters are ignored.
        /// </summary>
        private void grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLetter(e.KeyChar))
            {
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    int j = (i + grid.CurrentRow.Index + 1) % grid.Rows.Count;
                    
                    if (grid.Rows[j].Cells["plant_name"].Value.ToString().StartsWith(e.KeyChar.ToString(), true, CultureInfo.InvariantCulture))
                    {
                        SelectFirstVisibleCell(j);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the first visible cell because setting CurrentCell to a cell in a hidden column
        /// throws. Setting it also moves the binding source's Current, which fires
        /// Source_CurrentChanged.
        /// </summary>
        private void SelectFirstVisibleCell(int index)
        {
            for (int i = 0; i < grid.Rows[index].Cells.Count; i++)
            {
                if (grid.Rows[index].Cells[i].Visible)
                {
                    grid.CurrentCell = grid.Rows[index].Cells[i];
                    break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Always reports true to the base class's NeedLock check.
        /// </summary>
        protected override bool NeedLock
        {
            get
            {
                return true;
            }
        }
    }
}
