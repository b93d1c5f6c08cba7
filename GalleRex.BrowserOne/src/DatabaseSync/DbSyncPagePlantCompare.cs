/*
 * Shows two plant records side by side in a read-only three-column grid: field label, first
 * record, second record. The constructor builds the columns. Init(row1, row2) then adds one grid
 * row per compared field and titles the two value columns with each record's date_last_mod.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.BrowserOne.PlantManagement;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// Summary description for DbSyncPagePlantCompare.
    /// </summary>
    public class DbSyncPagePlantCompare : DbSyncPageContainer
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView grid;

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

        private void InitializeComponent()
        {
            this.grid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleLeft, 
                BackColor = SystemColors.Control, 
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0), 
                ForeColor = SystemColors.WindowText, 
                SelectionBackColor = SystemColors.Highlight, 
                SelectionForeColor = SystemColors.HighlightText, 
                WrapMode = DataGridViewTriState.True };
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.DefaultCellStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleLeft, 
                BackColor = SystemColors.Window, 
                Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0), 
                ForeColor = SystemColors.ControlText, 
                SelectionBackColor = SystemColors.Highlight, 
                SelectionForeColor = SystemColors.HighlightText, 
                WrapMode = DataGridViewTriState.False };
            this.grid.Location = new System.Drawing.Point(27, 30);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(596, 372);
            this.grid.TabIndex = 30;
            // 
            // DbSyncPagePlantCompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "DbSyncPagePlantCompare";
            this.Controls.SetChildIndex(this.grid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Constructror
        /// </summary>
        public DbSyncPagePlantCompare()
        {
            InitializeComponent();

            this.HeaderKey = "DB_SYNC_TITLE_EXAMINE_DATA";

            // Create the grid columns
            DataGridViewColumn colItem = new DataGridViewTextBoxColumn();
            // The first column holds the localized field labels, so its header stays blank; the
            // "1" and "2" headers below are replaced by Init.
            colItem.HeaderText = string.Empty;
            colItem.ReadOnly = true;
            colItem.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(colItem);

            colItem = new DataGridViewTextBoxColumn();
            colItem.HeaderText = "1";
            colItem.ReadOnly = true;
            colItem.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(colItem);

            colItem = new DataGridViewTextBoxColumn();
            colItem.HeaderText = "2";
            colItem.ReadOnly = true;
            colItem.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(colItem);

            SetNextButton(false, false);
        }

        /// <summary>
        /// Initialize the page
        /// </summary>
        public void Init(DataRow row1, DataRow row2)
        {
            // Each key is a DataRow column name and each value its localized label. Both rows must
            // contain all seven columns, or the DataRow indexer throws.
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("plant_name", StringManager.GetString("PM_NAME"));
            dict.Add("customer_name", StringManager.GetString("PM_OWNER"));
            dict.Add("customer_address", StringManager.GetString("PM_OWNER_ADDR"));
            dict.Add("customer_phone", StringManager.GetString("PM_OWNER_PHONE"));
            dict.Add("customer_note", StringManager.GetString("PF_CUST_NOTE_HDR"));
            dict.Add("date_created", StringManager.GetString("PM_DATE_CREATED"));
            dict.Add("date_last_mod", StringManager.GetString("PM_DATE_LAST_MOD"));

            foreach (KeyValuePair<string, string> pair in dict)
            {
                // Rows.Add() appends a blank row and the last row is then filled. Init never
                // clears the grid, so each call appends another seven rows.
                grid.Rows.Add();
                DataGridViewRow row = grid.Rows[grid.Rows.Count - 1];
                row.Cells[0].Value = pair.Value;
                // DBNull.ToString() returns an empty string, so a null field shows as an empty
                // cell.
                row.Cells[1].Value = row1[pair.Key].ToString();
                row.Cells[2].Value = row2[pair.Key].ToString();
            }

            // Each value column is titled with its record's date_last_mod, converted by ToString
            // and so shown in the current culture's format when it is a DateTime.
            grid.Columns[1].HeaderText = row1["date_last_mod"].ToString();
            grid.Columns[2].HeaderText = row2["date_last_mod"].ToString();
        }
    }
}
