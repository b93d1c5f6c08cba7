/*
 * Exercises the program through its settings, the Options form, the updater, the connection
 * wizard, registration, the About form, the external-browser hand-over and the built executable's
 * command line. The Program collection runs these tests one at a time because they change user
 * settings, the default web proxy, the windir variable and a static singleton. RepoRoot finds the
 * folder that holds stubs, and the server script, the built program and the modules are located
 * from there. UseUpdateServer starts the Python server once and caches its port, and the update
 * test kills it again.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using GalleRex.BrowserOne;
using GalleRex.BrowserOne.Properties;
using GalleRex.Browsers.PlantManagement;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The program's tests change process-wide state (user settings, the default web proxy) and run
    /// message loops, so they run apart from the others.
    /// </summary>
    [CollectionDefinition("Program", DisableParallelization = true)]
    public class ProgramCollection { }

    [Collection("Program")]
    public class ProgramTests
    {
        private static string RepoRoot
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        /// <summary>
        /// Zero means no server is running; UseUpdateServer starts one only then, and the update
        /// test sets it back to zero after killing the process.
        /// </summary>
        private static int _updateServerPort;
        private static Process _updateServer;

        /// <summary>
        /// Points the default web proxy at the update file server stand-in, started on a free port;
        /// the test that uses it stops it.
        /// </summary>
        private static void UseUpdateServer()
        {
            if (_updateServerPort == 0)
            {
                ProcessStartInfo info = new ProcessStartInfo("python3");
                // The arguments are the script, the folder it serves and port 0, which asks for
                // any free port; the chosen port comes back on the server's first output line.
                info.Arguments = "\"" + Path.Combine(RepoRoot, "stubs", "updateserver", "update_server.py") + "\" \""
                    + Path.Combine(RepoRoot, "stubs", "updateserver", "www") + "\" 0";
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                info.RedirectStandardError = true;
                Process server = Process.Start(info);
                // Its request log is drained, so the server never blocks on a full pipe.
                server.ErrorDataReceived += delegate { };
                server.BeginErrorReadLine();
                // This blocks until the server prints its first line, and the port is whatever
                // follows the last colon: a line ending in ":45123" gives 45123.
                string line = server.StandardOutput.ReadLine();
                _updateServerPort = int.Parse(line.Substring(line.LastIndexOf(':') + 1));
                _updateServer = server;
            }
            // With this default proxy, every WebRequest that uses it, whatever host it names,
            // reaches the local server, and the updater itself is left unchanged.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", _updateServerPort);
        }

        [Fact]
        public void SettingsSavedComeBackOnTheNextLoad()
        {
            // Save writes the user-scoped values to disk, and a new Settings instance loads them
            // back, as the next program start would.
            Settings saved = new Settings();
            saved.Language = "it";
            saved.ModuleHistory = new StringCollection { "Hercola", "Other" };
            saved.PrintMargins = new Margins(10, 20, 30, 40);
            saved.LastTcpIpSettings = "192.168.1.10:3001";
            saved.Save();

            Settings read = new Settings();
            Assert.Equal("it", read.Language);
            Assert.Equal(new[] { "Hercola", "Other" }, new[] { read.ModuleHistory[0], read.ModuleHistory[1] });
            Assert.Equal(new Margins(10, 20, 30, 40), read.PrintMargins);
            Assert.Equal("192.168.1.10:3001", read.LastTcpIpSettings);

            // Reset drops the stored values, so new instances read the defaults again: an empty
            // language and 50 on all four margins.
            read.Reset();
            Assert.Equal(string.Empty, new Settings().Language);
            Assert.Equal(new Margins(50, 50, 50, 50), new Settings().PrintMargins);
        }

        [Fact]
        public void OptionsSaveThePrintTitleAndShowTheDefaultOneInTheLanguage()
        {
            // The expected default is read through the same localization the form uses, so the
            // test holds in whatever language is active.
            string defaultTitle = BOLocalization.getInstance().StringManager.GetString("PRN_DefaultTitle");
            using (OptionsForm form = new OptionsForm())
            {
                form.Show();
                TextBox title = (TextBox)form.Controls.Find("printTitleTextBox", true)[0];
                Assert.Equal(defaultTitle, title.Text);
                title.Text = "Plant 12";
                ((Button)form.Controls.Find("okButton", true)[0]).PerformClick();
            }
            // OK stored the typed title in user settings, read here through a new instance.
            Assert.Equal("Plant 12", new Settings().PrintTitle);

            using (OptionsForm form = new OptionsForm())
            {
                form.Show();
                TextBox title = (TextBox)form.Controls.Find("printTitleTextBox", true)[0];
                Assert.Equal("Plant 12", title.Text);
                ((Button)form.Controls.Find("defaultButton", true)[0]).PerformClick();
                // Default only refills the box; nothing is stored until OK is pressed.
                Assert.Equal(defaultTitle, title.Text);
            }
            // Closed without OK: the stored title stays.
            Assert.Equal("Plant 12", new Settings().PrintTitle);

            using (OptionsForm form = new OptionsForm())
            {
                form.Show();
                ((Button)form.Controls.Find("defaultButton", true)[0]).PerformClick();
                ((Button)form.Controls.Find("okButton", true)[0]).PerformClick();
            }
            // After Default and then OK, the stored title is compared with Settings.Default's
            // value, not with the localized text the box showed.
            Assert.Equal(Settings.Default.PrintTitle, new Settings().PrintTitle);
        }

        [Fact]
        public void UpdateListFromTheServerFlagsANewerRelease()
        {
            UseUpdateServer();
            // With 1 as the last release seen, any higher release listed on the server counts as
            // new; after the check the setting holds 2, the release the served list carries.
            Settings.Default.LastUpdaterRelease = 1;

            GalleRex.BrowserOne.Updater.Updater updater = GalleRex.BrowserOne.Updater.Updater.GetInstance();
            updater.CheckForUpdate();

            try
            {
                Assert.True(updater.NewVersionAvailable);
                Assert.Contains("BrowserOne_v2", updater.Modules);
                Assert.Equal(2, new Settings().LastUpdaterRelease);

                // The updater's panel then checks its items one after the other, each with its own
                // request to the same server; a check run again asks once more.
                for (int run = 0; run < 2; run++)
                {
                    using (GalleRex.BrowserOne.Updater.UpdaterItem program = new GalleRex.BrowserOne.Updater.UpdaterItem("BrowserOne", new GalleRex.Utilities.VersionData("2.0.0.0", false)))
                    {
                        program.CheckForUpdate();
                        Assert.Equal(GalleRex.BrowserOne.Updater.UpdaterStatus.UpdateAvailable, program.Status);
                        Assert.Equal("2.0.1.0", program.NewVersion.ToString());
                    }
                }
            }
            finally
            {
                // Killing the server in finally stops it even when an assertion fails, and
                // resetting the port makes the next UseUpdateServer start a new one.
                _updateServer.Kill();
                _updateServerPort = 0;
            }
        }
        [Fact]
        public void ConnectionWizardConnectsOverTcpIpAndKeepsItsSettingsAsTheLastOfTheirKind()
        {
            Settings settings = new Settings();
            // With SaveLastSettings on, a successful connection stores its settings and its type
            // as the last ones used.
            settings.SaveLastSettings = true;
            MultiDRX.Settings.TcpIpSettings tcp = new MultiDRX.Settings.TcpIpSettings();
            tcp.Address = "127.0.0.1";
            tcp.Port = 3001;
            MultiDRX.CommunicationSession session = new MultiDRX.CommunicationControl().CreateSession();

            // As SetupManager.Connect opens it with the settings of the last connection.
            using (GalleRex.BrowserOne.Wizards.ConnectionWizardForm wizard = new GalleRex.BrowserOne.Wizards.ConnectionWizardForm(true))
            {
                wizard.Session = session;
                wizard.Settings = settings;
                wizard.ConnectionSettings = tcp;
                wizard.Show();
                // MoveNext starts the connection; the loop pumps messages on this thread so the
                // wizard can finish and hide, and it gives up after ten seconds.
                wizard.MoveNext();
                Stopwatch watch = Stopwatch.StartNew();
                while (wizard.Visible && watch.ElapsedMilliseconds < 10000)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                Assert.False(wizard.Visible, "the wizard stays open");
            }

            try
            {
                Assert.True(session.IsOpen);
                Settings read = new Settings();
                // The stored value is the TCP/IP settings' own text form, the same field that
                // SettingsSavedComeBackOnTheNextLoad fills by hand.
                Assert.Equal(tcp.Settings, read.LastTcpIpSettings);
                Assert.Equal((int)MultiDRX.Settings.ConnectionType.TcpIpConnection, read.LastConnectionType);
            }
            finally
            {
                session.Disconnect();
                // Disconnect and Reset run in finally so that neither an open session nor saved
                // connection settings reach later tests.
                settings.Reset();
            }
        }

        [Fact]
        public void RegistrationShowsTheControlKeyAndTheStoredUnlockCodeIsRefused()
        {
            MultiDRX.CommunicationControl control = new MultiDRX.CommunicationControl();
            string file = Path.Combine(Path.GetTempPath(), "reginfo-" + Guid.NewGuid().ToString("N") + ".txt");
            GalleRex.Browsers.RegistrationInfo info = new GalleRex.Browsers.RegistrationInfo();
            using (GalleRex.Browsers.SensonetV3Unlock.RegistrationDialog dialog = new GalleRex.Browsers.SensonetV3Unlock.RegistrationDialog())
            {
                dialog.CommunicationControl = control;
                dialog.Show();
                // The dialog must show exactly the key that the control generates.
                Assert.Equal(control.GenerateControlKey(), dialog.ControlCode);
                // The spaces around the code are typed on purpose, and the unlock code comes back
                // from the file without them.
                dialog.UnlockCode = " 1234-5678 ";
                Assert.True(((Button)dialog.Controls.Find("btnOk", true)[0]).Enabled);
                info.ControlCode = dialog.ControlCode;
                info.UnlockCode = dialog.UnlockCode;
            }
            try
            {
                info.Save(file);
                GalleRex.Browsers.RegistrationInfo read = new GalleRex.Browsers.RegistrationInfo();
                read.Load(file);
                Assert.Equal(info.ControlCode, read.ControlCode);
                Assert.Equal("1234-5678", read.UnlockCode);
                // The key is the control code and the unlock code joined by a dash; the control
                // rejects this pair and the test expects the AccessDenied error code.
                MultiDRX.CommunicationException refused = Assert.Throws<MultiDRX.CommunicationException>(() => control.SetKey(read.ControlCode + "-" + read.UnlockCode));
                Assert.Equal(MultiDRX.CommunicationErrors.AccessDenied, refused.ErrorCode);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AboutShowsTheProgramTheModuleAndTheControlVersions()
        {
            // The module is loaded from the build output's Modules folder with English texts.
            GalleRex.Browsers.Modules.ModuleInfo module = new GalleRex.Browsers.Modules.ModuleInfo(Path.Combine(RepoRoot, "bin", "Modules", "Hercola"), "en");
            GalleRex.Utilities.VersionData control = new MultiDRX.CommunicationControl().GetComControlVersion();
            using (AboutForm about = new AboutForm(module, control, false))
            {
                // The product label must read the program name, a space and the assembly version.
                Assert.Equal("BrowserOne " + typeof(AboutForm).Assembly.GetName().Version, about.Controls.Find("lblProduct", true)[0].Text);
                Assert.Equal(module.SupportedDevice.Description + " " + module.ModuleVersion, about.Controls.Find("lblModule", true)[0].Text);
                // Only the ending is fixed: a space followed by the communication control's
                // version.
                Assert.EndsWith(" " + control, about.Controls.Find("lblComControl", true)[0].Text);
            }
        }

        [Fact]
        public void PlantWithAnExternalBrowserHandsItsSetupToTheBrowserAndKeepsWhatItSaved()
        {
            // The external browser: a program that WinAssist's winass.ini (in %windir%) lists, and that
            // changes the setup file it is handed.
            string folder = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string setupFile = GalleRex.Browsers.Directories.WianssistSetupFile;
            // The WinAssist folder is deleted in finally only if this test created it.
            bool newWinAssistFolder = !Directory.Exists(Path.GetDirectoryName(setupFile));
            Directory.CreateDirectory(Path.GetDirectoryName(setupFile));
            // The script appends a B to the setup file it is handed, so the plant's stored setup
            // can only grow from A to AB if the server reads the file back after the browser
            // exits.
            File.WriteAllText(Path.Combine(folder, "browser.sh"), "#!/bin/sh\nprintf B >> '" + setupFile + "'\n");
            // The script must be executable, or the browser process cannot start.
            Process.Start("chmod", "+x \"" + Path.Combine(folder, "browser.sh") + "\"").WaitForExit();
            // The single Browsers entry uses the key ExtBrowser, which the plant below names as
            // its module, and holds the folder and the program to run.
            File.WriteAllText(Path.Combine(folder, "winass.ini"), "[Browsers]\nExtBrowser=" + folder + ",browser.sh,,Ext browser,1\n");
            // ExternalBrowserCollection caches what it read in the static _singleton; clearing it
            // here and in finally makes it read the temporary winass.ini and then forget it.
            System.Reflection.FieldInfo browsers = typeof(ExternalBrowserCollection).GetField("_singleton", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            Environment.SetEnvironmentVariable("windir", folder);
            browsers.SetValue(null, null);
            try
            {
                string database = Path.Combine(folder, "plants.mdb");
                File.Copy(DatabaseTests.DefaultDatabase, database);
                PlantConnection connection = new PlantConnection(database);
                GalleRex.Browsers.Database.DataBindingManager plants = connection.GetPlantList();
                System.Data.DataRow row = plants.NewRow();
                row[PlantConnection.PLANT_NAME] = "Villa Rossi";
                row[PlantConnection.MODULE_NAME] = "ExtBrowser";
                plants.Update();
                int plantId = (int)row[PlantConnection.PLANT_ID];
                // The stored setup starts as the single byte A, which the browser extends.
                connection.SetSetup(connection.GetSetupFromID(plantId), plantId, WinAssistServer.SETUPFILE_PAR, new byte[] { (byte)'A' });

                // As the plant list opens a plant whose browser is another program.
                WinAssistServer server = new WinAssistServer();
                server.Connection = connection;
                server.Register();
                bool started = false;
                System.Threading.ManualResetEvent closed = new System.Threading.ManualResetEvent(false);
                server.ExternalBrowserStarted += delegate { started = true; };
                server.ExternalBrowserClosed += delegate { closed.Set(); };
                server.StartBrowserSession(new PlantData(plantId, connection), new GalleRex.Browsers.PlantManagement.Users.PermissionsData(0));

                // The start event has already been raised when StartBrowserSession returns, while
                // the end comes only when the script exits, hence the wait of up to ten seconds.
                Assert.True(started);
                Assert.True(closed.WaitOne(10000), "the browser's end is not reported");
                Assert.False(server.IsRunningExternalBrowser);
                // A new connection reads the setup from the database: the A written before, plus
                // the B the script appended.
                Assert.Equal(new byte[] { (byte)'A', (byte)'B' }, new PlantData(plantId, new PlantConnection(database)).GetSetup(WinAssistServer.SETUPFILE_PAR));
                // The setup file handed to the browser is gone once its content has been stored
                // back.
                Assert.False(File.Exists(setupFile));
                server.Unregister();
            }
            finally
            {
                // Restoring windir and clearing the cache whatever the outcome keeps the temporary
                // browser out of later tests.
                Environment.SetEnvironmentVariable("windir", null);
                browsers.SetValue(null, null);
                File.Delete(setupFile);
                if (newWinAssistFolder) Directory.Delete(Path.GetDirectoryName(setupFile));
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }

        /// <summary>Runs the built program with mono and returns its exit code and output.</summary>
        private static int RunProgram(string args, out string output)
        {
            // The built executable runs under mono with standard output redirected, and the output
            // is read to the end before the process is waited on.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(RepoRoot, "bin", "BrowserOne.exe") + "\" " + args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process program = Process.Start(info))
            {
                output = program.StandardOutput.ReadToEnd().Trim();
                Assert.True(program.WaitForExit(60000));
                return program.ExitCode;
            }
        }

        [Fact]
        public void VersionOptionPrintsTheVersionAndRunningOptionAnswersNoOtherInstance()
        {
            string output;
            Assert.Equal(0, RunProgram("-version", out output));
            // -version exits with 0 and prints exactly three dotted numbers, such as 1.2.3.
            Assert.Matches(@"^\d+\.\d+\.\d+$", output);
            // -running reports other instances both as the exit code and as text: 0 and "0" when
            // none is running.
            Assert.Equal(0, RunProgram("-running", out output));
            Assert.Equal("0", output);
        }

        [Fact]
        public void RunningOptionAnswersAnotherInstanceOfTheProgram()
        {
            // The second instance is started without options and stays up until it is killed, so
            // the -running call below has an instance to find.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(RepoRoot, "bin", "BrowserOne.exe") + "\"");
            info.UseShellExecute = false;
            using (Process other = Process.Start(info))
            {
                try
                {
                    string output;
                    Assert.Equal(1, RunProgram("-running", out output));
                    Assert.Equal("1", output);
                }
                finally
                {
                    // Kill and WaitForExit in finally leave no instance behind for the other
                    // -running test.
                    other.Kill();
                    other.WaitForExit();
                }
            }
        }
    }
}
