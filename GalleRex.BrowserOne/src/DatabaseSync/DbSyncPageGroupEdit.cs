/*
 * Wizard page that edits a database-sync group's description and enabled flag and opens a
 * permissions sub-page. The save button is enabled only while the description is non-empty. The
 * permissions button is enabled only while the group is enabled and GroupId is zero or more.
 * Saving sets Save to true and navigates back, so the page returned to can read Save and the field
 * values. The permissions button passes this page's lists, manager and GroupId to a new
 * DbSyncPagePermissionsEdit, initializes it, and makes it the next page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GalleRex.BrowserOne.Properties;
using System.ServiceProcess;
using Npgsql;
using GalleRex.Forms.Wizard;

namespace GalleRex.BrowserOne.DatabaseSync
{
    public partial class DbSyncPageGroupEdit : DbSyncPageContainer
    {
        /// <summary>
        /// A value of -1 means no group, which keeps permission editing disabled until GroupId is
        /// set to zero or more.
        /// </summary>
        private int _groupId = -1;

        public DbSyncPageGroupEdit()
        {
            InitializeComponent();

            HeaderKey = "DB_SYNC_TITLE_USERS";
            Save = false;
            
            SetNextButton(false ,false);
        }

        public bool Save { get; set; }
        public DataRow EditingRow { get; set; }
        public DatabasePermissionsManager PermissionsManager { get; set; }
        public PgDataBindingManager PlantsList { get; set; }
        public PgDataBindingManager HistoryList { get; set; }
        public PgDataBindingManager SetupList { get; set; }
        public PgDataBindingManager ProfileList { get; set; }

        public void UpdateGUI()
        {
            btnDbSyncSaveUser.Enabled = !string.IsNullOrEmpty(Description);
        }

        public int GroupId
        {
            get
            {
                return _groupId;
            }
            set
            {
                _groupId = value;
                // The same rule is recomputed in the CheckedChanged handler because either input
                // can change first. For example, GroupId 5 with the box checked enables the
                // button, while GroupId -1 disables it whatever the box shows.
                btnDbSyncEditPermissions.Enabled = chkDbSyncGroupEnabled.Checked && GroupId >= 0;
            }
        }

        public bool GroupEnabled
        {
            get { return chkDbSyncGroupEnabled.Checked; }
            set { chkDbSyncGroupEnabled.Checked = value; }
        }

        public string Description
        {
            get
            {
                return txtDbSyncDescription.Text;
            }
            set
            {
                txtDbSyncDescription.Text = value;
                // Assigning Description from code locks the text box, so a description loaded this
                // way cannot be edited. A page whose Description is never assigned keeps the box
                // editable.
                txtDbSyncDescription.Enabled = false;
                // Called directly because TextChanged does not fire when the assigned text equals
                // the current text.
                UpdateGUI();
            }
        }

        private void btnDbSyncSaveUser_Click(object sender, EventArgs e)
        {
            Save = true;
            // Save is set first so it already holds true when the back navigation runs.
            OnBack();
        }

        private void txtDbSyncDescription_TextChanged(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private void chkDbSyncGroupEnabled_CheckedChanged(object sender, EventArgs e)
        {
            btnDbSyncEditPermissions.Enabled = chkDbSyncGroupEnabled.Checked && GroupId >= 0;
        }

        private void btnDbSyncEditPermissions_Click(object sender, EventArgs e)
        {
            DbSyncPagePermissionsEdit permPage = new DbSyncPagePermissionsEdit();
            permPage.PlantsList = PlantsList;
            permPage.HistoryList = HistoryList;
            permPage.SetupList = SetupList;
            permPage.ProfileList = ProfileList;
            permPage.PermissionsManager = PermissionsManager;
            permPage.GroupId = GroupId;

            // Init runs only after every list, the manager and GroupId have been assigned.
            permPage.Init();
            SetNextPage(permPage);
        }
    }
}
