/*
 * Edits one user in a dialog. Assigning User binds the name and info text boxes to the user's info
 * table and fills a permission grid with a read-only name column and an enabled checkbox column.
 * The buttons tick or clear every checkbox, replace the password, or commit edits and save; the
 * dialog closes with OK only when saving succeeds. For the user named admin, the grid, both text
 * boxes and the enable/disable buttons are locked.
 */
using System;
using System.Windows.Forms;
using GalleRex.Browsers.PlantManagement.Users;
using GalleRex.Forms;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.PlantManagement
{
	public partial class UserForm : Form, IStringManaged
	{
		private UserData _user;
		private MessageBoxManaged _message;
		private bool _isEnterprise;

		public UserForm() : this(false)
		{
		}

		public UserForm(bool isEnterprise)
		{
			InitializeComponent();
			_isEnterprise = isEnterprise;
			_message = new MessageBoxManaged(this, StringManager);
			StringManager.SetControlText(this);
			tbUser.KeyPress += tbUser_KeyPress;
		}

		public UserData User
		{
			get
			{
				return _user;
			}
			set
			{
				// Assigning the same instance again returns early, so bindings and columns are
				// only built when a different user is set.
				if (value == null)
				{
					throw new ArgumentNullException(StringManager.GetString("UM_USER_NOT_NULL"));
				}

				if (_user == value)
				{
					return;
				}
				_user = value;

				if (User.Username == "admin")
				{
					gwPermissions.ReadOnly = true;

					tbUser.Enabled = false;
					tbInfo.Enabled = false;

					btnDisableAll.Enabled = false;
					btnEnableAll.Enabled = false;
				}
				else
				{
					gwPermissions.ReadOnly = false;

					tbUser.Enabled = true;
					tbInfo.Enabled = true;

					btnDisableAll.Enabled = true;
					btnEnableAll.Enabled = true;					
				}

				LoadUser();
			}
		}

		private void LoadUser()
		{
			// OnPropertyChanged pushes each text change straight into the user_name and user_info
			// columns.
			tbUser.DataBindings.Add("Text", User.Info.DataTable, "user_name", true, DataSourceUpdateMode.OnPropertyChanged);
			tbInfo.DataBindings.Add("Text", User.Info.DataTable, "user_info", true, DataSourceUpdateMode.OnPropertyChanged);

			gwPermissions.RowHeadersVisible = false;
			gwPermissions.ColumnHeadersVisible = false;

			DataGridViewColumn col = gwPermissions.AddTextBoxColumn("UM_PERMISSIONS");

			col.Name = "Name";
			col.DataPropertyName = "Name";
			col.ReadOnly = true;
			col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

			col = gwPermissions.AddCheckBoxColumn("UM_PERMISSIONS");

			col.Name = "Enabled";
			col.DataPropertyName = "Enabled";
			col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

			gwPermissions.DataSource = new PermissionsList(User.Permissions, _isEnterprise);

			StringManager.SetControlText(this);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				// Commits the pending edit on the current info row so Save sees the bound text. On
				// failure the exception is shown and the dialog stays open, because DialogResult
				// is never set.
				BindingContext[User.Info.DataTable].EndCurrentEdit();

				User.Save();
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				_message.ShowException(ex);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void btnChangePwd_Click(object sender, EventArgs e)
		{
			UserPasswordForm form = new UserPasswordForm();
			// Only an OK result replaces the password; cancelling leaves it unchanged.
			if (form.ShowDialog() == DialogResult.OK)
			{
				User.Password = form.Password;
			}
		}

		private void tbUser_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only letters, digits and control keys such as Backspace get through, so a typed
			// space or '_' is swallowed.
			if (!char.IsLetterOrDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		private void btnEnableAll_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in gwPermissions.Rows)
			{
				// Index 1 is the Enabled checkbox column, the second column LoadUser adds.
				row.Cells[1].Value = true;
			}
		}

		private void btnDisableAll_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in gwPermissions.Rows)
			{
				row.Cells[1].Value = false;
			}
		}

		public StringManager StringManager
		{
			get
			{
				return BOLocalization.getInstance().StringManager;
			}
		}
	}
}
