namespace GalleRex.BrowserOne.DatabaseSync
{
    partial class DbSyncPagePlantRecover
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grid = new System.Windows.Forms.DataGridView();
            this.btnDbSyncRecover = new System.Windows.Forms.Button();
            this.btnDbSyncCompare = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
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
            this.grid.Location = new System.Drawing.Point(27, 30);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(596, 372);
            this.grid.TabIndex = 29;
            // 
            // btnDbSyncRecover
            // 
            this.btnDbSyncRecover.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncRecover.Enabled = false;
            this.btnDbSyncRecover.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncRecover.Image = global::GalleRex.BrowserOne.Properties.Resources.lifebelt_75;
            this.btnDbSyncRecover.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncRecover.Location = new System.Drawing.Point(468, 419);
            this.btnDbSyncRecover.Name = "btnDbSyncRecover";
            this.btnDbSyncRecover.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncRecover.TabIndex = 32;
            this.btnDbSyncRecover.TabStop = false;
            this.btnDbSyncRecover.Tag = "btnDbSyncRecover";
            this.btnDbSyncRecover.Text = "Ripristina";
            this.btnDbSyncRecover.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncRecover.UseVisualStyleBackColor = false;
            this.btnDbSyncRecover.Click += new System.EventHandler(this.btnDbSyncRecover_Click);
            // 
            // btnDbSyncCompare
            // 
            this.btnDbSyncCompare.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncCompare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncCompare.Image = global::GalleRex.BrowserOne.Properties.Resources.balance_100;
            this.btnDbSyncCompare.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncCompare.Location = new System.Drawing.Point(297, 419);
            this.btnDbSyncCompare.Name = "btnDbSyncCompare";
            this.btnDbSyncCompare.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncCompare.TabIndex = 39;
            this.btnDbSyncCompare.TabStop = false;
            this.btnDbSyncCompare.Tag = "btnDbSyncCompare";
            this.btnDbSyncCompare.Text = "Confronta";
            this.btnDbSyncCompare.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncCompare.UseVisualStyleBackColor = false;
            this.btnDbSyncCompare.Click += new System.EventHandler(this.btnDbSyncCompare_Click);
            // 
            // DbSyncPagePlantRecover
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDbSyncCompare);
            this.Controls.Add(this.btnDbSyncRecover);
            this.Controls.Add(this.grid);
            this.Name = "DbSyncPagePlantRecover";
            this.Controls.SetChildIndex(this.grid, 0);
            this.Controls.SetChildIndex(this.btnDbSyncRecover, 0);
            this.Controls.SetChildIndex(this.btnDbSyncCompare, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Button btnDbSyncRecover;
        private System.Windows.Forms.Button btnDbSyncCompare;
    }
}
