using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.Browsers;
using GalleRex.Browsers.Database;
using GalleRex.Browsers.PlantManagement;
using GalleRex.BrowserOne;
using GalleRex.BrowserOne.DatabaseSync;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// Database sync with the PostgreSQL server that .ci/run starts on 127.0.0.1:5432. The sync form
    /// stops at the server's activation, which is never granted here, so these tests begin below
    /// it, with the sync manager that the form's last page runs.
    /// </summary>
    public class DatabaseSyncTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "sync_tests_" + Guid.NewGuid().ToString("N"));

        /// <summary>The plant manager of a program whose local database is the given one.</summary>
        private class LocalPlants : PlantManager
        {
            public LocalPlants(PlantConnection connection) { Connection = connection; }
        }

        public DatabaseSyncTests()
        {
            Directory.CreateDirectory(_folder);
            PostgreSqlWrapper.SimpleCrypto = new SimpleCrypto(new byte[32], new byte[16]);
        }

        public void Dispose()
        {
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        /// <summary>A copy of the default database whose operator logs in to the server as tecnico.</summary>
        private PlantConnection LocalDatabase(string name, string port)
        {
            string path = Path.Combine(_folder, name);
            File.Copy(DatabaseTests.DefaultDatabase, path);
            PlantConnection connection = new PlantConnection(path);
            DataBindingManager user = connection.GetLocalUser();
            DataRow row = user.NewRow();
            row["user_name"] = "tecnico";
            row["user_password"] = "pw1";
            row["server_address"] = "127.0.0.1";
            row["server_port"] = port;
            user.Update();
            return connection;
        }

        private static PgDataBindingManager NewRow(PostgreSqlWrapper server, PgDataBindingManager list, string table, string key, out DataRow row)
        {
            list.SetLastIdData(server, table, key);
            row = list.DataTable.NewRow();
            list.DataTable.Rows.Add(row);
            return list;
        }

        [Fact]
        public void FirstSyncPutsLocalPlantsOnTheServerAndBringsThemBackIntoAnEmptyDatabase()
        {
            // A new server, as the manage-server page makes it, with an enabled account.
            PostgreSqlWrapper server = new PostgreSqlWrapper("127.0.0.1", PostgreSqlWrapper.DEFAULT_PORT);
            server.DeleteDatabase();
            server.CreateDatabaseAndTables();
            DataRow group, user;
            PgDataBindingManager groups = NewRow(server, server.GetSysGroupsList(), "_sys_groups", "group_id", out group);
            group["group_description"] = "installers";
            group["group_enabled"] = true;
            groups.Update();
            PgDataBindingManager users = NewRow(server, server.GetSysUsersList(), "_sys_users", "user_id", out user);
            user["user_name"] = "tecnico";
            user["user_password"] = "pw1";
            user["user_enabled"] = true;
            user["group_id"] = group["group_id"];
            users.Update();

            PlantConnection first = LocalDatabase("first.mdb", PostgreSqlWrapper.DEFAULT_PORT);
            DataBindingManager plants = first.GetPlantList();
            DataRow plant = plants.NewRow();
            plant[PlantConnection.PLANT_NAME] = "Villa Rossi";
            plant[PlantConnection.MODULE_NAME] = "M:Hercola";
            plants.Update();
            int plantId = (int)plant[PlantConnection.PLANT_ID];
            first.SetSetup(first.GetSetupFromID(plantId), plantId, "Setup", new byte[] { 7, 8, 9 });

            DatabaseSyncManager.GetInstance().LocalDbManager = new LocalPlants(first);
            Assert.True(DatabaseSyncManager.GetInstance().PerformSync(false));

            DataRow serverPlant = server.GetPlantList().DataTable.Rows[0];
            Assert.Equal("Villa Rossi", serverPlant[PlantConnection.PLANT_NAME]);
            Assert.Equal(plant[PlantConnection.SYNC_GUID], serverPlant[PlantConnection.SYNC_GUID]);

            // Another computer of the same operator, with an empty archive, takes the server's plants.
            PlantConnection second = LocalDatabase("second.mdb", PostgreSqlWrapper.DEFAULT_PORT);
            DatabaseSyncManager.GetInstance().LocalDbManager = new LocalPlants(second);
            Assert.True(DatabaseSyncManager.GetInstance().PerformSync(true));

            DataRow copy = second.GetPlantList().DataTable.Rows[0];
            Assert.Equal(plant[PlantConnection.SYNC_GUID], copy[PlantConnection.SYNC_GUID]);
            int copyId = (int)copy[PlantConnection.PLANT_ID];
            Assert.Equal(new byte[] { 7, 8, 9 }, second.GetSetup(second.GetSetupFromID(copyId), "Setup"));
        }

        /// <summary>
        /// The wait window of a sync page's operation (Test connection, a sync) is gone when the page
        /// stops the wait, before the page shows its message: under Mono a message box disables the
        /// window, which then ignores its Close and stays over the box.
        /// </summary>
        [Fact]
        public void TheWaitWindowIsGoneWhenTheWaitStops()
        {
            WaitThread.Start();
            Form wait = (Form)typeof(WaitThread).GetField("_waitForm", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            WaitThread.Stop();
            Assert.True(wait.IsDisposed);
        }

        [Fact]
        public void UnreachableServerIsReported()
        {
            PostgreSqlWrapper server = new PostgreSqlWrapper("127.0.0.1", "1");
            Assert.False(server.CheckServer());

            // The sync refuses to start: the account cannot be checked on a server that does not answer.
            DatabaseSyncManager.GetInstance().LocalDbManager = new LocalPlants(LocalDatabase("alone.mdb", "1"));
            Exception error = Assert.ThrowsAny<Exception>(() => DatabaseSyncManager.GetInstance().PerformSync(false));
            Assert.Equal(BOLocalization.getInstance().StringManager.GetString("DB_SYNC_ERROR_USER_DISABLED"), error.Message);
        }

        [Fact]
        public void FailedServerBackupIsReportedOnceAndThePageGoesOn()
        {
            // The server management page's backup runs pg_dump.exe through a Windows batch file,
            // which cannot start here (the page sits behind the server's activation).
            DbSyncPageBackup page = new DbSyncPageBackup();
            using (Form form = new Form())
            {
                form.Controls.Add(page);
                form.Show();
                Button backup = (Button)typeof(DbSyncPageBackup).GetField("btnDbSyncPerformBackup", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                Assert.Single(DatabaseTests.Answering(new Queue<string>(), backup.PerformClick));
                page.OnClosing();
            }
        }
    }
}
