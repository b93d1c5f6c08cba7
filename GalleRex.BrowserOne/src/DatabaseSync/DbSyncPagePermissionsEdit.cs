/*
 * Shows one grid row per plant from PlantsList, with a checkbox that says whether group GroupId
 * has permission on that plant, and writes the edited checkboxes back when the save button is
 * clicked. The caller sets GroupId, PermissionsManager and the four PgDataBindingManager lists,
 * then calls Init, which fills the grid and the combo of other groups. Each row's Tag holds its
 * plant_id, and cell 2 holds the checkbox that every handler reads or writes. On save, each plant
 * for which SetPermission returns true gets one shared server timestamp in sync_date_added across
 * all four lists, and the page then calls OnBack.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GalleRex.Localization;
using GalleRex.Browsers;

namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// Database synchronization users permissions page
    /// </summary>
    public class DbSyncPagePermissionsEdit : DbSyncPageContainer
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        private DataGridView grid;
        private Button btnDbSyncSaveUser;
        private Label lblDbSelectAll;
        private Label lblDbSelectNone;
        private Label lblDbRevert;
        private Label lblDbCopyFromGroup;
        private Label lblDbSwapSelection;
        private ComboBox cmbDbSyncGroup;

        #endregion
        #region Constructor

        /// <summary>
        /// Columns are added in a fixed order because every handler addresses cells by index: 0 is
        /// the name, 1 is the owner and 2 is the editable permission checkbox.
        /// </summary>
        public DbSyncPagePermissionsEdit()
        {
            InitializeComponent();

            HeaderKey = "DB_SYNC_TITLE_USERS";

            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.Name = "plant_name";
            column.HeaderText = StringManager.GetString("PM_NAME");
            column.ReadOnly = true;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Name = "customer_name";
            column.HeaderText = StringManager.GetString("PM_OWNER");
            column.ReadOnly = true;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(column);

            column = new DataGridViewCheckBoxColumn();
            column.Name = "permission";
            column.HeaderText = StringManager.GetString("lblDbSyncEditPermissions");
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(column);

            grid.AutoGenerateColumns = false;

            SetNextButton(false, false);
        }

        #endregion
        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.grid = new DataGridView();
            this.btnDbSyncSaveUser = new Button();
            this.lblDbSelectAll = new Label();
            this.lblDbSelectNone = new Label();
            this.lblDbRevert = new Label();
            this.lblDbCopyFromGroup = new Label();
            this.lblDbSwapSelection = new Label();
            this.cmbDbSyncGroup = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = headerStyle;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.grid.DefaultCellStyle = cellStyle;
            this.grid.Location = new System.Drawing.Point(27, 24);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grid.Size = new System.Drawing.Size(596, 416);
            this.grid.TabIndex = 28;
            // 
            // btnDbSyncSaveUser
            // 
            this.btnDbSyncSaveUser.Image = Properties.Resources.save_64;
            this.btnDbSyncSaveUser.Location = new System.Drawing.Point(129, 458);
            this.btnDbSyncSaveUser.Name = "btnDbSyncSaveUser";
            this.btnDbSyncSaveUser.Size = new System.Drawing.Size(80, 70);
            this.btnDbSyncSaveUser.TabIndex = 29;
            this.btnDbSyncSaveUser.UseVisualStyleBackColor = true;
            this.btnDbSyncSaveUser.Click += new EventHandler(this.btnDbSyncSaveUser_Click);
            // 
            // lblDbSelectAll
            // 
            this.lblDbSelectAll.Cursor = Cursors.Hand;
            this.lblDbSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSelectAll.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblDbSelectAll.Location = new System.Drawing.Point(231, 458);
            this.lblDbSelectAll.Name = "lblDbSelectAll";
            this.lblDbSelectAll.Size = new System.Drawing.Size(187, 20);
            this.lblDbSelectAll.TabIndex = 37;
            this.lblDbSelectAll.Tag = "lblDbSelectAll";
            this.lblDbSelectAll.Text = "Seleziona tutti";
            this.lblDbSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDbSelectAll.Click += new EventHandler(this.lblDbSelectAll_Click);
            this.lblDbSelectAll.MouseEnter += new EventHandler(this.lblDb_MouseEnter);
            this.lblDbSelectAll.MouseLeave += new EventHandler(this.lblDb_MouseLeave);
            // 
            // lblDbSelectNone
            // 
            this.lblDbSelectNone.Cursor = Cursors.Hand;
            this.lblDbSelectNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSelectNone.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblDbSelectNone.Location = new System.Drawing.Point(231, 483);
            this.lblDbSelectNone.Name = "lblDbSelectNone";
            this.lblDbSelectNone.Size = new System.Drawing.Size(187, 20);
            this.lblDbSelectNone.TabIndex = 38;
            this.lblDbSelectNone.Tag = "lblDbSelectNone";
            this.lblDbSelectNone.Text = "Seleziona nessuno";
            this.lblDbSelectNone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDbSelectNone.Click += new EventHandler(this.lblDbSelectNone_Click);
            this.lblDbSelectNone.MouseEnter += new EventHandler(this.lblDb_MouseEnter);
            this.lblDbSelectNone.MouseLeave += new EventHandler(this.lblDb_MouseLeave);
            // 
            // lblDbRevert
            // 
            this.lblDbRevert.Cursor = Cursors.Hand;
            this.lblDbRevert.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbRevert.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblDbRevert.Location = new System.Drawing.Point(421, 458);
            this.lblDbRevert.Name = "lblDbRevert";
            this.lblDbRevert.Size = new System.Drawing.Size(202, 20);
            this.lblDbRevert.TabIndex = 39;
            this.lblDbRevert.Tag = "lblDbRevert";
            this.lblDbRevert.Text = "Annulla modifiche";
            this.lblDbRevert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDbRevert.Click += new EventHandler(this.lblDbRevert_Click);
            this.lblDbRevert.MouseEnter += new EventHandler(this.lblDb_MouseEnter);
            this.lblDbRevert.MouseLeave += new EventHandler(this.lblDb_MouseLeave);
            // 
            // lblDbCopyFromGroup
            // 
            this.lblDbCopyFromGroup.Cursor = Cursors.Default;
            this.lblDbCopyFromGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbCopyFromGroup.Location = new System.Drawing.Point(421, 483);
            this.lblDbCopyFromGroup.Name = "lblDbCopyFromGroup";
            this.lblDbCopyFromGroup.Size = new System.Drawing.Size(202, 20);
            this.lblDbCopyFromGroup.TabIndex = 41;
            this.lblDbCopyFromGroup.Tag = "lblDbCopyFromGroup";
            this.lblDbCopyFromGroup.Text = "Copia da gruppo:";
            this.lblDbCopyFromGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDbSwapSelection
            // 
            this.lblDbSwapSelection.Cursor = Cursors.Hand;
            this.lblDbSwapSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSwapSelection.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblDbSwapSelection.Location = new System.Drawing.Point(231, 508);
            this.lblDbSwapSelection.Name = "lblDbSwapSelection";
            this.lblDbSwapSelection.Size = new System.Drawing.Size(187, 20);
            this.lblDbSwapSelection.TabIndex = 40;
            this.lblDbSwapSelection.Tag = "lblDbSwapSelection";
            this.lblDbSwapSelection.Text = "Inverti selezione";
            this.lblDbSwapSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDbSwapSelection.Click += new EventHandler(this.lblDbSwapSelection_Click);
            this.lblDbSwapSelection.MouseEnter += new EventHandler(this.lblDb_MouseEnter);
            this.lblDbSwapSelection.MouseLeave += new EventHandler(this.lblDb_MouseLeave);
            // 
            // cmbDbSyncGroup
            // 
            this.cmbDbSyncGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDbSyncGroup.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDbSyncGroup.FormattingEnabled = true;
            this.cmbDbSyncGroup.Location = new System.Drawing.Point(424, 508);
            this.cmbDbSyncGroup.Name = "cmbDbSyncGroup";
            this.cmbDbSyncGroup.Size = new System.Drawing.Size(199, 25);
            this.cmbDbSyncGroup.TabIndex = 42;
            this.cmbDbSyncGroup.SelectedIndexChanged += new EventHandler(this.cmbDbSyncGroup_SelectedIndexChanged);
            // 
            // DbSyncPagePermissionsEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cmbDbSyncGroup);
            this.Controls.Add(this.lblDbCopyFromGroup);
            this.Controls.Add(this.lblDbSwapSelection);
            this.Controls.Add(this.lblDbRevert);
            this.Controls.Add(this.lblDbSelectNone);
            this.Controls.Add(this.lblDbSelectAll);
            this.Controls.Add(this.btnDbSyncSaveUser);
            this.Controls.Add(this.grid);
            this.Name = "DbSyncPagePermissionsEdit";
            this.Controls.SetChildIndex(this.grid, 0);
            this.Controls.SetChildIndex(this.btnDbSyncSaveUser, 0);
            this.Controls.SetChildIndex(this.lblDbSelectAll, 0);
            this.Controls.SetChildIndex(this.lblDbSelectNone, 0);
            this.Controls.SetChildIndex(this.lblDbRevert, 0);
            this.Controls.SetChildIndex(this.lblDbSwapSelection, 0);
            this.Controls.SetChildIndex(this.lblDbCopyFromGroup, 0);
            this.Controls.SetChildIndex(this.cmbDbSyncGroup, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        #region Properties

        /// <summary>
        /// Group whose permissions are edited; Init leaves it out of the copy-from combo.
        /// </summary>
        public int GroupId { get; set; }

        public DatabasePermissionsManager PermissionsManager { get; set; }

        /// <summary>
        /// Read by Init and by the save handler; its table needs plant_id as a boxed int, plus
        /// plant_name, customer_name and sync_date_added.
        /// </summary>
        public PgDataBindingManager PlantsList { get; set; }
        
        /// <summary>
        /// This list and the two below are only touched on save, where rows matching a changed
        /// plant_id get the new sync date.
        /// </summary>
        public PgDataBindingManager HistoryList { get; set; }
        
        public PgDataBindingManager SetupList { get; set; }
        
        public PgDataBindingManager ProfileList { get; set; }

        #endregion
        #region Events
        #region Synchronization events

        /// <summary>
        /// Initialize users permissions list page for group GroupId
        /// </summary>
        public void Init()
        {
            // Clearing first lets Init run again without appending duplicate rows.
            grid.Rows.Clear();
            
            for (int i = 0; i < PlantsList.DataTable.Rows.Count; i++)
            {
                grid.Rows.Add();
                
                // Grid row i mirrors table row i, because rows are added in table order and no
                // sorting happens in between.
                DataGridViewRow row = grid.Rows[i];
                // The plant_id kept here is cast back to int by every handler to query or set
                // permissions.
                row.Tag = PlantsList.DataTable.Rows[i]["plant_id"];
                row.Cells[0].Value = PlantsList.DataTable.Rows[i]["plant_name"].ToString();
                row.Cells[1].Value = PlantsList.DataTable.Rows[i]["customer_name"].ToString();
                row.Cells[2].Value = PermissionsManager.GetPermission((int)PlantsList.DataTable.Rows[i]["plant_id"], GroupId);
            }
            
            // Every system group except GroupId becomes a source that the combo handler can copy
            // ticks from.
            UserGroup[] arrOtherGroups = new UserGroupList(null, DbWrapper.GetSysGroupsList()).Items.ToArray();
            
            cmbDbSyncGroup.Items.Clear();
            
            for (int i = 0; i < arrOtherGroups.Length; i++)
            {
                if (arrOtherGroups[i].Id != GroupId)
                    cmbDbSyncGroup.Items.Add(arrOtherGroups[i]);
            }
            
            // With no other group there is nothing to copy, so the combo is disabled.
            cmbDbSyncGroup.Enabled = (cmbDbSyncGroup.Items.Count > 0);
        }

        #endregion
        #region Element events

        private void btnDbSyncSaveUser_Click(object sender, EventArgs e)
        {
            WaitThread.Start();
            
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                // The first row that adds a permission the group lacked triggers one confirmation;
                // break keeps it to a single prompt per save.
                if ((PermissionsManager.GetPermission((int)grid.Rows[i].Tag, GroupId) == false) && ((bool)grid.Rows[i].Cells[2].Value))
                {
                    WaitThread.Stop();
                    
                    // The wait indicator is stopped around the modal prompt and restarted after a
                    // Yes; a No leaves without calling SetPermission or SavePermissions for any
                    // row.
                    if (MessageBox.Show(this, StringManager.GetString("DB_SYNC_WARN_ADD_PERMISSION", Application.ProductName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        OnBack();
                        return;
                    }
                    
                    WaitThread.Start();
                    break;	
                }
            }
            
            // One server time is read once, so every plant changed in this save gets the same
            // stamp.
            DateTime syncDate = DbWrapper.GetServerDatetime();

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (PermissionsManager.SetPermission((int)grid.Rows[i].Tag, GroupId, (bool)grid.Rows[i].Cells[2].Value))
                {
                    // The int is quoted into a filter string, e.g. plant 42 gives "plant_id =
                    // '42'"; arrSel[0] relies on the plant being in PlantsList, as Init built the
                    // rows from it.
                    DataRow[] arrSel = PlantsList.DataTable.Select("plant_id = '" + (int)grid.Rows[i].Tag + "'");
                    arrSel[0]["sync_date_added"] = syncDate;
                    // Each bound list is pushed with Update(true) once per changed plant, not once
                    // after the loop.
                    PlantsList.Update(true);
                    
                    foreach (DataRow row in HistoryList.DataTable.Select("plant_id = '" + (int)grid.Rows[i].Tag + "'"))
                    {
                        row["sync_date_added"] = syncDate;
                    }
                    HistoryList.Update(true);
                    
                    foreach (DataRow row in ProfileList.DataTable.Select("plant_id = '" + (int)grid.Rows[i].Tag + "'"))
                    {
                        row["sync_date_added"] = syncDate;
                    }
                    ProfileList.Update(true);
                    
                    foreach (DataRow row in SetupList.DataTable.Select("plant_id = '" + (int)grid.Rows[i].Tag + "'"))
                    {
                        row["sync_date_added"] = syncDate;
                    }
                    SetupList.Update(true);
                }
            }

            // Runs once, after SetPermission has been called for every row.
            PermissionsManager.SavePermissions();

            WaitThread.Stop();

            OnBack();
        }

        /// <summary>
        /// A new Font copied from the current one, with only the style changed, underlines the
        /// link-like label on hover; MouseLeave restores Regular.
        /// </summary>
        private void lblDb_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).Font = new System.Drawing.Font(((Label)sender).Font, System.Drawing.FontStyle.Underline);
        }

        private void lblDb_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Font = new System.Drawing.Font(((Label)sender).Font, System.Drawing.FontStyle.Regular);
        }

        private void lblDbSelectAll_Click(object sender, EventArgs e)
        {
            // EndEdit commits a checkbox still being edited before the loop overwrites all values.
            grid.EndEdit();

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                grid.Rows[i].Cells[2].Value = true;
            }
        }

        /// <summary>
        /// Reloads each checkbox from PermissionsManager for GroupId, dropping unsaved ticks.
        /// </summary>
        private void lblDbRevert_Click(object sender, EventArgs e)
        {
            grid.EndEdit();

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                grid.Rows[i].Cells[2].Value = PermissionsManager.GetPermission((int)grid.Rows[i].Tag, GroupId);
            }
        }

        private void lblDbSelectNone_Click(object sender, EventArgs e)
        {
            grid.EndEdit();

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                grid.Rows[i].Cells[2].Value = false;
            }
        }

        private void lblDbSwapSelection_Click(object sender, EventArgs e)
        {
            grid.EndEdit();

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                // The cast assumes each cell holds a bool, which Init and the other handlers
                // always store.
                grid.Rows[i].Cells[2].Value = !(bool)grid.Rows[i].Cells[2].Value;
            }
        }

        /// <summary>
        /// Copies the chosen group's permissions into the checkboxes only; nothing is stored until
        /// save.
        /// </summary>
        private void cmbDbSyncGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDbSyncGroup.SelectedItem == null)
                return;
            
            UserGroup otherGroup = (UserGroup)cmbDbSyncGroup.SelectedItem;
            
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                grid.Rows[i].Cells[2].Value = PermissionsManager.GetPermission((int)grid.Rows[i].Tag, otherGroup.Id);
            }
            
            // Clearing the selection raises this event again; the null check returns at once on
            // that call, and the same group can then be picked again.
            cmbDbSyncGroup.SelectedItem = null;
        }
        #endregion
        #endregion
    }
}
