/*
 * Drives library dialogs and controls that the panel module never opens. Each test builds its
 * form, shows it, operates it through PerformClick or property setters, and waits with
 * CommunicationTests.WaitFor for the bus work that runs asynchronously. It then asserts on
 * controls looked up by name. Tests that need a bus get a session from CommunicationTests.Connect,
 * and tests that need a module run inside ModuleTests.WithModule. The "Modules" collection keeps
 * xUnit from running these tests in parallel with other classes of that collection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.Browsers.Config;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Forms;
using GalleRex.Browsers.Forms.Device485Management;
using GalleRex.Browsers.Modules;
using MultiDRX;
using MultiDRX.Devices485.Devices;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The library's dialogs that the panel module never opens, on the stand-in, made as the
    /// LibraryDialogs example makes them.
    /// </summary>
    [Collection("Modules")]
    public class LibraryDialogsTests
    {
        static T Find<T>(Control owner, string name) where T : Control
        {
            // The search covers all nested children and takes the first match; a name that is not
            // there makes the [0] index throw, which fails the test.
            return (T)owner.Controls.Find(name, true)[0];
        }

        /// <summary>The module's bus devices, a protected member of the module.</summary>
        static Devices485Manager Devices485(BrowserModule module)
        {
            module.Session = CommunicationTests.Connect(new CommunicationControl());
            // The session is assigned before the non-public property is read, so the manager is
            // taken from a module that is already connected.
            return (Devices485Manager)typeof(BrowserModule).GetProperty("Devices485Manager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(module, null);
        }

        /// <summary>Reads over every device of the module's bus, absent ones too, take longer than one wait.</summary>
        const int LONG_WAIT = 60000;

        [Fact]
        public void TheGatewaysInformationShowsTheVersionsItReportsOutOfItsBootloader()
        {
            GatewayNGTRX gateway = new GatewayNGTRX(1);
            gateway.Session = CommunicationTests.Connect(new CommunicationControl());
            using (GatewayNGTRXInfoFormPanel form = new GatewayNGTRXInfoFormPanel(gateway))
            {
                form.Show();
                Label bootloader = Find<Label>(form, "lblVersioneBootloaderValue");
                // Only the bootloader label is awaited; the two version labels are asserted right
                // after it, so they must be filled no later than it.
                CommunicationTests.WaitFor(() => bootloader.Text == "v1.0");
                Assert.Equal("v1.0", Find<Label>(form, "lblVersioneValue").Text);
                Assert.Equal("v1.0", Find<Label>(form, "lblVersioneRadioValue").Text);
                // Once versions are reported, the bootloading panel is hidden and the version
                // panel is shown.
                Assert.False(Find<Panel>(form, "pnlBootloading").Visible);
                Assert.True(Find<Panel>(form, "pnlVersion").Visible);
                form.Close();
            }
        }

        /// <summary>A module's statistics of one remote: packets, retransmitted, lost (big-endian) and its signal bar.</summary>
        class RemoteStatistics : NGTRXStatisticsForm, INGTRXStatistics, INGTRXStatWrapper
        {
            public RemoteStatistics(BrowserModule module) : base(module, ModelNGTRX.AtlanteNGTR) { }
            protected override uint MemoryOffset { get { return 0; } set { } }
            /// <summary>
            /// Nine bytes from offset 0, matching the layout that GetStats decodes.
            /// </summary>
            protected override uint MemoryLength { get { return 9; } set { } }
            protected override string GetUserName(int index) { return "user"; }
            protected override INGTRXStatistics GetStats(byte[] data)
            {
                // Big-endian: the bytes 00 00 01 02 give 258. The cast to uint keeps the bit
                // pattern when the top byte is 0x80 or more.
                Total = (uint)(data[0] << 24 | data[1] << 16 | data[2] << 8 | data[3]);
                // Bytes 01 2C give 300; Loss below is decoded the same way from bytes 6 and 7.
                Retransmission = (ushort)(data[4] << 8 | data[5]);
                Loss = (ushort)(data[6] << 8 | data[7]);
                RssiBar = data[8];
                return this;
            }
            /// <summary>
            /// A single remote: every index returns this object, and Count is 1, so the grid gets
            /// one row.
            /// </summary>
            public INGTRXStatWrapper this[int index] { get { return this; } }
            public uint Count { get { return 1; } }
            public byte RssiBar { get; private set; }
            public uint Total { get; set; }
            public ushort Retransmission { get; set; }
            public ushort Loss { get; set; }
        }

        [Fact]
        public void TheStatisticsShowTheCountersThatThePanelKeepsOfItsGateway()
        {
            ModuleTests.WithModule(module =>
            {
                module.Session = CommunicationTests.Connect(new CommunicationControl());
                using (RemoteStatistics form = new RemoteStatistics(module))
                {
                    form.Show();
                    DataGridView grid = Find<DataGridView>(form, "dataGridViewStat");
                    CommunicationTests.WaitFor(() => grid.Rows.Count == 1);
                    // The cell holds a uint, so the expected value must be 0u; a boxed int 0 would
                    // not equal it.
                    Assert.Equal(0u, grid.Rows[0].Cells[NGTRXStatisticsForm.TOTAL_INDEX].Value);
                    // With zero packets the loss column shows zero lost and a 0% share.
                    Assert.Equal("0 ( 0% )", grid.Rows[0].Cells[NGTRXStatisticsForm.LOSS_INDEX].Value);
                    form.Close();
                }
            });
        }

        /// <summary>
        /// Detect devices reads every RiverTH of the module's setup, sixteen addresses of four
        /// inputs over the panel's 32 zones; the stand-in's RiverTH at address 1 gives its readings.
        /// </summary>
        [Fact]
        public void TheAnalogValuesOfTheBussRiverTHAreReadOverThePanelsZones()
        {
            ModuleTests.WithModule(module =>
            {
                Device485AnalogValues values = new Device485AnalogValues();
                // The zone count and the first serial zone index decide which panel zones the
                // detection reads.
                values.PanelZoneCount = module.GetZoneCount();
                values.FirstPanelSerialZoneIndex = module.GetFirstSerialZoneIndex();
                values.DevicesManager = Devices485(module);
                using (Form form = new Form())
                {
                    form.Controls.Add(values);
                    form.Show();
                    Button detect = Find<Button>(values, "btnDiagnosticDetect");
                    detect.PerformClick();
                    // The detect button stays disabled while the detection runs, so its
                    // re-enabling marks the end; LONG_WAIT allows for addresses that do not
                    // answer.
                    CommunicationTests.WaitFor(() => detect.Enabled, LONG_WAIT);
                    DataGridView grid = Find<DataGridView>(values, "dataGridViewDiagnostic");
                    Assert.Equal("+21.5°C", grid.Rows[0].Cells["RiverTH"].Value);
                    Assert.Equal("-4.5°C", grid.Rows[2].Cells["RiverTH"].Value);
                }
            });
        }

        /// <summary>With no RiverTH on the bus the grid holds only the inputs' names; selecting one shows no address.</summary>
        [Fact]
        public void TheAnalogValuesWithoutRiverTHSelectAnInputsName()
        {
            // An empty collection means no RiverTH is on the bus.
            Devices485Manager devices = new Devices485Manager(false);
            devices.Collection = new Devices485Collection();
            Device485AnalogValues values = new Device485AnalogValues();
            values.DevicesManager = devices;
            using (Form form = new Form())
            {
                form.Controls.Add(values);
                form.Show();
                DataGridView grid = Find<DataGridView>(values, "dataGridViewDiagnostic");
                // The row holds only an input name and no device data.
                grid.Rows.Add("Input 1");
                // Moving the current cell runs the grid's selection handling, which must keep the
                // address group hidden for such a row.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Assert.False(Find<GroupBox>(values, "groupBoxAddress").Visible);
            }
        }

        [Fact]
        public void TheDiagnosticsWaitingFormShowsItsProgressAndItsAbortStopsTheDiagnosticAndClosesIt()
        {
            ModuleTests.WithModule(module =>
            {
                // The diagnostic covers zones 0 through zoneCount - 1.
                Devices485Manager diagnostic = Devices485(module).GetDiagnosticManager(0, (int)module.GetZoneCount() - 1, 0);
                int total = diagnostic.GetDiagnosticTotal(), done = 0;
                List<Device485ReportItem> report = null;
                using (Device485DiagnosticWaitingForm waiting = new Device485DiagnosticWaitingForm())
                {
                    Button abort = Find<Button>(waiting, "btnAbort");
                    Label progress = Find<Label>(waiting, "labelWait");
                    diagnostic.BeforeDiagnosticDevice += delegate
                    {
                        // The percent uses done before the increment. With total 16, the first
                        // device shows 0%. The eighth shows 7 * 100 / 16 = 43%, and done becomes
                        // 8, which equals 16 / 2, so abort is clicked. This is what the asserts at
                        // the end expect: "43%" and 8 reported devices.
                        waiting.SetValue(done++ * 100 / total);
                        if (done == total / 2) abort.PerformClick();
                    };
                    diagnostic.DiagnosticDeviceCompleted += delegate(object sender, ReportEventArgs e)
                    {
                        report = e.Devices;
                        // Closing the waiting form in the completion handler is why it must no
                        // longer be visible at the end.
                        waiting.Close();
                    };
                    // The form's abort event is forwarded to the manager, so clicking the button
                    // stops the diagnostic.
                    waiting.AbortDiagnosticSelected += delegate { diagnostic.AbortRequest(); };
                    waiting.Show();
                    diagnostic.PerformDiagnostic();
                    // The completion handler sets report, so a non-null report means the
                    // diagnostic finished after the abort.
                    CommunicationTests.WaitFor(() => report != null, LONG_WAIT);
                    Assert.Equal((total / 2 - 1) * 100 / total + "%", progress.Text);
                    Assert.Equal(total / 2, report.Count);
                    Assert.False(waiting.Visible);
                }
            });
        }

        [Fact]
        public void TheComboListsTheProfilesWithItsCustomOneWhoseFormHandsBackTheProfileEditedInIt()
        {
            using (Form form = new Form())
            {
                SimBalanceCustomProfileCombo combo = new SimBalanceCustomProfileCombo();
                form.Controls.Add(combo);
                form.Show();
                ComboBox profiles = Find<ComboBox>(combo, "cmbDialerSimBalanceCheckProfile");
                // The profiles that are not obsolete, plus one entry for the custom profile.
                Assert.Equal(Settings.Default.SimBalanceCheckProfiles.StringItemListWithoutObsolete.Length + 1, profiles.Items.Count);
                // The last entry is the custom one, and selecting it shows "Custom profile".
                profiles.SelectedIndex = profiles.Items.Count - 1;
                Assert.Equal("Custom profile", combo.Text);
                SimBalanceCheckProfile edited = null;
                // The handler runs inside the PerformClick further down, so edited is set before
                // the asserts that follow that click.
                combo.CustomProfileClick += delegate
                {
                    using (SimBalanceCustomProfileForm profileForm = new SimBalanceCustomProfileForm())
                    {
                        profileForm.Profile.OutNum = "4916";
                        profileForm.UpdateGUI();
                        // Shown modeless with the combo's form as owner, so the test keeps
                        // running; the Ok click sets DialogResult.
                        profileForm.Show(form);
                        Assert.Equal("4916", Find<TextBox>(profileForm, "txtGsmSimOutNumber").Text);
                        Find<TextBox>(profileForm, "txtGsmSendCredStr").Text = "CREDIT";
                        Find<Button>(profileForm, "btnGsmProfileOk").PerformClick();
                        Assert.Equal(DialogResult.OK, profileForm.DialogResult);
                        edited = profileForm.Profile;
                    }
                };
                Find<Button>(combo, "btnDialerSimBalanceCustomProfile").PerformClick();
                Assert.Equal("4916", edited.OutNum);
                Assert.Equal("CREDIT", edited.StringToSend);
                // Hiding the custom entry leaves exactly the non-obsolete profiles in the list.
                combo.CustomProfileVisible = false;
                Assert.Equal(profiles.Items.Count, Settings.Default.SimBalanceCheckProfiles.StringItemListWithoutObsolete.Length);
            }
        }

        /// <summary>
        /// A panel's profile that the list lacks shows as not supported; the custom entry, the last
        /// one once the list is open, is picked over it.
        /// </summary>
        [Fact]
        public void TheCustomProfilePickedOverOneNotSupportedIsTaken()
        {
            using (Form form = new Form())
            {
                SimBalanceCustomProfileCombo combo = new SimBalanceCustomProfileCombo();
                form.Controls.Add(combo);
                form.Show();
                SimBalanceExtendedComboBox profiles = Find<SimBalanceExtendedComboBox>(combo, "cmbDialerSimBalanceCheckProfile");
                // A profile id that the list lacks is shown as not supported.
                profiles.SelectedData = SimBalanceExtendedComboBox.INVALID_PROFILE_ID;
                // OnDropDown is protected and is invoked to open the list as a user would; after
                // that the custom entry is the last item.
                typeof(ComboBox).GetMethod("OnDropDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(profiles, new object[] { EventArgs.Empty });
                int custom = profiles.Items.Count - 1;
                profiles.SelectedIndex = custom;
                // Closing the list after picking custom must keep that choice, leave the custom
                // button visible, and keep the item count at custom + 1.
                typeof(ComboBox).GetMethod("OnDropDownClosed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(profiles, new object[] { EventArgs.Empty });
                Assert.True(Find<Button>(combo, "btnDialerSimBalanceCustomProfile").Visible);
                Assert.Equal(custom + 1, profiles.Items.Count);
            }
        }
    }
}
