using System;
using System.Windows.Forms;
using GalleRex.Utilities;
using System.Diagnostics;
using GalleRex.Localization;
using System.IO;
using System.Configuration;
using GalleRex.BrowserOne.Properties;
using GalleRex.Browsers;
using GalleRex.BrowserOne.Updater;
namespace GalleRex.BrowserOne
{
    /// <summary>
    /// Classe di avvio.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Nome di default per le segnalazioni di errore.
        /// </summary>
        private const string DEFAULT_LOG_FILENAME = "Error.log";

        /// <summary>
        /// Messaggio da visualizzare in caso di chiusura imprevista del programma.
        /// </summary>
        private const string APPLICATION_WIIL_BE_TERMINATED = "An unexpected error has occurred and the application will be terminated.";
        private static string _applicationTerminated = APPLICATION_WIIL_BE_TERMINATED;

        /// <summary>
        /// Messaggio da visualizzare in caso di chiusura imprevista del programma.
        /// </summary>
        private const string WORK_SAVED = "Current work has been saved and it will be recovered at next application launch.";
        private static string _workSaved = WORK_SAVED;

        /// <summary>
        /// Form principale.
        /// </summary>
        static BrowserOne _mainForm = null;

        /// <summary>
        /// Il punto di ingresso principale dell'applicazione.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // parsiamo gli argomenti di ingresso
            CommandArgs args = CommandLine.Parse(Environment.GetCommandLineArgs());
            // se è richiesta solo la versione ne facciamo un output da console semplice semplice e chiudiamo
            if (args.ArgPairs.ContainsKey("version"))
            {
                VersionData version = new VersionData(Application.ProductVersion, false);
                Console.WriteLine(version.AsString(3));
                return;
            }
            // se viene chiesto di verificare se un processo è in esecuzione facciamo l'output sotto forma di exit code
            if (args.ArgPairs.ContainsKey("running"))
            {
                // The count includes this process. More than one process with the same name gives
                // exit code 1, otherwise 0.
                if (CountInstances() > 1)
                {
                    Console.WriteLine("1");
                    Environment.Exit(1);
                    return;
                }
                Console.WriteLine("0");
                Environment.Exit(0);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Se qualcosa di brutto ci pare giusto salvare le impostazioni attuali 
            // (nella fattispecie il riferimento alla lingua che preglio, 
            // in caso di corruzione del file di impostazioni).
            try
            {
                // Reading any setting forces the user config to load, so a corrupt file throws
                // here. That file is deleted and its .bak restored if present. Restart launches a
                // new instance and Kill stops this one from continuing.
                Settings manualUnsafeIgnore = new Settings();
                // A caso uno dei riferimento che usiamo sicuro esiste ...
                string currentLanguage = manualUnsafeIgnore.Language;
            }
            catch (ConfigurationException e)
            {
                string filename = ((ConfigurationException)e.InnerException).Filename;
                File.Delete(filename);
                if (File.Exists(filename + ".bak"))
                {
                    File.Move(filename + ".bak", filename);
                }
                Application.Restart();
                Process.GetCurrentProcess().Kill();
            }
            // salviamo copia della configurazione (in .bak)
            try
            {
                // The copy is made only after the load above succeeded, so .bak always holds a
                // config that loaded. It is overwritten on each start, and failures are ignored.
                System.IO.File.Copy(System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath, System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath + ".bak", true);
            }
            catch { }

            // init stringmanager
            try
            {
                // The language is set in both localizations before the crash texts are read, so
                // those texts are in the chosen language. Until then the English constants apply.
                BOLocalization.getInstance();
                Settings s = new Settings();
                if (!String.IsNullOrEmpty(s.Language))
                {
                    BOLocalization.getInstance().StringManager.LanguageID = s.Language;
                    BSLocalization.LanguageID = s.Language;
                }
                ApplicationTerminated = BOLocalization.getInstance().StringManager.GetString("APP_TERMINATED");
                WorkSaved = BOLocalization.getInstance().StringManager.GetString("APP_WORK_SAVED");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Creazione del file di log.
            ErrorLogManager.Init(Path.Combine(Application.StartupPath, DEFAULT_LOG_FILENAME));

            // In caso di uscita imprevista salva i dati che gli sviluppatori ritengono sensato tenere.
            ErrorLogManager.ErrorTrapped += new ErrorTrappedEventHandler(SaveErrorRecoveryFile);

            // verifichiamo se ci sono già istanze aperte di BrowserOne
            if (CountInstances() > 1)
            {
                // un sleep a caso per evitare che partendo insieme a un altro si creino problemi con le istanze del driver (windows adotta anche le fasi di power down)
                System.Threading.Thread.Sleep(3000);
                // The check is repeated after a wait so a process that is still ending, such as
                // one that called Application.Restart, is not counted.
                if (CountInstances() > 1)
                {
                    MessageBox.Show(BOLocalization.getInstance().StringManager.GetString("APP_AlreadyRunning"), BOLocalization.getInstance().StringManager.GetString("GNR_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // installiamo i prerequisiti se il programma non è stato chiamato per specifiche necessità monoutenza
            if (!args.ArgPairs.ContainsKey("system") && !BrowserOne.CheckAndInstallPrereq()) return;

            WaitThread.Start();
            _mainForm = new BrowserOne();
            if (_mainForm.InitBrowserOne())
            {
                _mainForm.Show();
                WaitThread.Stop();
                // Controllo durante l'avvio che il database locale di Plant Management sia disponibile
                // altrimenti emetti un messaggio e chiudi immediatamente
                if (_mainForm.IsPlantManagementEnabled)
                {
                    // If this fails, Main returns without Application.Run and the application
                    // ends.
                    if (!_mainForm.CheckLocalDb())
                    {
                        return;
                    }
                }
                // The updater goes before module, sync and plant arguments. "system" suppresses
                // it, as it does the prerequisite install.
                bool openUpdaterForm = false;
                // se è disponibile una nuova versione e ci viene chiesto di scaricarla avviamo l'updater in modalità download
                if (GalleRex.BrowserOne.Updater.Updater.GetInstance().NewVersionAvailable && MessageBox.Show(BOLocalization.getInstance().StringManager.GetString("UPD_NewVersionAvailable"), BOLocalization.getInstance().StringManager.GetString("UPD_NewVersionAvailableTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    openUpdaterForm = true;
                }
                // procediamo con il caricamento di eventuali moduli plugin aggiuntivi richiesti a riga di comando, l'aggiornamento di BrowserOne ha la precedenza su tutti gli altri moduli a riga di comando (modalità quiet to quiet)
                if ((args.ArgPairs.ContainsKey("updater") || openUpdaterForm) && !args.ArgPairs.ContainsKey("system"))
                {
                    // -1 means not given or not numeric. If "completed" fails to parse, "failed"
                    // is never read and stays -1.
                    int updatesCompleted = -1;
                    int updatesFailed = -1;
                    try
                    {
                        if (args.ArgPairs.ContainsKey("completed")) updatesCompleted = int.Parse(args.ArgPairs["completed"]);
                        if (args.ArgPairs.ContainsKey("failed")) updatesFailed = int.Parse(args.ArgPairs["failed"]);
                    }
                    catch { }
                    _mainForm.ShowUpdaterForm(updatesCompleted, updatesFailed);
                }
                // carichiamo il modulo con riferimento esplicito
                else if (args.ArgPairs.ContainsKey("module"))
                {
                    _mainForm.LoadModule(args.ArgPairs["module"]);
                }
                // avvio del form iniziale
                else
                {
                    // mostriamo form syncmain se siamo obbligati
                    if (args.ArgPairs.ContainsKey("sync"))
                    {
                        _mainForm.ShowSyncMainForm(false);
                    }
                    // se non siamo obbligati verifichiamo che ci sia almeno un impianto da caricare
                    else if (_mainForm.IsPlantManagementEnabled)
                    {
                        // The plant argument is honoured only with plant management enabled.
                        // Without it, plant management opens only if at least one plant exists.
                        if (args.ArgPairs.ContainsKey("plant"))
                        {
                            _mainForm.ShowPlantManagement(args.ArgPairs["plant"]);
                        }
                        else if (_mainForm.GetPlantCount() > 0)
                        {
                            _mainForm.ShowPlantManagement();
                        }
                    }
                }
                Application.Run(_mainForm); 
                return;
            }
            // This runs only when initialization failed: the wait indicator is stopped and the
            // form closed with no message loop.
            WaitThread.Stop();
            _mainForm.Close();
        }

        /// <summary>
        /// The processes of this program, this one included. Mono names the current process after
        /// the program and every other Mono process after the runtime, so there the runtime's
        /// processes count too when their command line runs a program of this name.
        /// </summary>
        private static int CountInstances()
        {
            Process current = Process.GetCurrentProcess();
            int count = Process.GetProcessesByName(current.ProcessName).Length;
            string runtime = Path.GetFileNameWithoutExtension(current.MainModule.FileName);
            if (runtime == current.ProcessName) return count;
            foreach (Process process in Process.GetProcessesByName(runtime))
            {
                try
                {
                    foreach (string arg in File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0'))
                    {
                        if (Path.GetFileNameWithoutExtension(arg) == current.ProcessName)
                        {
                            count++;
                            break;
                        }
                    }
                }
                catch (IOException) { }
            }
            return count;
        }

        #region Gestione uscite non previste

        private static string ApplicationTerminated
        {
            get { return _applicationTerminated; }
            set { _applicationTerminated = value; }
        }

        private static string WorkSaved
        {
            get { return _workSaved; }
            set { _workSaved = value; }
        }

        /// <summary>
        /// Salva in caso in cui il programma dovesse chiudersi improvvisamente.
        /// </summary>
        /// <param name="e">Parametri di chiusura.</param>
        private static void SaveErrorRecoveryFile(ErrorTrappedEventArgs e)
        {
            // An error before the main form exists throws here and is swallowed, so only the
            // termination text is shown. The saved-work line is added only when saving reports
            // true.
            string message = ApplicationTerminated;
            try
            {
                if (_mainForm.SaveErrorRecoveryFile())
                {
                    message += "\n" + WorkSaved;
                }
            }
            catch { }
            System.Media.SystemSounds.Hand.Play();
            GalleRex.Browsers.Forms.ExceptionDialog exceptionHandler = new GalleRex.Browsers.Forms.ExceptionDialog(e.Exception);
            exceptionHandler.Text = Application.ProductName;
            exceptionHandler.Message = message;
            exceptionHandler.ShowDialog();
        }

        #endregion

    }
}
