/*
 * Dialog that asks for a new password twice. OK first requires both boxes to match exactly, then
 * passes the text to UserData.ValidatePassword, which signals a bad password by throwing; the
 * exception message is shown and the dialog stays open. Only when both checks pass does it close
 * with DialogResult.OK, after which the caller reads Password.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.PlantManagement
{
    public class UserPasswordForm : Form, IStringManaged
    {
        private IContainer components;
        private TextBox tbPwd;
        private Label lbPwd;
        private Label lbConfirmPwd;
        private TextBox tbConfirmPwd;
        private Button bOK;
        private Button bCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPasswordForm));
            this.tbPwd = new System.Windows.Forms.TextBox();
            this.lbPwd = new System.Windows.Forms.Label();
            this.lbConfirmPwd = new System.Windows.Forms.Label();
            this.tbConfirmPwd = new System.Windows.Forms.TextBox();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbPwd
            // 
            this.tbPwd.Location = new System.Drawing.Point(12, 25);
            this.tbPwd.MaxLength = 50;
            this.tbPwd.Name = "tbPwd";
            this.tbPwd.Size = new System.Drawing.Size(252, 20);
            this.tbPwd.TabIndex = 0;
            this.tbPwd.UseSystemPasswordChar = true;
            // 
            // lbPwd
            // 
            this.lbPwd.AutoSize = true;
            this.lbPwd.Location = new System.Drawing.Point(3, 9);
            this.lbPwd.Name = "lbPwd";
            this.lbPwd.Size = new System.Drawing.Size(53, 13);
            this.lbPwd.TabIndex = 1;
            this.lbPwd.Tag = "UM_PASSWORD";
            this.lbPwd.Text = "Password";
            // 
            // lbConfirmPwd
            // 
            this.lbConfirmPwd.AutoSize = true;
            this.lbConfirmPwd.Location = new System.Drawing.Point(3, 48);
            this.lbConfirmPwd.Name = "lbConfirmPwd";
            this.lbConfirmPwd.Size = new System.Drawing.Size(91, 13);
            this.lbConfirmPwd.TabIndex = 3;
            this.lbConfirmPwd.Tag = "UM_CONFIRM_PASSWORD";
            this.lbConfirmPwd.Text = "Confirm Password";
            // 
            // tbConfirmPwd
            // 
            this.tbConfirmPwd.Location = new System.Drawing.Point(12, 64);
            this.tbConfirmPwd.MaxLength = 50;
            this.tbConfirmPwd.Name = "tbConfirmPwd";
            this.tbConfirmPwd.Size = new System.Drawing.Size(252, 20);
            this.tbConfirmPwd.TabIndex = 2;
            this.tbConfirmPwd.UseSystemPasswordChar = true;
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(108, 90);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 4;
            this.bOK.Tag = "GNR_OkButton";
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(189, 90);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 5;
            this.bCancel.Tag = "GNR_CancelButton";
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // UserPasswordForm
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(276, 119);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.lbConfirmPwd);
            this.Controls.Add(this.tbConfirmPwd);
            this.Controls.Add(this.lbPwd);
            this.Controls.Add(this.tbPwd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserPasswordForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "UM_FORM_PASSWORD";
            this.Text = "UserPasswordForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public UserPasswordForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so every control already exists when its text is
            // localized.
            this.StringManager.SetControlText(this);
        }

        public string Password
        {
            get { return tbPwd.Text; }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // Ordinal string comparison, so "Abc" and "abc" count as a mismatch.
            if (tbPwd.Text != tbConfirmPwd.Text)
            {
                MessageBox.Show(this.StringManager.GetString("UM_PASSWORD_MISMATCH"), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Testa se la password è valida
            try
            {
                Browsers.PlantManagement.Users.UserData.ValidatePassword(tbPwd.Text);
            }
            catch (Exception ex)
            {
                // Any exception type is treated as a rejected password and its message shown as
                // is.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region IStringManaged Members

        public StringManager StringManager
        {
            get { return GalleRex.BrowserOne.BOLocalization.getInstance().StringManager; }
        }

        #endregion
    }
}
