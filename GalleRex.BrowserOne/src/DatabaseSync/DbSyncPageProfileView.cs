/*
 * Shows one plant's connection profiles from the server in a read-only grid and opens the recycle
 * bin page over itself. The caller sets the four binding managers and then calls Init, which binds
 * the grid to ProfileListPlant. The recycle bin page is handed the same managers. When that page
 * goes back, NextPageBack reloads ProfileListPlant from the server, so the grid matches the server
 * again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.BrowserOne.DatabaseSync
{
    /// <summary>
    /// The connection profiles of one plant on the server, with the recycle bin of the deleted
    /// ones. The lists are given by the plants page before Init.
    /// </summary>
    public class DbSyncPageProfileView : DbSyncPageContainer
    {
        private DataGridView grid;
        private Button btnDbSyncRecycleBin;

        public DbSyncPageProfileView()
        {
            HeaderKey = "btnDbSyncDetails";

            // The grid only displays rows: no adding, deleting or editing, and a click selects the
            // whole row.
            grid = new DataGridView();
            grid.Location = new Point(27, 24);
            grid.Size = new Size(596, 380);
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Columns bind by name, so the query behind ProfileListPlant must return profile_id,
            // description and date_created.
            AddColumn("profile_id", "PM_ID");
            AddColumn("description", "lblDbSyncDescription");
            AddColumn("date_created", "PM_DATE_CREATED");

            btnDbSyncRecycleBin = new Button();
            btnDbSyncRecycleBin.Location = new Point(27, 420);
            btnDbSyncRecycleBin.Size = new Size(190, 42);
            btnDbSyncRecycleBin.Text = StringManager.GetString("btnDbSyncRecycleBin");
            btnDbSyncRecycleBin.Click += new EventHandler(btnDbSyncRecycleBin_Click);

            Controls.Add(grid);
            Controls.Add(btnDbSyncRecycleBin);
            // The page has no next step, so only Back and the recycle bin button leave it.
            SetNextButton(false, false);
        }

        public PgDataBindingManager ProfileList { get; set; }

        public PgDataBindingManager ProfileListPlant { get; set; }

        public PgDataBindingManager ProfileLogList { get; set; }

        public PgDataBindingManager ProfileLogListDelete { get; set; }

        public void Init()
        {
            // With automatic columns off, the grid keeps only the three columns built in the
            // constructor instead of adding one for each column of the table.
            grid.AutoGenerateColumns = false;
            // ProfileListPlant must be set before Init, or this line throws.
            grid.DataSource = ProfileListPlant.Source;
        }

        protected override void NextPageBack(DbSyncPageContainer page)
        {
            base.NextPageBack(page);
            ProfileListPlant.Refresh();
        }

        private void AddColumn(string name, string headerKey)
        {
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.Name = name;
            // Giving the same name to both the column and its data property binds the column to
            // the table column of that name.
            column.DataPropertyName = name;
            column.HeaderText = StringManager.GetString(headerKey);
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(column);
        }

        private void btnDbSyncRecycleBin_Click(object sender, EventArgs e)
        {
            // The managers are passed by reference, so the recycle bin page works on the same
            // tables this page shows.
            DbSyncPageProfileUndelete page = new DbSyncPageProfileUndelete();
            page.ProfileList = ProfileList;
            page.ProfileLogList = ProfileLogList;
            page.ProfileLogListDelete = ProfileLogListDelete;
            page.Init();
            SetNextPage(page);
        }
    }
}
