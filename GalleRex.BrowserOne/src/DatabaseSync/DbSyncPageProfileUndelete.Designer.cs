using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GalleRex.BrowserOne.DatabaseSync
{
    partial class DbSyncPageProfileUndelete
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblDbSyncProfileUndelete = new System.Windows.Forms.TextBox();
            this.btnDbSyncDelete = new System.Windows.Forms.Button();
            this.btnDbSyncRecover = new System.Windows.Forms.Button();
            this.grid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(27, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 45;
            this.pictureBox1.TabStop = false;
            // 
            // lblDbSyncProfileUndelete
            // 
            this.lblDbSyncProfileUndelete.BackColor = System.Drawing.SystemColors.Control;
            this.lblDbSyncProfileUndelete.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDbSyncProfileUndelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncProfileUndelete.Location = new System.Drawing.Point(78, 20);
            this.lblDbSyncProfileUndelete.Multiline = true;
            this.lblDbSyncProfileUndelete.Name = "lblDbSyncProfileUndelete";
            this.lblDbSyncProfileUndelete.ReadOnly = true;
            this.lblDbSyncProfileUndelete.Size = new System.Drawing.Size(545, 52);
            this.lblDbSyncProfileUndelete.TabIndex = 44;
            this.lblDbSyncProfileUndelete.TabStop = false;
            this.lblDbSyncProfileUndelete.Tag = "lblDbSyncProfileUndelete";
            this.lblDbSyncProfileUndelete.Text = "Il cestino contiene la lista dei profili eliminati. E\' possibile ripristinare i p" +
                "rofili eliminati per errore, oppure è possibile eliminarli definitivamente per s" +
                "alvare spazio su disco.";
            // 
            // btnDbSyncDelete
            // 
            this.btnDbSyncDelete.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncDelete.Enabled = false;
            this.btnDbSyncDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncDelete.Image = global::GalleRex.BrowserOne.Properties.Resources.Recycle_Bin_Empty_75;
            this.btnDbSyncDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncDelete.Location = new System.Drawing.Point(468, 421);
            this.btnDbSyncDelete.Name = "btnDbSyncDelete";
            this.btnDbSyncDelete.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncDelete.TabIndex = 43;
            this.btnDbSyncDelete.TabStop = false;
            this.btnDbSyncDelete.Tag = "btnDbSyncDelete";
            this.btnDbSyncDelete.Text = "Elimina";
            this.btnDbSyncDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncDelete.UseVisualStyleBackColor = false;
            this.btnDbSyncDelete.Click += new System.EventHandler(this.btnDbSyncDelete_Click);
            // 
            // btnDbSyncRecover
            // 
            this.btnDbSyncRecover.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncRecover.Enabled = false;
            this.btnDbSyncRecover.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncRecover.Image = global::GalleRex.BrowserOne.Properties.Resources.lifebelt_75;
            this.btnDbSyncRecover.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncRecover.Location = new System.Drawing.Point(297, 421);
            this.btnDbSyncRecover.Name = "btnDbSyncRecover";
            this.btnDbSyncRecover.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncRecover.TabIndex = 42;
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
            this.grid.Location = new System.Drawing.Point(27, 80);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(596, 324);
            this.grid.TabIndex = 41;
            // 
            // DbSyncPageProfileUndelete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblDbSyncProfileUndelete);
            this.Controls.Add(this.btnDbSyncDelete);
            this.Controls.Add(this.btnDbSyncRecover);
            this.Controls.Add(this.grid);
            this.Name = "DbSyncPageProfileUndelete";
            this.Controls.SetChildIndex(this.grid, 0);
            this.Controls.SetChildIndex(this.btnDbSyncRecover, 0);
            this.Controls.SetChildIndex(this.btnDbSyncDelete, 0);
            this.Controls.SetChildIndex(this.lblDbSyncProfileUndelete, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox lblDbSyncProfileUndelete;
        private System.Windows.Forms.Button btnDbSyncDelete;
        private System.Windows.Forms.Button btnDbSyncRecover;
        private System.Windows.Forms.DataGridView grid;
    }
}
