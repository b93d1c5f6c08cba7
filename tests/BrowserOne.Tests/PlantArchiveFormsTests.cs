/*
 * Each test instance copies the default database to a temp file of its own in the constructor and
 * deletes it in Dispose, so every test works on untouched data. AddPlant drives a PlantForm the
 * way the plant list's Add does: it types through a callback, confirms with the accept button and
 * reads the saved plant back through a fresh connection. Controls collects child controls of one
 * type depth-first, and the tests pick text boxes and combo boxes by their position in that list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.PlantManagement;
using GalleRex.Browsers.PlantManagement.Users;
using GalleRex.BrowserOne.PlantManagement;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The plant archive's forms as the plant list and the user management open them, on a copy of
    /// the default local database (behind the licence flag, as in DatabaseTests).
    /// </summary>
    [Collection("Modules")]
    public class PlantArchiveFormsTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps the copies apart; xUnit creates one instance per test, so
        /// no two tests share a database file.
        /// </summary>
        private readonly string _database = Path.Combine(Path.GetTempPath(), "plant_forms_" + Guid.NewGuid().ToString("N") + ".mdb");

        public PlantArchiveFormsTests()
        {
            File.Copy(DatabaseTests.DefaultDatabase, _database);
        }

        public void Dispose()
        {
            // A delete that fails with an IOException is ignored, so cleanup never fails the test.
            try { File.Delete(_database); } catch (IOException) { }
        }

        private static List<T> Controls<T>(Control parent) where T : Control
        {
            List<T> found = new List<T>();
            // Each control is added before its own children, so index 0 is the first matching
            // control in Controls order, and the tests depend on that order.
            foreach (Control c in parent.Controls)
            {
                if (c is T) found.Add((T)c);
                found.AddRange(Controls<T>(c));
            }
            return found;
        }

        /// <summary>The plant list's Add: a new plant in the plant form, confirmed with OK.</summary>
        private DataRow AddPlant(Action<PlantForm> typing)
        {
            PlantConnection connection = new PlantConnection(_database);
            using (PlantForm form = new PlantForm())
            {
                form.Plant = new PlantData(connection);
                form.Show();
                typing(form);
                ((Button)form.AcceptButton).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // A new connection reads the list from the file, so the caller sees what the form
            // saved rather than the form's in-memory data.
            return new PlantConnection(_database).GetPlantList().DataTable.Rows[0];
        }

        [Fact]
        public void NewPlantKeepsWhatIsTyped()
        {
            DataRow plant = AddPlant(form =>
            {
                Controls<TextBox>(form)[0].Text = "Villa Rossi";
                Controls<TextBox>(form)[1].Text = "Mario";
            });
            Assert.Equal("Villa Rossi", plant[PlantConnection.PLANT_NAME]);
            Assert.Equal("Mario", plant[PlantConnection.CUSTOMER_NAME]);
        }

        [Fact]
        public void NewPlantIsOpenedByTheModuleChosenInItsForm()
        {
            ModuleInfo hercola = ModuleTests.Manager.FindModule("GalleRex.Browsers.Hercola");
            DataRow plant = AddPlant(form => Controls<ComboBox>(form)[0].SelectedItem = hercola);

            PlantData saved = new PlantData((int)plant[PlantConnection.PLANT_ID], new PlantConnection(_database));
            Assert.True(saved.IsBrowserOrModuleSet);
            Assert.Same(hercola, saved.ModuleInfo);
        }

        [Fact]
        public void NewUserFormListsEveryPermissionWithItsText()
        {
            using (UserForm form = new UserForm(true))
            {
                form.User = new UserData(new PlantConnection(_database));
                PermissionsList permissions = (PermissionsList)Controls<DataGridView>(form)[0].DataSource;
                // GetString returns the key itself when no text exists (see
                // MissingKeysFallBackToEnglishThenToTheKey), so a Text equal to its Key marks a
                // permission without a translation.
                Assert.Equal(37, permissions.Count);
                foreach (UserPermission permission in permissions)
                    Assert.NotEqual(permission.Name.Key, permission.Name.Text);
            }
        }
    }
}
