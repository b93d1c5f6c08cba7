/*
 * Tracks the signed-in user and the open plant for the browser, and runs login, logout and user
 * management through modal dialogs. Init must run first: it creates the plant connection and a
 * WinAssistServer that shares it, then registers that server, and IsLoggedIn, Login and
 * ShowUserManagement dereference Connection. Clearing CurrentUser first raises BeforeLogout, which
 * can veto it, then clears CurrentPlant and raises CurrentPlantChanged before CurrentUserChanged.
 * When the connection has user management disabled, callers count as logged in with full
 * permissions.
 */
using System;
using System.Text;
using GalleRex.Browsers.PlantManagement;
using GalleRex.BrowserOne.PlantManagement;
using System.Windows.Forms;
using GalleRex.Browsers.PlantManagement.Users;
using System.Security.Permissions;
using System.ComponentModel;
using GalleRex.Localization;

namespace GalleRex.BrowserOne
{
    public class PlantManager : IStringManaged
    {
         public event EventHandler CurrentPlantChanged;
         public event EventHandler CurrentUserChanged;
         public event EventHandler<CancelEventArgs> BeforeLogout;

        private PlantConnection _connection;
        private PlantData _current;
        private UserData _user;
        private WinAssistServer _ddeManager;


        public void Init()
        {
            Connection = new PlantConnection();
            DdeManagement = new WinAssistServer();
            DdeManagement.Connection = Connection;
            DdeManagement.Register();
        }


        public bool IsLoggedIn
        {
            get
            {
                // With user management off nobody needs to sign in, so Login returns true at once
                // without showing a dialog.
                if (!Connection.IsUserEnabled) return true;
                return CurrentUser != null;
            }
        }

        public bool Login(IWin32Window owner)
        {
            if (IsLoggedIn) return true;

            // The same eight-character prefix is given to both the login form and the UserData
            // constructor.
            string id = BrowserOne.INSTANCE_GUID.Substring(0, 8);
            UserLoginForm login = new UserLoginForm(id);
            // The dialog repeats until a UserData is built; an exception from the constructor is
            // shown as a warning and the dialog reopens, while any result other than OK leaves the
            // loop.
            while (CurrentUser == null)
            {
                if (login.ShowDialog(owner) != DialogResult.OK)
                    break;

                try
                {
                    CurrentUser = new UserData(login.Username, login.Password, id, Connection);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // False only when the user dismissed the dialog before a login succeeded.
            return IsLoggedIn;
        }

        public void Logout()
        {
            CurrentUser = null;
        }

        public UserData CurrentUser
        {
            get
            { return _user; }
            protected set
            {
                if (_user == value) return;
                // A handler that cancels BeforeLogout keeps the current user, so Logout and the
                // fallbacks in ShowUserManagement may leave the user in place.
                if (value == null && OnBeforeLogout()) return;

                _user = value;
                OnCurrentUserChanged();
            }
        }

        public PlantData CurrentPlant
        {
            get { return _current; }
            set {
                if (_current == value) return;
                _current = value; 
                OnCurrentPlantChanged();
            }
        }

        public bool CloseCurrentPlant()
        {
            // No is the default button; the method only reports the choice and does not clear
            // CurrentPlant itself.
            DialogResult save = MessageBox.Show(StringManager.GetString("PM_CLOSING_PLANT"),
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if(save == DialogResult.No) return false;

            return true;
        }

        public void ShowUserManagement(IWin32Window owner)
        {
            ShowUserManagement(owner, false);
        }

        public void ShowUserManagement(IWin32Window owner, bool isEnterprise)
        {
            // Offers to turn user management on by creating an admin through UserData.CreateAdmin;
            // after Yes, the Login call below runs against the updated connection.
            if (!Connection.IsUserEnabled) {
                string message = StringManager.GetString("UM_ENABLE_USERS_MANAGEMENT");
                DialogResult create = MessageBox.Show(owner, message,
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (create == DialogResult.No) return;
                if (create == DialogResult.Yes) { 
                    UserData.CreateAdmin(Connection);
                    MessageBox.Show(StringManager.GetString("UM_CREATE_ADMIN"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }                
            }

            if (!Login(owner)) return;

            if (!Permissions[Permission.EditOperator])
            {
                string message = StringManager.GetString("UM_NO_PERMISSION");
                MessageBox.Show(owner, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            UserManagementForm user = new UserManagementForm(Connection, isEnterprise);
            user.ShowDialog();

            // Reloads the user by UserID to pick up changes made in the dialog; if management was
            // switched off or the reload throws, the user is logged out.
            try
            {
                if (!Connection.IsUserEnabled)
                    Logout();
                else
                    CurrentUser = new UserData(CurrentUser.UserID, Connection);
            }
            catch (Exception) { Logout(); }
        }

        public PermissionsData Permissions
        {
            get
            {
                // No connection or disabled management gives FullPermission, management on without
                // a user gives NotLoggedUser, otherwise the user's own permissions apply.
                if (CurrentUser == null) {
                    if (Connection == null) return PermissionsData.FullPermission;
                    else if (Connection.IsUserEnabled) return PermissionsData.NotLoggedUser;
                    else return PermissionsData.FullPermission;
                }
                else return CurrentUser.Permissions;
            }
        }


        public PlantConnection Connection
        {
            get { return _connection; }
            protected set
            {
                // Null is ignored, so once set the connection cannot be cleared through this
                // setter.
                if (value == null) return;
                if (_connection == value) return;

                _connection = value;
            }
        }

        public WinAssistServer DdeManagement
        {
            get { return _ddeManager; }
            protected set
            {
                if (value == null) return;
                if (_ddeManager == value) return;

                _ddeManager = value;
            }
        }


        #region Events
        protected virtual void OnCurrentPlantChanged()
        {
            if (CurrentPlantChanged != null)
                CurrentPlantChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// True means cancel. All handlers share one CancelEventArgs, so the value left after the
        /// last handler decides; with no handlers logout proceeds.
        /// </summary>
        protected virtual bool OnBeforeLogout()
        {
            if (BeforeLogout == null)
                return false;

            CancelEventArgs e = new CancelEventArgs();
            BeforeLogout(this, e);
            return e.Cancel;
        }
        protected virtual void OnCurrentUserChanged()
        {
            // Clearing the plant here makes CurrentPlantChanged fire before CurrentUserChanged, so
            // user-change handlers already see no plant.
            if (CurrentUser == null) CurrentPlant = null;
            if (CurrentUserChanged != null)
                CurrentUserChanged(this, EventArgs.Empty);
        }
        #endregion



        public StringManager StringManager
        {
            // Read from the localization singleton on every access rather than cached.
            get { return BOLocalization.getInstance().StringManager; }
        }
    }
}
