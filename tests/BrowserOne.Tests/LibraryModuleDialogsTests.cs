using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.Browsers;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Forms.Device485Management;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;
using MultiDRX;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The library's module dialogs that the panel module never opens, set up by the panel module
    /// as a module that uses them would (examples/LibraryDialogs plays the same part).
    /// </summary>
    [Collection("Modules")]
    public class LibraryModuleDialogsTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static void WriteEprom(Device485Item item, byte[] setup)
        {
            bool written = false;
            EventHandler<CommunicationEventArgs> done = delegate { written = true; };
            item.Device.EPROMWriteCompleted += done;
            item.Device.WriteEprom(setup);
            CommunicationTests.WaitFor(() => written);
            item.Device.EPROMWriteCompleted -= done;
        }

        /// <summary>
        /// The module's Sensorone at address 1 on the test page, shown over the module: it reads
        /// the stand-in's Sensorone when the page is entered and on Read setup. A preset setup read
        /// over a custom one selects its range and sensitivity, where Mono raised a change to no
        /// item as the custom item was removed.
        /// </summary>
        [Fact]
        public void TheSensoroneTestPageReadsTheStandInsSensoroneAndShowsItsPresets()
        {
            ModuleTests.WithModule(module =>
            {
                module.Session = CommunicationTests.Connect(new CommunicationControl());
                SensoroneTestPage page = new SensoroneTestPage(module, "SensoroneTest", null, module.GetZoneCount());
                module.Pages.Add(page);
                Device485Item sensorone = module.Setup.Devices485.GetDevice("Tres", 1);
                page.Devices = new List<Device485Item> { sensorone };
                page.UpdateSetupData(new List<string> { "Sensorone (1)" }, new List<string> { "Sensorone" }, new List<bool> { true });
                page.Connected = true;
                SensoroneSetup custom = new SensoroneSetup(SensoroneSetup.GetDefaultSetup(1, 1));
                custom.MwThreshold.Value = 8;
                custom.Integration[0] = 6;
                WriteEprom(sensorone, custom.Data);

                using (Form window = new Form())
                {
                    module.Dock = DockStyle.Fill;
                    window.Controls.Add(module);
                    window.Show();
                    Application.DoEvents();
                    ComboBox range = Field<ComboBox>(page, "cmbPlotRange");
                    ComboBox sensitivity = Field<ComboBox>(page, "cmbPlotSensibility");
                    module.Pages.Current = page;
                    CommunicationTests.WaitFor(() => page.Setup.MwThreshold.Value == 8 && !WaitThread.IsRunning());
                    Assert.Equal("Custom", range.SelectedItem.ToString());
                    Assert.Equal("Custom", sensitivity.SelectedItem.ToString());
                    Assert.Equal("Marca dispositivo: GALLEREX", Field<Control>(page, "lblMarca").Text);

                    WriteEprom(sensorone, SensoroneSetup.GetDefaultSetup(1, 1));
                    Field<Button>(page, "buttonReadSetup").PerformClick();
                    CommunicationTests.WaitFor(() => page.Setup.MwThreshold.Value != 8 && !WaitThread.IsRunning());
                    Assert.Equal("50%", range.SelectedItem.ToString());
                    Assert.NotEqual("Custom", sensitivity.SelectedItem.ToString());
                }
            });
        }

        /// <summary>
        /// A module that adds the Sensorone test page: the panel module, which gives the print
        /// tables that the test's log holds; it has none of them (null, as the log accepts).
        /// </summary>
        class SensoroneTestModule : GalleRex.Browsers.Hercola.BrowserHercola
        {
            public SensoroneTestModule() : base(ModuleTests.Manager.FindModule("GalleRex.Browsers.Hercola").DirectoryPath, "en") { }

            public override GalleRex.Browsers.Printing.ModulePagePrintTableSection BuildPrintTable(int page, int index) { return null; }
        }

        /// <summary>
        /// Start test on the test page polls the stand-in's Sensorone, which the panel arms for a
        /// test, over its bus: its readings show and the test goes on (a cycle under 10 ms, an
        /// answer with no bus time, ends it); Stop test writes its log.
        /// </summary>
        [Fact]
        public void TheSensoroneTestPagesStartTestPollsTheStandInsSensorone()
        {
            using (BrowserModule module = new SensoroneTestModule())
            using (Form window = new Form())
            {
                module.Session = CommunicationTests.Connect(new CommunicationControl());
                SensoroneTestPage page = new SensoroneTestPage(module, "SensoroneTest", null, module.GetZoneCount());
                module.Pages.Add(page);
                page.Devices = new List<Device485Item> { module.Setup.Devices485.GetDevice("Tres", 1) };
                page.UpdateSetupData(new List<string> { "Sensorone (1)" }, new List<string> { "Sensorone" }, new List<bool> { true });
                page.Connected = true;
                module.Dock = DockStyle.Fill;
                window.Controls.Add(module);
                window.Show();
                module.Pages.Current = page;
                CommunicationTests.WaitFor(() => !WaitThread.IsRunning());

                Field<Button>(page, "buttonStartTest").PerformClick();
                CommunicationTests.WaitFor(() => page.Grids[0].Rows[0].Cells["MaxMW"].Value != null);
                Assert.Equal(8, page.Grids[0].Rows[0].Cells["MaxMW"].Value);
                Assert.False(Field<Button>(page, "buttonStartTest").Enabled);
                Field<Button>(page, "buttonStopTest").PerformClick();
                string log = (string)typeof(SensoroneTestPage).GetProperty("FileName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page, null) + ".log";
                Assert.Contains("Max MW: 8", System.IO.File.ReadAllText(log));
            }
        }

        /// <summary>
        /// The module as ModuleTests creates it, made the current module; the boxes the 485
        /// forms open are closed once no wait window runs, but the diagnostic's range form, which
        /// is accepted.
        /// </summary>
        static void WithCurrentModule(Action<BrowserModule> test)
        {
            Timer answer = new Timer();
            answer.Interval = 100;
            answer.Tick += delegate
            {
                foreach (Form form in new List<Form>(EnumerateForms()))
                    if (form is Device485DiagnosticSelectionForm) form.DialogResult = DialogResult.OK;
                    else if (form.Modal && !WaitThread.IsRunning()) form.Close();
            };
            answer.Start();
            MethodInfo create = typeof(ModulesManager).GetMethod("CreateModule", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo current = typeof(ModulesManager).GetProperty("CurrentModule").GetSetMethod(true);
            BrowserModule module = (BrowserModule)create.Invoke(ModuleTests.Manager, new object[] { ModuleTests.Manager.FindModule("GalleRex.Browsers.Hercola") });
            try
            {
                test(module);
            }
            finally
            {
                answer.Dispose();
                current.Invoke(ModulesManager.Manager, new object[] { null });
                module.Dispose();
            }
        }

        static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form form in Application.OpenForms) yield return form;
        }

        /// <summary>
        /// Read 485 devices with the module's advanced 485 management on: the advanced form reads
        /// and writes the bus and runs its diagnostic, each to its report. The bus holds devices
        /// that have no bar on that form (siren, power supply, Nebula), which stopped the read at
        /// the first of them; the diagnostic's inputs with no device show no image, where Mono
        /// painted its missing-image icon.
        /// </summary>
        [Fact]
        public void TheAdvanced485FormReadsWritesAndDiagnosesTheBus()
        {
            WithCurrentModule(module =>
            {
                // turned on as a module turns it on, before it is the current module
                module.Advanced485ManagementEnabled = true;
                module.Session = CommunicationTests.Connect(new CommunicationControl());
                typeof(ModulesManager).GetProperty("CurrentModule").GetSetMethod(true).Invoke(ModulesManager.Manager, new object[] { module });
                using (Form window = new Form())
                {
                    window.Controls.Add(module);
                    window.Show();
                    module.Device485FormShowAdvancedForm();
                    Form form = (Form)Field<IDevice485Form>(typeof(BrowserModule).GetField("_device485FormManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(module), "_currentForm");
                    try
                    {
                        Button read = Field<Button>(form, "buttonRead");
                        read.PerformClick();
                        CommunicationTests.WaitFor(() => read.Enabled);
                        Assert.Contains("Operation completed", form.Text);
                        Assert.Equal("Devices read: 1", Field<Device485Control>(form, "device485ControlSensor").ProgressBarText);

                        Assert.True(module.Write485Setup());
                        CommunicationTests.WaitFor(() => read.Enabled);
                        Assert.Contains("Operation completed", form.Text);

                        Field<Button>(form, "buttonDiagnostic").PerformClick();
                        D485DiagnosticForm diagnostic = null;
                        CommunicationTests.WaitFor(() =>
                        {
                            foreach (Form open in EnumerateForms())
                                if (open is D485DiagnosticForm && open.Visible) diagnostic = (D485DiagnosticForm)open;
                            return diagnostic != null && !WaitThread.IsRunning();
                        });
                        // its wait window, stopped while its box of devices not read was up, is gone
                        Assert.False(((Form)typeof(WaitThread).GetField("_waitForm", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Visible);
                        DataGridView grid = Field<DataGridView>(diagnostic, "dataGridViewDiagnostic");
                        // the Sensorone at address 1 answers, on the bus's first input (row 0)
                        Assert.Equal(16, ((Image)grid.Rows[0].Cells["Tres"].Value).Width);
                        foreach (DataGridViewRow row in grid.Rows)
                            for (int i = 1; i < grid.ColumnCount; i++)
                                Assert.IsAssignableFrom<Image>(row.Cells[i].FormattedValue);
                        diagnostic.Close();
                    }
                    finally
                    {
                        form.Close();
                        module.Advanced485ManagementEnabled = false;
                        Application.DoEvents();
                    }
                }
            });
        }
    }
}
