/*
 * Shows the panel module's pages in a form and checks that what they display follows the module's
 * setup: reads from the panel, undo and redo, loads, blank setups, area renames, saves and
 * comparisons, and a few single controls. Most tests go through WithPages, which takes a module
 * from ModuleTests.WithModule, adds it to a new form and shows that form, then passes the module
 * and the first page's welcome-message box. Controls are found by name on fixed page indexes.
 * Protected WinForms handlers are invoked by reflection to play focus, enter and mouse input. The
 * tests that connect end by calling OnDisconnect and then disconnecting the session.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Filesystem;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Undo;
using MultiDRX;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The module's pages in a shown form, as the main form holds them, following the setup under
    /// them.
    /// </summary>
    [Collection("Modules")]
    public class ModulePagesTests
    {
        /// <summary>
        /// The form is shown before the test runs, so the pages' controls have handles and their
        /// data bindings are active. The form is disposed when the test returns or throws, still
        /// inside the WithModule callback.
        /// </summary>
        private static void WithPages(Action<BrowserModule, Control> test)
        {
            ModuleTests.WithModule(module =>
            {
                using (Form form = new Form())
                {
                    form.Controls.Add(module);
                    form.Show();
                    // Find searches all nested children. Indexing the first match throws if the
                    // first page has no control with that name.
                    test(module, module.Pages[0].Controls.Find("txtSysOptWelcome", true)[0]);
                }
            });
        }

        [Fact]
        public void ASetupReadFromThePanelIsShownOnThePage()
        {
            WithPages((module, welcome) =>
            {
                CommunicationSession session = ModuleTests.Connect(module);
                // Waits until the status page, index 5, holds a status from the panel, so the test
                // goes on only once the connection has delivered data to the pages.
                ModuleTests.WaitFor(() => ((StatusModulePage)module.Pages[5]).Status != null);
                welcome.Text = "HELLO H2";
                // read keeps the setup bytes taken while the welcome box shows HELLO H2. The box
                // is then changed, so the overwrite has a value to bring back.
                byte[] read = module.Setup.Setup.Data;
                welcome.Text = "CHANGED";
                List<string> told = new List<string>();
                // The first binding's source is a BindingSource, and its DataSource is the options
                // object behind the box. That object raises PropertyChanged, which the test
                // records.
                INotifyPropertyChanged options = (INotifyPropertyChanged)((BindingSource)welcome.DataBindings[0].DataSource).DataSource;
                options.PropertyChanged += (o, e) => told.Add(e.PropertyName);
                // Overwriting with the kept bytes must raise WelcomeMessage on the options object.
                // That notification is what makes the bound box show HELLO H2 again.
                module.OverwriteSetup(read);
                Assert.Contains("WelcomeMessage", told);
                Assert.Equal("HELLO H2", welcome.Text);
                module.OnDisconnect();
                session.Disconnect();
            });
        }

        [Fact]
        public void AnEditUndoneAndRedoneIsShownOnThePage()
        {
            WithPages((module, welcome) =>
            {
                UndoManager<ModuleEditSource> undo = new UndoManager<ModuleEditSource>();
                undo.Data = module.Setup;
                // OnGotFocus is protected, so it is invoked by reflection. It runs before
                // ModificationSource is copied into the undo manager, so the manager gets the
                // source in effect once the box has had the focus.
                typeof(Control).GetMethod("OnGotFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(welcome, new object[] { EventArgs.Empty });
                undo.ModificationSource = module.ModificationSource;
                welcome.Text = "HELLO H2";

                // Undo returns the edit's source, and RefreshPages uses it to update the page. The
                // box goes back to its empty value from before the edit, then Redo brings the text
                // back.
                module.RefreshPages(undo.Undo());
                Assert.Equal("", welcome.Text);
                module.RefreshPages(undo.Redo());
                Assert.Equal("HELLO H2", welcome.Text);
            });
        }

        [Fact]
        public void AnEditAfterALoadIsUndoneOnItsPage()
        {
            WithPages((module, welcome) =>
            {
                UndoManager<ModuleEditSource> undo = new UndoManager<ModuleEditSource>();
                // Unlike the test above, the undo manager takes every later change of the module's
                // source through this event, including any change made during the load below.
                module.ModificationSourceChanged += (o, e) => undo.ModificationSource = module.ModificationSource;
                ComboBox keypad = (ComboBox)module.Pages[0].Controls.Find("cmbControlDeviceOnboardKeypad", true)[0];
                // Entering the keypad list on the first page happens before the load and before
                // the undo manager gets the setup.
                typeof(Control).GetMethod("OnEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(keypad, new object[] { EventArgs.Empty });
                module.LoadDefaultSetup();
                undo.Data = module.Setup;
                keypad.SelectedIndex = 2;
                // Undo's result names the page of the undone edit. It must be the first page,
                // where the keypad list was entered.
                Assert.Same(module.Pages[0], undo.Undo().Page);
            });
        }

        [Fact]
        public void ABlankSetupReadIsKeptByTheLogicRowsAndItsFunctionInNoItemShownEmptyAsOnDotNet()
        {
            WithPages((module, welcome) =>
            {
                // A zero-filled buffer as long as the setup, written from offset 0, blanks the
                // whole setup.
                byte[] read = new byte[module.Setup.Setup.Length];
                module.Setup.Setup.SetBytes(0, read);
                Assert.Equal(read, module.Setup.Setup.Data);
                List<object> shown = new List<object>();
                // Logic grids are told apart by their first column's tag. The first cell of each
                // row is read through FormattedValue, which is the text the grid would display.
                foreach (DataGridView logic in ModuleTests.Grids(module))
                    if (logic.Columns.Count > 0 && "lblLogicFunction".Equals(logic.Columns[0].Tag))
                        foreach (DataGridViewRow row in logic.Rows) shown.Add(row.Cells[0].FormattedValue);
                // Sixteen function cells across the logic grids. In a blank setup none matches an
                // item, and each must format to an empty string instead of failing.
                Assert.Equal(16, shown.Count);
                Assert.All(shown, text => Assert.Equal("", text));
            });
        }

        [Fact]
        public void ADeviceSetupReadBeforeAnyPageHadTheFocusIsKeptAndTheReadEnds()
        {
            WithPages((module, welcome) =>
            {
                // 0xA5 is written into the first byte of device 1 of Leda485, so the test can tell
                // whether the bus read replaced it.
                module.Setup.Devices485.GetDevice("Leda485", 1).Setup.SetBytes(0, new byte[] { 0xA5 });
                UndoManager<ModuleEditSource> undo = new UndoManager<ModuleEditSource>();
                undo.Data = module.Setup;
                module.ModificationSourceChanged += delegate { undo.ModificationSource = module.ModificationSource; };
                module.ModificationSource = null;
                // With no modification source set, the read is given its own edit source on the
                // current page, as when no page has had the focus yet.
                module.ReadWriteSetupEditSource = new ModuleEditSource(module.Pages.Current, null);
                CommunicationSession session = ModuleTests.Connect(module);
                bool read = false;
                // The read of the 485 devices raises Read485SetupCompleted when it ends. The flag
                // set here is what the long wait below watches.
                module.Read485SetupCompleted += delegate { read = true; };
                module.ReadSetup();
                CommunicationTests.WaitFor(() => read, 60000);  // the module's whole bus, each answer in its bus time
                // The first byte must no longer be 0xA5, which shows the device setup was replaced
                // by the read and not kept from before.
                Assert.NotEqual(0xA5, module.Setup.Devices485.GetDevice("Leda485", 1).Setup.Data[0]);
                module.OnDisconnect();
                session.Disconnect();
            });
        }

        /// <summary>Actions > Read 485 devices unchecked, handed to the module as the program hands it.</summary>
        [Fact]
        public void ASetupReadWithRead485DevicesUncheckedReadsThePanelAndNoBus()
        {
            WithPages((module, welcome) =>
            {
                module.ReadTransponder = false;
                CommunicationSession session = ModuleTests.Connect(module);
                // after starts at Read, so the wait ends only when the completed handler stores
                // another status. That status must be Idle.
                ReadWriteStatusEnum after = ReadWriteStatusEnum.Read;
                module.ReadSetupCompleted += delegate { after = module.ReadWriteStatus; };
                module.ReadSetup();
                ModuleTests.WaitFor(() => after != ReadWriteStatusEnum.Read);
                Assert.Equal(ReadWriteStatusEnum.Idle, after);
                module.OnDisconnect();
                session.Disconnect();
            });
        }

        /// <summary>
        /// Area 1 renamed as the Areas page's grid writes it, the status page loaded on the panel's
        /// status with area 1 selected.
        /// </summary>
        [Fact]
        public void TheStatusPageTitlesFollowARenameOfTheSelectedArea()
        {
            WithPages((module, welcome) =>
            {
                CommunicationSession session = ModuleTests.Connect(module);
                ModuleTests.WaitFor(() => ((StatusModulePage)module.Pages[5]).Status != null);
                // The Areas grid on page 1 is found by its first column's tag. Its first row
                // object is renamed through the property the column is bound to.
                foreach (DataGridView areas in ModuleTests.Grids(module.Pages[1]))
                    if (areas.Columns.Count > 0 && "lblAreaName".Equals(areas.Columns[0].Tag))
                    {
                        object area = ((BindingSource)areas.DataSource)[0];
                        TypeDescriptor.GetProperties(area)[areas.Columns[0].DataPropertyName].SetValue(area, "Ground floor");
                    }
                // Both group boxes on the status page must end with the new name of the selected
                // area.
                Assert.EndsWith("Ground floor", module.Pages[5].Controls.Find("groupStatusAreaStatus", true)[0].Text);
                Assert.EndsWith("Ground floor", module.Pages[5].Controls.Find("groupStatusAreaAnomalies", true)[0].Text);
                module.OnDisconnect();
                session.Disconnect();
            });
        }

        /// <summary>
        /// Basic mode chosen in the mode form when the module is loaded (-module), the reset of the
        /// pages that it asks for answered Yes.
        /// </summary>
        [Fact]
        public void BasicModeChosenAtTheLoadResetsThePagesWithNoErrorBox()
        {
            // boxes stays null until the mode form appears, so only the forms that open after it
            // are counted.
            List<Form> boxes = null;
            VoiceMenuTests.WithPanelModule((main, opened) =>
            {
                bool advanced = ModulesManager.Manager.CurrentModule.IsAdvancedOperationMode;
                ModulesManager.Manager.CurrentModule.IsAdvancedOperationMode = true;
                // The load must have kept the basic mode chosen in the mode form. Before this
                // assert the flag is set to advanced.
                Assert.False(advanced);
            }, form =>
            {
                GalleRex.Browsers.ModuleModeForm mode = form as GalleRex.Browsers.ModuleModeForm;
                // The mode form is set to basic mode and starts the count. Any other modal form
                // after it is added once, because the timer can see the same form on several
                // ticks.
                if (mode != null) { mode.IsAdvancedOperationMode = false; boxes = new List<Form>(); }
                else if (boxes != null && !boxes.Contains(form)) boxes.Add(form);
                // Each form is answered with its accept button when it has one; otherwise it is
                // closed.
                if (form.AcceptButton != null) form.AcceptButton.PerformClick();
                else form.Close();
            });
            // After the mode form, the reset's question alone.
            Assert.Single(boxes);
        }

        [Fact]
        public void ASetupComparedWithTheFileItWasSavedToIsEqualWithNoErrorAndKeepsItsEdits()
        {
            // A unique temporary file name, deleted in the finally block even if an assert fails.
            string file = Path.Combine(Path.GetTempPath(), "setupA_" + Guid.NewGuid().ToString("N") + ".stp");
            try
            {
                WithPages((module, welcome) =>
                {
                    welcome.Text = "HELLO H2";
                    module.LoadDefaultSetup();
                    // LoadDefaultSetup comes after the welcome edit and must leave the setup
                    // marked as not modified.
                    Assert.False(module.Setup.IsModified);
                    module.Setup.Setup.SetBytes(0, new byte[module.Setup.Setup.Length]);
                    List<Exception> errors = new List<Exception>();
                    foreach (DataGridView grid in ModuleTests.Grids(module))
                    {
                        grid.DataError += (o, e) => errors.Add(e.Exception);
                        // RecreateHandle is protected. Rebuilding the logic grids makes them
                        // format the blank setup again, after the DataError handlers are attached,
                        // so any error is recorded.
                        if (grid.Columns.Count > 0 && "lblLogicFunction".Equals(grid.Columns[0].Tag))
                            typeof(Control).GetMethod("RecreateHandle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, null);
                    }
                    module.SaveSetup(file);
                    // Comparing with the file just saved must find no differences, and no grid may
                    // have raised a DataError.
                    Assert.Empty(module.CompareConfiguration(new FileDeviceSetup(file), true));
                    Assert.Empty(errors);
                    // Renaming the first area after the comparison must make the setup differ from
                    // the file and mark it modified. This shows the comparison left the edits in
                    // place.
                    foreach (DataGridView areas in ModuleTests.Grids(module))
                        if (areas.Columns.Count > 0 && "lblAreaName".Equals(areas.Columns[0].Tag))
                        {
                            object area = ((BindingSource)areas.DataSource)[0];
                            TypeDescriptor.GetProperties(area)[areas.Columns[0].DataPropertyName].SetValue(area, "Hall");
                        }
                    Assert.NotEmpty(module.CompareConfiguration(new FileDeviceSetup(file), true));
                    Assert.True(module.Setup.IsModified);
                });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void UntickingTheHistorysToPickerShowsEveryEventAgain()
        {
            WithPages((module, welcome) =>
            {
                HistoryModulePage page = (HistoryModulePage)module.Pages[6];
                // 48 bytes make three 16-byte records, each with the same few non-zero bytes,
                // which the history reads as three events.
                byte[] data = new byte[48];
                for (int i = 0; i < 3; i++)
                {
                    data[i * 16 + 1] = 2;
                    data[i * 16 + 4] = data[i * 16 + 5] = 1;
                }
                page.History = new DeviceHistory(data);
                DataGridView grid = (DataGridView)page.Controls.Find("gridView", true)[0];
                DateTimePicker to = (DateTimePicker)page.Controls.Find("toPicker", true)[0];
                // A click on the picker's check box, as the user ticks or unticks it.
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 8, to.Height / 2, 0);
                // Down followed by up is what toggles the check, so both are sent with the same
                // arguments.
                Action tick = () =>
                {
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(to, new object[] { click });
                    typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(to, new object[] { click });
                };
                tick();
                Assert.True(to.Checked);
                // Once the to-date is ticked and moved back a day, the filter must hide all three
                // events.
                to.Value = to.Value.AddDays(-1);
                Assert.Equal(0, grid.Rows.Count);
                // Unticking removes the upper limit, so all three events come back.
                tick();
                Assert.False(to.Checked);
                Assert.Equal(3, grid.Rows.Count);
            });
        }

        [Fact]
        public void TheOnboardKeypadOffersTheAreasOfATwoAreaSplit()
        {
            WithPages((module, welcome) =>
            {
                ComboBox split = (ComboBox)module.Pages[0].Controls.Find("cmbSectorPerArea", true)[0];
                ComboBox keypad = (ComboBox)module.Pages[3].Controls.Find("cmbControlDeviceOnboardKeypad", true)[0];
                // The split is chosen on page 0 and the keypad list is read on page 3. After a
                // two-area split that list must hold three items, with the first one selected.
                split.SelectedIndex = 1;
                Assert.Equal(3, keypad.Items.Count);
                Assert.Equal(0, keypad.SelectedIndex);
            });
        }

        [Fact]
        public void TheAreaBoxesListOfNoValuesReadsBackAsNoValues()
        {
            WithPages((module, welcome) =>
            {
                // The type of the area check box control has static GetListAsString and
                // GetListAsBool methods. They are found by reflection and invoked with a null
                // target.
                Type boxes = module.Pages[2].Controls.Find("chkOutputArea1", true)[0].GetType();
                object text = boxes.GetMethod("GetListAsString", new[] { typeof(bool[]) }).Invoke(null, new object[] { new bool[0] });
                // An empty array turned to text and back must come out as an empty array.
                Assert.Empty((bool[])boxes.GetMethod("GetListAsBool").Invoke(null, new[] { text }));
            });
        }

        [Fact]
        public void TextPastedIntoTheServerPortThatIsNoNumberIsKeptWithNoError()
        {
            WithPages((module, welcome) =>
            {
                Control port = module.Pages[0].Controls.Find("txtSysOptConnectServerPort", true)[0];
                // Text that is not a number must stay in the box as typed, with no exception.
                port.Text = "port";
                Assert.Equal("port", port.Text);
            });
        }

        [Fact]
        public void AnOutputTimeOfOneHourIsShownAsOneHour()
        {
            WithPages((module, welcome) =>
            {
                NumericUpDown timer = (NumericUpDown)module.Pages[2].Controls.Find("numOutputTimer", true)[0];
                // The box displays its value formatted as hours, minutes and seconds, not as the
                // raw number.
                timer.Value = 414;
                Assert.Equal("01:00:00", timer.Text);
            });
        }
    }
}
