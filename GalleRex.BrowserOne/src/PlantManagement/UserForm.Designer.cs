namespace GalleRex.BrowserOne.PlantManagement
{
	partial class UserForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserForm));
			this.label1 = new System.Windows.Forms.Label();
			this.lbUsername = new System.Windows.Forms.Label();
			this.tbUser = new System.Windows.Forms.TextBox();
			this.btnChangePwd = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gwPermissions = new GalleRex.Forms.DataGridViewModule();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lbInfo = new System.Windows.Forms.Label();
			this.tbInfo = new System.Windows.Forms.TextBox();
			this.btnEnableAll = new System.Windows.Forms.Button();
			this.btnDisableAll = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gwPermissions)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 100);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(62, 13);
			this.label1.TabIndex = 5;
			this.label1.Tag = "UM_PERMISSIONS";
			this.label1.Text = "Permissions";
			// 
			// lbUsername
			// 
			this.lbUsername.AutoSize = true;
			this.lbUsername.Location = new System.Drawing.Point(14, 9);
			this.lbUsername.Name = "lbUsername";
			this.lbUsername.Size = new System.Drawing.Size(55, 13);
			this.lbUsername.TabIndex = 1;
			this.lbUsername.Tag = "UM_USERNAME";
			this.lbUsername.Text = "Username";
			// 
			// tbUser
			// 
			this.tbUser.Location = new System.Drawing.Point(17, 26);
			this.tbUser.MaxLength = 50;
			this.tbUser.Name = "tbUser";
			this.tbUser.Size = new System.Drawing.Size(199, 20);
			this.tbUser.TabIndex = 2;
			// 
			// btnChangePwd
			// 
			this.btnChangePwd.Location = new System.Drawing.Point(222, 23);
			this.btnChangePwd.Name = "btnChangePwd";
			this.btnChangePwd.Size = new System.Drawing.Size(156, 23);
			this.btnChangePwd.TabIndex = 3;
			this.btnChangePwd.Tag = "UM_CHANGE_PWD";
			this.btnChangePwd.Text = "Change Password";
			this.btnChangePwd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnChangePwd.UseVisualStyleBackColor = true;
			this.btnChangePwd.Click += new System.EventHandler(this.btnChangePwd_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.gwPermissions);
			this.panel1.Location = new System.Drawing.Point(17, 116);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(361, 217);
			this.panel1.TabIndex = 6;
			// 
			// gwPermissions
			// 
			this.gwPermissions.AllowUserToAddRows = false;
			this.gwPermissions.AllowUserToDeleteRows = false;
			this.gwPermissions.AllowUserToResizeRows = false;
			this.gwPermissions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gwPermissions.BackgroundColor = System.Drawing.SystemColors.ControlDark;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gwPermissions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.gwPermissions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gwPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gwPermissions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.gwPermissions.Location = new System.Drawing.Point(0, 0);
			this.gwPermissions.Name = "gwPermissions";
			this.gwPermissions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gwPermissions.Size = new System.Drawing.Size(361, 217);
			this.gwPermissions.TabIndex = 0;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(222, 383);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 7;
			this.btnSave.Tag = "UM_SAVE";
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(303, 383);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Tag = "GNR_CancelButton";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lbInfo
			// 
			this.lbInfo.AutoSize = true;
			this.lbInfo.Location = new System.Drawing.Point(14, 49);
			this.lbInfo.Name = "lbInfo";
			this.lbInfo.Size = new System.Drawing.Size(25, 13);
			this.lbInfo.TabIndex = 9;
			this.lbInfo.Tag = "UM_INFO";
			this.lbInfo.Text = "Info";
			// 
			// tbInfo
			// 
			this.tbInfo.Location = new System.Drawing.Point(17, 66);
			this.tbInfo.MaxLength = 100;
			this.tbInfo.Name = "tbInfo";
			this.tbInfo.Size = new System.Drawing.Size(361, 20);
			this.tbInfo.TabIndex = 10;
			// 
			// btnEnableAll
			// 
			this.btnEnableAll.Location = new System.Drawing.Point(17, 339);
			this.btnEnableAll.Name = "btnEnableAll";
			this.btnEnableAll.Size = new System.Drawing.Size(106, 23);
			this.btnEnableAll.TabIndex = 11;
			this.btnEnableAll.Tag = "UM_ENABLE_ALL";
			this.btnEnableAll.Text = "Save";
			this.btnEnableAll.UseVisualStyleBackColor = true;
			this.btnEnableAll.Click += new System.EventHandler(this.btnEnableAll_Click);
			// 
			// btnDisableAll
			// 
			this.btnDisableAll.Location = new System.Drawing.Point(272, 339);
			this.btnDisableAll.Name = "btnDisableAll";
			this.btnDisableAll.Size = new System.Drawing.Size(106, 23);
			this.btnDisableAll.TabIndex = 12;
			this.btnDisableAll.Tag = "UM_DISABLE_ALL";
			this.btnDisableAll.Text = "Save";
			this.btnDisableAll.UseVisualStyleBackColor = true;
			this.btnDisableAll.Click += new System.EventHandler(this.btnDisableAll_Click);
			// 
			// UserForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(396, 418);
			this.Controls.Add(this.btnDisableAll);
			this.Controls.Add(this.btnEnableAll);
			this.Controls.Add(this.lbInfo);
			this.Controls.Add(this.tbInfo);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbUsername);
			this.Controls.Add(this.tbUser);
			this.Controls.Add(this.btnChangePwd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "UM_FORM_UTENTE";
			this.Text = "UserForm";
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gwPermissions)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbUsername;
		private System.Windows.Forms.TextBox tbUser;
		private System.Windows.Forms.Button btnChangePwd;
		private GalleRex.Forms.DataGridViewModule gwPermissions;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lbInfo;
		private System.Windows.Forms.TextBox tbInfo;
		private System.Windows.Forms.Button btnEnableAll;
		private System.Windows.Forms.Button btnDisableAll;
	}
}
