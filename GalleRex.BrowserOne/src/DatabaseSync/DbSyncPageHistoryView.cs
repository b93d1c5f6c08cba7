/*
 * Lists the history records visible to users in a read-only grid, with a recycle-bin button whose
 * icon shows how full the bin is. The caller sets the four binding-manager properties and then
 * calls Init, which binds the grid and sets the icon. Clicking the bin opens a
 * DbSyncPageHistoryUndelete page that gets three of the same binding managers. Returning to this
 * page refreshes the icon and the grid data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.BrowserOne.Properties;

namespace GalleRex.BrowserOne.DatabaseSync
{
    public class DbSyncPageHistoryView : DbSyncPageContainer
    {
        public DbSyncPageHistoryView()
        {
            InitializeComponent();

            HeaderKey = "btnDbSyncDetails";

            DataGridViewColumn oGridColumn = new DataGridViewTextBoxColumn();

            oGridColumn = new DataGridViewTextBoxColumn();
            // Each column's DataPropertyName must match a column name in the bound source, or the
            // cells stay empty.
            oGridColumn.Name = "history_id";
            oGridColumn.DataPropertyName = "history_id";
            oGridColumn.HeaderText = StringManager.GetString("PM_ID");
            oGridColumn.ReadOnly = true;
            oGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(oGridColumn);

            oGridColumn = new DataGridViewTextBoxColumn();
            oGridColumn.Name = "date_created";
            oGridColumn.DataPropertyName = "date_created";
            oGridColumn.HeaderText = StringManager.GetString("PM_DATE_CREATED");
            oGridColumn.ReadOnly = true;
            oGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Dates show as two-digit day, month and year, then the time in 24-hour format with
            // seconds.
            oGridColumn.DefaultCellStyle.Format = "dd/MM/yy HH:mm:ss";
            grid.Columns.Add(oGridColumn);

            SetNextButton(false, false);
        }

        public void Init()
        {
            // Turning off auto-generation keeps the grid to the two columns built in the
            // constructor, even if the source has more columns.
            grid.AutoGenerateColumns = false;
            grid.DataSource = HistoryListPlant.Source;

            // The icon reads HistoryLogListDelete and HistoryLogList, so both must be set before
            // Init.
            UpdateRecycleBinIcon();
        }

        private void UpdateRecycleBinIcon()
        {
            // The first check looks at the deleted-log table, and the threshold check looks at
            // HistoryLogList. For example, 3 deleted rows with 12 log rows gives the full icon,
            // while 3 deleted rows with 5 log rows gives the medium icon.
            if (HistoryLogListDelete.DataTable.Rows.Count == 0)
                btnDbSyncRecycleBin.Image = Resources.Recycle_Bin_Empty_75;
            else if (HistoryLogList.DataTable.Rows.Count > 10)
                btnDbSyncRecycleBin.Image = Resources.Recycle_Bin_Full_75;
            else
                btnDbSyncRecycleBin.Image = Resources.Recycle_Bin_Med_75;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void NextPageBack(DbSyncPageContainer page)
        {
            base.NextPageBack(page);

            // This runs after coming back from a later page, which may have changed the lists. The
            // icon and the plant history source are reloaded so the page shows their current
            // state.
            UpdateRecycleBinIcon();

            HistoryListPlant.Refresh();
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblDbSyncHistoryView = new System.Windows.Forms.TextBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.btnDbSyncRecycleBin = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GalleRex.BrowserOne.Properties.Resources.history_75;
            this.pictureBox1.Location = new System.Drawing.Point(27, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(75, 75);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 40;
            this.pictureBox1.TabStop = false;
            // 
            // lblDbSyncHistoryView
            // 
            this.lblDbSyncHistoryView.BackColor = System.Drawing.SystemColors.Control;
            this.lblDbSyncHistoryView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDbSyncHistoryView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncHistoryView.Location = new System.Drawing.Point(108, 24);
            this.lblDbSyncHistoryView.Multiline = true;
            this.lblDbSyncHistoryView.Name = "lblDbSyncHistoryView";
            this.lblDbSyncHistoryView.ReadOnly = true;
            this.lblDbSyncHistoryView.Size = new System.Drawing.Size(515, 59);
            this.lblDbSyncHistoryView.TabIndex = 39;
            this.lblDbSyncHistoryView.TabStop = false;
            this.lblDbSyncHistoryView.Tag = "lblDbSyncHistoryView";
            this.lblDbSyncHistoryView.Text = "In questa pagina sono elencati gli storici attualmente visibili agli utenti. E\' p" +
    "ossibile recuperare dal cestino gli storici eliminati oppure eliminarli definiti" +
    "vamente.";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Location = new System.Drawing.Point(27, 94);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(596, 308);
            this.grid.TabIndex = 38;
            // 
            // btnDbSyncRecycleBin
            // 
            this.btnDbSyncRecycleBin.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncRecycleBin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncRecycleBin.Image = global::GalleRex.BrowserOne.Properties.Resources.Recycle_Bin_Empty_75;
            this.btnDbSyncRecycleBin.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncRecycleBin.Location = new System.Drawing.Point(468, 419);
            this.btnDbSyncRecycleBin.Name = "btnDbSyncRecycleBin";
            this.btnDbSyncRecycleBin.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncRecycleBin.TabIndex = 41;
            this.btnDbSyncRecycleBin.TabStop = false;
            this.btnDbSyncRecycleBin.Tag = "btnDbSyncRecycleBin";
            this.btnDbSyncRecycleBin.Text = "Dati eliminati";
            this.btnDbSyncRecycleBin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncRecycleBin.UseVisualStyleBackColor = false;
            this.btnDbSyncRecycleBin.Click += new System.EventHandler(this.btnDbSyncRecycleBin_Click);
            // 
            // DbSyncPageHistoryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDbSyncRecycleBin);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblDbSyncHistoryView);
            this.Controls.Add(this.grid);
            this.Name = "DbSyncPageHistoryView";
            this.Controls.SetChildIndex(this.grid, 0);
            this.Controls.SetChildIndex(this.lblDbSyncHistoryView, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.btnDbSyncRecycleBin, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// These are set by the caller before Init. HistoryList is not read here and is only passed
        /// on to the undelete page.
        /// </summary>
        public PgDataBindingManager HistoryList { get; set; }

        public PgDataBindingManager HistoryListPlant { get; set; }

        public PgDataBindingManager HistoryLogList { get; set; }

        public PgDataBindingManager HistoryLogListDelete { get; set; }

        private PictureBox pictureBox1;
        private TextBox lblDbSyncHistoryView;
        private DataGridView grid;
        private System.Windows.Forms.Button btnDbSyncRecycleBin;
        private IContainer components;

        private void btnDbSyncRecycleBin_Click(object sender, EventArgs e)
        {
            DbSyncPageHistoryUndelete oPage = new DbSyncPageHistoryUndelete();
            // The properties are assigned before Init on the new page, the same order this page
            // expects.
            oPage.HistoryList = HistoryList;
            oPage.HistoryLogList = HistoryLogList;
            oPage.HistoryLogListDelete = HistoryLogListDelete;
            oPage.Init();
            SetNextPage(oPage);
        }
    }
}
