/*
 * Pairs one Permission with its localized name and reads and writes its state through a shared
 * PermissionsData. Names come from a static table of string keys whose positions match the enum's
 * integer values; the table is turned into StringItem objects on the first lookup.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.Browsers.PlantManagement.Users
{
    /// <summary>
    /// Classe di appoggio che tiene traccia della stringa relativa
    /// ad un permesso e dello stato dei permessi
    /// </summary>
    public class UserPermission
    {
        private PermissionsData _data;
        private Localization.StringItem _item;

        /// <summary>
        /// Costruttore del permesso
        /// </summary>
        /// <param name="permission"></param>
        /// <param name="data"></param>
        public UserPermission(Permission permission, PermissionsData data)
        {
            // Looked up in the shared static dictionary, which is created on the first call.
            _item = GetPermissionItem(permission);            
            _data = data;
        }

        /// <summary>
        /// Restituisce la stringa del permesso
        /// </summary>
        public Localization.StringItem Name
        {
            get
            {
                return _item;
            }
        }

        /// <summary>
        /// Restituisce o setta lo stato del permesso
        /// </summary>
        public bool Enabled
        {
            get
            {
                // Name.Data holds the Permission given when the StringItem was built, so it is
                // cast back to use as the key into the data.
                return _data[(Permission)Name.Data];
            }
            set
            {
                _data[(Permission)Name.Data] = value;
            }
        }

        /// <summary>
        /// Restituisce la stringa di gestione associata a ciascun
        /// diritto dell'enum
        /// </summary>
        /// <param name="permission"></param>
        /// <returns></returns>
        public static Localization.StringItem GetPermissionItem(Permission permission)
        {
            if (_items == null)
                InitializePermissionItems();

            // None and Maximum are never added, so looking them up throws KeyNotFoundException.
            return _items[permission];
        }

        private static void InitializePermissionItems()
        {
            // The key array must hold exactly 46 entries, one per enum position including the
            // empty entries; any other length throws before anything is built.
            if (PermissionsStrings.Length != 46)
                    throw new InvalidProgramException(string.Format("Le dimensioni degli array dei permessi sono incompatibili: {0}/{1}", 46, PermissionsStrings.Length));

            Localization.StringManager manager = BSLocalization.getInstance().StringManager;
            _items = new Dictionary<Permission, Localization.StringItem>();
            foreach (Permission permission in Enum.GetValues(typeof(Permission)))
            {
                if (permission != Permission.None && permission != Permission.Maximum)
                    _items.Add(permission, new Localization.StringItem(manager, PermissionsStrings[(int)permission], permission));
            }
        }

        #region Statics

        /// <summary>
        /// Index equals the Permission value; adding an enum member means adding its key at the
        /// same position.
        /// </summary>
        private static string[] PermissionsStrings =
        {
            string.Empty, // Dummy per il none
            "UM_EDIT_OPERATOR_STRING",
            "UM_CREATE_PLANT_STRING",
            "UM_EDIT_PLANT_STRING",
            "UM_DELETE_PLANT_STRING",
            "UM_OPEN_BROWSER_STRING",
            "UM_CONVERT_FROM_ASSISTXX_STRING",
            "UM_DATABASE_SYNC",
            "UM_DATABASE_SERVER",
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty,
            "UM_VIEW_ZONES_PAGE_STRING",
            "UM_ENABLE_ZONES_PAGE_STRING",
            "UM_VIEW_ALARMS_PAGE_STRING",
            "UM_ENABLE_ALARMS_PAGE_STRING",
            "UM_VIEW_TIMER_PAGE_STRING",
            "UM_ENABLE_TIMER_PAGE_STRING",
            "UM_VIEW_USERS_PAGE_STRING",
            "UM_ENABLE_USERS_PAGE_STRING",
            "UM_VIEW_USER_CODE_STRING",
            "UM_VIEW_DIALER_PAGE_STRING",
            "UM_ENABLE_DIALER_PAGE_STRING",
            "UM_SAVE_SETUP_STRING",
            "UM_SEND_SETUP_TO_DEVICE_STRING",
            "UM_READ_SETUP_FROM_DEVICE_STRING",
            "UM_VIEW_REMOTE_CONTROL_STRING",
            "UM_ENABLE_DEVICE_CONNECTION_STRING",
            "UM_VIEW_PRINT_PREVIEW_STRING",
            "UM_ENABLE_DATA_STORING_STRING",
            "UM_ENABLE_DATA_ACQUIRING_STRING",
            "UM_ENABLE_COMMUNICATOR_CONNECTION_STRING",
            "UM_VIEW_HISTORY",
            "UM_ACCOUNT_STRING",
            "UM_ACCOUNT_EDIT_STRING",
            "UM_VIEW_CALENDAR_STRING",
            "UM_MODIFY_CALENDAR_STRING",
            "UM_VIEW_CONTROL_DEVICES_STRING",
            "UM_EDIT_CONTROL_DEVICES_STRING",
            "UM_VIEW_OUTPUTS_PAGE_STRING",
            "UM_ENABLE_OUTPUTS_PAGE_STRING",
            string.Empty // Dummy per il maximum
        };

        /// <summary>
        /// Null until the first GetPermissionItem call.
        /// </summary>
        private static Dictionary<Permission, Localization.StringItem> _items = null;

        #endregion
    }
}
