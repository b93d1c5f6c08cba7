// LibraryDialogs: a short example that plays a panel module's part and opens one of the dialogs of
// the library (part 001) that the panel module never opens. It adds nothing to the program.
// Start: MONO_IOMAP=all mono bin/LibraryDialogs.exe <name>, the names below.
using System;
using System.Windows.Forms;
using GalleRex.Browsers.Modules;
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

                // sim-balance, sensorone-test

                // advanced485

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

        /// <summary>
        /// The device page (power485, siren485, nebula) on the item at address 1 of the collection of the module's
        /// Devices485Manager (the module's setup), added there as the module adds its own where it holds none, with
        /// its factory setup (blank for the Nebula, which has none). Once closed, the page is opened again on the
        /// same item, which shows what was written read back from the device.
        /// </summary>
        static Form Device485Page(Func<GalleRex.Browsers.Devices.Device485Item, Form> page, string productName)
        {
            GalleRex.Browsers.Devices.Devices485Collection devices = LoadModule().Setup.Devices485;
            if (devices.GetDevice(productName, 1) == null)
            {
                MultiDRX.Devices485.Device485 device = MultiDRX.Devices485.Device485.CreateDevice(productName, 1);
                byte[] setup = GalleRex.Browsers.Config.Settings.Default.Device485Setups.GetDefaultSetupByProductName(productName);
                devices.Add(device, setup ?? new byte[device.EpromLength]);
            }
            GalleRex.Browsers.Devices.Device485Item item = devices.GetDevice(productName, 1);
            Form dialog = page(item);
            dialog.FormClosed += delegate { dialog.Hide(); page(item).ShowDialog(); };
            return dialog;
        }
    }
}
