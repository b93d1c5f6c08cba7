namespace GalleRex.BrowserOne.DatabaseSync
{
    public partial class DbSyncPageUserView : DbSyncPageContainer
    {
        private System.ComponentModel.IContainer components = null;

        #region Codice generato da Progettazione componenti

        private System.Windows.Forms.Button btnDbSyncAddUser;
        private System.Windows.Forms.Button btnDbSyncEditUser;
        private System.Windows.Forms.Button btnDbSyncDeleteUser;
        private System.Windows.Forms.DataGridView gridUsers;
        private System.Windows.Forms.CheckBox chkDbSyncUsers;
        private System.Windows.Forms.CheckBox chkDbSyncGroups;
        private System.Windows.Forms.DataGridView gridGroups;
        private System.Windows.Forms.Button btnDbSyncDeleteGroup;
        private System.Windows.Forms.Button btnDbSyncEditGroup;
        private System.Windows.Forms.Button btnDbSyncAddGroup;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnDbSyncAddUser = new System.Windows.Forms.Button();
            this.btnDbSyncEditUser = new System.Windows.Forms.Button();
            this.btnDbSyncDeleteUser = new System.Windows.Forms.Button();
            this.gridUsers = new System.Windows.Forms.DataGridView();
            this.chkDbSyncUsers = new System.Windows.Forms.CheckBox();
            this.chkDbSyncGroups = new System.Windows.Forms.CheckBox();
            this.gridGroups = new System.Windows.Forms.DataGridView();
            this.btnDbSyncDeleteGroup = new System.Windows.Forms.Button();
            this.btnDbSyncEditGroup = new System.Windows.Forms.Button();
            this.btnDbSyncAddGroup = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroups)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDbSyncAddUser
            // 
            this.btnDbSyncAddUser.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncAddUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncAddUser.Image = global::GalleRex.BrowserOne.Properties.Resources.user_add_75;
            this.btnDbSyncAddUser.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncAddUser.Location = new System.Drawing.Point(126, 419);
            this.btnDbSyncAddUser.Name = "btnDbSyncAddUser";
            this.btnDbSyncAddUser.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncAddUser.TabIndex = 24;
            this.btnDbSyncAddUser.TabStop = false;
            this.btnDbSyncAddUser.Tag = "btnDbSyncAddUser";
            this.btnDbSyncAddUser.Text = "Aggiunti utente";
            this.btnDbSyncAddUser.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncAddUser.UseVisualStyleBackColor = false;
            this.btnDbSyncAddUser.Click += new System.EventHandler(this.btnDbSyncAddUser_Click);
            // 
            // btnDbSyncEditUser
            // 
            this.btnDbSyncEditUser.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncEditUser.Enabled = false;
            this.btnDbSyncEditUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncEditUser.Image = global::GalleRex.BrowserOne.Properties.Resources.user_edit_75;
            this.btnDbSyncEditUser.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncEditUser.Location = new System.Drawing.Point(297, 419);
            this.btnDbSyncEditUser.Name = "btnDbSyncEditUser";
            this.btnDbSyncEditUser.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncEditUser.TabIndex = 25;
            this.btnDbSyncEditUser.TabStop = false;
            this.btnDbSyncEditUser.Tag = "btnDbSyncEditUser";
            this.btnDbSyncEditUser.Text = "Modifica utente";
            this.btnDbSyncEditUser.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncEditUser.UseVisualStyleBackColor = false;
            this.btnDbSyncEditUser.Click += new System.EventHandler(this.btnDbSyncEditUser_Click);
            // 
            // btnDbSyncDeleteUser
            // 
            this.btnDbSyncDeleteUser.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncDeleteUser.Enabled = false;
            this.btnDbSyncDeleteUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncDeleteUser.Image = global::GalleRex.BrowserOne.Properties.Resources.user_delete_75;
            this.btnDbSyncDeleteUser.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncDeleteUser.Location = new System.Drawing.Point(468, 419);
            this.btnDbSyncDeleteUser.Name = "btnDbSyncDeleteUser";
            this.btnDbSyncDeleteUser.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncDeleteUser.TabIndex = 26;
            this.btnDbSyncDeleteUser.TabStop = false;
            this.btnDbSyncDeleteUser.Tag = "btnDbSyncDeleteUser";
            this.btnDbSyncDeleteUser.Text = "Elimina utente";
            this.btnDbSyncDeleteUser.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncDeleteUser.UseVisualStyleBackColor = false;
            this.btnDbSyncDeleteUser.Click += new System.EventHandler(this.btnDbSyncDeleteUser_Click);
            // 
            // gridUsers
            // 
            this.gridUsers.AllowUserToAddRows = false;
            this.gridUsers.AllowUserToDeleteRows = false;
            this.gridUsers.AllowUserToResizeColumns = false;
            this.gridUsers.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridUsers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridUsers.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridUsers.Location = new System.Drawing.Point(27, 86);
            this.gridUsers.MultiSelect = false;
            this.gridUsers.Name = "gridUsers";
            this.gridUsers.RowHeadersVisible = false;
            this.gridUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridUsers.Size = new System.Drawing.Size(596, 316);
            this.gridUsers.TabIndex = 27;
            // 
            // chkDbSyncUsers
            // 
            this.chkDbSyncUsers.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkDbSyncUsers.Checked = true;
            this.chkDbSyncUsers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDbSyncUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkDbSyncUsers.Image = global::GalleRex.BrowserOne.Properties.Resources.personal_32;
            this.chkDbSyncUsers.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkDbSyncUsers.Location = new System.Drawing.Point(95, 18);
            this.chkDbSyncUsers.Name = "chkDbSyncUsers";
            this.chkDbSyncUsers.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.chkDbSyncUsers.Size = new System.Drawing.Size(227, 51);
            this.chkDbSyncUsers.TabIndex = 28;
            this.chkDbSyncUsers.Tag = "chkDbSyncUsers";
            this.chkDbSyncUsers.Text = "Utenti";
            this.chkDbSyncUsers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDbSyncUsers.UseVisualStyleBackColor = true;
            this.chkDbSyncUsers.CheckedChanged += new System.EventHandler(this.chkDbSyncUsers_CheckedChanged);
            // 
            // chkDbSyncGroups
            // 
            this.chkDbSyncGroups.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkDbSyncGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.chkDbSyncGroups.Image = global::GalleRex.BrowserOne.Properties.Resources.group_32;
            this.chkDbSyncGroups.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkDbSyncGroups.Location = new System.Drawing.Point(328, 18);
            this.chkDbSyncGroups.Name = "chkDbSyncGroups";
            this.chkDbSyncGroups.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.chkDbSyncGroups.Size = new System.Drawing.Size(227, 51);
            this.chkDbSyncGroups.TabIndex = 29;
            this.chkDbSyncGroups.Tag = "chkDbSyncGroups";
            this.chkDbSyncGroups.Text = "Gruppi";
            this.chkDbSyncGroups.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDbSyncGroups.UseVisualStyleBackColor = true;
            this.chkDbSyncGroups.CheckedChanged += new System.EventHandler(this.chkDbSyncGroups_CheckedChanged);
            // 
            // gridGroups
            // 
            this.gridGroups.AllowUserToAddRows = false;
            this.gridGroups.AllowUserToDeleteRows = false;
            this.gridGroups.AllowUserToResizeColumns = false;
            this.gridGroups.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridGroups.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridGroups.DefaultCellStyle = dataGridViewCellStyle4;
            this.gridGroups.Location = new System.Drawing.Point(27, 86);
            this.gridGroups.MultiSelect = false;
            this.gridGroups.Name = "gridGroups";
            this.gridGroups.RowHeadersVisible = false;
            this.gridGroups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridGroups.Size = new System.Drawing.Size(596, 316);
            this.gridGroups.TabIndex = 30;
            this.gridGroups.Visible = false;
            // 
            // btnDbSyncDeleteGroup
            // 
            this.btnDbSyncDeleteGroup.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncDeleteGroup.Enabled = false;
            this.btnDbSyncDeleteGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncDeleteGroup.Image = global::GalleRex.BrowserOne.Properties.Resources.group_delete_75;
            this.btnDbSyncDeleteGroup.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncDeleteGroup.Location = new System.Drawing.Point(468, 419);
            this.btnDbSyncDeleteGroup.Name = "btnDbSyncDeleteGroup";
            this.btnDbSyncDeleteGroup.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncDeleteGroup.TabIndex = 33;
            this.btnDbSyncDeleteGroup.TabStop = false;
            this.btnDbSyncDeleteGroup.Tag = "btnDbSyncDeleteGroup";
            this.btnDbSyncDeleteGroup.Text = "Elimina gruppo";
            this.btnDbSyncDeleteGroup.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncDeleteGroup.UseVisualStyleBackColor = false;
            this.btnDbSyncDeleteGroup.Visible = false;
            this.btnDbSyncDeleteGroup.Click += new System.EventHandler(this.btnDbSyncDeleteGroup_Click);
            // 
            // btnDbSyncEditGroup
            // 
            this.btnDbSyncEditGroup.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncEditGroup.Enabled = false;
            this.btnDbSyncEditGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncEditGroup.Image = global::GalleRex.BrowserOne.Properties.Resources.group_edit_75;
            this.btnDbSyncEditGroup.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncEditGroup.Location = new System.Drawing.Point(297, 419);
            this.btnDbSyncEditGroup.Name = "btnDbSyncEditGroup";
            this.btnDbSyncEditGroup.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncEditGroup.TabIndex = 32;
            this.btnDbSyncEditGroup.TabStop = false;
            this.btnDbSyncEditGroup.Tag = "btnDbSyncEditGroup";
            this.btnDbSyncEditGroup.Text = "Modifica gruppo";
            this.btnDbSyncEditGroup.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncEditGroup.UseVisualStyleBackColor = false;
            this.btnDbSyncEditGroup.Visible = false;
            this.btnDbSyncEditGroup.Click += new System.EventHandler(this.btnDbSyncEditGroup_Click);
            // 
            // btnDbSyncAddGroup
            // 
            this.btnDbSyncAddGroup.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnDbSyncAddGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDbSyncAddGroup.Image = global::GalleRex.BrowserOne.Properties.Resources.group_add_75;
            this.btnDbSyncAddGroup.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDbSyncAddGroup.Location = new System.Drawing.Point(126, 419);
            this.btnDbSyncAddGroup.Name = "btnDbSyncAddGroup";
            this.btnDbSyncAddGroup.Size = new System.Drawing.Size(155, 109);
            this.btnDbSyncAddGroup.TabIndex = 31;
            this.btnDbSyncAddGroup.TabStop = false;
            this.btnDbSyncAddGroup.Tag = "btnDbSyncAddGroup";
            this.btnDbSyncAddGroup.Text = "Aggiungi gruppo";
            this.btnDbSyncAddGroup.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDbSyncAddGroup.UseVisualStyleBackColor = false;
            this.btnDbSyncAddGroup.Visible = false;
            this.btnDbSyncAddGroup.Click += new System.EventHandler(this.btnDbSyncAddGroup_Click);
            // 
            // DbSyncPageUserView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkDbSyncGroups);
            this.Controls.Add(this.chkDbSyncUsers);
            this.Controls.Add(this.gridUsers);
            this.Controls.Add(this.btnDbSyncDeleteUser);
            this.Controls.Add(this.btnDbSyncEditUser);
            this.Controls.Add(this.btnDbSyncAddUser);
            this.Controls.Add(this.btnDbSyncDeleteGroup);
            this.Controls.Add(this.btnDbSyncEditGroup);
            this.Controls.Add(this.btnDbSyncAddGroup);
            this.Controls.Add(this.gridGroups);
            this.Name = "DbSyncPageUserView";
            this.Controls.SetChildIndex(this.gridGroups, 0);
            this.Controls.SetChildIndex(this.btnDbSyncAddGroup, 0);
            this.Controls.SetChildIndex(this.btnDbSyncEditGroup, 0);
            this.Controls.SetChildIndex(this.btnDbSyncDeleteGroup, 0);
            this.Controls.SetChildIndex(this.btnDbSyncAddUser, 0);
            this.Controls.SetChildIndex(this.btnDbSyncEditUser, 0);
            this.Controls.SetChildIndex(this.btnDbSyncDeleteUser, 0);
            this.Controls.SetChildIndex(this.gridUsers, 0);
            this.Controls.SetChildIndex(this.chkDbSyncUsers, 0);
            this.Controls.SetChildIndex(this.chkDbSyncGroups, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroups)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
