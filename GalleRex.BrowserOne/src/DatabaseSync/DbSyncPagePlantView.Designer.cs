namespace GalleRex.BrowserOne.DatabaseSync
{
    partial class DbSyncPagePlantView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbSyncPagePlantView));
            this.grid = new System.Windows.Forms.DataGridView();
            this.btnDbSyncRecycleBin = new System.Windows.Forms.Button();
            this.btnDbSyncDetails = new System.Windows.Forms.Button();
            this.lblDbSyncManageData = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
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
            this.grid.TabIndex = 28;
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
            this.btnDbSyncRecycleBin.TabIndex = 29;
            this.btnDbSyncRecycleBin.TabStop = false;
            this.btnDbSyncRecycleBin.Tag = "btnDbSyncRecycleBin";
            this.btnDbSyncRecycleBin.Text = "Dati eliminati";
            this.btnDbSyncRecycleBin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncRecycleBin.UseVisualStyleBackColor = false;
            this.btnDbSyncRecycleBin.Click += new System.EventHandler(this.btnDbSyncRecycleBin_Click);
            // 
            // btnDbSyncDetails
            // 
            this.btnDbSyncDetails.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncDetails.Enabled = false;
            this.btnDbSyncDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncDetails.Image = global::GalleRex.BrowserOne.Properties.Resources.find_data_75;
            this.btnDbSyncDetails.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncDetails.Location = new System.Drawing.Point(297, 419);
            this.btnDbSyncDetails.Name = "btnDbSyncDetails";
            this.btnDbSyncDetails.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncDetails.TabIndex = 30;
            this.btnDbSyncDetails.TabStop = false;
            this.btnDbSyncDetails.Tag = "btnDbSyncDetails";
            this.btnDbSyncDetails.Text = "Storico modifiche";
            this.btnDbSyncDetails.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncDetails.UseVisualStyleBackColor = false;
            this.btnDbSyncDetails.Click += new System.EventHandler(this.btnDbSyncDetails_Click);
            // 
            // lblDbSyncManageData
            // 
            this.lblDbSyncManageData.BackColor = System.Drawing.SystemColors.Control;
            this.lblDbSyncManageData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDbSyncManageData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncManageData.Location = new System.Drawing.Point(78, 18);
            this.lblDbSyncManageData.Multiline = true;
            this.lblDbSyncManageData.Name = "lblDbSyncManageData";
            this.lblDbSyncManageData.ReadOnly = true;
            this.lblDbSyncManageData.Size = new System.Drawing.Size(545, 52);
            this.lblDbSyncManageData.TabIndex = 31;
            this.lblDbSyncManageData.TabStop = false;
            this.lblDbSyncManageData.Tag = "lblDbSyncManageData";
            this.lblDbSyncManageData.Text = resources.GetString("lblDbSyncManageData.Text");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(27, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 32;
            this.pictureBox1.TabStop = false;
            // 
            // DbSyncPagePlantView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblDbSyncManageData);
            this.Controls.Add(this.btnDbSyncDetails);
            this.Controls.Add(this.btnDbSyncRecycleBin);
            this.Controls.Add(this.grid);
            this.Name = "DbSyncPagePlantView";
            this.Controls.SetChildIndex(this.grid, 0);
            this.Controls.SetChildIndex(this.btnDbSyncRecycleBin, 0);
            this.Controls.SetChildIndex(this.btnDbSyncDetails, 0);
            this.Controls.SetChildIndex(this.lblDbSyncManageData, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Button btnDbSyncRecycleBin;
        private System.Windows.Forms.Button btnDbSyncDetails;
        private System.Windows.Forms.TextBox lblDbSyncManageData;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
