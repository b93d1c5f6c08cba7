using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GalleRex.Browsers;
using GalleRex.Browsers.Database;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.PlantManagement;
using GalleRex.Browsers.PlantManagement.Users;
using GalleRex.Browsers.WinAssImportTool;
using GalleRex.BrowserOne.DatabaseSync;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The plant archive on the local database (the Jet stand-in over SQLite). Plant management sits
    /// behind a licence flag that the communication control's stand-in never grants, so these tests
    /// begin below that check, with the classes that the plant manager uses.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "db_tests_" + Guid.NewGuid().ToString("N"));

        public DatabaseTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        /// <summary>The default database that the build lays beside the program.</summary>
        internal static string DefaultDatabase
        {
            get
            {
                DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "BrowserOne.slnx")))
                    dir = dir.Parent;
                return Path.Combine(dir.FullName, "bin", "data", "plant_db.mdb");
            }
        }

        private string NewDatabase(string name)
        {
            string path = Path.Combine(_folder, name);
            File.Copy(DefaultDatabase, path);
            return path;
        }

        [Fact]
        public void PlantWithItsSetupIsSavedAndReadBack()
        {
            string path = NewDatabase("plants.mdb");
            PlantConnection connection = new PlantConnection(path);
            DataBindingManager plants = connection.GetPlantList();
            DataRow plant = plants.NewRow();
            plant[PlantConnection.PLANT_NAME] = "Villa Rossi";
            plant[PlantConnection.MODULE_NAME] = "Hercola";
            plants.Update();
            int plantId = (int)plant[PlantConnection.PLANT_ID];

            connection.SetSetup(connection.GetSetupFromID(plantId), plantId, "Setup", new byte[] { 1, 2, 3 });
            // A second save of the same tag replaces the row instead of adding one.
            connection.SetSetup(connection.GetSetupFromID(plantId), plantId, "Setup", new byte[] { 4, 5 });

            PlantConnection reopened = new PlantConnection(path);
            DataRow read = reopened.GetPlantFromId(plantId).DataTable.Rows[0];
            Assert.Equal("Villa Rossi", read[PlantConnection.PLANT_NAME]);
            Assert.IsType<DateTime>(read[PlantConnection.DATE_CREATED]);
            Assert.Equal(32, read[PlantConnection.SYNC_GUID].ToString().Length);
            DataBindingManager setup = reopened.GetSetupFromID(plantId);
            Assert.Single(setup.DataTable.Rows);
            Assert.Equal(new byte[] { 4, 5 }, reopened.GetSetup(setup, "Setup"));

            reopened.DeleteSetup(plantId);
            reopened.DeletePlant(plantId);
            Assert.Empty(new PlantConnection(path).GetPlantList().DataTable.Rows);
        }

        /// <summary>
        /// Runs an action of the main form while the boxes that it opens are answered as a user
        /// would: the first button (OK, Yes) of each message, whose caption is kept, and the next
        /// name in each file dialog.
        /// </summary>
        internal static List<string> Answering(Queue<string> files, Action action)
        {
            List<string> captions = new List<string>();
            List<Form> answered = new List<Form>();
            Timer answer = new Timer();
            answer.Interval = 100;
            answer.Tick += delegate
            {

                foreach (Form form in new List<Form>(OpenModalForms()))
                {
                    if (answered.Contains(form)) continue;
                    answered.Add(form);
                    ComboBox name = null;
                    foreach (Control c in form.Controls)
                        if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) name = (ComboBox)c;
                    captions.Add(form.Text);
                    IButtonControl button = form.AcceptButton;
                    if (name != null && files.Count > 0) name.Text = files.Dequeue();
                    else if (name != null) button = form.CancelButton;
                    // Clicked once this tick is over, so that the boxes that the click opens are answered too.
                    form.BeginInvoke(new MethodInvoker(button.PerformClick));
                }
            };
            answer.Start();
            try { action(); }
            finally { answer.Dispose(); }
            return captions;
        }

        private static IEnumerable<Form> OpenModalForms()
        {
            foreach (Form form in Application.OpenForms)
                if (form.Modal) yield return form;
        }

        private static void Click(Form form, string menuItem)
        {
            form.GetType().GetMethod(menuItem + "ToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        private static string PlantNames(string database)
        {
            List<string> names = new List<string>();
            foreach (DataRow row in new PlantConnection(database).GetPlantList().DataTable.Rows)
                names.Add(row[PlantConnection.PLANT_NAME].ToString());
            return string.Join(",", names);
        }

        [Fact]
        public void DatabaseIsBackedUpToAFileAndRestoredFromItButNotWhileAModuleIsOpen()
        {
            // The menus are enabled by the licence flag that the stand-in never grants: the tries
            // begin behind it, with the main form's menu handlers on the program's own database.
            string database = Directories.DatabaseFilename;
            byte[] original = File.Exists(database) ? File.ReadAllBytes(database) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(database));
            File.Copy(DefaultDatabase, database, true);
            GalleRex.BrowserOne.BrowserOne program = new GalleRex.BrowserOne.BrowserOne();
            try
            {
                DataBindingManager plants = new PlantConnection(database).GetPlantList();
                plants.NewRow()[PlantConnection.PLANT_NAME] = "Saved";
                plants.Update();
                string backup = Path.Combine(_folder, "copy.bak");
                string notADatabase = Path.Combine(_folder, "text.bak");
                File.WriteAllText(notADatabase, "not a database");

                // Started as Program.Main starts it (the licence message answered).
                Answering(new Queue<string>(), () => Assert.True(program.InitBrowserOne()));
                program.Show();
                // While a module is open, each is refused with one message, and no file is asked for.
                // (The module's mode form and the boxes that loading it opens are answered too.)
                ModuleInfo module = new ModuleInfo(Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(DefaultDatabase)), "Modules", "Hercola"), "en");
                Answering(new Queue<string>(), () => ModulesManager.Manager.LoadModule(module));
                List<string> captions = Answering(new Queue<string>(new[] { backup }), () => Click(program, "backupDataBaseSuFile"));
                captions.AddRange(Answering(new Queue<string>(new[] { backup }), () => Click(program, "ripristinoDataBaseDaFile")));
                Assert.Equal(2, captions.Count);
                Assert.False(File.Exists(backup));
                // The module's new setup, marked modified, is saved to a file on closing.
                Answering(new Queue<string>(new[] { Path.Combine(_folder, "setup") }), () => ModulesManager.Manager.CloseCurrentModule());
                Assert.Null(ModulesManager.Manager.CurrentModule);

                Answering(new Queue<string>(new[] { backup }), () => Click(program, "backupDataBaseSuFile"));
                Assert.Equal(File.ReadAllBytes(database), File.ReadAllBytes(backup));

                plants = new PlantConnection(database).GetPlantList();
                plants.NewRow()[PlantConnection.PLANT_NAME] = "Later";
                plants.Update();
                // A file that is no database is refused; the backup brings the saved state back
                // and the program closes.
                Answering(new Queue<string>(new[] { notADatabase }), () => Click(program, "ripristinoDataBaseDaFile"));
                Assert.Equal("Later,Saved", PlantNames(database));
                Answering(new Queue<string>(new[] { backup }), () => Click(program, "ripristinoDataBaseDaFile"));
                Assert.Equal("Saved", PlantNames(database));
                Assert.True(program.IsDisposed);
            }
            finally
            {
                // The main form of a program that ends: its handlers leave the modules manager.
                foreach (string name in new[] { "CurrentModuleChanged", "UnloadingModule", "CreatingModule", "CreatingModuleCompleted" })
                {
                    EventInfo ev = typeof(ModulesManager).GetEvent(name);
                    string handler = (name == "CurrentModuleChanged" ? "ModulesManager_" : "Manager_") + name;
                    ev.RemoveEventHandler(ModulesManager.Manager, Delegate.CreateDelegate(ev.EventHandlerType, program, handler));
                }
                program.Dispose();
                if (original == null) File.Delete(database);
                else File.WriteAllBytes(database, original);
            }
        }

        [Fact]
        public void UserAddedIsFoundByNameWithItsPassword()
        {
            PlantConnection connection = new PlantConnection(NewDatabase("users.mdb"));
            Assert.False(connection.IsUserEnabled);

            // As the user form does: the name is bound to the row, the password goes through its setter.
            UserData user = new UserData(connection);
            user.Info.DataTable.Rows[0]["user_name"] = "mario";
            user.Password = "secret1";
            user.Save();

            Assert.True(connection.IsUserEnabled);
            UserData found = new UserData("mario", "secret1", string.Empty, connection);
            Assert.Equal(user.UserID, found.UserID);
            Assert.False(found.VerifyPassword("wrong", string.Empty));
        }

        [Fact]
        public void LocalDatabaseIsUpdatedToTheDefaultOnesColumns()
        {
            // An older local database: without the profiles table and the server_id column, with a
            // text customer_note where the default has a memo, and a plant saved before sync_guid.
            string oldPath = NewDatabase("old.mdb");
            DbOleConnection old = new DbOleConnection(oldPath);
            old.ExecuteNonQuery("DROP TABLE profiles");
            old.ExecuteNonQuery("ALTER TABLE _sys_localuser DROP COLUMN server_id");
            old.ExecuteNonQuery("ALTER TABLE _sys_plant_ref DROP COLUMN customer_note");
            old.ExecuteNonQuery("ALTER TABLE _sys_plant_ref ADD COLUMN customer_note Text(255)");
            old.ExecuteNonQuery("INSERT INTO _sys_plant_ref (plant_name, customer_note) VALUES ('Old plant', 'Call before visiting')");
            old.ExecuteNonQuery("INSERT INTO plant (plant_name) VALUES ('Old plant')");

            PlantConnection oldDb = new PlantConnection(oldPath);
            DatabaseUpdater updater = new DatabaseUpdater();
            Assert.False(updater.ColumnExists("_sys_localuser", "server_id", oldDb));

            updater.UpdateDatabase(oldDb, new PlantConnection(NewDatabase("default.mdb")), Path.Combine(_folder, "update.log"));

            Assert.Equal(DatabaseUpdater.Results.OK, updater.ReturnValue);
            Assert.True(updater.TableExists("profiles", oldDb));
            Assert.True(updater.ColumnExists("_sys_localuser", "server_id", oldDb));
            Assert.True(updater.ColumnMaxLength("_sys_plant_ref", "customer_note", 0, oldDb));
            // The column made a memo keeps the notes stored in it.
            Assert.Equal("Call before visiting", oldDb.GetPlantRef().DataTable.Rows[0]["customer_note"]);
            Assert.Equal(32, oldDb.GetPlantList().DataTable.Rows[0]["sync_guid"].ToString().Length);

            // The copied table works as the default's: its key is given by the database.
            DataBindingManager profiles = oldDb.GetProfilesList();
            DataRow profile = profiles.NewRow();
            profile["plant_id"] = 1;
            profile["description"] = "TCP";
            profiles.Update();
            Assert.True((int)profile["profile_id"] > 0);
        }

        [Fact]
        public void WinAssistArchiveIsImportedIntoTheLocalDatabase()
        {
            // A WinAssist export: its customer (uservar), plant (impianti) and history (storico)
            // records, each "n," and a six-digit id, ended by CR LF.
            string export = Path.Combine(_folder, "export");
            Directory.CreateDirectory(export);
            File.WriteAllText(Path.Combine(export, "winass.ini"), "[Browsers]\r\n");
            File.WriteAllText(Path.Combine(export, "uservar.b1"),
                "1,000042" + "Villa Rossi".PadRight(60) + "[PROPRIETARIO]Mario Rossi[INDIRIZZO]Via Roma 1[NOTES]Cancello\r\n");
            // Plant fields are separated by 0xFF: no dictionary fields, one setup object whose
            // record (field 26) is in hex.
            string[] fields = new string[28];
            for (int i = 0; i < fields.Length; i++)
                fields[i] = "x";
            fields[7] = "0";
            fields[9] = "1";
            fields[26] = "0A0B0C";
            using (FileStream plants = File.Create(Path.Combine(export, "impianti.b1")))
            {
                byte[] head = Encoding.ASCII.GetBytes("1,000042" + "Hercola".PadRight(64));
                plants.Write(head, 0, head.Length);
                foreach (string field in fields)
                {
                    byte[] text = Encoding.ASCII.GetBytes(field);
                    plants.Write(text, 0, text.Length);
                    plants.WriteByte(0xFF);
                }
                plants.Write(new byte[] { (byte)'e', 13, 10 }, 0, 3);
            }
            File.WriteAllText(Path.Combine(export, "storico.b1"),
                "1," + "0000420000000001" + "history".PadRight(32) + "01/02/2020 10:00:00".PadRight(32) + "EVENTS\r\n"
                + "2," + "0000420000000002" + "history".PadRight(32) + "01/03/2020 10:00:00".PadRight(32) + "ALARMS");
            string zip = Path.Combine(_folder, "winassist.zip");
            new FastZip().CreateZip(zip, export, false, null);

            PlantConnection connection = new PlantConnection(NewDatabase("import.mdb"));
            new WinassDbImportManager(connection).StartImport(zip);

            DataRow plant = connection.GetPlantList().DataTable.Rows[0];
            Assert.Equal("Villa Rossi", plant[PlantConnection.PLANT_NAME]);
            Assert.Equal("Hercola", plant[PlantConnection.MODULE_NAME]);
            Assert.Equal("Mario Rossi", plant[PlantConnection.CUSTOMER_NAME]);
            Assert.Equal("Via Roma 1", plant[PlantConnection.CUSTOMER_ADDR]);
            int plantId = (int)plant[PlantConnection.PLANT_ID];
            Assert.Equal(new byte[] { 0x0A, 0x0B, 0x0C }, connection.GetSetup(connection.GetSetupFromID(plantId), "1setup"));
            DataRow history = connection.GetHistoryFromID(plantId).DataTable.Rows[0];
            Assert.Equal(new DateTime(2020, 1, 2, 10, 0, 0), history["date_created"]);
            Assert.Equal(Encoding.ASCII.GetBytes("EVENTS"), (byte[])history["history_data"]);
            // The file's last record, not ended by CR LF, keeps its last character.
            DataRow last = connection.GetHistoryFromID(plantId).DataTable.Rows[1];
            Assert.Equal(new DateTime(2020, 1, 3, 10, 0, 0), last["date_created"]);
            Assert.Equal(Encoding.ASCII.GetBytes("ALARMS"), (byte[])last["history_data"]);
        }
    }
}
