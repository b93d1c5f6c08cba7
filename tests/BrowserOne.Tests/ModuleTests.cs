/*
 * Tests the panel module as the program loads and drives it. Manager registers the module's built
 * folder with the shared ModulesManager, and WithModule creates a fresh module through the
 * manager's private factory, disposing it after each test. The tests cover lookup, setup edits
 * through the pages' bindings, saving and reopening setups, undo and redo, history, the supervisor
 * INI export and the firmware package check. Connect brings up a communication session and hands
 * the module a device built from the panel's version reply, for the status and history tests. All
 * tests share the Modules collection, so xUnit runs them one at a time rather than in parallel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Filesystem;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Undo;
using MultiDRX;
using MultiDRX.Settings;
using GalleRex.Utilities;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The panel module as the program loads it: described by its folder under the Modules folder
    /// that the build lays out, found by ModulesManager, created through its (folder, language)
    /// constructor.
    /// </summary>
    [Collection("Modules")]
    public class ModuleTests
    {
        /// <summary>
        /// ModulesManager reads the Modules folder beside the running program, which here is the
        /// test host; so the module of the built program's folder is handed to it as
        /// LoadAvailableModules would add it.
        /// </summary>
        internal static ModulesManager Manager
        {
            get
            {
                // Reaches the singleton's private module list by reflection and adds to it in
                // place, so the entry stays for every later test in the run.
                List<ModuleInfo> modules = (List<ModuleInfo>)typeof(ModulesManager)
                    .GetField("_modules", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ModulesManager.Manager);
                // The check keeps the folder from being added twice when several tests read
                // Manager.
                if (modules.Find(m => m.Equals(BASE_NAME)) == null)
                {
                    string dir = AppDomain.CurrentDomain.BaseDirectory;
                    while (!File.Exists(Path.Combine(dir, "BrowserOne.slnx"))) dir = Path.GetDirectoryName(dir);
                    modules.Add(new ModuleInfo(Path.Combine(dir, "bin", "Modules", "Hercola"), "en"));
                }
                return ModulesManager.Manager;
            }
        }

        /// <summary>
        /// The base name that FindModule(string) is matched against and that a saved setup's device
        /// must map back to.
        /// </summary>
        private const string BASE_NAME = "GalleRex.Browsers.Hercola";

        [Fact]
        public void ThePanelModuleIsFoundByBaseNameAndByDeviceClass()
        {
            ModuleInfo info = Manager.FindModule(BASE_NAME);
            Assert.NotNull(info);

            Device panel = new Device();
            panel.Type = DeviceTypes.GallerexIntrusionPanel;
            panel.Class = info.SupportedDevice.Class;
            // Same major version with another minor version is expected to find the same module.
            panel.Version = new VersionData(info.SupportedDevice.Version.MajorVersion, 5, 0, 0);
            Assert.Same(info, Manager.FindModule(panel));

            // One major version higher must find no module at all, while an unknown name passed to
            // LoadModule throws rather than returning null.
            panel.Version = new VersionData(info.SupportedDevice.Version.MajorVersion + 1, 0, 0, 0);
            Assert.Null(Manager.FindModule(panel));
            Assert.Throws<ModuleNotFoundException>(() => Manager.LoadModule("NoSuchModule"));
        }

        /// <summary>
        /// Creates the module as LoadModule does (its constructor with the folder and the language).
        /// Any box that opens while the test runs is closed so that no test waits on one.
        /// </summary>
        internal static void WithModule(Action<BrowserModule> test)
        {
            // A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
            // inside the loop a modal box runs, so it can close that box and let the blocked call
            // return.
            Timer closer = new Timer();
            closer.Interval = 100;
            closer.Tick += delegate
            {
                // The open modal forms are copied first, because closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form form in new List<Form>(ModalForms())) form.Close();
            };
            closer.Start();
            try
            {
                // CreateModule is private, so it is reached by reflection and given the
                // ModuleInfo, as LoadModule would pass it.
                MethodInfo create = typeof(ModulesManager).GetMethod("CreateModule", BindingFlags.Instance | BindingFlags.NonPublic);
                BrowserModule module = (BrowserModule)create.Invoke(Manager, new object[] { Manager.FindModule(BASE_NAME) });
                // The module is disposed even when the test fails, and the timer is stopped only
                // after the module is gone, so boxes opened during disposal are closed as well.
                try { test(module); }
                finally { module.Dispose(); }
            }
            finally
            {
                closer.Dispose();
            }
        }

        private static IEnumerable<Form> ModalForms()
        {
            foreach (Form form in Application.OpenForms)
                if (form.Modal) yield return form;
        }

        /// <summary>
        /// The value that the output grid of the output page writes through its binding.
        /// </summary>
        private static void EditOutputFunction(BrowserModule module, byte value)
        {
            // Page 2 holds the output grid; Find searches nested controls, and the first match is
            // taken.
            DataGridView grid = (DataGridView)module.Pages[2].Controls.Find("gridView_0", true)[0];
            object output = ((BindingSource)grid.DataSource)[0];
            // The value is set through the item's property descriptor, the path the grid's binding
            // uses, so the setup bytes are written as a cell edit would write them.
            TypeDescriptor.GetProperties(output)["FunctionId"].SetValue(output, value);
        }

        [Fact]
        public void TheModuleCreatedWithItsFolderAndLanguageHoldsThePanelsSetup()
        {
            WithModule(module =>
            {
                ModuleInfo info = Manager.FindModule(BASE_NAME);
                // A new module starts on a setup sized as the device description says, not marked
                // modified, with seven pages and strings in the requested language.
                Assert.Equal(info.SupportedDevice.SetupSize, module.Setup.Setup.Length);
                Assert.False(module.Setup.IsModified);
                Assert.Equal(7, module.Pages.Count);
                Assert.Equal("Archive", module.StringManager.GetString("HP_ArchiveButton"));
            });
        }

        /// <summary>
        /// The module's pages in a shown form, as the main form holds them; a new setup from the
        /// factory default reloads every page and cycles its tabs, which gives the grids of tabs
        /// not shown yet their window. An error there ends the program.
        /// </summary>
        [Fact]
        public void ANewFactoryDefaultSetupGivesTheGridsOfTheTabsNotShownYetTheirWindow()
        {
            List<Exception> errors = new List<Exception>();
            // Exceptions raised inside the message loop are collected here rather than going to
            // the default handler, so the test can fail on them instead of ending the program.
            System.Threading.ThreadExceptionEventHandler record = (o, e) => errors.Add(e.Exception);
            Application.ThreadException += record;
            try
            {
                WithModule(module =>
                {
                    using (Form form = new Form())
                    {
                        form.Controls.Add(module);
                        form.Show();
                        module.LoadDefaultSetup();
                        // Every grid anywhere in the module, on shown and hidden tabs alike, must
                        // have its window after the reload.
                        foreach (DataGridView grid in Grids(module))
                            Assert.True(grid.IsHandleCreated, grid.Name);
                    }
                });
            }
            finally
            {
                // The handler is removed before the assertion, so a failing test leaves no handler
                // behind for the next one.
                Application.ThreadException -= record;
            }
            Assert.Empty(errors);
        }

        [Fact]
        public void ANameTypedInTheAreasGridAfterANewSetupIsKeptWhenTabMovesOn()
        {
            WithModule(module =>
            {
                using (Form form = new Form())
                {
                    form.Controls.Add(module);
                    form.Show();
                    module.LoadDefaultSetup();
                    DataGridView grid = null;
                    foreach (DataGridView g in Grids(module))
                        if (grid == null && g.Columns.Count > 0 && "lblAreaName".Equals(g.Columns[0].Tag)) grid = g;
                    Control page = grid;
                    while (!(page is ModulePage)) page = page.Parent;
                    module.Pages.Current = (ModulePage)page;
                    DataGridViewColumn sector = null;
                    foreach (DataGridViewColumn column in grid.Columns)
                        if ("lblSector1".Equals(column.Tag)) sector = column;
                    // No BeginEdit call comes before the text is set, so the test relies on the
                    // editing control being there as soon as the cell becomes current.
                    grid.CurrentCell = grid.Rows[0].Cells[sector.Index];
                    grid.EditingControl.Text = "Hall";
                    // the Tab key as the editing box hands it to the grid: the name committed
                    // resets the bound list
                    typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(grid, new object[] { Keys.Tab });
                    // After the commit resets the bound list, the current cell must still be in
                    // this grid, one column to the right, with the typed name kept in the sector
                    // cell.
                    Assert.Same(grid, grid.CurrentCell.DataGridView);
                    Assert.Equal(sector.Index + 1, grid.CurrentCell.ColumnIndex);
                    Assert.Equal("Hall", grid.Rows[0].Cells[sector.Index].Value);
                }
            });
        }

        /// <summary>
        /// Depth first: a grid is yielded before any grids nested inside it, and every child
        /// control is searched whether or not it is visible.
        /// </summary>
        internal static IEnumerable<DataGridView> Grids(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is DataGridView) yield return (DataGridView)child;
                foreach (DataGridView grid in Grids(child)) yield return grid;
            }
        }

        [Fact]
        public void AValueEditedOnABindingIsWrittenIntoTheSetupBytes()
        {
            WithModule(module =>
            {
                // Data is read before and after the edit, and every differing index is collected.
                byte[] before = module.Setup.Setup.Data;
                EditOutputFunction(module, 2);
                byte[] after = module.Setup.Setup.Data;

                List<int> changed = new List<int>();
                for (int i = 0; i < before.Length; i++)
                    if (before[i] != after[i]) changed.Add(i);
                // Exactly one byte may change, it must hold the value written, and the setup must
                // then count as modified.
                Assert.Single(changed);
                Assert.Equal(2, after[changed[0]]);
                Assert.True(module.Setup.IsModified);
            });
        }

        [Fact]
        public void AnEditedSetupSavedToAFileOpensAgainInTheModuleOfItsDevice()
        {
            // A unique temporary name keeps runs apart; the file is deleted in the outer finally
            // even if the module throws.
            string file = Path.Combine(Path.GetTempPath(), "hercola_" + Guid.NewGuid().ToString("N") + ".stp");
            try
            {
                WithModule(module =>
                {
                    EditOutputFunction(module, 3);
                    byte[] saved = module.Setup.Setup.Data;
                    ushort magic = module.Setup.Setup.Magic;
                    module.SaveSetup(file);
                    // Saving clears the modified flag.
                    Assert.False(module.Setup.IsModified);

                    FileDeviceSetup setup = new FileDeviceSetup(file);
                    // The device read back from the file must lead to this same module.
                    Assert.Equal(BASE_NAME, Manager.FindModule(setup.Device).BaseName);
                    module.LoadDefaultSetup();
                    // The factory default replaces the edited bytes, so the later equality shows
                    // the file's bytes came back and not the ones still in memory.
                    Assert.NotEqual(saved, module.Setup.Setup.Data);

                    module.Setup = setup;
                    Assert.Equal(saved, module.Setup.Setup.Data);
                    // Both the data and its magic value must come back from the file.
                    Assert.Equal(magic, module.Setup.Setup.Magic);
                });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ASetupSavedAsUserDefaultComesBackAsTheNextNewSetup()
        {
            WithModule(module =>
            {
                string file = module.Info.GetUserDefaultFileName();
                // Any user default already on disk is kept in memory and written back in the
                // finally, so the test leaves the user's file as it found it.
                byte[] kept = File.Exists(file) ? File.ReadAllBytes(file) : null;
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                // Deleting first makes sure the default loaded later is the one this test saved.
                File.Delete(file);
                try
                {
                    EditOutputFunction(module, 4);
                    byte[] edited = module.Setup.Setup.Data;
                    module.SaveUserDefaultSetup();

                    module.LoadDefaultSetup();
                    // LoadDefaultSetup must not pick up the saved user default, whereas
                    // LoadUserDefaultSetup must bring it back.
                    Assert.NotEqual(edited, module.Setup.Setup.Data);
                    module.LoadUserDefaultSetup();
                    Assert.Equal(edited, module.Setup.Setup.Data);
                    DataGridView grid = (DataGridView)module.Pages[2].Controls.Find("gridView_0", true)[0];
                    object output = ((BindingSource)grid.DataSource)[0];
                    // The restored value is also read back through the binding, so the page shows
                    // it and not only the bytes.
                    Assert.Equal((byte)4, TypeDescriptor.GetProperties(output)["FunctionId"].GetValue(output));
                }
                finally
                {
                    if (kept != null) File.WriteAllBytes(file, kept);
                    else File.Delete(file);
                }
            });
        }

        /// <summary>
        /// Open reads the file as a setup file; any other file fails there, and SetupManager shows
        /// that failure as its message.
        /// </summary>
        [Fact]
        public void AFileOfAnotherKindIsNotReadAsASetup()
        {
            ModuleInfo info = Manager.FindModule(BASE_NAME);
            // The module's own data file, found in its folder, serves as a file that is not a
            // setup; any exception type passes.
            Assert.ThrowsAny<Exception>(() => new FileDeviceSetup(Path.Combine(info.DirectoryPath, BASE_NAME + ".hdt")));
        }

        /// <summary>
        /// The main form's undo manager takes the module's setup and the page's modification source.
        /// </summary>
        [Fact]
        public void AnEditIsUndoneAndRedone()
        {
            WithModule(module =>
            {
                UndoManager<ModuleEditSource> undo = new UndoManager<ModuleEditSource>();
                // The undo manager is given the module's setup and, after the grid's cell has been
                // entered, the module's modification source.
                undo.Data = module.Setup;
                DataGridView grid = (DataGridView)module.Pages[2].Controls.Find("gridView_0", true)[0];
                module.Pages.Current = module.Pages[2];
                // OnCellEnter is protected, so the event a click into the first output cell would
                // raise is raised by reflection before the modification source is read.
                typeof(DataGridView).GetMethod("OnCellEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
                undo.ModificationSource = module.ModificationSource;

                byte[] before = module.Setup.Setup.Data;
                EditOutputFunction(module, 5);
                byte[] after = module.Setup.Setup.Data;
                Assert.True(module.Setup.IsModified);

                // Undo and Redo return what changed, and RefreshPages is given it so the pages
                // follow; the bytes must match the state before the edit, then after it again.
                module.RefreshPages(undo.Undo());
                Assert.Equal(before, module.Setup.Setup.Data);
                module.RefreshPages(undo.Redo());
                Assert.Equal(after, module.Setup.Setup.Data);
            });
        }

        internal static void WaitFor(Func<bool> done)
        {
            // Every wait in these tests goes through the communication tests' helper with the same
            // limit of 15000.
            CommunicationTests.WaitFor(done, 15000);
        }

        /// <summary>
        /// The session on the communication control's stand-in, handed to the module as the main
        /// form and SetupManager hand it on when the panel's version comes back.
        /// </summary>
        internal static CommunicationSession Connect(BrowserModule module)
        {
            // The session is handed to the module before it opens, as the main form does.
            CommunicationSession session = new CommunicationControl().CreateSession();
            module.Session = session;
            VersionEventArgs version = null;
            // The reply handler is attached before GetVersion is sent, so a quick reply is not
            // missed.
            session.System.OnGetVersion += delegate(VersionEventArgs args) { version = args; };
            session.Connect(new SerialSettings());
            WaitFor(() => session.IsOpen);
            session.System.GetVersion();
            WaitFor(() => version != null);
            // The device is built only from the reply's class and major and minor version, with
            // the extended version set the same, and is then given to OnConnect.
            Device panel = new Device();
            panel.Class = (uint)version.Class;
            panel.Version = new VersionData(version.Major, version.Minor);
            panel.ExtendedVersion = new VersionData(version.Major, version.Minor);
            module.OnConnect(panel);
            return session;
        }

        [Fact]
        public void TheStatusPageShowsThePanelsAreasZonesAndOutputs()
        {
            WithModule(module =>
            {
                CommunicationSession session = Connect(module);
                StatusModulePage page = (StatusModulePage)module.Pages[5];
                // Connecting makes the status page fetch the panel's status by itself; the test
                // waits for it and checks its length of 424 and that each of the three status
                // grids has rows.
                WaitFor(() => page.Status != null);
                Assert.Equal(424u, page.Status.Length);
                foreach (string name in new string[] { "dataGridAreaStatus", "dataGridZoneStatus", "dataGridOutputStatus" })
                    Assert.NotEqual(0, ((DataGridView)page.Controls.Find(name, true)[0]).Rows.Count);
                // The module is told about the disconnect before the session is closed.
                module.OnDisconnect();
                session.Disconnect();
            });
        }

        [Fact]
        public void HistoryReadFromThePanelIsSavedAndOpenedAgain()
        {
            string file = Path.Combine(Path.GetTempPath(), "hercola_" + Guid.NewGuid().ToString("N") + ".hst");
            // The Excel file sits beside the history file under the same name, and both are
            // deleted in the finally.
            string excel = Path.ChangeExtension(file, ".xls");
            try
            {
                WithModule(module =>
                {
                    CommunicationSession session = Connect(module);
                    HistoryModulePage page = (HistoryModulePage)module.Pages[6];
                    ((Button)page.Controls.Find("readButton", true)[0]).PerformClick();
                    WaitFor(() => page.History != null);
                    DataGridView grid = (DataGridView)page.Controls.Find("gridView", true)[0];
                    // The grid must show one row per 16-byte record of the history data.
                    Assert.Equal(page.History.Data.Length / 16, grid.Rows.Count);
                    byte[] read = page.History.Data;

                    // The history is saved with the module's supported device and opened from the
                    // file again.
                    new FileDeviceHistory(page.History, module.Info.SupportedDevice).Save(file);
                    FileDeviceHistory opened = new FileDeviceHistory(file);
                    module.LoadHistory(opened);
                    // LoadHistory must keep the opened object itself, show the same bytes and make
                    // the history page current.
                    Assert.Same(opened, page.History);
                    Assert.Equal(read, page.History.Data);
                    Assert.Same(page, module.Pages.Current);

                    // Exported as the Excel file menu exports it, through Jet's Excel driver (the OleDb stand-in).
                    object events = typeof(HistoryModulePage).GetProperty("HistoryEventsList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page, null);
                    typeof(HistoryModulePage).GetMethod("ExportToExcel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { excel, events });
                    using (FileStream xls = File.OpenRead(excel))
                    {
                        // NPOI reads the exported workbook back, and the sheet is looked up by its
                        // name.
                        NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(xls).GetSheet("Foglio1");
                        // LastRowNum is the index of the last row, counted from 0; it equals the
                        // grid's row count when row 0 holds headers and each event takes one row.
                        Assert.Equal(grid.Rows.Count, sheet.LastRowNum);
                        // The first event's description is expected in the third cell of the first
                        // row after the headers.
                        Assert.Equal(((List<GalleRex.History.HistoryEvent>)events)[0].Description.ToString(), sheet.GetRow(1).GetCell(2).StringCellValue);
                    }
                    session.Disconnect();
                });
            }
            finally
            {
                File.Delete(file);
                File.Delete(excel);
            }
        }

        [Fact]
        public void TheHistorysEventFilterListsTheModulesEventsAndKeepsTheCheckedOnes()
        {
            WithModule(module =>
            {
                HistoryModulePage page = (HistoryModulePage)module.Pages[6];
                // Three 16-byte records: offset 1 is 2, 3 and 2, and offsets 4 and 5 are 1 in
                // each.
                byte[] data = new byte[48];
                for (int i = 0; i < 3; i++)
                {
                    data[i * 16 + 1] = (byte)(i == 1 ? 3 : 2);
                    data[i * 16 + 4] = data[i * 16 + 5] = 1;
                }
                page.History = new DeviceHistory(data);
                CheckedListBox events = (CheckedListBox)page.Controls.Find("highlightCheckedListBox", true)[0];
                // The filter list must hold five entries once the history is set; only the entry
                // whose data is 3 is then checked.
                Assert.Equal(5, events.Items.Count);
                for (int i = 0; i < events.Items.Count; i++)
                    events.SetItemChecked(i, ((GalleRex.Localization.StringItem)events.Items[i]).Data.Equals(3u));
                DataGridView grid = (DataGridView)page.Controls.Find("gridView", true)[0];
                // Checking only that entry leaves a single row, the middle record, the one with 3
                // at offset 1, whose EventID is 3.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(3u, ((GalleRex.History.HistoryEvent)grid.Rows[0].DataBoundItem).EventID);
            });
        }

        /// <summary>
        /// Save for supervisor with the panel's 16 sectors split in two areas of eight: each sector
        /// is written with its own name.
        /// </summary>
        [Fact]
        public void SupervisorIniNamesEachSectorOfTwoAreasOfEight()
        {
            WithModule(module =>
            {
                object data = module.Setup.Setup;
                // The setup's sections are read by property name through reflection.
                Func<string, object> get = name => data.GetType().GetProperty(name).GetValue(data, null);
                ((GalleRex.Browsers.Devices.ByteArraySections.ByteElement)get("SectorPerArea")).Value = 1; // two areas of eight
                var names = (GalleRex.Browsers.Devices.ByteArraySections.StringNameSectionCollection)get("SectorName");
                var permissions = (GalleRex.Browsers.Devices.ByteArraySections.BitmapSectionCollection)get("UserPermissionGroup");
                for (int i = 0; i < 16; i++)
                {
                    // Names run from Sec01 to Sec16 through the "00" format, and every sector is
                    // also set in the first user permission group.
                    names[i].Value = "Sec" + (i + 1).ToString("00");
                    permissions[0][i] = true;
                }
                string file = Path.GetTempFileName();
                try
                {
                    // The INI file is written over the empty file that GetTempFileName creates.
                    module.Setup.SaveINIFile(file);
                    string[] lines = File.ReadAllLines(file);
                    Assert.Contains("ZONA1=Sec01", lines);
                    // ZONA9 is the first sector of the second area of eight, so the export must
                    // keep sector names per sector and not per area.
                    Assert.Contains("ZONA9=Sec09", lines);
                    Assert.Contains("ZONA16=Sec16", lines);
                }
                finally
                {
                    File.Delete(file);
                }
            });
        }

        /// <summary>
        /// A panel firmware package: header, firmware as Intel HEX records and voice file, in a zip
        /// under the package's password (the code's own constant).
        /// </summary>
        private static string PanelFirmwarePackage(ModuleInfo info, byte[] firmware, byte[] audio)
        {
            StringBuilder hex = new StringBuilder();
            // Writes the firmware as Intel HEX data records of up to 16 bytes; for 40 bytes these
            // are records of 16, 16 and 8 bytes at addresses 0, 16 and 32.
            for (int address = 0; address < firmware.Length; address += 16)
            {
                // Record fields in order: byte count, address high byte, address low byte, and
                // record type 0, which marks data.
                List<byte> record = new List<byte> { (byte)Math.Min(16, firmware.Length - address), (byte)(address >> 8), (byte)address, 0 };
                for (int i = address; i < address + record[0]; i++) record.Add(firmware[i]);
                byte sum = 0;
                foreach (byte b in record) sum += b;
                // The checksum byte is the two's complement of the byte sum, so all of a record's
                // bytes, the checksum included, add to 0 modulo 256.
                record.Add((byte)-sum);
                hex.Append(":" + BitConverter.ToString(record.ToArray()).Replace("-", "") + "\r\n");
            }
            // The end-of-file record closes the HEX text.
            hex.Append(":00000001FF\r\n");
            // The header names the three files and gives their CRCs from FileCheckSum; the device
            // class of 80 and the module's major version are what the test later expects back.
            string header = "[UpdateCommonData]\r\nUpdateVersion=8.1.0.0\r\nReleaseDate=2026-12-01\r\nDeviceName=Hercola\r\nDeviceType="
                + (int)info.SupportedDevice.Type + "\r\nDeviceClass=80\r\n[DeviceFirmwareFile]\r\nDeviceFileName=PANEL.HEX\r\nDeviceFileVersion="
                + info.ModuleVersion.MajorVersion + ".1.0.0\r\nDeviceFileCRC=" + FileCheckSum(firmware)
                + "\r\n[AudioFirmwareFile]\r\nAudioFileName=PANEL.MEM\r\nAudioFileVersion=1.0.0.0\r\nAudioFileCRC=" + FileCheckSum(audio) + "\r\n";
            string path = Path.Combine(Path.GetTempPath(), "panel" + Guid.NewGuid().ToString("N") + ".prg");
            // The zip is written under a password, with the header, the HEX text and the voice
            // data as its three entries.
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)))
            {
                zip.Password = "ZIP_PASSWORD_PLACEHOLDER";
                foreach (KeyValuePair<string, byte[]> entry in new Dictionary<string, byte[]> {
                    { "PANEL.FW", Encoding.ASCII.GetBytes(header) }, { "PANEL.HEX", Encoding.ASCII.GetBytes(hex.ToString()) }, { "PANEL.MEM", audio } })
                {
                    zip.PutNextEntry(new ZipEntry(entry.Key));
                    zip.Write(entry.Value, 0, entry.Value.Length);
                }
            }
            return path;
        }

        private static uint FileCheckSum(byte[] data)
        {
            uint sum = 0;
            foreach (byte b in data)
            {
                sum += b;
                // The carry out of 16 bits is folded back in; for example 0xFFF0 + 0x20 = 0x10010
                // becomes 0x0010 + 1 = 0x11. One byte added to a value of at most 0xFFFF stays
                // below 0x100FF, so testing bit 16 is enough.
                if ((sum & 0x10000) != 0) sum = (sum & 0xFFFF) + 1;
            }
            return sum;
        }

        /// <summary>
        /// Tools > Panel firmware update opens the module's wizard, whose communication control is
        /// given its authorization key first; the stand-in refuses every key, so the wizard stays
        /// closed, and the package check that its first pages run is tried from behind it.
        /// </summary>
        [Fact]
        public void PanelFirmwarePackageIsCheckedAndTheWizardStaysBehindTheControlsAuthorization()
        {
            WithModule(module =>
            {
                // The wizard's communication control refuses its key, so the call throws and no
                // wizard opens.
                Assert.Throws<CommunicationException>(() => module.FirmwareUpgrade());

                ModuleInfo info = module.Info;
                byte[] firmware = new byte[40];
                // Bytes go from 0xF0 upward and wrap in the cast: i = 16 gives (byte)0x100 = 0, so
                // the last byte is 0x17.
                for (int i = 0; i < firmware.Length; i++) firmware[i] = (byte)(0xF0 + i);
                string path = PanelFirmwarePackage(info, firmware, new byte[] { 1, 2, 3, 250 });
                // The package class is looked up by name in the assembly of the module's base type
                // and created through its parameterless constructor.
                Type packageType = module.GetType().BaseType.Assembly.GetType("GalleRex.Browsers.GallerexHercola.Wizards.FirmwareUpdate.FirmwareUpdatePackage");
                object package = Activator.CreateInstance(packageType);
                Func<string, object> get = name => packageType.GetProperty(name).GetValue(package, null);
                try
                {
                    Assert.True((bool)packageType.GetMethod("LoadUpdatePackage").Invoke(package, new object[] { path }));
                    Assert.Equal(80u, ((Device)get("DeviceData")).Class);
                    Assert.Equal(info.SupportedDevice.Type, ((Device)get("DeviceData")).Type);
                    Assert.Equal(info.ModuleVersion.MajorVersion, ((VersionData)get("DeviceFileVersion")).MajorVersion);
                    // The firmware read back from the HEX records must equal the bytes written,
                    // and both CRCs must match those in the header.
                    Assert.Equal(firmware, packageType.GetMethod("DeviceFirmwareData").Invoke(package, null));
                    Assert.True((bool)get("IsDeviceFileCrcCorrect"));
                    Assert.True((bool)get("IsAudioFileCrcCorrect"));

                    // A firmware line whose own checksum is wrong fails the package's check.
                    string packageDir = (string)packageType.GetField("_updatePackageDir", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(package);
                    // In this record the bytes before the checksum add to 2, so its checksum byte
                    // should be 0xFE, not 0xFF.
                    File.WriteAllText(Path.Combine(packageDir, "PANEL.HEX"), ":0100000001FF\r\n:00000001FF\r\n");
                    Assert.False((bool)get("IsDeviceFileCrcCorrect"));
                }
                finally
                {
                    // The unpacked folder and the zip are both removed whether the checks pass or
                    // not.
                    packageType.GetMethod("DeletePackageDir").Invoke(package, null);
                    File.Delete(path);
                }
            });
        }
    }
}
