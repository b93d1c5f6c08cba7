/*
 * Wraps one row of the plant database's users table, loaded through the plant connection. Its
 * columns are exposed as properties that read and write row 0 of the binding's table. Permissions
 * are parsed from the stored decimal string on load and written back as a decimal string by Save
 * before the row is updated. A user can be loaded by ID, created blank, or logged in by name and
 * password. The admin name is handled specially: when no admin row exists, one is built in memory
 * with full permissions, and CreateAdmin saves it.
 */
using System;
using GalleRex.Browsers.Database;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text.RegularExpressions;

namespace GalleRex.Browsers.PlantManagement.Users
{
	public class UserData
	{
        public const string ADMIN = "admin";
		private PlantConnection _connection;
		private DataBindingManager _userDataBinding;
		private PermissionsData _permissions;
        #region Constructor Functions
        public UserData(int userID, PlantConnection connection)
		{
			Connection = connection;
			_userDataBinding = Connection.GetUserFromId(userID);
			// Throws when no row has this ID; otherwise permissions come from the stored string.
			if(_userDataBinding.DataTable.Rows.Count <= 0)
				throw new ArgumentException(BSLocalization.getInstance().StringManager.GetString("UM_USER_NOT_FOUND"));
			InitPermissions();
		}

		public UserData(string userName, string password, string recoverKey, PlantConnection connection)
		{
			Connection = connection;
            // A normal user needs exactly one row with that name and a verified password before
            // permissions are loaded.
            if (!userName.Equals(ADMIN))
            {
                _userDataBinding = Connection.GetUserFromName(userName);
                if (_userDataBinding.DataTable.Rows.Count <= 0)
                    throw new ArgumentException(BSLocalization.getInstance().StringManager.GetString("UM_USER_NOT_FOUND") + ": " + userName);
                if (_userDataBinding.DataTable.Rows.Count > 1)
                    throw new ArgumentException(BSLocalization.getInstance().StringManager.GetString("UM_DUPLICATE_USERNAME"));
                if (!VerifyPassword(password, recoverKey))
                    throw new ArgumentException(BSLocalization.getInstance().StringManager.GetString("UM_WRONG_PWD"));
                InitPermissions();
            }
            else
            {
                // For admin with no row yet, a blank row is started from the ID-0 query, and the
                // given password becomes the stored one with full permissions.
                _userDataBinding = Connection.GetUserFromName(userName);
                if (_userDataBinding.DataTable.Rows.Count <= 0)
                {
                    _userDataBinding = Connection.GetUserFromId(0);
                    _userDataBinding.NewRow();
                    Username = ADMIN;
                    Password = password;
                    UserInfo = BSLocalization.getInstance().StringManager.GetString("UM_ADMIN");
                    Permissions = new PermissionsData(long.MaxValue);
                }
                else
                {
                    if (!VerifyPassword(password, recoverKey))
                        throw new ArgumentException(BSLocalization.getInstance().StringManager.GetString("UM_WRONG_PWD"));
                    InitPermissions();
                }
            }
		}

		public UserData(PlantConnection connection)
		{
			Connection = connection;
			// Starts a blank row with full permissions; nothing reaches the database until Save.
			_userDataBinding = Connection.GetUserFromId(0);
			_userDataBinding.NewRow();
            Permissions = new PermissionsData(long.MaxValue);
		}
		#endregion

		#region Public Properties
		public int UserID
		{
			get 
			{
				// Every column property reads row 0, so it throws when the table has no rows.
				return (int)Info.DataTable.Rows[0]["user_id"];
			}
		}

		public string Username
		{
			get 
			{
				return Info.DataTable.Rows[0]["user_name"].ToString();
			}
			protected set 
			{
				// ValidateUsername throws instead of returning false, so an invalid or taken name
				// raises an exception from this setter.
				if(ValidateUsername(value))
					Info.DataTable.Rows[0]["user_name"] = value;
			}
		}

		public string Password
		{
			get 
			{
				return Info.DataTable.Rows[0]["user_password"].ToString();
			}
			set 
			{
				if(ValidatePassword(value))
				{
                    // Only the MD5 hash is stored, so the getter returns the hash, not the clear
                    // text.
                    string encryptedPass = MD5Encrypter.getMd5Hash(value);
					Info.DataTable.Rows[0]["user_password"]  = encryptedPass;
				}
			}
		}

		protected string PermissionsString
		{
			get 
			{
				return Info.DataTable.Rows[0]["user_permission"].ToString();
			}
			set 
			{
				Info.DataTable.Rows[0]["user_permission"] = value;
			}
		}

		public PermissionsData Permissions
		{
			get 
			{
				return _permissions;
			}
			protected set 
			{
				_permissions = value;
			}
		}

		public string UserInfo
		{
			get 
			{
				return Info.DataTable.Rows[0]["user_info"].ToString();
			}
			protected set 
			{
				Info.DataTable.Rows[0]["user_info"] = value;
			}
		}
		public string ExternalBrowserPermissions
		{
			get
			{
				return Permissions.WinassistPermissionsString;
			}
		}
		#endregion

		#region Protected Properties
		public PlantConnection Connection
		{
			get
			{
				return _connection;
			}
			protected set
			{
				_connection = value;
			}
		}
		public DataBindingManager Info
		{
			get 
			{
				return _userDataBinding;
			}
		}
		#endregion

		#region Public Functions
		public static void CreateAdmin(PlantConnection connection)
		{
			UserData user = new UserData(UserData.ADMIN, String.Empty, String.Empty, connection);
			user.Save();
		}

		public void Save()
		{
			// Permissions are copied into the row first, so the update writes the current bits.
			PermissionsString = Permissions.GetValuesAsLong().ToString();
			if(!ValidateUsername(Username) && !ValidatePassword(Password))
				throw new InvalidDataException(BSLocalization.getInstance().StringManager.GetString("UM_INVALID_PASSWORD"));
			Info.Update();
		}

		public bool VerifyPassword(string password, string recoverKey)
		{
			// An empty stored hash accepts an empty password; otherwise the given password must
			// match the stored hash.
			if(String.IsNullOrEmpty(Password) && String.IsNullOrEmpty(password))
				return true;
			if(MD5Encrypter.verifyMd5Hash(password, Password))
				return true;
            // For the admin account, a time-based recovery code derived from recoverKey is also
            // accepted. It is checked for the current hour and the previous one, using network
            // time when available and the local clock otherwise, and compared without regard to
            // case.
            if (Username.Equals(ADMIN))
            {
                DateTime now = DateTime.Now;
                try
                {
                    now = NetworkTime.GetLocalNetworkTime();
                }
                catch
                {

                }
                for(int i = 0; i < 2; i ++)
                {
                    now = now.AddHours(-i);
                    string dateString = now.ToString("dd/MM/yyyy") + "_" + now.Hour.ToString("00");
                    string verifyPass = MD5Encrypter.getMd5Hash("B_" + dateString + "_1_" + recoverKey).Substring(0, 8);
                    if (verifyPass.ToLower().Equals(password.ToLower()))
                        return true;
                }
            }
			
			return false;
		}

		public void Delete()
		{
			Connection.DeleteUser(UserID);
		}
		#endregion

		#region Private Functions
		private void InitPermissions()
		{
			// long.Parse throws on an empty or non-numeric stored value.
			Permissions = new PermissionsData(long.Parse(PermissionsString));
		}

		private bool ValidateUsername(string newUsername)
		{
			if(String.IsNullOrEmpty(newUsername))
				throw new InvalidDataException(BSLocalization.getInstance().StringManager.GetString("UM_INVALID_USERNAME"));
			// The pattern is unanchored, so a name passes only if one match covers all of it:
			// "user1" passes, while "1user" matches only "user" and fails.
			Regex reg = new Regex(@"[a-zA-Z][a-zA-Z0-9]*");
			MatchCollection matches = reg.Matches(newUsername);
			bool found = false;
			foreach(Match m in matches)
			{
				if(m.Value == newUsername)
					found = true;
			}

			if(!found)
				throw new InvalidDataException(BSLocalization.getInstance().StringManager.GetString("UM_INVALID_USERNAME"));
            DataBindingManager db = Connection.GetUserFromName(newUsername);
            // With no other row using the name, it is free.
            if (db.DataTable.Rows.Count <= 0)
                return true;
            foreach (DataRow row in db.DataTable.Rows)
			{
				if((int)row["user_id"] != this.UserID)
				{
					if(row["user_name"].ToString() == this.Username)
						throw new InvalidDataException(BSLocalization.getInstance().StringManager.GetString("UM_DUPLICATE_USERNAME"));
				}
			}
			return true;
		}

		public static bool ValidatePassword(string newPassword)
		{
			// Any character outside ASCII letters and digits throws; an empty password passes.
			Regex reg = new Regex(@"[^a-zA-Z0-9]");
			if(reg.IsMatch(newPassword))
				throw new ArgumentException(BSLocalization.getInstance().StringManager.GetString("UM_INVALID_PASSWORD"));
			return true;
		}
		#endregion
	}
}
