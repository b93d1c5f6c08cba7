// LibraryDialogs: a short example that plays a panel module's part and opens one of the dialogs of
// the library (part 001) that the panel module never opens. It adds nothing to the program.
// Start: MONO_IOMAP=all mono bin/LibraryDialogs.exe <name>, the names below.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;
using MultiDRX;
using MultiDRX.Settings;

namespace GalleRex.Browsers.Examples
{
    static class LibraryDialogs
    {
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form dialog = null;
            switch (args.Length > 0 ? args[0] : string.Empty)
            {
                // power485, siren485, nebula
                case "power485":
                    // the module shows the power supply's page only in the program's test mode (Ctrl+Alt+T)
                    dialog = Device485Page(item => { ModulesManager.Manager.CurrentModule.EnableTestMode(); return new GalleRex.Browsers.Forms.Power485FormPanel(item); }, "PowerSupply485");
                    break;
                case "siren485":
                    dialog = Device485Page(item => new GalleRex.Browsers.Forms.Siren485FormPanel(item), "Leda485");
                    break;
                case "nebula":
                    dialog = Device485Page(item => new GalleRex.Browsers.Forms.NebulaFormPanel(item), "Nebula");
                    break;

                // ngtrx-info, ngtrx-statistics, analog-values, diagnostic-wait
                case "ngtrx-info":
                    MultiDRX.Devices485.Devices.GatewayNGTRX gateway = new MultiDRX.Devices485.Devices.GatewayNGTRX(1);
                    gateway.Session = Connect();
                    dialog = new Forms.GatewayNGTRXInfoFormPanel(gateway);
                    break;
                case "ngtrx-statistics":
                    dialog = new NgtrxStatistics(LoadModule());
                    break;
                case "analog-values":
                    dialog = AnalogValues(LoadModule());
                    break;
                case "diagnostic-wait":
                    dialog = DiagnosticWaiting(LoadModule());
                    break;

                // sim-balance, sensorone-test
                case "sim-balance":
                    dialog = SimBalanceProfiles();
                    break;

                case "sensorone-test":
                    ModulesManager.Manager.LoadAvailableModules();
                    BrowserModule module = new SensoroneTestModule(ModulesManager.Manager.FindModule("GalleRex.Browsers.Hercola").DirectoryPath);
                    module.Session = Connect();
                    dialog = SensoroneTestPageOverModule(module);
                    break;

                // advanced485
                case "advanced485":
                    dialog = Advanced485Management();
                    break;

            }
            if (dialog == null)
            {
                Console.Error.WriteLine("LibraryDialogs power485|siren485|nebula|ngtrx-info|ngtrx-statistics|analog-values|diagnostic-wait|sim-balance|sensorone-test|advanced485");
                return 1;
            }
            Application.Run(dialog);
            return 0;
        }

        /// <summary>A line on the communication control, opened as the program opens it.</summary>
        static CommunicationSession Connect()
        {
            CommunicationSession session = new CommunicationControl().CreateSession();
            bool done = false;
            session.OnConnect += delegate { done = true; };
            session.Connect(new SerialSettings());
            while (!done) Application.DoEvents();
            return session;
        }

        /// <summary>The panel module, loaded through ModulesManager from the Modules folder beside this program, on a line.</summary>
        static BrowserModule LoadModule()
        {
            ModulesManager.Manager.LoadAvailableModules();
            ModulesManager.Manager.LoadModule("GalleRex.Browsers.Hercola");
            BrowserModule module = ModulesManager.Manager.CurrentModule;
            module.Session = Connect();
            return module;
        }

        /// <summary>The module's manager of its bus's devices, which a module holds as a protected member.</summary>
        static Devices485Manager ModuleDevices485(BrowserModule module)
        {
            System.Reflection.PropertyInfo manager = typeof(BrowserModule).GetProperty("Devices485Manager", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return (Devices485Manager)manager.GetValue(module, null);
        }

        /// <summary>The analog values of the bus's devices, over the module's zones, in a window.</summary>
        static Form AnalogValues(BrowserModule module)
        {
            Forms.Device485Management.Device485AnalogValues values = new Forms.Device485Management.Device485AnalogValues();
            values.PanelZoneCount = module.GetZoneCount();
            values.FirstPanelSerialZoneIndex = module.GetFirstSerialZoneIndex();
            values.DevicesManager = ModuleDevices485(module);
            values.Dock = DockStyle.Fill;
            Form form = new Form();
            form.Text = "Device485AnalogValues";
            form.ClientSize = values.Size;
            form.Controls.Add(values);
            values.StringManager.SetControlText(form);
            return form;
        }

        /// <summary>
        /// The diagnostic of the module's bus over all its zones, as the advanced 485 management runs it,
        /// with the waiting form showing its progress: an abort stops it, and it closes when the diagnostic ends.
        /// </summary>
        static Form DiagnosticWaiting(BrowserModule module)
        {
            int first = (int)module.GetFirstSerialZoneIndex();
            Devices485Manager diagnostic = ModuleDevices485(module).GetDiagnosticManager(first, first + (int)module.GetZoneCount() - 1, first);
            int total = diagnostic.GetDiagnosticTotal(), done = 0;
            Forms.Device485Management.Device485DiagnosticWaitingForm waiting = new Forms.Device485Management.Device485DiagnosticWaitingForm();
            diagnostic.BeforeDiagnosticDevice += delegate { waiting.SetValue(done++ * 100 / total); };
            diagnostic.DiagnosticDeviceCompleted += delegate(object sender, ReportEventArgs e)
            {
                Console.WriteLine("Diagnostic: {0} of {1} devices reported", e.Devices.Count, total);
                waiting.SetValue(100);
                waiting.Close();
            };
            waiting.AbortDiagnosticSelected += delegate { diagnostic.AbortRequest(); };
            waiting.Shown += delegate { diagnostic.PerformDiagnostic(); };
            return waiting;
        }

        /// <summary>
        /// The SIM balance profiles' combo in a window; its custom entry's edit button opens the custom
        /// profile's form on the profile it holds (the last one edited), and OK hands the edited one back.
        /// </summary>
        static Form SimBalanceProfiles()
        {
            Forms.SimBalanceCustomProfileCombo combo = new Forms.SimBalanceCustomProfileCombo();
            Label edited = new Label();
            edited.SetBounds(12, 48, 400, 60);
            combo.Location = new System.Drawing.Point(12, 12);
            Form form = new Form();
            form.Text = "SimBalanceCustomProfileCombo";
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ClientSize = new System.Drawing.Size(420, 120);
            form.Controls.Add(combo);
            form.Controls.Add(edited);
            combo.StringManager.SetControlText(form);
            Forms.SimBalanceCustomProfileForm profileForm = new Forms.SimBalanceCustomProfileForm();
            combo.CustomProfileClick += delegate
            {
                profileForm.UpdateGUI();
                if (profileForm.ShowDialog(form) != DialogResult.OK) return;
                Config.SimBalanceCheckProfile custom = profileForm.Profile;
                edited.Text = string.Format("{0}: out {1}, in {2}, send '{3}', search '{4}', low credit {5}",
                    custom.Description, custom.OutNum, custom.InNum, custom.StringToSend, custom.StringToSearch, custom.LowCredit);
                Console.WriteLine(edited.Text);
            };
            return form;
        }

        /// <summary>
        /// The statistics of the remotes that the panel keeps from its radio gateway, in its memory 88,
        /// read as a module reads them: per remote its packets (four bytes), retransmitted and lost packets
        /// (two bytes each) and its signal bar (one byte), big-endian.
        /// </summary>
        class NgtrxStatistics : Forms.NGTRXStatisticsForm, Forms.INGTRXStatistics
        {
            const int REMOTES = 8, SIZE = 9;
            readonly List<Forms.INGTRXStatWrapper> _remotes = new List<Forms.INGTRXStatWrapper>();

            public NgtrxStatistics(BrowserModule module) : base(module, Forms.ModelNGTRX.AtlanteNGTR) { }

            protected override uint MemoryOffset { get { return 0; } set { } }
            protected override uint MemoryLength { get { return REMOTES * SIZE; } set { } }
            protected override string GetUserName(int index) { return Module.StringManager.GetString("GNR_User") + " " + (index + 1); }

            protected override Forms.INGTRXStatistics GetStats(byte[] data)
            {
                _remotes.Clear();
                for (int i = 0; i < REMOTES; i++) _remotes.Add(new Remote(data, i * SIZE));
                return this;
            }

            public Forms.INGTRXStatWrapper this[int index] { get { return _remotes[index]; } }
            public uint Count { get { return (uint)_remotes.Count; } }

            class Remote : Forms.INGTRXStatWrapper
            {
                public Remote(byte[] data, int o)
                {
                    Total = (uint)(data[o] << 24 | data[o + 1] << 16 | data[o + 2] << 8 | data[o + 3]);
                    Retransmission = (ushort)(data[o + 4] << 8 | data[o + 5]);
                    Loss = (ushort)(data[o + 6] << 8 | data[o + 7]);
                    RssiBar = data[o + 8];
                }
                public byte RssiBar { get; private set; }
                public uint Total { get; set; }
                public ushort Retransmission { get; set; }
                public ushort Loss { get; set; }
            }
        }

        /// <summary>
        /// The device page (power485, siren485, nebula) on the item at address 1 of the collection of the module's
        /// Devices485Manager (the module's setup), added there as the module adds its own where it holds none, with
        /// its factory setup (blank for the Nebula, which has none). Once closed, the page is opened again on the
        /// same item, which shows what was written read back from the device.
        /// </summary>
        static Form Device485Page(Func<Device485Item, Form> page, string productName)
        {
            Devices485Collection devices = LoadModule().Setup.Devices485;
            if (devices.GetDevice(productName, 1) == null)
            {
                MultiDRX.Devices485.Device485 device = MultiDRX.Devices485.Device485.CreateDevice(productName, 1);
                byte[] setup = GalleRex.Browsers.Config.Settings.Default.Device485Setups.GetDefaultSetupByProductName(productName);
                devices.Add(device, setup ?? new byte[device.EpromLength]);
            }
            Device485Item item = devices.GetDevice(productName, 1);
            Form dialog = page(item);
            dialog.FormClosed += delegate { dialog.Hide(); page(item).ShowDialog(); };
            return dialog;
        }

        /// <summary>The module in a window, as the program's main window holds it (sensorone-test, advanced485).</summary>
        static Form ModuleWindow(BrowserModule module)
        {
            Form window = new Form();
            window.Text = module.Info.BaseName;
            window.Size = new System.Drawing.Size(1260, 980);
            module.Dock = DockStyle.Fill;
            window.Controls.Add(module);
            return window;
        }

        /// <summary>The module that adds the Sensorone test page (sensorone-test): the panel module, made from its folder as
        /// ModulesManager makes it, which gives the print tables that the test's log holds, in the numbering of a module
        /// that adds the page (0,0 its zones, 0,1 its areas, 9,0 its programs): its areas from its area page, and none
        /// for zones and programs, of which it has no table.</summary>
        class SensoroneTestModule : Hercola.BrowserHercola
        {
            public SensoroneTestModule(string directoryPath) : base(directoryPath, ModulesManager.Manager.StringManager.LanguageID) { }

            public override Printing.ModulePagePrintTableSection BuildPrintTable(int page, int index)
            {
                foreach (ModulePage areas in Pages)
                    if (page == 0 && index == 1 && areas is GallerexHercola.AreaPage) return ((GallerexHercola.AreaPage)areas).BuildPrintTable(0);
                return null;
            }
        }

        /// <summary>The Sensorone test page added to the module's pages as a module adds it, with the module's
        /// Sensorone (the one of its setup at the stand-in's address 1) on its line, and shown over the module.</summary>
        static Form SensoroneTestPageOverModule(BrowserModule module)
        {
            SensoroneTestPage page = new SensoroneTestPage(module, "SensoroneTest", null, module.GetZoneCount());
            module.Pages.Add(page);
            string name = Devices485Manager.LocalizeProductName("Tres");
            page.Devices = new List<Device485Item> { module.Setup.Devices485.GetDevice("Tres", 1) };
            page.UpdateSetupData(new List<string> { name + " (1)" }, new List<string> { name }, new List<bool> { true });
            page.Connected = true;
            Form window = ModuleWindow(module);
            window.Shown += delegate { module.Pages.Current = page; };
            return window;
        }

        /// <summary>The module's advanced 485 management, turned on as a module turns it on, while it is made (before it
        /// is the current module, whose 485 read and write completions the form manager then follows), and what
        /// Read 485 devices opens then.</summary>
        static Form Advanced485Management()
        {
            ModulesManager.Manager.LoadingModule += delegate(object sender, ModuleCancelEventArgs e) { e.Module.Advanced485ManagementEnabled = true; };
            BrowserModule module = LoadModule();
            Form window = ModuleWindow(module);
            // the program's Write setup, after which the module writes the bus to the form's report
            // (the form's own Write button is hidden by its design)
            Button write = new Button();
            write.Text = "Write setup";
            write.Dock = DockStyle.Top;
            write.Click += delegate { module.WriteSetup(); };
            window.Controls.Add(write);
            window.Shown += delegate { module.Device485FormShowAdvancedForm(); };
            return window;
        }
    }
}
