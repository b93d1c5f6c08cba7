/*
 * Turns each row of the group table into a UserGroup with its id, description and the number of
 * sync-user rows that share its group_id. ToString then shows that count beside the description.
 */
using System.Collections.Generic;
using System.Data;

namespace GalleRex.BrowserOne.DatabaseSync
{
	public class UserGroupList
	{
		public UserGroupList(PgDataBindingManager syncUsersList, PgDataBindingManager groupList)
		{
			Items = new List<UserGroup>();
			// With no sync-user list, every count is 0.
			foreach (DataRow row in groupList.DataTable.Rows)
			{
				Items.Add(new UserGroup {
					Id = (int)row["group_id"],
					Description = (string)row["group_description"],
					UserCount = syncUsersList != null ?
				                syncUsersList.DataTable.Select("group_id = '" + row["group_id"] + "'").Length :
				                0});
			}
		}

		public List<UserGroup> Items { get; private set; }
	}

	public class UserGroup
	{
		public int Id { get; set; }

		public string Description { get; set; }

		public int UserCount { get; set; }

		public override string ToString()
		{
			// Zero users shows only the description. One user picks the singular label, and any
			// higher count picks the plural, as in "Admins (3 …)".
			if (UserCount < 1)
			{
				return string.Format("{0}", Description);
			}
			return string.Format("{0} ({1} {2})",
			                     Description,
			                     UserCount,
			                     BOLocalization.getInstance().StringManager.GetString(UserCount == 1 ? "lblDbSyncUser" : "lblDbSyncUsers"));
		}
	}
}
