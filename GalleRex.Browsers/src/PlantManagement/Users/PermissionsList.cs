using System;
using System.Collections.Generic;

namespace GalleRex.Browsers.PlantManagement.Users
{
    /// <summary>
    /// Classe per la gestione della lista dei permessi
    /// </summary>
    public class PermissionsList : List<UserPermission>
    {
        private PermissionsData _data;
        private bool _isEnterprise;

        /// <summary>
        /// Costruttore della lista di permessi
        /// </summary>
        public PermissionsList(PermissionsData data)
            : this(data, false)
        {
        }

        /// <summary>
        /// _isEnterprise must be set before Data, because the Data setter reads it to filter the
        /// list.
        /// </summary>
        public PermissionsList(PermissionsData data, bool isEnterprise)
        {
            _isEnterprise = isEnterprise;

            Data = data;
        }

        /// <summary>
        /// Costruttore del database permessiData
        /// </summary>
        public PermissionsData Data
        {
            get
            {
                return _data;
            }
            // Assigning Data rebuilds the list from scratch, and every entry points to this same
            // data object.
            protected set
            {
                if (value == null) throw new ArgumentNullException("Impossibile creare una lista di permessi senza permessi da modificare");
                _data = value;

                Clear();

                foreach (Permission permission in Enum.GetValues(typeof(Permission)))
                {
                    if(permission != Permission.None && permission != Permission.Maximum)
                    {
                        // DatabaseSync and DatabaseServer appear only in enterprise lists.
                        // GetPermission and SetPermission still reach them through Data.
                        if(_isEnterprise == true || ((permission != Permission.DatabaseSync) && (permission != Permission.DatabaseServer)))
                            Add(new UserPermission(permission, Data));
                    }
                }
            }
        }

        /// <summary>
        /// Restituisce lo stato del permesso
        /// </summary>
        /// <param name="permission"></param>
        /// <returns></returns>
        public bool GetPermission(Permission permission)
        {
            // None always counts as granted, and setting it is ignored.
            if (permission == Permission.None)
                return true;

            return Data[permission];
        }

        /// <summary>
        /// Setta lo stato del permesso
        /// </summary>
        /// <param name="permission"></param>
        /// <param name="value"></param>
        public void SetPermission(Permission permission, bool value)
        {
            if (permission == Permission.None)
                return;

            Data[permission] = value;
        }
    }
}
