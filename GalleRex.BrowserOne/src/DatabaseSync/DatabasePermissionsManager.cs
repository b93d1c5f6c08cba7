/*
 * Keeps, for each plant_id, the set of group ids allowed on it, stored as one comma-separated
 * "groups" string in a table loaded when the manager is built. GetPermission reads that string,
 * and SetPermission edits it in memory. A plant's row is written to the database at once only when
 * it is first created. Edits to an existing row wait until SavePermissions calls the binding
 * manager's Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace GalleRex.BrowserOne.DatabaseSync
{
    public class DatabasePermissionsManager
    {
        PostgreSqlWrapper _pg;
        public PgDataBindingManager PlantPermissions { get; set; }

        public DatabasePermissionsManager(PostgreSqlWrapper pg)
        {
            this._pg = pg;

            this.PlantPermissions = pg.GetSysPlantPermissions();
            this.PlantPermissions.SetLastIdData(pg, "_sys_plant_permissions", "permission_id");
        }

        /// <summary>
        /// Only the first row for the plant is read, and no row means false. Matching is on whole
        /// list items, so group 1 is not found in "12,4".
        /// </summary>
        public bool GetPermission(int plantId, int groupId)
        {
            DataRow[] findRows = this.PlantPermissions.DataTable.Select("plant_id = '" + plantId + "'");
            if (findRows.Length < 1)
            {
                return false;
            }

            List<string> groupList = new List<string>(findRows[0]["groups"].ToString().Split(','));

            return groupList.Contains(groupId.ToString());
        }

        /// <summary>
        /// Returns true only when a row is created or a group is added. Removal and no-op requests
        /// fall through to false. Example: groups "3,7" with (plantId, 9, true) becomes "3,7,9" and
        /// returns true; then (plantId, 3, false) becomes "7,9" and returns false.
        /// </summary>
        public bool SetPermission(int plantId, int groupId, bool permission)
        {
            DataRow[] findRows = this.PlantPermissions.DataTable.Select("plant_id = '" + plantId + "'");
            if (findRows.Length < 1)
            {
                // Revoking a group on a plant with no row changes nothing.
                if (permission)
                {
                    /* Se il permesso non esiste, e viene richiesto che sia abilitato, 
                     * crea il permesso, ed abilita il gruppo controllato::
                     */
                    DataRow pRow = this.PlantPermissions.DataTable.NewRow();
                    this.PlantPermissions.DataTable.Rows.Add(pRow);

                    pRow["plant_id"] = plantId;
                    pRow["groups"] = groupId.ToString();

                    this.PlantPermissions.Update();

                    return true;
                }
            }
            else
            {
                // Empty entries are dropped so that an empty "groups" value gives an empty list
                // rather than one blank item.
                List<string> groupList = new List<string>(findRows[0]["groups"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));

                if (permission && !groupList.Contains(groupId.ToString()))
                {
                    // Il permesso esiste, è richiesto l'abilitazione di un gruppo non abilitato:
                    groupList.Add(groupId.ToString());
                    findRows[0]["groups"] = string.Join(",", groupList.ToArray());

                    return true;
                }
                else if (!permission && groupList.Contains(groupId.ToString()))
                {
                    // Il permesso esiste, è richiesto la rimozione di un gruppo abilitato:
                    groupList.Remove(groupId.ToString());
                    findRows[0]["groups"] = string.Join(",", groupList.ToArray());
                }
            }

            return false;
        }

        public void SavePermissions()
        {
            PlantPermissions.Update();
        }
    }
}
