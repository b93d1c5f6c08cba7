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
            ModulesManager.Manager.LoadModule("GalleRex.Browsers.Hercola");
            BrowserModule module = ModulesManager.Manager.CurrentModule;
            module.Session = Connect();
            return module;
        }
    }
}
