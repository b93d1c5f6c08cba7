namespace GalleRex.BrowserOne.DatabaseSync
{
    partial class DbSyncPageGroupEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDbSyncEditPermissions = new System.Windows.Forms.Button();
            this.chkDbSyncGroupEnabled = new System.Windows.Forms.CheckBox();
            this.txtDbSyncDescription = new System.Windows.Forms.TextBox();
            this.lblDbSyncDescription = new System.Windows.Forms.Label();
            this.btnDbSyncSaveUser = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDbSyncEditPermissions);
            this.groupBox1.Controls.Add(this.chkDbSyncGroupEnabled);
            this.groupBox1.Controls.Add(this.txtDbSyncDescription);
            this.groupBox1.Controls.Add(this.lblDbSyncDescription);
            this.groupBox1.Location = new System.Drawing.Point(27, 112);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(596, 238);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            // 
            // btnDbSyncEditPermissions
            // 
            this.btnDbSyncEditPermissions.Enabled = false;
            this.btnDbSyncEditPermissions.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncEditPermissions.Location = new System.Drawing.Point(266, 165);
            this.btnDbSyncEditPermissions.Name = "btnDbSyncEditPermissions";
            this.btnDbSyncEditPermissions.Size = new System.Drawing.Size(292, 37);
            this.btnDbSyncEditPermissions.TabIndex = 30;
            this.btnDbSyncEditPermissions.Tag = "btnDbSyncEditPermissions";
            this.btnDbSyncEditPermissions.Text = "Modifica permessi";
            this.btnDbSyncEditPermissions.UseVisualStyleBackColor = true;
            this.btnDbSyncEditPermissions.Click += new System.EventHandler(this.btnDbSyncEditPermissions_Click);
            // 
            // chkDbSyncGroupEnabled
            // 
            this.chkDbSyncGroupEnabled.Checked = true;
            this.chkDbSyncGroupEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDbSyncGroupEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDbSyncGroupEnabled.Location = new System.Drawing.Point(266, 110);
            this.chkDbSyncGroupEnabled.Name = "chkDbSyncGroupEnabled";
            this.chkDbSyncGroupEnabled.Size = new System.Drawing.Size(292, 26);
            this.chkDbSyncGroupEnabled.TabIndex = 29;
            this.chkDbSyncGroupEnabled.Tag = "chkDbSyncGroupEnabled";
            this.chkDbSyncGroupEnabled.Text = "Gruppo attivo";
            this.chkDbSyncGroupEnabled.UseVisualStyleBackColor = true;
            this.chkDbSyncGroupEnabled.CheckedChanged += new System.EventHandler(this.chkDbSyncGroupEnabled_CheckedChanged);
            // 
            // txtDbSyncDescription
            // 
            this.txtDbSyncDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDbSyncDescription.Location = new System.Drawing.Point(266, 50);
            this.txtDbSyncDescription.MaxLength = 32;
            this.txtDbSyncDescription.Name = "txtDbSyncDescription";
            this.txtDbSyncDescription.Size = new System.Drawing.Size(292, 26);
            this.txtDbSyncDescription.TabIndex = 20;
            this.txtDbSyncDescription.TextChanged += new System.EventHandler(this.txtDbSyncDescription_TextChanged);
            // 
            // lblDbSyncDescription
            // 
            this.lblDbSyncDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncDescription.Location = new System.Drawing.Point(25, 50);
            this.lblDbSyncDescription.Name = "lblDbSyncDescription";
            this.lblDbSyncDescription.Size = new System.Drawing.Size(235, 26);
            this.lblDbSyncDescription.TabIndex = 23;
            this.lblDbSyncDescription.Tag = "PF_CONN_HEADER_DESCRIPTION";
            this.lblDbSyncDescription.Text = "Descrizione";
            this.lblDbSyncDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDbSyncSaveUser
            // 
            this.btnDbSyncSaveUser.Enabled = false;
            this.btnDbSyncSaveUser.Image = global::GalleRex.BrowserOne.Properties.Resources.save_64;
            this.btnDbSyncSaveUser.Location = new System.Drawing.Point(129, 458);
            this.btnDbSyncSaveUser.Name = "btnDbSyncSaveUser";
            this.btnDbSyncSaveUser.Size = new System.Drawing.Size(80, 70);
            this.btnDbSyncSaveUser.TabIndex = 32;
            this.btnDbSyncSaveUser.UseVisualStyleBackColor = true;
            this.btnDbSyncSaveUser.Click += new System.EventHandler(this.btnDbSyncSaveUser_Click);
            // 
            // DbSyncPageGroupEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDbSyncSaveUser);
            this.Controls.Add(this.groupBox1);
            this.Name = "DbSyncPageGroupEdit";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnDbSyncSaveUser, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkDbSyncGroupEnabled;
        private System.Windows.Forms.TextBox txtDbSyncDescription;
        private System.Windows.Forms.Label lblDbSyncDescription;
        private System.Windows.Forms.Button btnDbSyncSaveUser;
        private System.Windows.Forms.Button btnDbSyncEditPermissions;
    }
}
