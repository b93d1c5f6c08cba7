/*
 * Edits one user account for database sync: username, password, group, enabled flag and an
 * optional expiry date. The username and password TextChanged handlers and the UserName,
 * UserPassword and Group setters all call UpdateGUI, which enables the save button only when both
 * name and password are non-empty. Saving rejects the name "admin" in any letter case; otherwise
 * it sets Save to true and calls OnBack, so the caller reads Save and the properties after the
 * page returns. SetUserGroupList must run before Group is read or set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GalleRex.BrowserOne.DatabaseSync
{
    public class DbSyncPageUserEdit : DbSyncPageContainer
    {
        private IContainer components;

        private TextBox txtDbSyncUsername;
        private DateTimePicker dtDbSyncExpirationDate;
        private TextBox txtDbSyncPassword;
        private Label lblDbSyncUsername;
        private Label lblDbSyncPassword;
        private Label lblDbSyncExpirationDate;
        private CheckBox chkDbSyncNoExpiration;

        private Button btnDbSyncSaveUser;
        private CheckBox chkDbSyncUserEnabled;
        private GroupBox groupBox1;
        private Label lblDbSyncGroup;
        private ComboBox cmbDbSyncGroup;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtDbSyncUsername = new System.Windows.Forms.TextBox();
            this.dtDbSyncExpirationDate = new System.Windows.Forms.DateTimePicker();
            this.txtDbSyncPassword = new System.Windows.Forms.TextBox();
            this.lblDbSyncUsername = new System.Windows.Forms.Label();
            this.lblDbSyncPassword = new System.Windows.Forms.Label();
            this.lblDbSyncExpirationDate = new System.Windows.Forms.Label();
            this.chkDbSyncNoExpiration = new System.Windows.Forms.CheckBox();
            this.btnDbSyncSaveUser = new System.Windows.Forms.Button();
            this.chkDbSyncUserEnabled = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDbSyncGroup = new System.Windows.Forms.Label();
            this.cmbDbSyncGroup = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDbSyncUsername
            // 
            this.txtDbSyncUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDbSyncUsername.Location = new System.Drawing.Point(266, 50);
            this.txtDbSyncUsername.MaxLength = 32;
            this.txtDbSyncUsername.Name = "txtDbSyncUsername";
            this.txtDbSyncUsername.Size = new System.Drawing.Size(292, 26);
            this.txtDbSyncUsername.TabIndex = 20;
            this.txtDbSyncUsername.TextChanged += new System.EventHandler(this.txtDbSyncUsername_TextChanged);
            // 
            // dtDbSyncExpirationDate
            // 
            this.dtDbSyncExpirationDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDbSyncExpirationDate.Location = new System.Drawing.Point(266, 300);
            this.dtDbSyncExpirationDate.Name = "dtDbSyncExpirationDate";
            this.dtDbSyncExpirationDate.Size = new System.Drawing.Size(292, 26);
            this.dtDbSyncExpirationDate.TabIndex = 21;
            // 
            // txtDbSyncPassword
            // 
            this.txtDbSyncPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDbSyncPassword.Location = new System.Drawing.Point(266, 100);
            this.txtDbSyncPassword.MaxLength = 32;
            this.txtDbSyncPassword.Name = "txtDbSyncPassword";
            this.txtDbSyncPassword.PasswordChar = '*';
            this.txtDbSyncPassword.Size = new System.Drawing.Size(292, 26);
            this.txtDbSyncPassword.TabIndex = 22;
            this.txtDbSyncPassword.TextChanged += new System.EventHandler(this.txtDbSyncPassword_TextChanged);
            // 
            // lblDbSyncUsername
            // 
            this.lblDbSyncUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncUsername.Location = new System.Drawing.Point(25, 50);
            this.lblDbSyncUsername.Name = "lblDbSyncUsername";
            this.lblDbSyncUsername.Size = new System.Drawing.Size(235, 26);
            this.lblDbSyncUsername.TabIndex = 23;
            this.lblDbSyncUsername.Tag = "lblDbSyncUsername";
            this.lblDbSyncUsername.Text = "Nome utente";
            this.lblDbSyncUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDbSyncPassword
            // 
            this.lblDbSyncPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncPassword.Location = new System.Drawing.Point(25, 100);
            this.lblDbSyncPassword.Name = "lblDbSyncPassword";
            this.lblDbSyncPassword.Size = new System.Drawing.Size(235, 24);
            this.lblDbSyncPassword.TabIndex = 24;
            this.lblDbSyncPassword.Tag = "lblDbSyncPassword";
            this.lblDbSyncPassword.Text = "Password";
            this.lblDbSyncPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDbSyncExpirationDate
            // 
            this.lblDbSyncExpirationDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncExpirationDate.Location = new System.Drawing.Point(25, 300);
            this.lblDbSyncExpirationDate.Name = "lblDbSyncExpirationDate";
            this.lblDbSyncExpirationDate.Size = new System.Drawing.Size(235, 26);
            this.lblDbSyncExpirationDate.TabIndex = 25;
            this.lblDbSyncExpirationDate.Tag = "lblDbSyncExpirationDate";
            this.lblDbSyncExpirationDate.Text = "Accesso valido fino al";
            this.lblDbSyncExpirationDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkDbSyncNoExpiration
            // 
            this.chkDbSyncNoExpiration.Checked = true;
            this.chkDbSyncNoExpiration.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDbSyncNoExpiration.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDbSyncNoExpiration.Location = new System.Drawing.Point(266, 250);
            this.chkDbSyncNoExpiration.Name = "chkDbSyncNoExpiration";
            this.chkDbSyncNoExpiration.Size = new System.Drawing.Size(292, 26);
            this.chkDbSyncNoExpiration.TabIndex = 26;
            this.chkDbSyncNoExpiration.Tag = "chkDbSyncNoExpiration";
            this.chkDbSyncNoExpiration.Text = "Nessuna scadenza accesso";
            this.chkDbSyncNoExpiration.UseVisualStyleBackColor = true;
            this.chkDbSyncNoExpiration.CheckedChanged += new System.EventHandler(this.chkDbSyncNoExpiration_CheckedChanged);
            // 
            // btnDbSyncSaveUser
            // 
            this.btnDbSyncSaveUser.Enabled = false;
            this.btnDbSyncSaveUser.Image = global::GalleRex.BrowserOne.Properties.Resources.save_64;
            this.btnDbSyncSaveUser.Location = new System.Drawing.Point(129, 458);
            this.btnDbSyncSaveUser.Name = "btnDbSyncSaveUser";
            this.btnDbSyncSaveUser.Size = new System.Drawing.Size(80, 70);
            this.btnDbSyncSaveUser.TabIndex = 27;
            this.btnDbSyncSaveUser.UseVisualStyleBackColor = true;
            this.btnDbSyncSaveUser.Click += new System.EventHandler(this.btnDbSyncSaveUser_Click);
            // 
            // chkDbSyncUserEnabled
            // 
            this.chkDbSyncUserEnabled.Checked = true;
            this.chkDbSyncUserEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDbSyncUserEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDbSyncUserEnabled.Location = new System.Drawing.Point(266, 200);
            this.chkDbSyncUserEnabled.Name = "chkDbSyncUserEnabled";
            this.chkDbSyncUserEnabled.Size = new System.Drawing.Size(292, 26);
            this.chkDbSyncUserEnabled.TabIndex = 29;
            this.chkDbSyncUserEnabled.Tag = "chkDbSyncUserEnabled";
            this.chkDbSyncUserEnabled.Text = "Account attivo";
            this.chkDbSyncUserEnabled.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblDbSyncGroup);
            this.groupBox1.Controls.Add(this.cmbDbSyncGroup);
            this.groupBox1.Controls.Add(this.dtDbSyncExpirationDate);
            this.groupBox1.Controls.Add(this.chkDbSyncUserEnabled);
            this.groupBox1.Controls.Add(this.txtDbSyncUsername);
            this.groupBox1.Controls.Add(this.txtDbSyncPassword);
            this.groupBox1.Controls.Add(this.lblDbSyncUsername);
            this.groupBox1.Controls.Add(this.chkDbSyncNoExpiration);
            this.groupBox1.Controls.Add(this.lblDbSyncPassword);
            this.groupBox1.Controls.Add(this.lblDbSyncExpirationDate);
            this.groupBox1.Location = new System.Drawing.Point(27, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(596, 378);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            // 
            // lblDbSyncGroup
            // 
            this.lblDbSyncGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbSyncGroup.Location = new System.Drawing.Point(25, 150);
            this.lblDbSyncGroup.Name = "lblDbSyncGroup";
            this.lblDbSyncGroup.Size = new System.Drawing.Size(235, 24);
            this.lblDbSyncGroup.TabIndex = 31;
            this.lblDbSyncGroup.Tag = "lblDbSyncGroup";
            this.lblDbSyncGroup.Text = "Gruppo di appartenenza";
            this.lblDbSyncGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDbSyncGroup
            // 
            this.cmbDbSyncGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDbSyncGroup.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDbSyncGroup.FormattingEnabled = true;
            this.cmbDbSyncGroup.Location = new System.Drawing.Point(266, 150);
            this.cmbDbSyncGroup.Name = "cmbDbSyncGroup";
            this.cmbDbSyncGroup.Size = new System.Drawing.Size(292, 25);
            this.cmbDbSyncGroup.TabIndex = 30;
            // 
            // DbSyncPageUserEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnDbSyncSaveUser);
            this.Name = "DbSyncPageUserEdit";
            this.Controls.SetChildIndex(this.btnDbSyncSaveUser, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        public DbSyncPageUserEdit()
        {
            InitializeComponent();

            this.HeaderKey = "DB_SYNC_TITLE_USERS";

            // The designer checks "no expiration" and CheckedChanged fires only on a change, so
            // the picker and its label are set to the disabled state here.
            dtDbSyncExpirationDate.Value = DateTime.Now;
            dtDbSyncExpirationDate.Enabled = false;
            lblDbSyncExpirationDate.Enabled = false;

            // Save stays false unless the save button passes the admin check, so leaving the page
            // any other way reports nothing to save.
            this.Save = false;
            SetNextButton(false, false);
        }

        public bool Save { get; set; }
        public DataRow EditingRow { get; set; }

        // Aggiorna la GUI in base al contenuto delle singole caselle di testo
        public void UpdateGUI()
        {
            // For example, name "mario" with an empty password gives false, and both non-empty
            // gives true.
            btnDbSyncSaveUser.Enabled = String.IsNullOrEmpty(UserName) ? false : String.IsNullOrEmpty(UserPassword) ? false : true;
        }

        // Abiltiato / Disabilitato
        public bool UserEnabled
        {
            get { return chkDbSyncUserEnabled.Checked; }
            set { chkDbSyncUserEnabled.Checked = value; }
        }

        // Nome Utente
        public string UserName
        {
            get { return txtDbSyncUsername.Text; }
            set 
            {
                txtDbSyncUsername.Text = value;
                // Assigning a name also locks the box, so a name loaded into the page cannot be
                // changed.
                txtDbSyncUsername.Enabled = false;
                UpdateGUI();
            }
        }

        // Password
        public string UserPassword
        {
            get { return txtDbSyncPassword.Text; }
            set
            {
                txtDbSyncPassword.Text = value;
                UpdateGUI();
            }
        }

        // Ultima data di validità, null per nessuna scadenza
        public DateTime? ExpirationDate
        {
            get
            {
                // When the box is checked, null is returned whatever date the picker holds.
                if (chkDbSyncNoExpiration.Checked)
                    return null;

                return dtDbSyncExpirationDate.Value;
            }
            set
            {
                // Changing Checked here raises CheckedChanged, which enables or disables the
                // picker to match; a null value leaves the picker's old date in place.
                chkDbSyncNoExpiration.Checked = (value == null);
                if (value != null)
                    dtDbSyncExpirationDate.Value = (DateTime)value;
            }
        }

        public void SetUserGroupList(UserGroupList list)
        {
            cmbDbSyncGroup.Items.AddRange(list.Items.ToArray());
            // Items are appended, so a second call duplicates entries; an empty list makes
            // Items[0] throw ArgumentOutOfRangeException.
            cmbDbSyncGroup.SelectedItem = cmbDbSyncGroup.Items[0];
        }

        public int Group
        {
            // Needs a selected item, otherwise the cast result is null and reading Id throws.
            get { return ((UserGroup)cmbDbSyncGroup.SelectedItem).Id; }
            set
            {
                // The loop does not stop at a match, so with duplicate Ids the last one wins; an
                // Id not in the list leaves the selection unchanged.
                for (int i = 0; i < cmbDbSyncGroup.Items.Count; i++)
                {
                    if (((UserGroup)cmbDbSyncGroup.Items[i]).Id == value)
                        cmbDbSyncGroup.SelectedItem = cmbDbSyncGroup.Items[i];
                }
                UpdateGUI();
            }
        }

        private void btnDbSyncSaveUser_Click(object sender, EventArgs e)
        {
            // Comparison is on the lower-cased name, so "Admin" and "ADMIN" are also refused, and
            // Save is left false.
            if (UserName.ToLower().Equals("admin"))
            {
                MessageBox.Show(this, StringManager.GetString("DB_SYNC_ERROR_USER_ADMIN"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Save = true;
            this.OnBack();
        }

        // Gestione checkbox per scadenza accesso
        private void chkDbSyncNoExpiration_CheckedChanged(object sender, EventArgs e)
        {
            dtDbSyncExpirationDate.Enabled = !chkDbSyncNoExpiration.Checked;
            lblDbSyncExpirationDate.Enabled = !chkDbSyncNoExpiration.Checked;
        }

        private void txtDbSyncUsername_TextChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void txtDbSyncPassword_TextChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }
    }
}
