/*
 * Manages the users of the plant database from a list bound to the table that GetAllUsers returns.
 * Add, Modify and double-click open UserForm modally. Add passes a new UserData; the others pass
 * one loaded by the selected row's id. The list is requeried only when that form ends with OK.
 * Delete asks for confirmation and then requeries, and isEnterprise is passed unchanged to each
 * UserForm.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GalleRex.Browsers.PlantManagement;
using GalleRex.Browsers.PlantManagement.Users;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.PlantManagement
{
	/// <summary>
	/// Lists the users of the plant database and opens UserForm to add, edit or delete them.
	/// </summary>
	public class UserManagementForm : Form, IStringManaged
	{
		private PlantConnection _connection;
		private bool _isEnterprise;
		private ListBox lbUsers = new ListBox();

		public UserManagementForm(PlantConnection connection, bool isEnterprise)
		{
			_connection = connection;
			_isEnterprise = isEnterprise;
			Text = StringManager.GetString("DB_SYNC_TITLE_USERS");
			StartPosition = FormStartPosition.CenterParent;
			lbUsers.Dock = DockStyle.Fill;
			// Items are DataRowView rows of that table; this column gives the text shown.
			lbUsers.DisplayMember = "user_name";
			lbUsers.DoubleClick += delegate { EditUser(); };
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.AutoSize = true;
			AddButton(buttons, "PM_ADD", delegate { ShowUser(new UserData(_connection)); });
			AddButton(buttons, "PM_MOD", delegate { EditUser(); });
			AddButton(buttons, "PM_DEL", delegate { DeleteUser(); });
			AddButton(buttons, "GNR_CloseButton", delegate { Close(); });
			Controls.Add(lbUsers);
			Controls.Add(buttons);
			LoadUsers();
		}

		private void AddButton(Control parent, string key, EventHandler click)
		{
			Button button = new Button();
			button.Text = StringManager.GetString(key);
			button.Click += click;
			parent.Controls.Add(button);
		}

		private void LoadUsers()
		{
			// Requeries all users and rebinds the list, so changes made through UserForm or Delete
			// appear.
			lbUsers.DataSource = _connection.GetAllUsers().DataTable;
		}

		private UserData SelectedUser
		{
			get
			{
				DataRowView row = lbUsers.SelectedItem as DataRowView;
				// Each read builds a new UserData from the row's user_id, and returns null when
				// nothing is selected.
				return row == null ? null : new UserData(Convert.ToInt32(row["user_id"]), _connection);
			}
		}

		private void EditUser()
		{
			if (SelectedUser != null) ShowUser(SelectedUser);
		}

		private void ShowUser(UserData user)
		{
			UserForm form = new UserForm(_isEnterprise);
			form.User = user;
			if (form.ShowDialog(this) == DialogResult.OK) LoadUsers();
		}

		private void DeleteUser()
		{
			UserData user = SelectedUser;
			// The admin account cannot be deleted.
			if (user == null || user.Username == UserData.ADMIN) return;
			// The warning text takes the username as its first format argument; any answer but Yes
			// leaves the user in place.
			if (MessageBox.Show(this, String.Format(StringManager.GetString("DB_SYNC_WARN_DELETE_USER"), user.Username), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
			user.Delete();
			LoadUsers();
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
