/*
 * Runs a wizard page that holds the sync server address, port, username and password, fills them
 * from the local user record, tests them against a PostgreSQL server and, on Next, saves them and
 * picks the following page. UpdateGUI first requires all four fields, then runs CheckServer, whose
 * checks stop at the first failure, and then CheckDateTime, which compares the two clocks. Only
 * when both pass is Next enabled, and in UserMode the page advances by itself. OnNext writes the
 * fields into the first local user row and asks before switching to a different server. It then
 * chooses between a first-sync analysis page and the perform-operation page. Editing any field
 * calls SetNextButton(false, true), as the failure paths do, so the server has to be tested again.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Browsers;

namespace GalleRex.BrowserOne.DatabaseSync
{
    public partial class DbSyncPageServerAddress : DbSyncPageContainer
    {
        public DbSyncPageServerAddress() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the first local user row is read, and with no rows the fields keep their current
        /// values.
        /// </summary>
        public void InitPage()
        {
            Browsers.Database.DataBindingManager currentUser = DatabaseSyncManager.GetInstance().LocalDbManager.Connection
                .GetLocalUser();
            if ( currentUser.DataTable.Rows.Count > 0 )
            {
                DataRow dataRow = currentUser.DataTable.Rows[ 0 ];
                txtDbSyncUsername.Text = dataRow[ "user_name" ].ToString();
                txtDbSyncPassword.Text = dataRow[ "user_password" ].ToString();
                txtDbSyncIpAddress.Text = dataRow[ "server_address" ].ToString();
                // int.Parse throws when server_port is empty or DBNull, since both turn into an
                // empty string.
                numDbSyncPort.Value = ( decimal )int.Parse( dataRow[ "server_port" ].ToString() );
            }
        }

        public void UpdateGUI()
        {
            UpdateButtonStatus();
            if ( string.IsNullOrEmpty( txtDbSyncIpAddress.Text ) || string.IsNullOrEmpty( numDbSyncPort.Value.ToString() ) ||
                string.IsNullOrEmpty( txtDbSyncUsername.Text ) || string.IsNullOrEmpty( txtDbSyncPassword.Text ) )
            {
                pictureBoxH.Image = Properties.Resources.database_ko_75;
                SetNextButton( false, true );
                return;
            }

            // The wait indicator starts before any server call, and every failure path in
            // CheckServer and CheckDateTime stops it. When CheckServer succeeds it leaves the
            // indicator running, and CheckDateTime stops it on every outcome.
            WaitThread.Start();
            PostgreSqlWrapper pg = new PostgreSqlWrapper(  DatabaseSyncManager.ResolveAddress( txtDbSyncIpAddress.Text ),
                numDbSyncPort.Value.ToString() );

            if ( CheckServer( pg ) )
            {
                pictureBoxH.Image = Properties.Resources.database_ok_75;
                // The clock check runs only against a server that passed every CheckServer test.
                // If it fails, the image still shows success and Next is not enabled here.
                if ( CheckDateTime( pg ) )
                {
                    SetNextButton( true, true );
                    // In UserMode a fully passing test goes straight on to OnNext without waiting
                    // for the user.
                    if ( UserMode )
                    {
                        OnNext();
                        return;
                    }
                }
            }
            else
            {
                pictureBoxH.Image = Properties.Resources.database_ko_75;
                SetNextButton( false, true );
            }
        }

        public void UpdateButtonStatus()
        {
            // The Test button is enabled only when the address, port, username and password are
            // all non-empty.
            btnDbSyncTest.Enabled = !string.IsNullOrEmpty( txtDbSyncIpAddress.Text ) && !string.IsNullOrEmpty( numDbSyncPort.Value.ToString() ) &&
                !string.IsNullOrEmpty( txtDbSyncUsername.Text ) && !string.IsNullOrEmpty( txtDbSyncPassword.Text );
        }

        private void dbSyncTest_Click( object sender, EventArgs e )
        {
            UpdateGUI();
        }

        /// <summary>
        /// The key-press overload reacts only to Return and only while the Test button is enabled,
        /// so it applies the same guard as a click.
        /// </summary>
        private void dbSyncTest_Click( object sender, KeyEventArgs e )
        {
            if ( e.KeyCode == Keys.Return && btnDbSyncTest.Enabled )
            {
                UpdateGUI();
            }
        }

        /// <summary>
        /// The absolute difference is used, so a server clock running ahead counts the same as one
        /// running behind. Example: local 10:00:00 and server 10:01:30 give 90 s, which shows a
        /// warning and returns true. Server 10:02:30 gives 150 s, which shows an error and returns
        /// false. A difference of exactly 120 s still only warns.
        /// </summary>
        private bool CheckDateTime( PostgreSqlWrapper pg )
        {
            DateTime dt = pg.GetServerDatetime();
            TimeSpan ts = new TimeSpan( DateTime.Now.Ticks - dt.Ticks );
            double secDiff = Math.Abs( ts.TotalSeconds );

            WaitThread.Stop();
            if ( secDiff > 120 )
            {
                MessageBox.Show( this, this.StringManager.GetString( "DB_SYNC_ERROR_TIMESTAMP", dt.ToString( "dd/MM/yy HH:mm:ss" ) ),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }
            else if ( secDiff > 60 )
            {
                MessageBox.Show( this, this.StringManager.GetString( "DB_SYNC_WARN_TIMESTAMP", dt.ToString( "dd/MM/yy HH:mm:ss" ) ),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
            return true;
        }

        /// <summary>
        /// The checks run in a fixed order: server, database, user exists, user enabled,
        /// activation. The first failure stops the indicator, shows its own localized error and
        /// returns false without running the later checks.
        /// </summary>
        private bool CheckServer( PostgreSqlWrapper pg )
        {
            if ( !pg.CheckServer() )
            {
                WaitThread.Stop();
                MessageBox.Show( this,
                    StringManager.GetString( "DB_SYNC_ERROR_SERVER_KO", Application.ProductName ), 
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }

            if ( !pg.CheckDatabase() )
            {
                WaitThread.Stop();
                MessageBox.Show( this,
                    StringManager.GetString( "DB_SYNC_ERROR_DATABASE_KO", Application.ProductName ), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }

            if ( !pg.CheckUserExists( txtDbSyncUsername.Text, txtDbSyncPassword.Text ) )
            {
                WaitThread.Stop();
                MessageBox.Show( this,
                    StringManager.GetString( "DB_SYNC_ERROR_USER_NOT_EXISTS", Application.ProductName ), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }

            if ( !pg.CheckUserEnabled( txtDbSyncUsername.Text, txtDbSyncPassword.Text ) )
            {
                WaitThread.Stop();
                MessageBox.Show( this,
                    StringManager.GetString( "DB_SYNC_ERROR_USER_DISABLED", Application.ProductName ), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }

            if ( !DbSyncPageActivation.CheckRegistration( pg, false ) )
            {
                WaitThread.Stop();
                MessageBox.Show( this,
                    StringManager.GetString( "DB_SYNC_ERROR_SERVER_NOT_ACTIVATED", Application.ProductName ), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }

            return true;
        }

        protected override void OnNext()
        {
            // base.OnNext runs before anything is saved, and before the user can cancel at the
            // server-change prompt below.
            base.OnNext();

            Browsers.Database.DataBindingManager currentUser = DatabaseSyncManager.GetInstance().LocalDbManager.Connection
               .GetLocalUser();
            DataRow dataRow;
            if ( currentUser.DataTable.Rows.Count > 0 )
            {
                dataRow = currentUser.DataTable.Rows[ 0 ];
            }
            else
            {
                // With no local user, a blank row is added so the writes below have a target. Its
                // empty server_id sends the decision below to the address comparison.
                dataRow = currentUser.DataTable.NewRow();
                currentUser.DataTable.Rows.Add( dataRow );
            }

            string serverID = string.Empty;
            PostgreSqlWrapper pg;
            // A failure to connect or to read the server ID is swallowed, and serverID stays
            // empty, which also leads to the address comparison.
            try
            {
                pg = new PostgreSqlWrapper( DatabaseSyncManager.ResolveAddress( txtDbSyncIpAddress.Text ),
                    numDbSyncPort.Value.ToString() );
                serverID = pg.GetServerID( true );
            }
            catch { }

            bool verifyAnalyzeNeed = true;
            // If either ID is unknown, no prompt appears when the stored address is empty or
            // equals the typed one. If both IDs are known, they alone decide. Example: stored ID
            // "A" and server ID "B" prompt even with an identical address.
            if ( string.IsNullOrEmpty( serverID ) || string.IsNullOrEmpty( dataRow[ "server_id" ].ToString() ) )
            {
                if ( string.IsNullOrEmpty( dataRow[ "server_address" ].ToString() ) || 
                    dataRow[ "server_address" ].ToString().Equals( txtDbSyncIpAddress.Text ) )
                {
                    verifyAnalyzeNeed = false;
                }
            }
            else
            {
                if ( dataRow[ "server_id" ].ToString().Equals( serverID ) )
                {
                    verifyAnalyzeNeed = false;
                }
            }

            if ( verifyAnalyzeNeed )
            {
                if ( MessageBox.Show( this, StringManager.GetString( "DB_SYNC_WARN_CHANGE_SERVER" ), Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.No )
                {
                    // Declining returns before anything is written or Update is called, though a
                    // row added above stays in the table.
                    return;
                }
                // Clearing the last sync date makes the check below treat the new server as
                // needing a first sync whenever local plants exist.
                dataRow[ "date_last_sync" ] = DBNull.Value;
            }

            dataRow[ "user_name" ] = txtDbSyncUsername.Text;
            dataRow[ "user_password" ] = txtDbSyncPassword.Text;
            dataRow[ "server_address" ] = txtDbSyncIpAddress.Text;
            dataRow[ "server_port" ] = numDbSyncPort.Value.ToString();

            // server_id is overwritten only when a new ID was fetched, so a failed lookup keeps
            // the old one.
            if ( !string.IsNullOrEmpty( serverID ) )
            {
                dataRow[ "server_id" ] = serverID;
            }
            
            currentUser.Update();

            bool firstSyncNeeded = false;

            // A first sync is needed when local plants exist but no sync date is stored. Otherwise
            // the stored date is compared with the server's record for this user.
            if ( DatabaseSyncManager.GetInstance().LocalDbManager.Connection.GetPlantList().DataTable.Rows.Count > 0 && 
                dataRow[ "date_last_sync" ] == DBNull.Value )
            {
                firstSyncNeeded = true;
            }
            else
            {
                // Unlike the connection above, this one is not inside a try, so its errors
                // propagate out of OnNext.
                pg = new PostgreSqlWrapper( DatabaseSyncManager.ResolveAddress( txtDbSyncIpAddress.Text ),
                    numDbSyncPort.Value.ToString() );
                
                DateTime lastSync = pg.GetUserLastSync( txtDbSyncUsername.Text );

                // An empty or unparseable stored date leaves lastCheck at MinValue, so the
                // difference is negative and no first sync is forced.
                DateTime lastCheck = DateTime.MinValue;
                if ( !string.IsNullOrEmpty( dataRow[ "date_last_sync" ].ToString() ) )
                {
                    DateTime.TryParse( dataRow[ "date_last_sync" ].ToString(), out lastCheck );
                }

                // Example: stored 12:00:05 and server 12:00:00 give 5 s, so a first sync is needed
                // and the stored date is cleared and saved. A stored date equal to or older than
                // the server's, or newer by at most 1 s, passes.
                if ( new TimeSpan( lastCheck.Ticks - lastSync.Ticks ).TotalSeconds > 1 )
                {
                    firstSyncNeeded = true;

                    dataRow[ "date_last_sync" ] = DBNull.Value;
                    currentUser.Update();
                }
            }

            // If the analysis prompt is declined, no next page is set.
            if ( firstSyncNeeded )
            {
                if ( MessageBox.Show( this, StringManager.GetString( "DB_SYNC_MSG_ANALYZE" ), Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information ) == DialogResult.Yes )
                {
                    DbSyncPageFirstSync firstSync = new DbSyncPageFirstSync();
                    SetNextPage( firstSync );
                    firstSync.AnalyzeDatabases();
                }
            }
            else
            {
                SetNextPage( new DbSyncPagePerformOperation() );
            }
        }

        private void txtDbSyncIpAddress_TextChanged( object sender, EventArgs e )
        {
            SetNextButton( false, true );
            UpdateButtonStatus();
        }

        private void numDbSyncPort_ValueChanged( object sender, EventArgs e )
        {
            SetNextButton( false, true );
            UpdateButtonStatus();
        }

        private void txtDbSyncUsername_TextChanged( object sender, EventArgs e )
        {
            SetNextButton( false, true );
            UpdateButtonStatus();
        }

        private void txtDbSyncPassword_TextChanged( object sender, EventArgs e )
        {
            SetNextButton( false, true );
            UpdateButtonStatus();
        }    
    }
}
