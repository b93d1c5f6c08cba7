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

                // ngtrx-info, ngtrx-statistics, analog-values, diagnostic-wait

                // sim-balance, sensorone-test

                case "sensorone-test":
                    dialog = SensoroneTestPageOverModule(LoadModule());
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

        /// <summary>The module in a window, as the program's main window holds it (sensorone-test, advanced485).</summary>
        static Form SensoroneTestAndAdvanced485Window(BrowserModule module)
        {
            Form window = new Form();
            window.Text = module.Info.BaseName;
            window.Size = new System.Drawing.Size(1260, 980);
            module.Dock = DockStyle.Fill;
            window.Controls.Add(module);
            return window;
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
            Form window = SensoroneTestAndAdvanced485Window(module);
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
            Form window = SensoroneTestAndAdvanced485Window(module);
            window.Shown += delegate { module.Device485FormShowAdvancedForm(); };
            return window;
        }
    }
}
