/*
 * Login dialog that collects a username and password. Its OK and Cancel buttons close it with the
 * matching DialogResult, and the caller then reads Username and Password. OK is enabled only while
 * the username is non-empty. The recover key given to the constructor is passed to a
 * UserLostPassword dialog opened from the link label.
 */
using System;
using System.Windows.Forms;
using GalleRex.Localization;
using NpgsqlTypes;

namespace GalleRex.BrowserOne.PlantManagement
{
    public partial class UserLoginForm : Form, IStringManaged
    {
        private string _recoverKey = string.Empty;
        public UserLoginForm(string recoverKey)
        {
            InitializeComponent();
            _recoverKey = recoverKey;
            StringManager.SetControlText(this);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                // Brings the dialog to the foreground once it is visible, and any exception from
                // Activate is swallowed so that showing the dialog does not fail.
                this.Activate();
            }
            catch (Exception)
            {
            }
        }



        public string Username
        {
            get { return tbUsername.Text; }
        }

        public string Password
        {
            get { return tbPwd.Text; }
        }

        private void tbUsername_TextChanged(object sender, EventArgs e)
        {
            // Only the username is checked, so an empty password still allows OK.
            btnOK.Enabled = !string.IsNullOrEmpty(Username);
        }

        private void lblUserLostPassword_Click(object sender, EventArgs e)
        {
            UserLostPassword userLoginForm = new UserLostPassword(_recoverKey);
            // Opened modally with this form as owner, so the login dialog waits until the recovery
            // dialog closes.
            userLoginForm.ShowDialog(this);
        }

        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }
    }
}
