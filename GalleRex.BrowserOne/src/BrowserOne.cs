/*
 * Main window of the application: it hosts one loaded module, keeps the menus and toolbar in step
 * with that module, the device session, the current plant and the user's permissions, and stores
 * user preferences. The constructor wires the module manager, the setup manager and three timers,
 * and InitBrowserOne then runs the start-up steps in a fixed order. Loading a module raises
 * CurrentModuleChanged, and LoadCurrentModule docks it in moduleContainer, builds its page menus
 * and creates its undo manager; unloading reverses this. Every change of session, user, plant or
 * module recomputes menu state through SetConnectionMenuItems, SetModuleMenuItems and
 * SetArchiveMenuItems. Timers poll for new virtual serial ports, refresh the registration flags
 * and clear stale status text.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Media;
using System.Windows.Forms;
using System.Security.Principal;
using GalleRex.BrowserOne.DatabaseSync;
using GalleRex.BrowserOne.PlantManagement;
using GalleRex.Browsers;
using GalleRex.Browsers.Database;
using GalleRex.Browsers.Filesystem;
using GalleRex.Browsers.Forms;
using GalleRex.Browsers.FirmwareDevUpdater;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Browsers.MultiDRXCompatibilityLayer;
using GalleRex.Browsers.Panels;
using GalleRex.Browsers.PlantManagement;
using GalleRex.Browsers.PlantManagement.Users;
using GalleRex.Browsers.FwDevUpdater;
using GalleRex.Browsers.VoiceSynthesis;
using GalleRex.Browsers.VoiceSynthesisEtr;
using GalleRex.Browsers.VoiceSynthesisLeda;
using GalleRex.BrowserOne.Updater;
using GalleRex.Browsers.SensonetV3Unlock;
using GalleRex.Forms;
using GalleRex.Localization;
using GalleRex.Undo;
using GalleRex.Utilities;
using MultiDRX;
using MultiDRX.ModemManagement;
using MultiDRX.Settings;

namespace GalleRex.BrowserOne
{
    /// <summary>
    /// Classe che rappresenta la Form principale dell'applicazione
    /// </summary>
    public class BrowserOne : Form, IStringManaged
    {
        /// <summary>
        /// Both history lists are capped at four entries: UpdateModuleHistory and UpdateFileHistory
        /// drop index 3 before inserting, and each list has exactly four menu items to show them.
        /// </summary>
        private const int LOADED_MODULE_HISTORY_LENGTH = 4;
        private const int LOADED_FILE_HISTORY_LENGTH = 4;

        /// <summary>
        /// Informazioni sui moduli
        /// </summary>
        ToolStripMenuItem[] _historyMenuItems;
        /// <summary>
        /// Informazioni sulle pagine del modulo corrente
        /// </summary>
        ToolStripMenuItem[] _pagesMenuItems;

        /// <summary>
        /// Nome file per la history della configurazione
        /// </summary>
        private string _historyFile = string.Empty;

        /// <summary>
        /// Persisted user preferences. The constructor upgrades them once, ReloadSettings reloads
        /// them from storage, and they are saved on form close and by the handlers that change a
        /// value.
        /// </summary>
        private Properties.Settings _settings = new Properties.Settings();
        /// <summary>
        /// Shows localized message boxes; it is created in the constructor once StringManager is
        /// available, so it must not be used before that point.
        /// </summary>
        private MessageBoxManaged _message;
        /// <summary>
        /// Owns the plant and user database connection; the form reads CurrentUser, CurrentPlant
        /// and Permissions from it instead of keeping its own copies.
        /// </summary>
        private PlantManager _plantManager = new PlantManager();
        /// <summary>
        /// Print and compare commands; CurrentFilename is pushed to it whenever the setup manager's
        /// file name changes.
        /// </summary>
        private PrintManagement _printManagement;
        /// <summary>
        /// Performs load, save, connect, read and write of the setup; its events are the main
        /// triggers that refresh the caption and the menus.
        /// </summary>
        private SetupManager _setupCache;
        /// <summary>
        /// Edit source handed to each loaded module for read and write; its Page is refreshed on
        /// every read of ReadSetupEditSource and cleared on unload.
        /// </summary>
        private ToolbarEditSource _readSource;
        /// <summary>
        /// Rebuilt by InitUndoManager for each module setup and set to null in UnloadCurrentModule;
        /// Undo, Redo and UpdateUndoMenus all treat null as nothing to do.
        /// </summary>
        UndoManager<ModuleEditSource> _undoManager;
        /// <summary>
        /// Window state saved by MinimizeWindow and restored by RestoreWindow around an external
        /// browser session.
        /// </summary>
        private FormWindowState _previousState;
        
        /// <summary>
        /// Set when a module is opened from the plant list, so that closing that module returns to
        /// the plant list exactly once.
        /// </summary>
        private bool _lastModuleFromPlantManagement;
        private RegistrationInfo _regInfo = new RegistrationInfo();
        /// <summary>
        /// Enabled only by Ctrl+Alt+T while no module is loaded; nothing in this class turns it
        /// back off.
        /// </summary>
        private bool _testMode;
        /// <summary>
        /// All three timers are created again in the constructor, where their intervals and Tick
        /// handlers are set.
        /// </summary>
        private Timer _statusTextTimer = new Timer();
        private Timer _detectPortTimer = new Timer();
        private Timer _refreshRegistrationStatusTimer = new Timer();
        /// <summary>
        /// Ports already announced with a balloon; a port is announced again only after it has
        /// disappeared from the system list and come back.
        /// </summary>
        private List<string> _foundGalleRexVirtualCom = new List<string>();
        /// <summary>
        /// Owns the NotifyIcon balloons created at run time; it is disposed in OnFormClose, which
        /// removes those icons.
        /// </summary>
        private System.ComponentModel.IContainer _container = new System.ComponentModel.Container();

        // Chiave di cifratura per memorizzazione della setup
        // Solo per questa istanza di browserone.
        private byte[] CRYPTO_KEY = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        // Vettore di inizializzazione
        // Solo per questa istanza di browserone.
        private byte[] INIT_VECTOR = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Base key passed to communicationControl.SetKey before any stored registration codes are
        /// applied; it is turned back into a string including its trailing null character.
        /// </summary>
        private char[] APP_REG_INFO = "XXXX-XXXX-XXXX-XXXX-XXXX-XXXX-XXXX\0".ToCharArray();

        /// <summary>
        /// Version and setup of the MDDVR485 panel, kept between openings of that dialog so the
        /// next opening starts from the last result.
        /// </summary>
        private string _mddvr485Version = string.Empty;
        private byte[] _mddvr485Setup = null;

        #region Costruzione/Distruzione/Caricamento
        /// <summary>
        /// Costruttore della classe
        /// </summary>
        public BrowserOne()
        {
            // Must run first, because the rest of the constructor reads designer-created controls
            // such as readSetupToolStripButton and the history menu items.
            InitializeComponent();

            //Carico tutte le impostazioni
            //Backup delle vecchie impostazioni attuali se sono presenti
            if (_settings.UpgradeRequired)
            {
                // Upgrade failures are ignored; the flag is still cleared and saved, so migration
                // is attempted only once per settings version.
                try
                {
                    _settings.Upgrade();
                }
                catch { }

                //Disattivo il flag di migrazione delle impostazioni
                _settings.UpgradeRequired = false;

                _settings.Save();
            }

            // Besides reloading, this replaces null history collections with empty ones, which
            // InitialDirectory and the history menu code rely on; no module exists yet, so only
            // the 485 menu check is set.
            ReloadSettings();

            //Imposto la lingua memorizzata
            if (!String.IsNullOrEmpty(_settings.Language))
            {
                // Applied before _message and the strings are set up, so every text produced later
                // comes out in the saved language.
                BOLocalization.LanguageID = _settings.Language;
            }

            // Created with no page; the page is filled in lazily by ReadSetupEditSource once a
            // module is loaded.
            _readSource = new ToolbarEditSource(null, readSetupToolStripButton);

            // Slot order matches FileHistory indices: slot 0 shows the most recent file.
            this._historyMenuItems = new[] { fileHistory1Menu, fileHistory2Menu, fileHistory3Menu, fileHistory4Menu };

            _message = new MessageBoxManaged(this, StringManager);

            // These four handlers drive loading, unloading and the waiting cursor; without them a
            // loaded module would never be docked into the form.
            ModulesManager.Manager.CurrentModuleChanged += ModulesManager_CurrentModuleChanged;
            ModulesManager.Manager.UnloadingModule += Manager_UnloadingModule;
            ModulesManager.Manager.CreatingModule += Manager_CreatingModule;
            ModulesManager.Manager.CreatingModuleCompleted += Manager_CreatingModuleCompleted;

            _printManagement = new PrintManagement(this);
            // The setup manager receives this form and the plant manager, and its events below
            // keep the caption, the menus and the status bar current.
            _setupCache = new SetupManager(this, _plantManager);
            _setupCache.RemoteDeviceChanged += _setupCache_RemoteDeviceChanged;
            _setupCache.CurrentFilenameChanged += _setupCache_CurrentFilenameChanged;
            _setupCache.StatusChanged += _setupCache_StatusChanged;
            _setupCache.Opened += _setupCache_Opened;
            _setupCache.Connected += _setupCache_Connected;
            _setupCache.Disconnected += _setupCache_Disconnected;
            _setupCache.Reconnecting += _setupCache_Reconnecting;
            _setupCache.ProtectedConnectionOn += _setupCache_ProtectedConnectionOn;
            _setupCache.ProtectedConnectionOff += _setupCache_ProtectedConnectionOff;

            // Status text is cleared 10 s after it is shown, unless it reads as an ongoing
            // operation (see module_StatusTextChanged).
            _statusTextTimer = new Timer();
            _statusTextTimer.Interval = 10000;
            _statusTextTimer.Tick += StatusTextTimer_Tick;

            // Serial port polling every 3 s; the timer is started only by OnShown, Disconnected
            // and the balloon handlers, and it stops itself at the start of each check.
            _detectPortTimer = new Timer();
            _detectPortTimer.Interval = 3000;
            _detectPortTimer.Tick += _detectPortTimer_Tick;

            // Registration flags are re-read every 5 s once the form has been shown, so menu and
            // caption follow changes of the unlock key.
            _refreshRegistrationStatusTimer = new Timer();
            _refreshRegistrationStatusTimer.Interval = 5000;
            _refreshRegistrationStatusTimer.Tick += _refreshRegistrationStatusTimer_Tick;

            // Init cipher key
            FileDeviceSetup.EnableCryptoKey(CRYPTO_KEY, INIT_VECTOR);
            // The same key and vector are given to setup files, history files and the database
            // wrapper, so files written by one of them are read back with the same key material.
            FileDeviceHistory.EnableCryptoKey(CRYPTO_KEY, INIT_VECTOR);
            PostgreSqlWrapper.SimpleCrypto = new GalleRex.Browsers.SimpleCrypto(CRYPTO_KEY, INIT_VECTOR);

            // Create user defined setups directory
            if (!Directory.Exists(Directories.UserDefinedSetupsDirectory))
            {
                // User-defined setups are saved into this folder, so it is created up front when
                // missing.
                Directory.CreateDirectory(Directories.UserDefinedSetupsDirectory);
            }

            // Hides the progress bar until a read, write, open or close operation is reported.
            this.UpdateProgress(0, false, false);

            // The lock icon appears only while the setup manager reports a protected connection.
            toolStripLock.Visible = false;

            // The MDDVR485 menu is shown only after test mode is enabled with Ctrl+Alt+T.
            gestioneMDDVR485ToolStripMenuItem.Visible = false;
        }
        #endregion

        #region Proprietà public
        internal bool TestMode
        {
            get
            {
                return _testMode;
            }
        }

        /// <summary>
        /// Restituisce la cartella di inizio
        /// </summary>
        public string InitialDirectory
        {
            // Returns the folder of the most recent file when that folder still exists, otherwise
            // the default save folder; for example a deleted folder of FileHistory[0] falls back
            // to the default.
            get
            {
                if (_settings.FileHistory == null)
                {
                    return Directories.DefaultSaveDirectory;
                }

                if (_settings.FileHistory.Count > 0)
                {
                    string path = Path.GetDirectoryName(_settings.FileHistory[0]);

                    if (Directory.Exists(path))
                    {
                        return path;
                    }
                }

                return Directories.DefaultSaveDirectory;
            }
        }

        /// <summary>
        /// Salva il file di lavoro dopo la perdita di comunicazione con la centrale
        /// </summary>
        /// <returns>True se c'è il file da salvare</returns>
        public bool SaveErrorRecoveryFile()
        {
            // Writes the recovery file only when a module is loaded and its setup has unsaved
            // changes; CheckErrorRecoveryFile offers it again at the next start-up.
            if (ModulesManager.Manager.CurrentModule != null)
            {
                if (ModulesManager.Manager.CurrentModule.Setup.IsModified)
                {
                    ModulesManager.Manager.CurrentModule.SaveSetup(Directories.ErrorRecoveryFilename);
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region Gestione delle history
        private void ReloadSettings()
        {
            // Reload re-reads stored values and discards any unsaved in-memory changes, so callers
            // must save first if they want to keep a change.
            _settings.Reload();

            if (_settings.ModuleHistory == null)
            {
                _settings.ModuleHistory = new StringCollection();
            }

            if (_settings.FileHistory == null)
            {
                _settings.FileHistory = new StringCollection();
            }

            read485DevicesToolStripMenuItem.Checked = _settings.Read485;

            // A module that is already loaded receives the reloaded values here; a module loaded
            // later gets the same values in LoadCurrentModule.
            if (ModulesManager.Manager.CurrentModule != null)
            {
                ModulesManager.Manager.CurrentModule.ReadTransponder = _settings.Read485;
                ModulesManager.Manager.CurrentModule.Manage485Devices = _settings.Manage485Devices;
                ModulesManager.Manager.CurrentModule.SwapHistoryOrder = _settings.SwapHistoryOrder;

                ModulesManager.Manager.CurrentModule.IsAdvancedOperationMode = _settings.IsAdvancedOperationMode;
                ModulesManager.Manager.CurrentModule.ShowFormModuleMode = _settings.ShowFormModuleMode;

                ModulesManager.Manager.CurrentModule.SyntVolume = _settings.SyntVolume;
                ModulesManager.Manager.CurrentModule.SyntLedaVolume = _settings.SyntLedaVolume;
            }
        }
        #endregion
        #region Private properties & methods
        /// <summary>
        /// Restituisce la MessageBox di BrowserOne
        /// </summary>
        public MessageBoxManaged MessageBoxManaged
        {
            // Message box helper used by this form, created in the constructor.
            get { return _message; }
        }

        public Boolean IsPlantManagementEnabled
        {
            // Mirrors the database flag taken from the registration bits in
            // RefreshRegistrationItems, so it can change while the program runs.
            get { return _setupCache.DatabaseEnabled; }
        }

        private static void CheckSpeechSynthesizer()
        {
            // Creating the synthesizer is the whole check: if the speech library cannot be loaded,
            // the caller sees a FileNotFoundException or COMException and treats the runtime as
            // missing.
            Microsoft.Speech.Synthesis.SpeechSynthesizer syn = new Microsoft.Speech.Synthesis.SpeechSynthesizer();
        }

        /// <summary>
        /// Returns true when both prerequisites are present or when starting the installer fails,
        /// and false when the external updater was launched, in which case the caller is expected
        /// not to continue start-up.
        /// </summary>
        public static bool CheckAndInstallPrereq()
        {
            try
            {                
                // Both installer packages are copied into the temp folder below, so that folder
                // has to exist; a failure is only reported.
                if (!Directory.Exists(Path.GetTempPath()))
                    Directory.CreateDirectory(Path.GetTempPath());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            bool multiDrxOk = false;

            bool msSpeechPlatformOk = false;

            try
            {
                VersionData ver = new CommunicationControl().GetComControlVersion();
                if (ver.CompareTo(new VersionData(2, 2, 1, 0)) >= 0)
                    multiDrxOk = true;
            }catch(FileNotFoundException e){}
            catch(System.Runtime.InteropServices.COMException e) { }
            catch (Exception ex) { multiDrxOk = true;}


            try
            {
                // Same rule as above: only a missing file or a COM error marks the speech runtime
                // as missing.
                CheckSpeechSynthesizer();
                msSpeechPlatformOk = true;
            }
            catch (FileNotFoundException e) { }
            catch (System.Runtime.InteropServices.COMException e) { }
            catch (Exception ex) { msSpeechPlatformOk = true; } 
            
            // Nothing to install, so start-up continues normally.
            if (multiDrxOk && msSpeechPlatformOk)
                return true;

            try
            {
                // Builds an argument line of the form \appname="exe path" system followed by one
                // quoted installer path for each missing part. Path.Combine returns
                // MainModule.FileName unchanged when that is already an absolute path.
                string cmd = "\\appname=\"" + Path.Combine(Application.StartupPath, Process.GetCurrentProcess().MainModule.FileName)+"\"";
                cmd += " system";

                //Se multidrx non è corretto lo aggiorno
                if (!multiDrxOk)
                {
                    // The bundled installer is copied to temp with overwrite, so a copy left by an
                    // earlier run is replaced.
                    string multiDrxPath = Path.Combine(Path.GetTempPath(), "MultiDrx.exe");
                    File.Copy(Path.Combine(Application.StartupPath, @"Prereq\MultiDRX\MultiDrx.exe"), multiDrxPath, true);
                    cmd += " \""+multiDrxPath+"\"";
                }

                //Se non trovo i pacchetti memorizzati li copio in temp e li aggiorno
                if (!msSpeechPlatformOk)
                {
                    string spRuntimePath = Path.Combine(Path.GetTempPath(), "SpeechPlatformRuntime x86.msi");
                                        
                    File.Copy(Path.Combine(Application.StartupPath, @"Prereq\Microsoft Speech Platform\SpeechPlatformRuntime x86.msi"), spRuntimePath, true);
                    cmd += " \""+spRuntimePath+"\"";
                }
                
                // The updater receives the argument line and installs the listed packages.
                ProcessStartInfo start = new ProcessStartInfo();
                start.FileName = Directories.UpdaterFilename;
                start.Arguments = cmd;

                //Modifico i parametri se l'utente non è amministratore (in tal caso ho bisogno dei diritti di scrittura per xml e dati)
                WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                // Without administrator rights the verb runas makes Windows ask for elevation
                // before the updater starts.
                if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                    start.Verb = "runas";
                
                Process.Start(start);                

                // False tells the caller that the updater was started.
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reached only after an error while preparing or starting the updater; start-up then
            // goes on despite the missing parts.
            return true;          
        }

        /// <summary>
        /// Runs the start-up steps in order and returns false when plant management cannot be
        /// initialized or, when it is enabled, when the user does not log in.
        /// </summary>
        public bool InitBrowserOne()
        {
            //carico e inizializzo il module manager
            InitModuleManager();
            //Inizializzo il manager delle stringhe
            InitStrings();
            //Inizializza lo UndoManager
            InitUndoManager();
            //Inizializza il motore di comunicazione
            InitCommunication();
            //Inizializza la gestione impianti
            if (!InitPlantManagement()) return false;
            //Imposta le voci dinamiche
            SetDynamicMenuItems();
            //Setto i parametri di attivazione delle voci di menu
            SetModuleMenuItems();
            //Imposto il controllo di connessione
            SetConnectionMenuItems();
            //Setto la caption della Form
            UpdateFormCaption();
            //Inizzializzo le voci di menu della file history
            SetFileHistoryMenuItems();
            //Inizzializzo le voci di menu della module history
            SetModuleHistoryMenuItems();
            //Controllo la presenza del file di reinizializzazione
            CheckErrorRecoveryFile();
            //Inizializzo la lingua
            if (String.IsNullOrEmpty(_settings.Language)) SetLanguage(StringManager.LanguageID);
            else SetLanguage(_settings.Language);

            if (String.IsNullOrEmpty(Updater.Updater.GetInstance().UpdateURL))
            {
                aggiornamentiSoftwareToolStripMenuItem.Visible = false;
            }
            else
            {
                // Checks for updates when the last check is more than seven days old; for example
                // eight days and one hour gives TotalDays of about 8.04, which triggers a check,
                // while exactly seven days does not.
                TimeSpan span = new TimeSpan(DateTime.Now.Ticks - Settings.LastUpdaterCheck.Ticks);

                if (span.TotalDays > 7) GalleRex.BrowserOne.Updater.Updater.GetInstance().CheckForUpdate();
            }

            if (IsPlantManagementEnabled)
            {
                // The waiting indicator is stopped before the login dialog, as it is before every
                // dialog shown during start-up in this class.
                WaitThread.Stop();
                return _plantManager.Login(this);
            }

            return true;
        }

        /// <summary>
        /// Both failures are reported but not fatal: start-up continues with whatever modules were
        /// found.
        /// </summary>
        private void InitModuleManager()
        {
            //Inizializzo il ModuleManager
            try
            {
                //Forzo il caricamento delle settings per fare partire eventuali migrazioni anche in caso di fallimento alla ricerca moduli
                GalleRex.Browsers.Config.Settings.Default.ToString();
            }
            catch (Exception ex)
            {
                WaitThread.Stop();
                _message.ShowException(ex);
            }

            try
            {
                ModulesManager.Manager.LoadAvailableModules();
            }
            catch
            {
                WaitThread.Stop();
                _message.ShowMessageFromKey("EM_ErrorLoadingModules", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Inizializza la gestione impianti
        /// </summary>
        /// <returns>True se la gestione impianti è stata inizializzata e l'utente è loggato</returns>
        private bool InitPlantManagement()
        {
            // Returns true after a successful init. On a missing or damaged database it offers to
            // install the default database and then calls itself again, so it keeps asking for as
            // long as init fails and the user accepts.
            try
            {
                _plantManager.Init();

                // Handlers are attached only after Init succeeds; a retry after a failure reaches
                // this point again only through the recursive call.
                _plantManager.DdeManagement.ExternalBrowserStarted += _ddeManager_ExternalBrowserStarted;
                _plantManager.DdeManagement.ExternalBrowserClosed += _ddeManager_ExternalBrowserClosed;
                _plantManager.CurrentUserChanged += _plantManager_CurrentUserChanged;

                _plantManager.CurrentPlantChanged += _setupCache_CurrentPlantChanged;
            }
            catch (DatabaseNotFoundException)
            {
                //Il database non esiste
                WaitThread.Stop();
                // OK copies the bundled default database into the user's data folder, overwriting
                // any file there, and retries; Cancel returns false and start-up stops.
                if (_message.ShowMessageFromKey(this, "EM_DbNotFound", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    //Se non esiste la cartella application data dell'utente la creo
                    if (!Directory.Exists(Path.GetDirectoryName(Directories.DatabaseFilename)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(Directories.DatabaseFilename));
                    }

                    //Copio il database di default all'interno della cartella dell'utente
                    String initialDatabase = Path.Combine(Application.StartupPath, Path.Combine("data", "plant_db.mdb"));
                    File.Copy(initialDatabase, Directories.DatabaseFilename, true);

                    return InitPlantManagement();
                }

                return false;
            }
            catch (Exception ex)
            {
                //Mostro gli errori
                WaitThread.Stop();
                // For any other error the user may first save the current database elsewhere; only
                // after a file is chosen is it replaced by the default one and init retried,
                // otherwise false is returned.
                if (_message.ShowMessageFromKey(this, "EM_DbGenericError", MessageBoxButtons.OKCancel, MessageBoxIcon.Error, ex.Message) == DialogResult.OK)
                {
                    System.Windows.Forms.SaveFileDialog saveFile = BrowserFileDialogs.CreateDatabaseSaveFileDialog();
                    if (saveFile.ShowDialog(this) == DialogResult.OK)
                    {
                        File.Copy(Directories.DatabaseFilename, saveFile.FileName, true);
                        String initialDatabase = Path.Combine(Application.StartupPath, Path.Combine("data", "plant_db.mdb"));
                        File.Copy(initialDatabase, Directories.DatabaseFilename, true);

                        return InitPlantManagement();
                    }
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// A new user may have different permissions, so the caption, the three menu groups and the
        /// loaded module's permissions are all refreshed.
        /// </summary>
        void _plantManager_CurrentUserChanged(object sender, EventArgs e)
        {
            UpdateFormCaption();
            SetConnectionMenuItems();
            SetModuleMenuItems();
            SetArchiveMenuItems();
            if (ModulesManager.Manager.CurrentModule != null)
            {
                ModulesManager.Manager.CurrentModule.Permissions = Permissions;
            }
        }

        /// <summary>
        /// Sets control texts from their string keys, then the About text with the product name,
        /// and shares the string extensions with the communication library.
        /// </summary>
        private void InitStrings()
        {
            UpdateFormCaption();
            //lancio quindi il settatore di ti
            StringManager.SetControlText(this);

            helpAboutMenu.Text = StringManager.GetString("MN_AboutMenu", Application.ProductName);

            MultiDRX.MultiDRXLocalization.Extensions = StringManager.Extensions;
        }

        /// <summary>
        /// Creates a new undo manager only when a module with a setup is loaded; otherwise
        /// _undoManager is left as it is. The menus are refreshed in either case.
        /// </summary>
        private void InitUndoManager()
        {
            if (ModulesManager.Manager.CurrentModule != null && ModulesManager.Manager.CurrentModule.Setup != null)
            {
                _undoManager = new UndoManager<ModuleEditSource>();
                _undoManager.Data = ModulesManager.Manager.CurrentModule.Setup;
                _undoManager.ModificationSource = ModulesManager.Manager.CurrentModule.ModificationSource;
                _undoManager.OnUndoUpdate += _undoManager_OnUndoUpdate;
                // Any change of the setup's modified flag updates the caption, which shows an
                // asterisk for unsaved changes.
                ModulesManager.Manager.CurrentModule.Setup.IsModifiedChanged += CurrentModuleSetup_IsModifiedChanged;
            }

            UpdateUndoMenus();
        }

        /// <summary>
        /// Missing registration data is tolerated; the key is applied first, then the session is
        /// created, so the session exists even with no unlock codes.
        /// </summary>
        private void InitCommunication()
        {
            //Carico le informazioni unlock
            try
            {
                _regInfo.Load();
            }
            catch
            {
                Console.WriteLine("NO registration info available");
            }

            ReloadRegistrationInfo();
            _setupCache.Session = communicationControl.CreateSession();
        }

        /// <summary>
        /// The base key is always set first; the stored codes replace it only when both the control
        /// code and the unlock code are non-empty, combined as control-unlock.
        /// </summary>
        private void ReloadRegistrationInfo()
        {
            //Carica le informazioni di gestione del comcontrol del multidrx
            try
            {
                communicationControl.SetKey(new string(APP_REG_INFO));

                if (!String.IsNullOrEmpty(_regInfo.ControlCode) && !String.IsNullOrEmpty(_regInfo.UnlockCode))
                {
                    communicationControl.SetKey(_regInfo.ControlCode + "-" + _regInfo.UnlockCode);
                }
            }
            catch (Exception ex)
            {
                WaitThread.Stop();
                _message.ShowMessage(this, StringManager.GetString("RD_WrongUnlockCode") + " " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Menu state is recomputed after every key change, whether or not setting the key
            // succeeded.
            RefreshRegistrationItems();
        }

        /// <summary>
        /// Reads the authorization level and the auxiliary flags into the setup manager; it runs at
        /// start-up, after registration and every 5 s from the timer.
        /// </summary>
        private void RefreshRegistrationItems()
        {
            try
            {
                //Abilito o disabilito le voci di menu di registrazione
                //Effettuo un controllo sull'autorizzazione della chiave
                communicationControl.GetAuthorizationLevel();

                // Modem use is granted by the key; connectToMenu_Click may then clear it further
                // according to the user's permission.
                _setupCache.ModemEnabled = communicationControl.IsConnectionAvailable(AuthorizedConnectionsEnum.Modem);
                
                _setupCache.DatabaseEnabled = GetCommunicationControlFlag(AUX_MANAGEMENT_FLAG);
                
                _setupCache.CommandEnabled = GetCommunicationControlFlag(AUX_COMMAND_FLAG);

                _setupCache.EconnectEnabled = GetCommunicationControlFlag(AUX_ENTERPRISE_FLAG);
                
                SetArchiveMenuItems();
                UpdateFormCaption();
            }
            catch (Exception ex)
            {
                WaitThread.Stop();
                _message.ShowMessage(this, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #endregion

        #region STATIC
        /// <summary>
        /// One value per process: 32 hexadecimal digits without hyphens, as produced by the N
        /// format.
        /// </summary>
        public static string INSTANCE_GUID = Guid.NewGuid().ToString("N");
        #endregion
        #region Costanti
        /// <summary>
        /// Bits of the communication control's Aux value; for example Aux = 5 turns on management
        /// and enterprise, and leaves command and server off.
        /// </summary>
        public const Int16 AUX_MANAGEMENT_FLAG = 1;
        public const Int16 AUX_COMMAND_FLAG = 2;
        public const Int16 AUX_ENTERPRISE_FLAG = 4;
        public const Int16 AUX_SERVER_FLAG = 8;
        #endregion

        /// <summary>
        /// Restituisce lo stato dei flag di controllom, e di centrale supervisore
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        private Boolean GetCommunicationControlFlag(Int16 flag)
        {
            // True only when every bit of flag is set; with Aux = 6, flag 2 gives 6 & 2 = 2, so
            // true, and flag 1 gives 0, so false.
            return (communicationControl.Aux & flag) == flag;
        }

        /// <summary>
        /// Emette un suono di errore
        /// </summary>
        private void InvalidOperationBeep()
        {
            // Audible signal used when undo or redo is requested with nothing to undo or redo.
            SystemSounds.Beep.Play();
        }

        /// <summary>
        /// Convalida il contenuto degli eventuali campi di edit sul modulo
        /// </summary>
        private void ValidateLoadedModuleContent()
        {
            // Runs before undo, redo, menu opening and toolbar clicks, so those commands act on
            // content the module has already validated.
            if (ModulesManager.Manager.CurrentModule == null) return;

            ModulesManager.Manager.CurrentModule.ValidateContent();
        }
        #region Gestione della caption della finestra
        /// <summary>
        /// Aggiorna tutti i parametri interessati alla caption della finestera
        /// </summary>
        private void UpdateFormCaption()
        {
            // Builds the title as product name and version, then an enterprise label, device, file
            // or archive, user and test mode, each part only when it applies.
            VersionData version = new VersionData(Application.ProductVersion, false);
            String caption = Application.ProductName + " " + version.ToString();

            if (GetCommunicationControlFlag(AUX_ENTERPRISE_FLAG))
                caption += " " + StringManager.GetString("RD_Enterprise");

            //Aggiorno la caption
            String archiveName = string.Empty;
            if (ModulesManager.Manager.CurrentModule!=null)
            {
                statusStripLabelModule.Text = StringManager.GetString("GEN_Module", ModulesManager.Manager.CurrentModule.Info);

                if (_plantManager.CurrentPlant != null)
                {
                    // In archive mode the plant's username is shown instead of a file name; an
                    // asterisk inside the brackets marks unsaved changes, as in Archive [name *].
                    archiveName = StringManager.GetString("GEN_Archive") + " [" + _plantManager.CurrentPlant.Username + (ModulesManager.Manager.CurrentModule.Setup.IsModified ? " *]" : "]");
                }
                else
                {
                    // Without a file name the no-name text is used; in either case the result is
                    // wrapped as File [name] with the same asterisk rule.
                    if(String.IsNullOrEmpty(_setupCache.CurrentFilename))
                        archiveName = StringManager.GetString("GEN_NoName");
                    else
                    archiveName = Path.GetFileName(_setupCache.CurrentFilename);
                    archiveName = StringManager.GetString("GEN_File") + " [" + archiveName + (ModulesManager.Manager.CurrentModule.Setup.IsModified ? " *]" : "]");
                }
            }
            else
            {
                statusStripLabelModule.Text = StringManager.GetString("GEN_NoModuleLoaded");
            }
            // The remote device is read only while connected, since its description is meaningful
            // only then.
            if (_setupCache.IsConnected)
            {
                caption += " - " + StringManager.GetString("GEN_Device", _setupCache.RemoteDevice.ExtendedDescriptionWithVersion);
            }
            if (!string.IsNullOrEmpty(archiveName))
                caption += " - " + archiveName;
            if(CurrentUser!=null)
            {
                caption += " - " + StringManager.GetString("USER_LOGGED_AS", CurrentUser.Username);
            }
            if (_testMode)
            {
                caption += " - TEST MODE";
            }
            this.Text = caption;
        }

        /// <summary>
        /// Aggiorna la barra dello stato di avanzamento
        /// </summary>
        /// <param name="progress">Valore di avanzamento 0-100</param>
        /// <param name="visible">Visibile si/no</param>
        /// <param name="marquee">Stile di disegno</param>
        public void UpdateProgress(Int32 progress, Boolean visible, Boolean marquee)
        {
            // Value must lie within the bar's Minimum and Maximum, which are 0 and 100 unless
            // changed, otherwise WinForms throws; every call in this class passes 0.
            statusStripProgressBar.Visible = visible;
            statusStripProgressBar.Value = progress;
            statusStripProgressBar.Style = marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
        }
        #endregion
        #region Gestione voci di menu
        /// <summary>
        /// Aggiunge le voci di menu dinamiche
        /// </summary>
        private void SetDynamicMenuItems()
        {
            // Adds one item per available language, tagged NO_TRAN_ followed by the language ID,
            // which the click handler and SetLanguage strip again. Each call appends items, so it
            // is called once during start-up.
            ToolStripMenuItem languageItem;

            //Gestione della lingua
            foreach (LanguageInfo info in StringManager.Languages)
            {
                languageItem = new ToolStripMenuItem(info.Text);
                languageItem.Tag = "NO_TRAN_" + info.ID;
                languageItem.Click += OnLanguageMenu_Click;
                languageItem.Image = info.CreateImage(new Size(16, 16));
                languageItem.Checked = info.ID == StringManager.LanguageID;
                languageMenu.DropDownItems.Add(languageItem);
            }
        }

        /// <summary>
        /// Imposta le voci di menu per la module history
        /// </summary>
        private void SetModuleHistoryMenuItems()
        {
            // With an empty history nothing changes. Names no longer found among the modules are
            // skipped, and at most four items are filled; items already shown are not hidden here.
            if (_settings.ModuleHistory.Count <= 0)
            {
                return;
            }

            ToolStripMenuItem[] items = new ToolStripMenuItem[] { moduleHistory1Menu, moduleHistory2Menu, moduleHistory3Menu, moduleHistory4Menu };
            moduleHistorySeparator.Visible = true;
            int count = 0;

            foreach (string moduleName in _settings.ModuleHistory)
            {
                ModuleInfo module = ModulesManager.Manager.FindModule(moduleName);

                if ((module != null) && (count < items.Length))
                {
                    items[count].Text = module.ToString();
                    // The tag keeps the module base name after the NO_TRAN_ prefix so
                    // OnModuleHistoryMenu_Click can load it.
                    items[count].Tag = "NO_TRAN_" + moduleName;
                    items[count].Visible = true;
                    count++;
                }
            }
        }

        /// <summary>
        /// Imposta le voci di menu per la file history
        /// </summary>
        private void SetFileHistoryMenuItems()
        {
            // Both separators are shown whenever at least one file is remembered; unused slots are
            // cleared and hidden, so removing a file hides its slot.
            fileHistorySeparator1.Visible = (_settings.FileHistory.Count > 0);
            fileHistorySeparator2.Visible = (_settings.FileHistory.Count > 0);

            for (int a = 0; a < _historyMenuItems.Length; a++)
            {
                if (a < _settings.FileHistory.Count)
                {
                    _historyMenuItems[a].Text = Path.GetFileName(_settings.FileHistory[a]);
                    _historyMenuItems[a].Tag = "NO_TRAN_" + _settings.FileHistory[a];
                    _historyMenuItems[a].Visible = true;
                }
                else
                {
                    _historyMenuItems[a].Text = String.Empty;
                    _historyMenuItems[a].Tag = null;
                    _historyMenuItems[a].Visible = false;
                }
            }
        }

        /// <summary>
        /// Imposta lo stato delle voci di menu per la gestione della connessione
        /// </summary>
        public void SetConnectionMenuItems()
        {
            // Read and write need a connection, an idle module and the matching permission;
            // detection is possible only while no session is open.
            this.readSetupToolStripButton.Enabled = this.IsActionReadEnabled;
            this.writeSetupToolStripButton.Enabled = this.IsActionWriteEnabled;
            this.detectToolStripButton.Enabled = !_setupCache.Session.IsOpen;

            // Both handlers are removed before one is added, so the button never fires connect and
            // disconnect together; removing a handler that is not attached does nothing.
            this.connectionToolStripButton.Click -= OnCloseConnectionMenu_Click;
            this.connectionToolStripButton.Click -= connectToMenu_Click;
            if (!_setupCache.IsConnected)
            {
                this.connectionToolStripButton.Click += connectToMenu_Click;
                this.connectionToolStripButton.Image = Properties.Resources.dial;
                this.connectionToolStripButton.Tag = "MN_ConnectToMenu";
            }
            else
            {
                this.connectionToolStripButton.Click += OnCloseConnectionMenu_Click;
                this.connectionToolStripButton.Image = Properties.Resources.hang_up;
                this.connectionToolStripButton.Tag = "MN_CloseConnectionMenu";
            }
            // The tag holds the string key, so the text follows both the connection state and the
            // current language.
            this.connectionToolStripButton.Text = StringManager.GetString((String)this.connectionToolStripButton.Tag);

            connectMenu.Enabled = this.Permissions[Permission.EnableDeviceConnection];
            connectCloseMenu.Enabled = _setupCache.Session.IsOpen;
            detectMenu.Enabled = !_setupCache.Session.IsOpen;
            actionsMenu.Enabled = this.IsActionEnabled;
            actionsReadSetupMenu.Enabled = this.IsActionReadEnabled;
            actionsReadCodesOnlyMenu.Enabled = this.IsActionReadEnabled;
            actionsWriteSetupMenu.Enabled = this.IsActionWriteEnabled;
        }
        /// <summary>
        /// Actions need a live connection and a loaded module that is idle, that is, not in the
        /// middle of another operation.
        /// </summary>
        private bool IsActionEnabled
        {
            get
            {
                if (!_setupCache.IsConnected) return false;

                if (ModulesManager.Manager.CurrentModule == null) return false;

                return ModulesManager.Manager.CurrentModule.IsIdle;
            }
        }
        /// <summary>
        /// Read is allowed only when actions are allowed and the user holds the read permission.
        /// </summary>
        private bool IsActionReadEnabled
        {
            get
            {
                if (!this.IsActionEnabled) return false;
                return this.Permissions[Permission.ReadDeviceSetup];
            }
        }
        /// <summary>
        /// Write is allowed only when actions are allowed and the user holds the write permission.
        /// </summary>
        private bool IsActionWriteEnabled
        {
            get
            {
                if (!this.IsActionEnabled) return false;
                return this.Permissions[Permission.WriteDeviceSetup];
            }
        }


        /// <summary>
        /// Undo di una modifica
        /// </summary>
        private void Undo()
        {
            //Per risolvere bug workitem06201#BrowserOne
            if (_undoManager == null) return;

            //workitem#7790 BrowserOne_Memoria_per_Panel
            ValidateLoadedModuleContent();

            // With nothing to undo the user hears a beep; otherwise the returned edit source tells
            // the module which pages to redraw, and any failure is shown in an exception dialog.
            if (!_undoManager.CanUndo) InvalidOperationBeep();
            else
            {
                try
                {
                    ModuleEditSource editSource = _undoManager.Undo();
                    if (editSource != null) ModulesManager.Manager.CurrentModule.RefreshPages(editSource);
                }
                catch (Exception exc)
                {
                    ExceptionDialog ex = new ExceptionDialog(exc);

                    ex.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Redo di una modifica
        /// </summary>
        private void Redo()
        {
            //Per risolvere bug workitem06201#BrowserOne
            if (_undoManager == null) return;

            //workitem#7790 BrowserOne_Memoria_per_Panel
            ValidateLoadedModuleContent();

            // Same flow as Undo, in the opposite direction.
            if (!_undoManager.CanRedo) InvalidOperationBeep();
            else
            {
                try
                {
                    ModuleEditSource editSource = _undoManager.Redo();
                    if (editSource != null) ModulesManager.Manager.CurrentModule.RefreshPages(editSource);
                }
                catch (Exception exc)
                {
                    ExceptionDialog ex = new ExceptionDialog(exc);

                    ex.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Imposta lo stato dei menu di gestione dell'archivio
        /// </summary>
        public void SetArchiveMenuItems()
        {
            // Every archive command depends on the database flag from the registration key; the
            // more specific ones also need an open plant and a permission.
            gestioneUtentiToolStripMenuItem.Enabled = _setupCache.DatabaseEnabled;
            gestioneImpiantiToolStripMenuItem.Enabled = _setupCache.DatabaseEnabled;
            backupDataBaseSuFileToolStripMenuItem.Enabled = _setupCache.DatabaseEnabled;
            ripristinoDataBaseDaFileToolStripMenuItem.Enabled = _setupCache.DatabaseEnabled;
	        sincronizzaDatabaseToolStripMenuItem.Visible = this.GetCommunicationControlFlag(AUX_ENTERPRISE_FLAG);
            // Visible only with the enterprise key, and enabled by either of the two database sync
            // permissions.
            sincronizzaDatabaseToolStripMenuItem.Enabled = this.Permissions[Permission.DatabaseSync] || this.Permissions[Permission.DatabaseServer];
            // Loading and saving need the database, an open plant and their own permissions;
            // closing needs only the database and an open plant.
            loadFromArchiveToolStripButton.Enabled = _setupCache.DatabaseEnabled && _plantManager.CurrentPlant != null && this.Permissions[Permission.EnableDataAcquiring];
            saveToArchiveToolStripButton.Enabled = _setupCache.DatabaseEnabled && _plantManager.CurrentPlant != null && this.Permissions[Permission.EnableDataStoring];
            closeArchiveToolStripButton.Enabled = _setupCache.DatabaseEnabled && _plantManager.CurrentPlant != null; //FW 10041 Apre Banca dati anche senza permessi
            // Menu items copy the enabled state of the matching toolbar buttons so both places
            // always agree.
            menuLoadArchive.Enabled = loadFromArchiveToolStripButton.Enabled;
            menuSaveArchive.Enabled = saveToArchiveToolStripButton.Enabled;
            menuCloseArchive.Enabled = closeArchiveToolStripButton.Enabled;
        }

        public UserData CurrentUser
        {
            get
            {
                return _plantManager.CurrentUser;
            }
        }

        public PrintManagement PrintManagement
        {
            get { return _printManagement; }
        }

        /// <summary>
        /// Enables the file, edit, view and module commands according to whether a module is loaded
        /// and what the user may do.
        /// </summary>
        private void SetModuleMenuItems()
        {
            bool isModuleLoaded = true;
            if (ModulesManager.Manager.CurrentModule == null) isModuleLoaded = false;

            newToolstripButton.Enabled = isModuleLoaded;
            saveToolStripButton.Enabled = isModuleLoaded;
            fileNewMenu.Enabled = isModuleLoaded;
            fileSaveAsMenu.Enabled = isModuleLoaded && this.Permissions[Permission.SaveSetup];
            fileSaveUserDefaultMenu.Enabled = isModuleLoaded && this.Permissions[Permission.SaveSetup];

            // Print and compare need at least one page in the module as well as the print preview
            // permission.
            if (isModuleLoaded && ModulesManager.Manager.CurrentModule != null &&ModulesManager.Manager.CurrentModule.Pages.Count>0)
            {
                filePrintMenu.Enabled = this.Permissions[Permission.ViewPrintPreview];
                fileCompareWithMenu.Enabled = this.Permissions[Permission.ViewPrintPreview];
            }
            else
            {
                filePrintMenu.Enabled = false;
                fileCompareWithMenu.Enabled = false;
            }

            if (ModulesManager.Manager.CurrentModule != null)
            {
                // The codes-only read is shown only for modules that have auto-learnt code memory;
                // with no module its visibility is left unchanged.
                actionsReadCodesOnlyMenu.Visible = ModulesManager.Manager.CurrentModule.AutoLearntCodesMemory != null;
            }

            connectMenu.Enabled = this.Permissions[Permission.EnableDeviceConnection];
            modifyMenu.Enabled = isModuleLoaded;
            viewMenu.Enabled = isModuleLoaded;
            moduleCloseMenu.Enabled = isModuleLoaded;
            Boolean fileSaveForSupervisorEnabled = false;
            if (ModulesManager.Manager.CurrentModule != null && ModulesManager.Manager.CurrentModule.Setup != null)
            {
                // Saving for the supervisor needs a default ini file name in the setup and the
                // save permission.
                fileSaveForSupervisorEnabled = !String.IsNullOrEmpty(ModulesManager.Manager.CurrentModule.Setup.IniFileDefaultName) && this.Permissions[Permission.SaveSetup];
            }
            fileSaveForSupervisorMenu.Enabled = fileSaveForSupervisorEnabled;
            fileSaveMenu.Enabled = isModuleLoaded;

            if (isModuleLoaded)
            {
                // With advanced 485 management the item opens a form, so it shows an icon and no
                // check mark; otherwise it is a toggle bound to the Read485 setting.
                if (ModulesManager.Manager.CurrentModule.Advanced485ManagementEnabled)
                {
                    read485DevicesToolStripMenuItem.Image = Properties.Resources.loop;
                    read485DevicesToolStripMenuItem.Checked = false;
                }
                else
                {
                    read485DevicesToolStripMenuItem.Image = null;
                    read485DevicesToolStripMenuItem.Checked = _settings.Read485;
                }
            }
        }


        /// <summary>
        /// Aggiunge le voci di menu di viewm, actions e print per il modulo corrente
        /// </summary>
        private void LoadModuleMenuItems()
        {
            // Appends one View item and one Print Page item per module page, and subscribes to
            // each page's ViewableChanged event; RemoveModuleMenuItems undoes the menu part.
            if (ModulesManager.Manager.CurrentModule == null) return;

            connectCloseMenu.Enabled = _setupCache.Session.IsOpen;

            PagesCollection pages = ModulesManager.Manager.CurrentModule.Pages;

            //Carico items del menu View
            List<ToolStripMenuItem> viewMenuItems = new List<ToolStripMenuItem>();
            // The same list is reused for the print items; _pagesMenuItems is copied out to an
            // array first, so clearing the list later does not affect it.
            viewMenuItems.Clear();

            foreach (ModulePage page in pages)
            {
                ToolStripMenuItem pageItem = CreateModulePageToolSripMenuItem(page);
                // Marks the page already selected in the module;
                // OnLoadedModule_SelectedPageChanged keeps this in step afterwards.
                pageItem.Checked = (page == pages.Current);
                pageItem.Click += OnSelectPageMenu_Click;
                viewMenuItems.Add(pageItem);
            }

            _pagesMenuItems = viewMenuItems.ToArray();

            viewMenu.DropDownItems.AddRange(_pagesMenuItems);

            //Carico items del menu Page Print
            viewMenuItems.Clear();

            foreach (ModulePage page in pages)
            {
                ToolStripMenuItem pageItem = CreateModulePagePrintToolStripMenuItem(page);
                viewMenuItems.Add(pageItem);
            }

            foreach (ModulePage page in pages)
            {
                // Page visibility changes update the matching View and Print items through
                // page_ViewableChanged.
                page.ViewableChanged += page_ViewableChanged;
            }

            filePrintPageMenu.DropDownItems.AddRange(viewMenuItems.ToArray());
        }

        /// <summary>
        /// Finds the items whose tag is this exact page object; the View item follows Viewable and
        /// the Print item follows UserCanPrint, and only the first match in each menu is updated.
        /// </summary>
        private void page_ViewableChanged(object sender, EventArgs e)
        {
            foreach (ToolStripItem item in _pagesMenuItems)
            {
                if (item.Tag == sender)
                {
                    item.Enabled = ((ModulePage)sender).Viewable;
                    break;
                }
            }
            foreach (ToolStripItem item in filePrintPageMenu.DropDownItems)
            {
                if (item.Tag == sender)
                {
                    item.Enabled = ((ModulePage)sender).UserCanPrint;
                    break;
                }
            }
        }

        /// <summary>
        /// Builds a submenu only for pages whose direct base type is TabModulePage, that have other
        /// than one tab and that the user may print; returns false otherwise so the caller makes a
        /// plain print item.
        /// </summary>
        private Boolean CreateModulePagePrintToolStripSubMenuItem(ModulePage page, ToolStripMenuItem pageItem)
        {
            if (page.GetType().BaseType != typeof(TabModulePage))
            {
                return false;
            }

            if (((TabModulePage)page).TabPages.Count == 1)
            {
                return false;
            }
            if (!page.UserCanPrint)
            {
                return false;
            }
            // The first entry prints the whole page; per-tab entries follow after a separator.
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = StringManager.GetString("MN_AllTabs");
            item.Tag = page;
            item.Click += OnPrintSelectedPageMenu_Click;

            List<ToolStripMenuItem> subItems = new List<ToolStripMenuItem>();

            for(int i=0; i<((TabModulePage)page).TabPages.Count; i++)
            {
                // Tab and grid share the same index, so the grid at position i holds the rows of
                // tab i; tabs whose grid has no rows are left out.
                TabPage tabPage = ((TabModulePage)page).TabPages[i];

                //Inserisco solo se la pagina ha delle righe di contenuto
                if (((TabModulePage)page).Grids[i].Rows.Count == 0)
                {
                    continue;
                }

                PrintTabInfo info =  new PrintTabInfo(page, tabPage);

                ToolStripMenuItem subItem = new ToolStripMenuItem();
                // A tab with a tag is titled through the page's own string manager, otherwise its
                // current text is used as it is.
                subItem.Text = tabPage.Tag == null ? tabPage.Text : ((TabModulePage)page).StringManager.GetString((String)tabPage.Tag);
                subItem.Tag = info;

                subItem.Enabled = page.Viewable;

                subItem.Click += OnPrintSelectedTabMenuItem_Click;
                subItems.Add(subItem);
            }

            
            pageItem.DropDownItems.Add(item);
            pageItem.DropDownItems.Add(new ToolStripSeparator());
            pageItem.DropDownItems.AddRange(subItems.ToArray());
            return true;
        }
        /// <summary>
        /// When a tab submenu exists the item only opens it and stays enabled by Viewable;
        /// otherwise it is enabled by UserCanPrint and prints the page when clicked.
        /// </summary>
        private ToolStripMenuItem CreateModulePagePrintToolStripMenuItem(ModulePage page)
        {
            ToolStripMenuItem pageItem = new ToolStripMenuItem();
            pageItem.Text = page.Title;
            pageItem.Image = page.Image;
            pageItem.Tag = page;

            pageItem.Enabled = page.Viewable;

            if (!CreateModulePagePrintToolStripSubMenuItem(page, pageItem))
            {
                pageItem.Enabled = page.UserCanPrint;
                pageItem.Click += OnPrintSelectedPageMenu_Click;
            }

            return pageItem;
        }

        /// <summary>
        /// Item used in the View menu; the tag holds the page so selection and visibility handlers
        /// can find it.
        /// </summary>
        private ToolStripMenuItem CreateModulePageToolSripMenuItem(ModulePage page)
        {
            ToolStripMenuItem pageItem = new ToolStripMenuItem();
            pageItem.Text = page.Title;
            pageItem.Image = page.Image;
            pageItem.Tag = page;

            pageItem.Enabled = page.Viewable;
            
            return pageItem;
        }

        /// <summary>
        /// Rimuove le voci di menu di actions, view e print per il modulo corrente
        /// </summary>
        private void RemoveModuleMenuItems()
        {
            //Rimuovo gli items di View e di Print
            foreach (ToolStripItem item in filePrintPageMenu.DropDownItems) item.Tag = null;
            // Tags are cleared before removal, so the removed items no longer hold references to
            // the module's pages.
            filePrintPageMenu.DropDownItems.Clear();
            foreach (ToolStripItem item in viewMenu.DropDownItems) item.Tag = null;
            viewMenu.DropDownItems.Clear();
        }
        #endregion

        #region Gestione delle liste dei file aperti/modulo corrente
        /// <summary>
        /// Aggiorna il valore della history del modulo
        /// </summary>
        private void UpdateModuleHistory()
        {
            // Moves the current module to the top of the history. For [A,B,C,D], loading E drops D
            // and gives [E,A,B,C]; loading C gives [C,A,B,D].
            if (ModulesManager.Manager.CurrentModule == null) return;

            String baseName = ModulesManager.Manager.CurrentModule.Info.BaseName;
            int index = _settings.ModuleHistory.IndexOf(baseName);

            if (index < 0)
            {
                if (_settings.ModuleHistory.Count >= 4)
                {
                    _settings.ModuleHistory.RemoveAt(3);
                }

                _settings.ModuleHistory.Insert(0, baseName);
            }
            else
            {
                _settings.ModuleHistory.RemoveAt(index);
                _settings.ModuleHistory.Insert(0, baseName);
            }

            SetModuleHistoryMenuItems();
        }

        /// <summary>
        /// Aggiorna il valore della history del file
        /// </summary>
        /// <param name="filename">Nome del file da memorizzare come history</param>
        /// <param name="add">True Memorizza, False Cancella il Filename</param>
        private void UpdateFileHistory(String filename, Boolean add)
        {
            //Non memorizzo il file error recovery
            if (filename.Equals(GalleRex.Browsers.Directories.ErrorRecoveryFilename)) return;

            // The recovery file is never listed. IndexOf compares strings exactly, so two paths
            // that differ only in letter case become separate entries.
            int index = _settings.FileHistory.IndexOf(filename);

            if (add)
            {
                if (index < 0)
                {
                    // Same most-recent-first rule as the module history: a new file pushes out the
                    // fourth entry, a known file moves to the top.
                    if (_settings.FileHistory.Count >= 4)
                    {
                        _settings.FileHistory.RemoveAt(3);
                    }

                    _settings.FileHistory.Insert(0, filename);
                }
                else
                {
                    _settings.FileHistory.RemoveAt(index);
                    _settings.FileHistory.Insert(0, filename);
                }
            }
            else
            {
                // With add false the file is removed when present and ignored when absent.
                if (index >= 0)
                {
                    _settings.FileHistory.RemoveAt(index);
                }
            }

            SetFileHistoryMenuItems();
        }
        #endregion
        #region Gestione della rilevazione degli errori a runtime con file di recupero
        /// <summary>
        /// Controlla la presenza di un file di ripristino. L'utente può caricare automaticamente la configurazione, il file viene poi eliminato
        /// </summary>
        private void CheckErrorRecoveryFile()
        {
            // Offers to reload the recovery file; accepting loads it, marks it modified and clears
            // the file name, so the next save asks for a real name. The file is then deleted
            // whatever the answer, so the offer appears only once.
            if (!System.IO.File.Exists(GalleRex.Browsers.Directories.ErrorRecoveryFilename))
            {
                return;
            }
            WaitThread.Stop();
            if (_message.ShowMessageFromKey("GEN_RecoveryQuestion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    _setupCache.LoadSetup(GalleRex.Browsers.Directories.ErrorRecoveryFilename, true);
                    ModulesManager.Manager.CurrentModule.Setup.IsModified = true;

                    //Nascondo il fatto che ho letto un file di stato di backup
                    _setupCache.CurrentFilename = string.Empty;
                }
                catch (Exception ex)
                {
                    _message.ShowException(ex);
                }
            }

            try
            {
                if (System.IO.File.Exists(GalleRex.Browsers.Directories.ErrorRecoveryFilename))
                {
                    System.IO.File.Delete(GalleRex.Browsers.Directories.ErrorRecoveryFilename);
                }
            }
            catch (Exception x)
            {
                _message.ShowException(x);
            }
        }
        #endregion
        #region Gestione stato della form
        /// <summary>
        /// Minimizza la finestra
        /// </summary>
        private void MinimizeWindow()
        {
            // The current state is saved so RestoreWindow can return to it, for example to
            // Maximized.
            _previousState = WindowState;
            WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Ripristina lo stato precedente della finestra
        /// </summary>
        private void RestoreWindow()
        {
            // After the external browser session the plant list is shown again.
            WindowState = _previousState;

            ShowPlantManagement();
        }
        #endregion
        #region Gestione del cambiamento linguaggio
        /// <summary>
        /// Imposta il linguaggio
        /// </summary>
        /// <param name="langId">ID del linguaggio</param>
        private void SetLanguage(String langId)
        {
            // The language ID is pushed to every localization component in use, and the saved
            // setting is updated at the end.
            StringManager.LanguageID = langId;

            GalleRex.History.HistoryLocalization.LanguageID = langId;
            GalleRex.Browsers.BSLocalization.LanguageID = langId;
            MultiDRXLocalization.LanguageID = langId;

            if (ModulesManager.Manager.CurrentModule != null)
            {
                // A setup that has no file name and no changes is replaced by a new setup after
                // the switch; nothing is lost because it was neither named nor modified.
                bool noArchive = string.IsNullOrEmpty(_setupCache.CurrentFilename);
                noArchive = noArchive && !ModulesManager.Manager.CurrentModule.Setup.IsModified;

                ModulesManager.Manager.CurrentModule.StringManager.LanguageID = langId;

                //Ricarico i menu dei forms principali
                RemoveModuleMenuItems();
                // Page menus are rebuilt so their titles come out in the new language.
                LoadModuleMenuItems();

                if (noArchive) _setupCache.NewSetup();
            }
            InitStrings();
            //Imposta come selezionata la lingua corrente
            foreach (ToolStripMenuItem item in languageMenu.DropDownItems)
            {
                // Every language item carries a NO_TRAN_ tag, so stripping the prefix gives its ID
                // to compare.
                item.Checked = item.Tag.ToString().Substring("NO_TRAN_".Length) == langId;
            }
            _settings.Language = langId;
            GC.Collect();
        }
        #endregion
        #region Aggiornamento undo manager/menu
        /// <summary>
        /// Aggiorna i menu undo/redo
        /// </summary>
        private void UpdateUndoMenus()
        {
            // Both commands stay disabled while no undo manager exists.
            Boolean canUndo = false, canRedo = false;

            if (_undoManager != null)
            {
                canUndo = _undoManager.CanUndo;
                canRedo = _undoManager.CanRedo;
            }

            undoToolStripButton.Enabled = canUndo;
            redoToolStripButton.Enabled = canRedo;
            modifyUndoMenu.Enabled = canUndo;
            modifyRedoMenu.Enabled = canRedo;
        }
        #endregion
        #region Gestione updater
        /// <summary>
        /// Visualizza la form dell'updater
        /// </summary>
        public void ShowUpdaterForm()
        {
            // Opens the updater with -1 for both counts.
            ShowUpdaterForm(-1, -1);
        }

        /// <summary>
        /// Visualizza la form dell'updater
        /// </summary>
        public void ShowUpdaterForm(int completed, int failed)
        {
            // The updater opens only after the user has saved or discarded unsaved changes;
            // cancelling that check cancels the updater.
            if (!_setupCache.CheckModifiedSetupSave())
            {
                return;
            }
            UpdaterForm form = new UpdaterForm();

            //Setto i moduli e la lingua
            form.SetModules(ModulesManager.Manager.Modules);

            //Gestione delle opzioni di avvio
            form.SetResults(completed, failed);

            //Visualizzo la form
            form.ShowDialog(this);
        }
        #endregion
        #region Gestione della plant management
        /// <summary>
        /// Returns 0 when the plant list cannot be read, which cannot be told apart from an empty
        /// archive.
        /// </summary>
        public int GetPlantCount()
        {
            try
            {
                DataBindingManager dbm = _plantManager.Connection.GetPlantList();
                return dbm.DataTable.Rows.Count;
            }
            catch
            { }
            return 0;
        }

        /// <summary>
        /// Visualizza la form di gestione impianti
        /// </summary>
        public void ShowPlantManagement()
        {
            ShowPlantManagement(string.Empty);
        }

        /// <summary>
        /// Visualizza la form di gestione impianti
        /// </summary>
        public void ShowPlantManagement(String plant)
        {
            // Stops when the database schema is not current, the database flag is off or login
            // fails.
            if (!CheckLocalDb()) return;

            if (!_setupCache.DatabaseEnabled) return;

            if (!_plantManager.Login(this)) return;

            PlantListForm form = new PlantListForm(this);

            form.Manager = _plantManager;
            form.IsEnterprise = GetCommunicationControlFlag(AUX_ENTERPRISE_FLAG);
            Boolean showDlg = true;

            // A plant passed by name or ID is searched only when the user may open the browser;
            // otherwise the list dialog is shown.
            if (this.Permissions[Permission.OpenBrowser])
            {
                if (!String.IsNullOrEmpty(plant))
                {
                    try
                    {
                        DataBindingManager db = _plantManager.Connection.GetPlantList();
                        // First matched as a sync GUID with braces and hyphens removed, so
                        // {12AB-34CD} becomes 12AB34CD; single quotes are doubled so the filter
                        // expression parses.
                        DataRow[] plantRows = db.DataTable.Select("sync_guid = '" + plant.Replace("{", "").Replace("}", "").Replace("-", "").Replace("'", "''") + "'");
                        if (plantRows.Length > 0)
                        {
                            form.CurrentPlant = new PlantData(Int32.Parse(plantRows[0]["plant_id"].ToString()), _plantManager.Connection);
                            showDlg = false;
                        }
                        else
                        { 
                            // Then matched by plant name: exactly one match opens it directly,
                            // several matches pass the name to the dialog as a search, and none
                            // shows the plain dialog.
                            plantRows = db.DataTable.Select("plant_name = '" + plant.Replace("'", "''") + "'");
                            if (plantRows.Length == 1)
                            {
                                form.CurrentPlant = new PlantData(Int32.Parse(plantRows[0]["plant_id"].ToString()), _plantManager.Connection);
                                showDlg = false;
                            }
                            else if (plantRows.Length > 1)
                            {
                                form.ModuleNameToFind = plant;
                            }
                        }
                    }
                    catch {}
                }
            }

            // A cancelled dialog may ask for synchronization; in that case the plant and the
            // module are closed and the sync form opens in user mode.
            if (showDlg && form.ShowDialog(this) != DialogResult.OK)
            {
                //Se sono in sincronizzazione chiudo il modulo e apro una nuova istanza del database manager
                if (form.SyncRequest && _setupCache.ClosePlant())
                {
                    _setupCache.CloseModule();
                    ShowSyncMainForm(true);
                }

                return;
            }

            //Controllo l'informazione che mi dice cosa aprire
            if (form.CurrentPlant == null) return;

            try
            {
                //Effettua un'operazione diversa in funzione del flag
                if (form.CurrentPlant.ModuleInfo != null)
                {
                    //Controllo le modifiche
                    if (!_setupCache.CheckModifiedSetupSave()) return;

                    //Se è installato il modulo apro il pannello
                    _plantManager.CurrentPlant = form.CurrentPlant;
                    _lastModuleFromPlantManagement = true;

                    if (form.ConnectionSettings != null)
                    {
                        _setupCache.Connect(form.ConnectionSettings, false);
                    }
                }
                else if (form.CurrentPlant.Browser != null)
                {
                    //Se è installato il browser eseguo il browser
                    MinimizeWindow();
                    _plantManager.DdeManagement.StartBrowserSession(form.CurrentPlant, Permissions);
                }
            }
            catch (Exception ex)
            {
                // On failure the window is restored only when an external browser was being
                // started, since only that path minimized it.
                MessageBoxManaged.ShowException(ex);

                //In caso di apertura del browser ripristino la dimensione della form
                if (form.CurrentPlant.Browser != null)
                {
                    RestoreWindow();
                }
            }
        }

        /// <summary>
        /// Returns true when the local database already has the user table, the server_id column
        /// and the expected customer_note length. Otherwise it requires a backup copy, converts the
        /// database and, on failure, copies the backup back and returns false.
        /// </summary>
        public bool CheckLocalDb()
        {
            //Check tabella utente
            bool result = false;

            DatabaseUpdater updater = new DatabaseUpdater();
            if (!updater.TableExists("_sys_localuser", _plantManager.Connection))
            {
                result = true;
            }

            //Check colonne nella tabella utente
            if (!updater.ColumnExists("_sys_localuser", "server_id", _plantManager.Connection))
            {
                result = true;
            }

            if (!updater.ColumnMaxLength("_sys_plant_ref", "customer_note", 0, _plantManager.Connection))
            {
                result = true;
            }

            if (!result)
                return true;

            //Avviso l'utente
            System.Windows.Forms.MessageBox.Show(StringManager.GetString("DB_SYNC_MSG_CONVERT_DB_1"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information); 

            if (System.Windows.Forms.MessageBox.Show(StringManager.GetString("DB_SYNC_MSG_CONVERT_DB_2"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return false;
            }


            //Copio il db
            SaveFileDialog saveFile = BrowserFileDialogs.CreateDatabaseSaveFileDialog();
            // Conversion is refused unless the user saves a backup copy first; that copy is what
            // gets restored if conversion fails.
            if (saveFile.ShowDialog(this) == DialogResult.OK)
            {
                File.Copy(Directories.DatabaseFilename, saveFile.FileName, true);
            }
            else
            {
                return false;
            }

            //Converto il db
            try
            {
                WaitThread.Start();
                PlantConnection locDb = _plantManager.Connection;
                // The bundled default database is the reference schema the local one is updated
                // to.
                PlantConnection defDb = new PlantConnection(System.IO.Path.Combine(Application.StartupPath, @"data\plant_db.mdb"));

                DateTime now = DateTime.Now;
                // The log name carries the year, month and day padded to four, two and two digits,
                // so runs on the same day share one log.
                String logFile = System.IO.Path.Combine(Directories.SharedBrowserOneFolder, "DatabaseUpdaterLog_ " + now.Year.ToString("0000") + "_" + now.Month.ToString("00") + "_" + now.Day.ToString("00") + ".txt");

                updater = new DatabaseUpdater();
                updater.UpdateDatabase(locDb, defDb, logFile);
				WaitThread.Stop();
                // Only an OK result keeps the converted database; any other result is shown as its
                // numeric code and the backup is restored.
                if (updater.ReturnValue == DatabaseUpdater.Results.OK)
                    return true;

                System.Windows.Forms.MessageBox.Show(StringManager.GetString("DB_SYNC_ERROR_CONVERT_DB", (Int32)updater.ReturnValue), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                WaitThread.Stop();
                System.Windows.Forms.MessageBox.Show(StringManager.GetString("DB_SYNC_ERROR_CONVERT_DB", ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //Rimetto il database di partenza
            try
            {
                // Restores the backup copy made before conversion; a failure here is only
                // reported.
                File.Copy(saveFile.FileName, Directories.DatabaseFilename, true);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(StringManager.GetString("DB_SYNC_ERROR_INSTALL_START", ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Passes the settings of this run to the sync page container before opening the sync form.
        /// The server flag sets the unlock code to the fixed text SOFTWARE instead of the stored
        /// one.
        /// </summary>
        public void ShowSyncMainForm(Boolean userMode)
        {
            if (!CheckLocalDb()) return;

            //Setto il plant manager
            DatabaseSyncManager.GetInstance().LocalDbManager = _plantManager;
            DbSyncPageContainer.DbServerEnabled = GetCommunicationControlFlag(AUX_SERVER_FLAG);
            DbSyncPageContainer.AdminEnabled = Permissions[Permission.DatabaseSync];
            DbSyncPageContainer.UserEnabled = Permissions[Permission.DatabaseServer];
            DbSyncPageContainer.PrintManagement = _printManagement;
            DbSyncPageContainer.TestMode = this.TestMode;
            DbSyncPageContainer.UnlockCode = GetCommunicationControlFlag(AUX_SERVER_FLAG) ? "SOFTWARE" : _regInfo.UnlockCode;

            DbSyncPageContainer.UserMode = userMode;

            using (DatabaseSyncMainForm form = new DatabaseSyncMainForm())
            {
                form.ShowDialog(this);
            }

            // In user mode the plant list is shown again after synchronization.
            if (userMode)
            {
                ShowPlantManagement();
            }
        }
        #endregion
        #region Vari
        /// <summary>
        /// Le impostazioni dell'applicazione
        /// </summary>
        internal Properties.Settings Settings
        {
            get { return _settings; }
        }

        /// <summary>
        /// Restituisce l'oggetto di edit da usare per un operazione di caricamento parametri
        /// </summary>
        internal ToolbarEditSource ReadSetupEditSource
        {
            // Each read points the edit source at the module's current page, so a read or write
            // always refers to the page in view.
            get
            {
                if (ModulesManager.Manager.CurrentModule != null)
                {
                    _readSource.Page = ModulesManager.Manager.CurrentModule.Pages.Current;
                }
                return _readSource;
            }
        }
        #endregion

        #region Gestione della notifica di rilevamento virtual com
        /// <summary>
        /// Stops the poll timer first, then lists serial ports whose description contains one of
        /// two fixed texts. It forgets ports that have gone and announces the first new one with a
        /// balloon, returning without restarting the timer; the balloon handlers restart it. Any
        /// exception leaves the timer stopped.
        /// </summary>
        void CheckForNewVirtualCom()
        {
            try
            {
                _detectPortTimer.Stop();

                if (!_settings.DetectPanelEnabled) return;

                String[] serialPorts = SerialSettings.GetSystemSerialPorts().ToArray();
                Dictionary<String, String> serialInfo = SerialSettings.GetSystemSerialPortsDescriptions();
                List<String> virtualCom = new List<string>();
                
                for (int index = 0; index < serialPorts.Length; index++)
                {
                    if (serialInfo.ContainsKey(serialPorts[index]))
                    {
                        if ((serialInfo[serialPorts[index]].Contains("GalleRex. Virtual COM")) || 
                            (serialInfo[serialPorts[index]].Contains("XR21V1410 USB UART")))
                        {
                            virtualCom.Add(serialPorts[index]);
                        }
                    }
                }
                
                // Ports no longer present are removed, so one that is plugged in again will be
                // announced again.
                for (int index = 0; index < _foundGalleRexVirtualCom.Count; index++)
                {
                    if (!virtualCom.Contains(_foundGalleRexVirtualCom[index]))
                    {
                        _foundGalleRexVirtualCom.RemoveAt(index);
                        // Stepping back keeps the loop on the element that slid into the removed
                        // slot; with [COM3, COM4] and COM3 gone, COM4 moves to index 0 and is
                        // still checked.
                        index--;
                    }
                }

                for (int index = 0; index < virtualCom.Count; index++)
                {
                    if (!_foundGalleRexVirtualCom.Contains(virtualCom[index]))
                    {
                        _foundGalleRexVirtualCom.Add(virtualCom[index]);

                        NotifyIcon icon = new NotifyIcon(_container);
                        icon.Icon = Properties.Resources.Icona;
                        icon.BalloonTipTitle = Application.ProductName + " " + new VersionData(Application.ProductVersion, false).ToString();
                        icon.BalloonTipText = BOLocalization.getInstance().StringManager.GetString("GEN_GalleRexVirtualComFound", virtualCom[index]);
                        icon.BalloonTipIcon = ToolTipIcon.Info;
                        icon.Tag = virtualCom[index];
                        icon.Visible = true;

                        icon.BalloonTipClicked += icon_BalloonTipClicked;
                        icon.BalloonTipClosed += icon_BalloonTipClosed;

                        // The balloon stays up to 30 s; clicking it connects to the port stored in
                        // the icon's tag.
                        icon.ShowBalloonTip(30 * 1000);
                        return;
                    }
                }

                _detectPortTimer.Start();
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Controlla la chiusura dell'applicazione
        /// </summary>
        /// <returns></returns>
        public Boolean CheckClosingApplication()
        {
            // Crediamo che non serva controllo perche richiesta selezione sul modulo in uso altrimenti
            if (ModulesManager.Manager.CurrentModule == null)
            {
                // With no module loaded the application closes without asking.
                return true;
            }
            try
            {
                // While the external updater runs the application closes without asking, whatever
                // its module state.
                System.Diagnostics.Process[] list = System.Diagnostics.Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Directories.UpdaterFilename));

                if (list.Length > 0) return true;
            }
            catch
            {
            }

            // The user chooses: closing the application returns true, closing only the module
            // closes it and cancels the application close, any other answer also cancels.
            CheckClosingResult result = CheckClosing.GetChoice();

            switch (result)
            {
                case CheckClosingResult.Application:
                    return true;
                case CheckClosingResult.Module:
                    CloseModule();
                    return false;
            }

            return false;            
        }
        #region Gestione dei moduli
        private void ModulesManager_CurrentModuleChanged(object sender, EventArgs e)
        {
            // Docks the new module and refreshes history, menus and caption. If any step fails the
            // module is closed later through BeginInvoke, after this handler has returned.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                LoadCurrentModule();
                UpdateModuleHistory();
                SetModuleMenuItems();
                SetArchiveMenuItems();
                UpdateFormCaption();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                _message.ShowException(ex);
                this.BeginInvoke(new MethodInvoker(CloseModule));
            }

            try
            {
                if (ModulesManager.Manager.CurrentModule != null)
                {
                    // A failure while applying permissions is treated as having no permission: the
                    // user is warned and the module is closed.
                    ModulesManager.Manager.CurrentModule.Permissions = Permissions;
                }
            }
            catch (Exception)
            {
                this.Cursor = Cursors.Default;
                _message.ShowMessageFromKey("UM_NO_PERMISSION", MessageBoxIcon.Warning);
                this.BeginInvoke(new MethodInvoker(CloseModule));
            }

            this.Cursor = Cursors.Default;

            // Mode controls are updated whether or not the load succeeded.
            SetModuleModeToolStripMenuControls();
        }

        /// <summary>
        /// Closes the module through the setup manager and, when the module came from the plant
        /// list and is now gone, returns to the plant list once.
        /// </summary>
        private void CloseModule()
        {
            _setupCache.CloseModule();

            //Faccio ritornare il software all'impianto di gestione impianti
            if (ModulesManager.Manager.CurrentModule == null &&
                _lastModuleFromPlantManagement)
            {
                _lastModuleFromPlantManagement = false;

                ShowPlantManagement();
            }
        }
        /// <summary>
        /// Unloading is cancelled when the user refuses to discard or save changes; otherwise the
        /// module is removed from the form.
        /// </summary>
        private void Manager_UnloadingModule(object sender, ModuleCancelEventArgs e)
        {
            if (!_setupCache.CheckUnloadModule())
            {
                e.Cancel = true;
                return;
            }

            UnloadCurrentModule();
        }
        private void Manager_CreatingModule(object sender, ModuleInfoEventArgs e)
        {
            // Shows which module is loading and a waiting cursor until CreatingModuleCompleted
            // resets both.
            statusStripLabelModule.Text = StringManager.GetString("GEN_LoadingModule", e.ModuleInfo);
            this.Cursor = Cursors.WaitCursor;
        }
        private void Manager_CreatingModuleCompleted(object sender, ModuleInfoEventArgs e)
        {
            statusStripLabelModule.Text = string.Empty;
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Carica il modulo BrowserModule nel pannello principale
        /// </summary>
        /// <param name="moduleBaseName">Il nome del modulo da visualizzare</param>
        public void LoadModule(String moduleBaseName)
        {
            // Missing modules give an information message; any other failure is shown in an
            // exception dialog.
            if (ModulesManager.Manager == null)
            {
                return;
            }

            try
            {
                ModulesManager.Manager.LoadModule(moduleBaseName);
            }
            catch (ModuleNotFoundException)
            {
                _message.ShowMessageFromKey("GEN_ModuleNotFound", MessageBoxIcon.Information);
                return;
            }
            catch (Exception x)
            {
                ExceptionDialog ex = new ExceptionDialog(x);

                ex.ShowDialog(this);
            }
        }

        /// <summary>
        /// Carica il modulo corrente
        /// </summary>
        private void LoadCurrentModule()
        {
            // Prepares the module before showing it: language, size, session and edit source come
            // first, then docking, menus, events and settings, and the undo manager last because
            // it needs the module's setup.
            BrowserModule loadedModule = ModulesManager.Manager.CurrentModule;

            if (loadedModule == null)
                return;

            if (_testMode)
            {
                loadedModule.EnableTestMode();
            }

            //Setto la lingua corrente
            loadedModule.StringManager.LanguageID = StringManager.LanguageID;

            //Aggiungo il modulo
            loadedModule.Location = new Point(0, 0);
            // The module fills the container's client area and, anchored on all sides, resizes
            // with it.
            loadedModule.Size = moduleContainer.ClientRectangle.Size;
            loadedModule.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;

            loadedModule.Session = _setupCache.Session;
            loadedModule.ReadWriteSetupEditSource = ReadSetupEditSource;
            moduleContainer.Controls.Add(loadedModule);

            //Carico gli items di menu per il modulo
            LoadModuleMenuItems();

            //Assegno gli eventi
            loadedModule.Pages.SelectedPageChanged += OnLoadedModule_SelectedPageChanged;
            loadedModule.SetupChanged += OnLoadedModule_SetupChanged;
            loadedModule.ModificationSourceChanged += OnLoadedModule_ModificationSourceChanged;

            loadedModule.ReadWriteInProgressChanged += module_ReadWriteInProgressChanged;

            loadedModule.Devices485ManagerChanged += module_Devices485ManagerChanged;
            loadedModule.CheckModifiedSetupSaveEvent += module_CheckModifiedSetupSaveEvent;

            loadedModule.ReadTransponder = _settings.Read485;
            loadedModule.Manage485Devices = _settings.Manage485Devices;
            loadedModule.SwapHistoryOrder = _settings.SwapHistoryOrder;
            loadedModule.IsAdvancedOperationMode = _settings.IsAdvancedOperationMode;
            loadedModule.ShowFormModuleMode = _settings.ShowFormModuleMode;
            loadedModule.SyntVolume = _settings.SyntVolume;
            loadedModule.SyntLedaVolume = _settings.SyntLedaVolume;
            // Settings changed inside the module are saved back through module_SettingChanged.
            loadedModule.SettingChanged += module_SettingChanged;

            //Aggiorna i testi di stato
            moduleStatusLabel.Text = loadedModule.StatusText;
            loadedModule.StatusTextChanged+=module_StatusTextChanged;
            loadedModule.ModuleModeChanged += module_ModuleModeChanged;

            //Inizializzo l'undo manager
            InitUndoManager();
        }

        /// <summary>
        /// Persists the module's display and operation modes so the next module starts in them.
        /// </summary>
        void module_ModuleModeChanged(object sender, EventArgs e)
        {
            // notifico cambiamento modalità al form corrente
            SetModuleModeToolStripMenuControls();

            _settings.ShowFormModuleMode = ModulesManager.Manager.CurrentModule.ShowFormModuleMode;
            _settings.IsAdvancedOperationMode = ModulesManager.Manager.CurrentModule.IsAdvancedOperationMode;
            _settings.Save();
        }

        /// <summary>
        /// A status text is cleared after 10 s unless "..." appears after its first character. For
        /// example "Reading..." has "..." at index 7 and stays, "Done" gives -1 and is cleared, and
        /// "...x" gives 0 and is cleared too.
        /// </summary>
        void module_StatusTextChanged(object sender, EventArgs e)
        {
            if (ModulesManager.Manager.CurrentModule != null)
            {
                _statusTextTimer.Stop();
                moduleStatusLabel.Text = ModulesManager.Manager.CurrentModule.StatusText;
                if (!String.IsNullOrEmpty(ModulesManager.Manager.CurrentModule.StatusText) &&
                    ModulesManager.Manager.CurrentModule.StatusText.IndexOf("...") <= 0)
                {
                    _statusTextTimer.Start();
                }
            }
            else
            {
                moduleStatusLabel.Text = String.Empty;
            }
        }

        /// <summary>
        /// Copies the module's 485, history order and voice volume settings into the stored
        /// settings and saves them at once.
        /// </summary>
        void module_SettingChanged(object sender, EventArgs e)
        {
            _settings.Manage485Devices = ModulesManager.Manager.CurrentModule.Manage485Devices;
            _settings.Read485 = ModulesManager.Manager.CurrentModule.ReadTransponder;
            _settings.SwapHistoryOrder = ModulesManager.Manager.CurrentModule.SwapHistoryOrder;
            _settings.SyntVolume = ModulesManager.Manager.CurrentModule.SyntVolume;
            _settings.SyntLedaVolume = ModulesManager.Manager.CurrentModule.SyntLedaVolume;
            _settings.Save();
        }

        void module_Devices485ManagerChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The module's save check is cancelled unless the setup manager confirms that changes were
        /// saved or discarded; without a setup manager it is always cancelled.
        /// </summary>
        void module_CheckModifiedSetupSaveEvent(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Boolean canUnload = false;
            if (_setupCache != null)
            {
                canUnload = _setupCache.CheckModifiedSetupSave();
            }

            if (!canUnload)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Read and write show a moving bar, open and close a static visible bar, and idle or any
        /// other state hides it.
        /// </summary>
        void module_ReadWriteInProgressChanged(object sender, EventArgs e)
        {
            SetConnectionMenuItems();

            if (ModulesManager.Manager.CurrentModule == null) return;

            switch (ModulesManager.Manager.CurrentModule.ReadWriteStatus)
            {
                case ReadWriteStatusEnum.Reading:
                case ReadWriteStatusEnum.Writing:
                    UpdateProgress(0, true, true);
                    break;
                case ReadWriteStatusEnum.Opening:
                case ReadWriteStatusEnum.Closing:
                    UpdateProgress(0, true, false);
                    break;
                case ReadWriteStatusEnum.Idle:
                default:
                    UpdateProgress(0, false, false);
                    break;
            }
        }
        /// <summary>
        /// Scarica il modulo corrente dal pannello principale
        /// </summary>
        private void UnloadCurrentModule()
        {
            // Hides and removes the module, detaches the status and mode handlers, clears the file
            // name and page, removes its menus and drops the undo manager.
            BrowserModule loadedModule = ModulesManager.Manager.CurrentModule;
            if (loadedModule == null) return;

            loadedModule.Visible = false;
            moduleContainer.Controls.Remove(loadedModule);
            loadedModule.ModuleModeChanged -= module_ModuleModeChanged;

            loadedModule.StatusTextChanged -= module_StatusTextChanged;

            //Limpa le informazioni di stato
            moduleStatusLabel.Text = String.Empty;
            _setupCache.CurrentFilename = String.Empty;
            _readSource.Page = null;

            //Rimuove gli items di menu per il modulo corrente
            RemoveModuleMenuItems();
            _undoManager = null;
        }
        #endregion

        #region Proprietà private
        /// <summary>
        /// Restituisce i permessi dell'utente corrente
        /// </summary>
        private PermissionsData Permissions
        {
            // Permissions of the logged-in user, taken from the plant manager on every read.
            get
            {
                return _plantManager.Permissions;
            }
        }
        #endregion

        #region _setupCache Events
        void _setupCache_RemoteDeviceChanged(object sender, EventArgs e)
        {
            UpdateFormCaption();
        }

        /// <summary>
        /// Port polling resumes after a disconnect, but only when detection is enabled and the
        /// timer is not already running.
        /// </summary>
        void _setupCache_Disconnected(object sender, EventArgs e)
        {
            if (_settings.DetectPanelEnabled && !_detectPortTimer.Enabled)
            {
                _detectPortTimer.Start();
            }
            SetConnectionMenuItems();
        }

        /// <summary>
        /// No polling while connected, so no new-port balloon appears during a session.
        /// </summary>
        void _setupCache_Connected(object sender, EventArgs e)
        {
            if (_detectPortTimer.Enabled)
            {
                _detectPortTimer.Stop();
            }
            SetConnectionMenuItems();
        }

        void _setupCache_ProtectedConnectionOff(object sender, EventArgs e)
        {
            if (toolStripLock.Visible)
            {
                toolStripLock.Visible = false;
            }
        }

        /// <summary>
        /// Shows the lock icon once; repeated On events leave it as it is.
        /// </summary>
        void _setupCache_ProtectedConnectionOn(object sender, EventArgs e)
        {
            if (!toolStripLock.Visible)
            {
                toolStripLock.Visible = true;
                toolStripLock.ToolTipText = "Secure connection";
            }
        }

        void _setupCache_Opened(object sender, EventArgs e)
        {
            SetConnectionMenuItems();
        }

        void _setupCache_Reconnecting(object sender, EventArgs e)
        {
            SetConnectionMenuItems();
        }

        /// <summary>
        /// When the session is closed but has known settings, the tooltip names those settings with
        /// the retry text.
        /// </summary>
        void _setupCache_StatusChanged(object sender, EventArgs e)
        {
            sessionStatusLabel.Text = _setupCache.SessionStatus;

            if (!_setupCache.Session.IsOpen && _setupCache.Session.Settings != null)
            {
                sessionStatusLabel.ToolTipText = BOLocalization.getInstance().StringManager.GetString("CONN_DISCONNECTED_RETRY", _setupCache.Session.Settings);
            }
            else
            {
                sessionStatusLabel.ToolTipText = string.Empty;
            }
        }

        /// <summary>
        /// In archive mode printouts carry the plant label instead of a file path; any non-empty
        /// file name is moved to the top of the file history.
        /// </summary>
        void _setupCache_CurrentFilenameChanged(object sender, EventArgs e)
        {
            if(_plantManager.CurrentPlant != null)
            {
                _printManagement.CurrentFilename = StringManager.GetString("GEN_Archive") + " [" + _plantManager.CurrentPlant.Username + "]";
            }
            else
            {
                _printManagement.CurrentFilename = _setupCache.CurrentFilename;
            }

            UpdateFormCaption();
            fileSaveMenu.Enabled = this.Permissions[Permission.SaveSetup];

            if (!String.IsNullOrEmpty(_setupCache.CurrentFilename))
            {
                UpdateFileHistory(_setupCache.CurrentFilename, true);
            }
        }

        /// <summary>
        /// A plant change affects the caption and the archive commands.
        /// </summary>
        void _setupCache_CurrentPlantChanged(object sender, EventArgs e)
        {
            UpdateFormCaption();
            SetArchiveMenuItems();   
        }
        #endregion

        #region Eventhandlers
        /// <summary>
        /// A new setup object needs a new undo manager, since the old one tracks the previous
        /// setup.
        /// </summary>
        private void OnLoadedModule_SetupChanged(object sender, EventArgs e)
        {
            SetModuleMenuItems();
            InitUndoManager();
        }

        /// <summary>
        /// Keeps the undo manager recording changes against the module's current edit source.
        /// </summary>
        private void OnLoadedModule_ModificationSourceChanged(object sender, EventArgs e)
        {
            ModuleEditSource source = ModulesManager.Manager.CurrentModule.ModificationSource;

            if (_undoManager != null)
            {
                _undoManager.ModificationSource = source;
            }
        }

        /// <summary>
        /// Only the item whose tag is the module's current page remains checked.
        /// </summary>
        private void OnLoadedModule_SelectedPageChanged(object sender, SelectedPageChangedEventArgs e)
        {
            foreach (ToolStripMenuItem item in _pagesMenuItems)
            {
                item.Checked = (item.Tag == ModulesManager.Manager.CurrentModule.Pages.Current);
            }
        }

        /// <summary>
        /// Refreshes the caption so the unsaved-changes asterisk appears or disappears.
        /// </summary>
        private void CurrentModuleSetup_IsModifiedChanged(object sender, EventArgs e)
        {
            UpdateFormCaption();
        }

        private void OnForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same command as the connection button when a session is open.
        /// </summary>
        private void OnCloseConnectionMenu_Click(object sender, EventArgs e)
        {
            _setupCache.Disconnect();
        }

        private void OnReadSetupMenu_Click(object sender, EventArgs e)
        {
            _setupCache.ReadSetup();
        }

        private void OnWriteSetupMenu_Click(object sender, EventArgs e)
        {
            _setupCache.WriteSetup();
        }

        private void OnReadAutoLearntCodesMenu_Click(object sender, EventArgs e)
        {
            _setupCache.ReadSetup(ReadMode.ReadCodesOnly);
        }

        private void OnClockMenu_Click(object sender, EventArgs e)
        {
            new ClockForm(_setupCache.Session).ShowDialog(this);
        }

        /// <summary>
        /// A version that cannot be read is shown as null; the enterprise flag is passed for the
        /// About text.
        /// </summary>
        private void OnAboutMenu_Click(object sender, EventArgs e)
        {
            VersionData val = null;
            try
            {
                val = communicationControl.GetComControlVersion();
            }catch{}

            ModuleInfo info = ModulesManager.Manager.CurrentModule != null ? ModulesManager.Manager.CurrentModule.Info : null;
            AboutForm form = new AboutForm(info, val, GetCommunicationControlFlag(AUX_ENTERPRISE_FLAG));
            form.ShowDialog();
        }

        /// <summary>
        /// Same steps as CloseModule, run from the menu.
        /// </summary>
        private void OnModuleCloseMenu_Click(object sender, EventArgs e)
        {
            _setupCache.CloseModule();

            //Faccio ritornare il software all'impianto di gestione impianti
            if (ModulesManager.Manager.CurrentModule == null &&
                _lastModuleFromPlantManagement)
            {
                _lastModuleFromPlantManagement = false;

                ShowPlantManagement();
            }
        }

        private void OnCloseMenu_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// While an external browser runs, any resize puts the window back to minimized.
        /// </summary>
        private void OnSizeChanged(object sender, EventArgs e)
        {
            //Ripristina la setup list
            if (_plantManager.DdeManagement != null &&
                _plantManager.DdeManagement.IsRunningExternalBrowser)
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        private void OnLanguageMenu_Click(object sender, EventArgs e)
        {
            // Strips the NO_TRAN_ prefix to get the language ID.
            String langId = ((ToolStripMenuItem)sender).Tag.ToString().Substring("NO_TRAN_".Length);

            SetLanguage(langId);
        }

        private void OnSelectPageMenu_Click(object sender, EventArgs e)
        {
            // Selecting a page item makes that page current in the module.
            ModulePage page = (ModulePage)((ToolStripMenuItem)sender).Tag;

            if (page != null)
            {
                ModulesManager.Manager.CurrentModule.Pages.Current = page;
            }
        }

        /// <summary>
        /// Nuovo in default di fabbrica
        /// </summary>
        private void OnNewFactoryDefaultMenu_Click(object sender, EventArgs e)
        {
            _setupCache.NewSetup();
        }

        /// <summary>
        /// Nuovo in profilo utente
        /// </summary>
        private void OnNewUserDefaultMenu_Click(object sender, EventArgs e)
        {
            _setupCache.NewUserDefaultSetup();
        }

        /// <summary>
        /// Nuovo dalla toolbar
        /// </summary>
        private void newToolstripButton_Click(object sender, EventArgs e)
        {
            _setupCache.NewSetup();
        }

        /// <summary>
        /// Salva come default utente
        /// </summary>
        private void OnSaveUserDefaultMenu_Click(object sender, EventArgs e)
        {
            _setupCache.SaveUserDefaultSetup();
        }

        /// <summary>
        /// Carica un file di parametri
        /// </summary>
        private void OnFileOpenMenu_Click(object sender, EventArgs e)
        {
            _setupCache.LoadSetup();
        }

        /// <summary>
        /// Salva il file
        /// </summary>
        private void OnFileSaveMenu_Click(object sender, EventArgs e)
        {
            _setupCache.SaveSetup();
        }

        /// <summary>
        /// Salva il file con un altro nome
        /// </summary>
        private void OnFileSaveAsMenu_Click(object sender, EventArgs e)
        {
            _setupCache.SaveSetup(true);
        }

        private void OnFileSaveButton_Click(object sender, EventArgs e)
        {
            _setupCache.SaveSetup();
        }

        private void OnUndo_Click(object sender, EventArgs e)
        {
            Undo();
        }

        private void OnRedo_Click(object sender, EventArgs e)
        {
            Redo();
        }

        /// <summary>
        /// Salva il file per supervisore
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSaveForSupervisorMenu_Click(object sender, EventArgs e)
        {
            _setupCache.SaveForSupervisor();
        }

        /// <summary>
        /// Imposta la pagina di stampa
        /// </summary>
        private void OnPrintPageSettingsMenu_Click(object sender, EventArgs e)
        {
            _printManagement.ShowPageSetupDialog();
        }

        /// <summary>
        /// Stampa una specifica pagina
        /// </summary>
        private void OnPrintSelectedPageMenu_Click(object sender, EventArgs e)
        {
           // The tag is null on items whose tags were cleared, and then nothing is printed.
           ModulePage modulePage = ((ToolStripMenuItem)sender).Tag as ModulePage;

            if (modulePage != null)
            {
                _printManagement.ShowPrintPage(modulePage);
            }
        }

        /// <summary>
        /// Stampa una specifica tabpage
        /// </summary>
        private void OnPrintSelectedTabMenuItem_Click(object sender, EventArgs e)
        {
            // The tag carries the page and tab chosen when the print menu was built.
            PrintTabInfo info = ((ToolStripMenuItem)sender).Tag as PrintTabInfo;
            
            if(info != null)
            {
                _printManagement.ShowPrintTab(info);
            }
        }


        /// <summary>
        /// Stampa la pagina corrente
        /// </summary>
        private void OnPrintCurrentPageMenu_Click(object sender, EventArgs e)
        {
                // Prints the page currently shown in the module.
                _printManagement.ShowPrintCurrentPage();
        }
        /// <summary>
        /// Stampa tutte le pagine
        /// </summary>
        private void OnPrintAllPagesMenu_Click(object sender, EventArgs e)
        {
            _printManagement.ShowPrintAllPages();
        }

        /// <summary>
        /// Stampa il confronto rispetto al default
        /// </summary>
        private void OnCompareToDefaultMenu_Click(object sender, EventArgs e)
        {
            _printManagement.ShowPrintCompareWithDefault();
        }

        /// <summary>
        /// Stampa il confronto rispetto al default utente
        /// </summary>
        private void OnCompareToUserDefaultMenu_Click(object sender, EventArgs e)
        {
            _printManagement.ShowPrintCompareWithUserDefault();
        }

        /// <summary>
        /// Stampa il confronto rispetto a un'altra configurazione
        /// </summary>
        private void OnCompareToFileMenu_Click(object sender, EventArgs e)
        {
            _printManagement.ShowPrintCompareWithFile();
        }

        /// <summary>
        /// Opens the module dialog with the most recent module preselected when a history exists.
        /// </summary>
        private void OnModuleOpenMenu_Click(object sender, EventArgs e)
        {
            try
            {
                StringCollection history = this.Settings.ModuleHistory;

                if (history != null && history.Count>0)
                {
                    ModulesManager.Manager.ShowModuleDialog(history[0]);
                }
                else
                {
                    ModulesManager.Manager.ShowModuleDialog();
                }
            }
            catch (Exception ex)
            {
                ExceptionDialog exc = new ExceptionDialog(ex);
                exc.ShowDialog(this);
            }
        }

        private void OnModuleHistoryMenu_Click(object sender, EventArgs e)
        {
            // Loads the module whose base name is stored after the NO_TRAN_ prefix.
            String moduleName = ((ToolStripMenuItem)sender).Tag.ToString().Substring("NO_TRAN_".Length);

            LoadModule(moduleName);
        }

        /// <summary>
        /// Saves settings and disposes the container, which removes every balloon icon still shown.
        /// </summary>
        private void OnFormClose(object sender, FormClosedEventArgs e)
        {
            _settings.Save();
            _container.Dispose();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsaved changes are checked before the module-or-application choice; either refusal
            // keeps the window open.
            e.Cancel = false;

            if (!_setupCache.CheckModifiedSetupSave()) e.Cancel = true;
            else if (!CheckClosingApplication()) e.Cancel = true;
        }

        private void OnFileHistoryMenu_Click(object sender, EventArgs e)
        {
            // The tag holds the full path after the NO_TRAN_ prefix, while the item text shows
            // only the file name.
            _setupCache.LoadSetup(((ToolStripMenuItem)sender).Tag.ToString().Substring("NO_TRAN_".Length), false);
        }

        private void OnOptionsMenu_Click(object sender, EventArgs e)
        {
            // Settings are reloaded and applied only when the options dialog ends with OK.
            OptionsForm form = new OptionsForm();

            if (form.ShowDialog(this) == DialogResult.OK)
            {
                ReloadSettings();
            }
        }

        private void OnMainMenu_MenuActivate(object sender, EventArgs e)
        {
            ValidateLoadedModuleContent();
            if (ModulesManager.Manager.CurrentModule != null)
            {
                // The current page may forbid printing, so the item is updated each time a menu
                // opens.
                filePrintCurrentPageMenu.Enabled = ModulesManager.Manager.CurrentModule.Pages.Current.UserCanPrint;
            }
            else
            {
                filePrintCurrentPageMenu.Enabled = false;
            }
        }

        private void OnMainToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ValidateLoadedModuleContent();
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form before the focused control. Undo and
        /// redo check only Control, so Ctrl+Alt+Z also undoes.
        /// </summary>
        private void OnForm_KeyDown(object sender, KeyEventArgs e)
        {
            //Catch Undo/Redo toolbar menus
            if (e.Control)
            {
                if (e.KeyCode == Keys.Z)
                {
                    this.Undo();

                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Y)
                {
                    this.Redo();

                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
            }
            if (e.Control && e.Alt && e.KeyCode == Keys.S)
            {
                // Port polling is paused while the direct dialog is open and resumed only if it
                // was running before.
                Boolean pauseTimer = _detectPortTimer.Enabled;
                if (pauseTimer)
                {
                    _detectPortTimer.Stop();
                }
                SensoroneFormDirect form = new SensoroneFormDirect();
                form.ShowDialog(this);
                if (pauseTimer)
                {
                    _detectPortTimer.Start();
                }
            }
            else if (e.Control && e.Alt && e.KeyCode == Keys.T)
            {
                // Abilito i comandi speciali (update/tastiera virtuale glcd/modalità test senza modulo).
                if (!_testMode && ModulesManager.Manager.CurrentModule == null)
                {
                    // Test mode can be turned on only while no module is loaded; a second press or
                    // a loaded module gives a different sound.
                    _testMode = true;
                    UpdateFormCaption();
                    GalleRex.BrowserOne.Updater.Updater.GetInstance().EnableTestMode();
                    GalleRex.Browsers.FwDevUpdater.FwDevUpdater.GetInstance().EnableTestMode();
                    gestioneMDDVR485ToolStripMenuItem.Visible = true;
                    System.Media.SystemSounds.Beep.Play();
                }
                else
                {
                    System.Media.SystemSounds.Asterisk.Play();
                }
            }
        }

        private void gestioneImpiantiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPlantManagement();
        }

        [STAThread]
        private void _ddeManager_ExternalBrowserStarted(object sender, EventArgs e)
        {
        }

        private delegate void SetWindowStatusCallback();
        [STAThread]
        private void _ddeManager_ExternalBrowserClosed(object sender, EventArgs e)
        {
            // The DDE event may come from another thread, so RestoreWindow runs on the form's
            // thread through Invoke, which waits until it finishes.
            SetWindowStatusCallback callback = new SetWindowStatusCallback(RestoreWindow);
            this.Invoke(callback);
        }

        /// <summary>
        /// Undo state changes affect both the enabled commands and the modified marker in the
        /// caption.
        /// </summary>
        private void _undoManager_OnUndoUpdate(object sender, EventArgs e)
        {
            UpdateUndoMenus();
            UpdateFormCaption();
        }

        private void connectToMenu_Click(object sender, EventArgs e)
        {
            // The AND can only clear modem use, never set it; RefreshRegistrationItems sets it
            // again from the key every 5 s.
            _setupCache.ModemEnabled &= (this.Permissions[Permission.EnableCommunicatorConnection]);

            // With an open plant that has saved connections the first one is used; otherwise the
            // setup manager asks for the connection.
            if (_plantManager.CurrentPlant != null && _plantManager.CurrentPlant.ConnectionSettings.Count > 0)
            {
                _setupCache.Connect(_plantManager.CurrentPlant.ConnectionSettings[0].Settings, false);
            }
            else
            {
                _setupCache.Connect();
            }
        }

        private void detectMenu_Click(object sender, EventArgs e)
        {
            DetectPanelForm form = new DetectPanelForm();

            form.CommControl = communicationControl;
            form.DetectPanelEnabled = _settings.DetectPanelEnabled;

            // Yes connects at once to the selected COM port and shows a connecting balloon whose
            // empty tag makes clicking it do nothing.
            if (form.ShowDialog(this) == DialogResult.Yes)
            {
                SerialSettings connSettings = new SerialSettings();
                connSettings.COMPort = form.SelectedComPort;

                NotifyIcon icon = new NotifyIcon(_container);
                icon.Icon = Properties.Resources.Icona;
                icon.BalloonTipTitle = Application.ProductName + " " + new VersionData(Application.ProductVersion, false).ToString();
                icon.BalloonTipText = BOLocalization.getInstance().StringManager.GetString("WIZCONN_CONNECTING", form.SelectedComPort);
                icon.BalloonTipIcon = ToolTipIcon.Info;
                icon.Tag = string.Empty;
                icon.Visible = true;

                icon.BalloonTipClicked += icon_BalloonTipClicked;
                icon.BalloonTipClosed += icon_BalloonTipClosed;

                icon.ShowBalloonTip(10 * 1000);
                
                _setupCache.ModemEnabled &= (this.Permissions[Permission.EnableCommunicatorConnection]);
                _setupCache.Connect(connSettings, true);
            }

            _settings.DetectPanelEnabled = form.DetectPanelEnabled;

            // The poll timer is aligned with the detection choice made in the dialog, whatever
            // that dialog returned.
            if (_detectPortTimer.Enabled != _settings.DetectPanelEnabled)
            {
                _detectPortTimer.Enabled = _settings.DetectPanelEnabled;
            }
        }

        private void fileOpenHistoryMenu_Click(object sender, EventArgs e)
        {
            _setupCache.LoadHistory();
        }

        private void firmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Firmware update needs a loaded module; its errors are shown instead of being thrown.
            if(ModulesManager.Manager.CurrentModule==null)
            {
                _message.ShowMessageFromKey("GEN_NoModuleLoaded", MessageBoxIcon.Warning);
                return;
            }
            try
            {
                ModulesManager.Manager.CurrentModule.FirmwareUpgrade();
            }
            catch(Exception ex)
            {
                this.MessageBoxManaged.ShowException(ex);
            }
        }


        private void firmwareUpdateDevToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ModulesManager.Manager.CurrentModule == null)
            {
                _message.ShowMessageFromKey("GEN_NoModuleLoaded", MessageBoxIcon.Warning);
                return;
            }
            // Device firmware update also needs a module that supports it.
            if (!ModulesManager.Manager.CurrentModule.EnableFirmwareDeviceUpdating)
            {
                _message.ShowMessageFromKey("GEN_NotSupported", MessageBoxIcon.Warning);
                return;
            }
            try
            {
                FirmwareDevUpdateWizardForm form = new FirmwareDevUpdateWizardForm(ModulesManager.Manager.CurrentModule, communicationControl);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                this.MessageBoxManaged.ShowException(ex);
            }
        }

        private void gestioneTreddixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ModulesManager.Manager.CurrentModule == null)
            {
                _message.ShowMessageFromKey("GEN_NoModuleLoaded", MessageBoxIcon.Warning);
                return;
            }

            TreddixForm form = new TreddixForm();
            // The configuration is stored in the setup's additional info under the key Treddix and
            // written back only on OK.
            form.Configuration = ModulesManager.Manager.CurrentModule.Setup.AdditionalInfo.GetString("Treddix");
            if (form.ShowDialog() == DialogResult.OK)
            {
                ModulesManager.Manager.CurrentModule.Setup.AdditionalInfo.SetString("Treddix", form.Configuration);
            }
        }

        private void gestioneMDDVR485ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts from the setup and version of the last run and keeps what the panel returns
            // for the next run.
            MDvr485FormPanel pan = new MDvr485FormPanel(ModulesManager.Manager.CurrentModule, _mddvr485Setup, _mddvr485Version, communicationControl);
            pan.ShowDialog();
            _mddvr485Setup = pan.Setup;
            _mddvr485Version = pan.Version;
        }

        private void aggiornamentiSoftwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowUpdaterForm();
        }

        private void unlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RegistrationDialog dlg = new RegistrationDialog();
            dlg.CommunicationControl = communicationControl;
            dlg.ControlCode = _regInfo.ControlCode;
            dlg.UnlockCode = _regInfo.UnlockCode;

            // OK stores the new codes; cancel reloads the stored ones, discarding anything the
            // dialog changed. The key is applied again in both cases.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _regInfo.ControlCode = dlg.ControlCode;
                _regInfo.UnlockCode = dlg.UnlockCode;

                _regInfo.Save();
            }
            else
            {
                try
                {
                    _regInfo.Load();
                }
                catch { }
            }

            ReloadRegistrationInfo();
        }

        private void filePrintPageMenu_DropDownOpened(object sender, EventArgs e)
        {
            // Print items follow each page's print permission every time the submenu opens.
            foreach (ToolStripItem item in filePrintPageMenu.DropDown.Items)
            {
                ModulePage page = item.Tag as ModulePage;
                if (page != null)
                {
                    item.Enabled = page.UserCanPrint;
                }
            }
        }

        private void filePrintMenu_DropDownOpened(object sender, EventArgs e)
        {
            if (ModulesManager.Manager.CurrentModule != null)
            {
                // The current page may have changed since the menu was built, so its print
                // permission is checked again.
                filePrintCurrentPageMenu.Enabled = ModulesManager.Manager.CurrentModule.Pages.Current.UserCanPrint;
            }
        }

        private void readSetupToolStripButton_Click(object sender, EventArgs e)
        {
            this._setupCache.ReadSetup();
        }

        private void writeSetupToolStripButton_Click(object sender, EventArgs e)
        {
            this._setupCache.WriteSetup();
        }

        private void loadFromArchiveToolStripButton_Click(object sender, EventArgs e)
        {
            this._setupCache.LoadSetupFromDatabase();
        }

        private void saveToArchiveToolStripButton_Click(object sender, EventArgs e)
        {
            this._setupCache.SaveSetupToDatabase();
        }

        private void closeArchiveToolStripButton_Click(object sender, EventArgs e)
        {
            this._setupCache.ClosePlant();
        }

        private void menuLoadArchive_Click(object sender, EventArgs e)
        {
            this._setupCache.LoadSetupFromDatabase();
        }

        private void menuSaveArchive_Click(object sender, EventArgs e)
        {
            this._setupCache.SaveSetupToDatabase();
        }

        private void menuCloseArchive_Click(object sender, EventArgs e)
        {
            this._setupCache.ClosePlant();
        }

        private void gestioneUtentiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _plantManager.ShowUserManagement(this, GetCommunicationControlFlag(AUX_ENTERPRISE_FLAG));
        }

        private void read485DevicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With advanced 485 management this opens the device form; otherwise it flips Read485,
            // saves it and pushes it to the module through ReloadSettings.
            if (ModulesManager.Manager.CurrentModule.Advanced485ManagementEnabled)
            {
                ModulesManager.Manager.CurrentModule.Device485FormShowAdvancedForm();
            }
            else
            {
                read485DevicesToolStripMenuItem.Checked = !read485DevicesToolStripMenuItem.Checked;
                _settings.Read485 = read485DevicesToolStripMenuItem.Checked;
                _settings.Save();

                ReloadSettings();
            }
        }

        private void fileImportExpMenu_Click(object sender, EventArgs e)
        {
            if (ModulesManager.Manager.CurrentModule == null)
            {
                _message.ShowMessageFromKey("GEN_NoModuleLoaded", MessageBoxIcon.Warning);
                return;
            }
            try
            {
                OpenFileDialog dlg = BrowserFileDialogs.CreateLoadExpFileDialog();
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                ModulesManager.Manager.CurrentModule.ImportExpFile(dlg.FileName);
            }
            catch (Exception ex)
            {
                MessageBoxManaged.ShowException(ex);
            }
        }

        private void StatusTextTimer_Tick(object sender, EventArgs e)
        {
            // Single-shot use: the timer is stopped so the status is cleared only once.
            _statusTextTimer.Stop();
            moduleStatusLabel.Text = String.Empty;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The first port check runs right after the window appears instead of waiting for a
            // disconnect.
            if (_settings.DetectPanelEnabled)
            {
                CheckForNewVirtualCom();
            }
            _refreshRegistrationStatusTimer.Start();
        }

        private void _detectPortTimer_Tick(object sender, EventArgs e)
        {
            CheckForNewVirtualCom();
        }

        private void _refreshRegistrationStatusTimer_Tick(object sender, EventArgs e)
        {
            RefreshRegistrationItems();
        }

        void icon_BalloonTipClosed(object sender, EventArgs e)
        {
            ((NotifyIcon)sender).Visible = false;
            
            if (!_setupCache.IsConnected)
            {
                _detectPortTimer.Start();
            }
        }

        void icon_BalloonTipClicked(object sender, EventArgs e)
        {
            // An empty tag marks a connecting balloon, so clicking does nothing. Otherwise the
            // current session is closed, cancelled if the user refuses, and the announced port is
            // connected with a new connecting balloon.
            NotifyIcon icon = (NotifyIcon)sender;
            icon.Visible = false;

            if (icon.Tag == null || String.IsNullOrEmpty(icon.Tag.ToString()))
            {
                return;
            }

            if (!_setupCache.Disconnect(true))
            {
                return;
            }

            SerialSettings connSettings = new SerialSettings();
            connSettings.COMPort = icon.Tag.ToString();

            NotifyIcon notifyConnecting = new NotifyIcon(_container);
            notifyConnecting.Icon = Properties.Resources.Icona;
            notifyConnecting.BalloonTipTitle = Application.ProductName + " " + new VersionData(Application.ProductVersion, false).ToString();
            notifyConnecting.BalloonTipText = BOLocalization.getInstance().StringManager.GetString("WIZCONN_CONNECTING", icon.Tag.ToString());
            notifyConnecting.BalloonTipIcon = ToolTipIcon.Info;
            notifyConnecting.Tag = string.Empty;
            notifyConnecting.Visible = true;

            notifyConnecting.BalloonTipClicked += icon_BalloonTipClicked;
            notifyConnecting.BalloonTipClosed += icon_BalloonTipClosed;

            notifyConnecting.ShowBalloonTip(10 * 1000);

            _setupCache.Connect(connSettings, true);

            // Polling is restarted here because CheckForNewVirtualCom left it stopped after
            // showing the balloon.
            _detectPortTimer.Start();
        }

        private void sessionStatusLabel_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the session label retries the last connection.
            _setupCache.Reconnect();
        }

        private void backupDataBaseSuFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The database file is copied only while no module is loaded.
            if (ModulesManager.Manager.CurrentModule != null)
            {
                System.Windows.Forms.MessageBox.Show(StringManager.GetString("GEN_CloseModule"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                return;
            }

            System.Windows.Forms.MessageBox.Show(StringManager.GetString("PM_BACKUP_START"), StringManager.GetString("PM_BACKUP"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            SaveFileDialog saveFile = BrowserFileDialogs.CreateDatabaseSaveFileDialog();
            if (saveFile.ShowDialog(this) == DialogResult.OK)
            {
                File.Copy(Directories.DatabaseFilename, saveFile.FileName, true);

                System.Windows.Forms.MessageBox.Show(StringManager.GetString("PM_BACKUP_OK"), StringManager.GetString("PM_BACKUP"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ripristinoDataBaseDaFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restoring needs no loaded module, two confirmations and a backup that opens as a
            // plant database; after copying, the application closes.
            if (ModulesManager.Manager.CurrentModule != null)
            {
                System.Windows.Forms.MessageBox.Show(StringManager.GetString("GEN_CloseModule"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                return;
            }

            //Schermata di avvertenza
            if (System.Windows.Forms.MessageBox.Show(StringManager.GetString("PM_RESTORE_START"), StringManager.GetString("PM_RESTORE"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }

            //Cerco il file di backup
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Directories.DefaultSaveDirectory;
            dlg.CheckFileExists = true;
            dlg.Multiselect = false;
            dlg.Filter = "Backup (*.bak)|*.bak";
            dlg.FileName = Application.ProductName + ".bak";

            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            //Verifico Il file
            try
            {
                // Opening the chosen file as a plant database is the validity check; any failure
                // stops the restore.
                PlantConnection conn = new PlantConnection(dlg.FileName);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(StringManager.GetString("PM_RESTORE_FAILED"), StringManager.GetString("PM_RESTORE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }



            //Schermata di avvertenza
            if (System.Windows.Forms.MessageBox.Show(StringManager.GetString("PM_RESTORE_WARNING"), StringManager.GetString("PM_RESTORE"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                //Ripristino il file
                File.Copy(dlg.FileName, Directories.DatabaseFilename, true);

                System.Windows.Forms.MessageBox.Show(StringManager.GetString("PM_RESTORE_OK"), StringManager.GetString("PM_RESTORE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                //Richiedo la chiusura della gestione impianti
                this.Close();
            }
        }

        private void sincronizzaDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Synchronization runs only with no module loaded and opens in administrator mode.
            if (ModulesManager.Manager.CurrentModule != null)
            {
                System.Windows.Forms.MessageBox.Show(StringManager.GetString("GEN_CloseModule"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                return;
            }

            ShowSyncMainForm(false);
        }

        private void gestioneSintestiVocaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Picks the voice form from the module's synthesis type after checking that a module
            // is loaded, the type is supported and, when connected, the connection is serial or
            // TCP/IP.
            if (ModulesManager.Manager.CurrentModule == null)
            {
                _message.ShowMessageFromKey("GEN_NoModuleLoaded", MessageBoxIcon.Warning);
                return;
            }

            if (ModulesManager.Manager.CurrentModule.VoiceSynthesisProjectType == SyntProjectType.None)
            {
                _message.ShowMessageFromKey("GEN_NotSupported", MessageBoxIcon.Warning);
                return;
            }

            if (_setupCache.IsConnected && 
                ModulesManager.Manager.CurrentModule.Session.Settings.Type != ConnectionType.SERIAL &&
                ModulesManager.Manager.CurrentModule.Session.Settings.Type != ConnectionType.TCPIP)
            {
                _message.ShowMessageFromKey("GEN_NotSupportedConnection", MessageBoxIcon.Warning);
                return;
            }

            if (ModulesManager.Manager.CurrentModule.VoiceSynthesisProjectType == SyntProjectType.ETR1)
            {
                VoiceSynthEtrForm form = new VoiceSynthEtrForm();
                form.Session = ModulesManager.Manager.CurrentModule.Session;
                form.SyntType = SyntProjectType.ETR1;
                form.ShowDialog();

                return;
            }

            if (ModulesManager.Manager.CurrentModule.VoiceSynthesisProjectType == SyntProjectType.ETR2)
            {
                VoiceSynthEtrForm form = new VoiceSynthEtrForm();
                form.Session = ModulesManager.Manager.CurrentModule.Session;
                form.SyntType = SyntProjectType.ETR2;

                form.ShowDialog();

                return;
            }

            if (ModulesManager.Manager.CurrentModule.VoiceSynthesisProjectType == SyntProjectType.GE)
            {
                SyntMainForm form = new SyntMainForm(SyntProjectType.GE);
                form.WriteSyntRequest += new WriteSyntRequestDelegate(form_WriteSyntRequest);
                form.TtsVolume = ModulesManager.Manager.CurrentModule.SyntVolume;
                form.TestMode = this.TestMode;
                form.ShowDialog(this);

                ModulesManager.Manager.CurrentModule.SyntVolume = form.TtsVolume;
                return;
            }

            if (ModulesManager.Manager.CurrentModule.VoiceSynthesisProjectType == SyntProjectType.LEDA)
            {
                // Leda support can be switched off by the module even when it declares the Leda
                // type.
                if (ModulesManager.Manager.CurrentModule.DisableLedaVoxFeatures)
                {
                    _message.ShowMessageFromKey("GEN_NotSupported", MessageBoxIcon.Warning);
                    return;
                }
                SyntLedaMainForm form = new SyntLedaMainForm(SyntProjectType.LEDA, ModulesManager.Manager.CurrentModule.MinDeviceSyntAddress, ModulesManager.Manager.CurrentModule.MaxDeviceSyntAddress);
                form.WriteSyntRequestAddress += new WriteSyntRequestAddressDelegate(form_WriteSyntRequestAddress);
                form.TtsVolume = ModulesManager.Manager.CurrentModule.SyntLedaVolume;
                form.ShowDialog(this);

                ModulesManager.Manager.CurrentModule.SyntLedaVolume = form.TtsVolume;
                return;
            }


            SynthesisSelectionForm selForm = new SynthesisSelectionForm();
            // With Leda switched off no selection is asked and the value stays -1, so every bit is
            // set and the module's own type bits decide below.
            Int32 selectionType = -1;
            if (!ModulesManager.Manager.CurrentModule.DisableLedaVoxFeatures)
            {
                selForm.ShowDialog();

                selectionType = selForm.SelectedType;
            }

            // Leda is chosen when it is enabled and the selection has its bit.
            if (!ModulesManager.Manager.CurrentModule.DisableLedaVoxFeatures && (selectionType & (Int32)SyntProjectType.LEDA) != 0)
            {
                SyntLedaMainForm form = new SyntLedaMainForm(SyntProjectType.LEDA, ModulesManager.Manager.CurrentModule.MinDeviceSyntAddress, ModulesManager.Manager.CurrentModule.MaxDeviceSyntAddress);
                form.WriteSyntRequestAddress += new WriteSyntRequestAddressDelegate(form_WriteSyntRequestAddress);
                form.TtsVolume = ModulesManager.Manager.CurrentModule.SyntLedaVolume;
                form.ShowDialog(this);

                ModulesManager.Manager.CurrentModule.SyntLedaVolume = form.TtsVolume;
            }
            else
            {
                // Otherwise the first type in the order ETR1, ETR2, GE present in both the module
                // type and the selection is opened; with -1 this is the module type alone, for
                // example ETR2 when the module has only ETR2.
                if (((Int32)ModulesManager.Manager.CurrentModule.VoiceSynthesisProjectType & selectionType & (Int32)SyntProjectType.ETR1) != 0)
                {
                    VoiceSynthEtrForm form = new VoiceSynthEtrForm();
                    form.Session = ModulesManager.Manager.CurrentModule.Session;
                    form.SyntType = SyntProjectType.ETR1;

                    form.ShowDialog();
                }
                else if (((Int32)ModulesManager.Manager.CurrentModule.VoiceSynthesisProjectType & selectionType & (Int32)SyntProjectType.ETR2) != 0)
                {
                    VoiceSynthEtrForm form = new VoiceSynthEtrForm();
                    form.Session = ModulesManager.Manager.CurrentModule.Session;
                    form.SyntType = SyntProjectType.ETR2;

                    form.ShowDialog();
                }
                else if (((Int32)ModulesManager.Manager.CurrentModule.VoiceSynthesisProjectType & selectionType & (Int32)SyntProjectType.GE) != 0)
                {
                    SyntMainForm form = new SyntMainForm(SyntProjectType.GE);
                    form.WriteSyntRequest += new WriteSyntRequestDelegate(form_WriteSyntRequest);
                    form.TtsVolume = ModulesManager.Manager.CurrentModule.SyntVolume;
                    form.TestMode = this.TestMode;
                    form.ShowDialog(this);

                    ModulesManager.Manager.CurrentModule.SyntVolume = form.TtsVolume;
                }
            }

        }

        private void form_WriteSyntRequestAddress(object sender, SyntRequestAddressEventArgs args)
        {
            ((SyntLedaMainForm)sender).Enabled = false;
            // The calling form is disabled during the write so it takes no input until the write
            // returns.
            ModulesManager.Manager.CurrentModule.WriteSyntLedaData(args.DeviceAddress, new MemArray(args.FileName, args.FileSections));
            ((SyntLedaMainForm)sender).Enabled = true;
        }

        private void form_WriteSyntRequest(object sender, String syntFile)
        {
            ((SyntMainForm)sender).Enabled = false;
            // Same pattern for the single-file write of the other synthesis form.
            ModulesManager.Manager.CurrentModule.WriteSyntData(syntFile);
            ((SyntMainForm)sender).Enabled = true;
        }

        private void advancedTSMenuItem_Click(object sender, EventArgs e)
        {
            // Only a real change is written, which triggers ModuleModeChanged and the saving of
            // the mode.
            if (!ModulesManager.Manager.CurrentModule.IsAdvancedOperationMode)
            {
                ModulesManager.Manager.CurrentModule.IsAdvancedOperationMode = true;
            }
        }

        private void basicTSMenuItem_Click(object sender, EventArgs e)
        {
            if (ModulesManager.Manager.CurrentModule.IsAdvancedOperationMode)
            {
                ModulesManager.Manager.CurrentModule.IsAdvancedOperationMode = false;
            }
        }

        private void SetModuleModeToolStripMenuControls()
        {
            // With no module the mode controls are hidden and the check is reset to advanced.
            if (ModulesManager.Manager.CurrentModule == null)
            {
                modeSplitButton.Visible = false;
                toolStripLabelModuleMode.Visible = false;
                advancedTSMenuItem.Checked = true;
            }
            else
            {
                modeSplitButton.Visible = ModulesManager.Manager.CurrentModule.MultipleOperationMode;
                toolStripLabelModuleMode.Visible = ModulesManager.Manager.CurrentModule.MultipleOperationMode;
                advancedTSMenuItem.Checked = ModulesManager.Manager.CurrentModule.IsAdvancedOperationMode;
            }
            basicTSMenuItem.Checked = !advancedTSMenuItem.Checked;

            if (advancedTSMenuItem.Checked)
            {
                toolStripLabelModuleMode.Tag = "TB_AdvancedMode";
            }
            else
            {
                toolStripLabelModuleMode.Tag = "TB_BasicMode";
            }
            // The label text comes from the key stored in its tag, so it follows the language.
            toolStripLabelModuleMode.Text = StringManager.GetString((String)toolStripLabelModuleMode.Tag);
        }

        public StringManager StringManager
        {
            // Shared string manager of the application; its language is set by SetLanguage.
            get { return BOLocalization.getInstance().StringManager; }
        }
    #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components; run-time balloon icons live in _container, which is
            // disposed in OnFormClose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra. Non modificare
        /// il contenuto con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ToolStripMenuItem fileMenu;
            System.Windows.Forms.ToolStripMenuItem fileNewFactoryDefaultMenu;
            System.Windows.Forms.ToolStripMenuItem fileNewUserDefaultMenu;
            System.Windows.Forms.ToolStripMenuItem fileOpenMenu;
            System.Windows.Forms.ToolStripSeparator separator1;
            System.Windows.Forms.ToolStripSeparator separator2;
            System.Windows.Forms.ToolStripMenuItem filePageSettingsMenu;
            System.Windows.Forms.ToolStripMenuItem filePrintAllPagesMenu;
            System.Windows.Forms.ToolStripMenuItem fileCompareWithDefaultMenu;
            System.Windows.Forms.ToolStripMenuItem fileCompareWithConfigMenu;
            System.Windows.Forms.ToolStripMenuItem fileExitMenu;
            System.Windows.Forms.ToolStripMenuItem settingsMenu;
            System.Windows.Forms.ToolStripSeparator separator4;
            System.Windows.Forms.ToolStripSeparator separator5;
            System.Windows.Forms.ToolStripMenuItem actionsClockMenu;
            System.Windows.Forms.ToolStripMenuItem moduleOpenMenu;
            System.Windows.Forms.ToolStripMenuItem moduleMenu;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserOne));
            this.fileNewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileOpenHistoryMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileImport = new System.Windows.Forms.ToolStripMenuItem();
            this.fileImportExpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveAsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveUserDefaultMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveForSupervisorMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLoadArchive = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveArchive = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCloseArchive = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.filePrintMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.filePrintCurrentPageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.filePrintPageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileCompareWithMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileCompareWithUserDefaultMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileHistorySeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.fileHistory1Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileHistory2Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileHistory3Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileHistory4Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileHistorySeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.gestioneImpiantiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestioneUtentiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.backupDataBaseSuFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ripristinoDataBaseDaFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sincronizzaDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.aggiornamentiSoftwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareUpdateDevToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestioneSintestiVocaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestioneTreddixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestioneMDDVR485ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsOptionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.moduleCloseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.moduleHistorySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moduleHistory1Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.moduleHistory2Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.moduleHistory3Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.moduleHistory4Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.unlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpAboutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsReadSetupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsWriteSetupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsReadCodesOnlyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyUndoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyRedoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewPageSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mainFormMenu = new System.Windows.Forms.MenuStrip();
            this.connectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.detectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.connectCloseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.read485DevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewTabsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolbarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.newToolstripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.loadFromArchiveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToArchiveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.closeArchiveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.undoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.redoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.detectToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.connectionToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.readSetupToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.writeSetupToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.modeSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.basicTSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedTSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLabelModuleMode = new System.Windows.Forms.ToolStripLabel();
            this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.statusStripLabelModule = new System.Windows.Forms.ToolStripStatusLabel();
            this.sessionStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.moduleStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripLock = new System.Windows.Forms.ToolStripStatusLabel();
            this.communicationControl = new MultiDRX.CommunicationControl();
            this.moduleContainer = new System.Windows.Forms.Panel();
            fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            fileNewFactoryDefaultMenu = new System.Windows.Forms.ToolStripMenuItem();
            fileNewUserDefaultMenu = new System.Windows.Forms.ToolStripMenuItem();
            fileOpenMenu = new System.Windows.Forms.ToolStripMenuItem();
            separator1 = new System.Windows.Forms.ToolStripSeparator();
            separator2 = new System.Windows.Forms.ToolStripSeparator();
            filePageSettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            filePrintAllPagesMenu = new System.Windows.Forms.ToolStripMenuItem();
            fileCompareWithDefaultMenu = new System.Windows.Forms.ToolStripMenuItem();
            fileCompareWithConfigMenu = new System.Windows.Forms.ToolStripMenuItem();
            fileExitMenu = new System.Windows.Forms.ToolStripMenuItem();
            settingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            separator4 = new System.Windows.Forms.ToolStripSeparator();
            separator5 = new System.Windows.Forms.ToolStripSeparator();
            actionsClockMenu = new System.Windows.Forms.ToolStripMenuItem();
            moduleOpenMenu = new System.Windows.Forms.ToolStripMenuItem();
            moduleMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mainFormMenu.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileNewMenu
            // 
            this.fileNewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            fileNewFactoryDefaultMenu,
            fileNewUserDefaultMenu});
            this.fileNewMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.DocumentHS;
            this.fileNewMenu.Name = "fileNewMenu";
            this.fileNewMenu.Size = new System.Drawing.Size(194, 22);
            this.fileNewMenu.Tag = "MN_FileNewMenu";
            this.fileNewMenu.Text = "&Nuovo";
            // 
            // fileOpenHistoryMenu
            // 
            this.fileOpenHistoryMenu.Name = "fileOpenHistoryMenu";
            this.fileOpenHistoryMenu.Size = new System.Drawing.Size(194, 22);
            this.fileOpenHistoryMenu.Tag = "MN_FileOpenHistoryMenu";
            this.fileOpenHistoryMenu.Text = "Apri &Storico";
            this.fileOpenHistoryMenu.Click += new System.EventHandler(this.fileOpenHistoryMenu_Click);
            // 
            // fileImport
            // 
            this.fileImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileImportExpMenu});
            this.fileImport.Image = global::GalleRex.BrowserOne.Properties.Resources.ImportaConfigurazione;
            this.fileImport.Name = "fileImport";
            this.fileImport.Size = new System.Drawing.Size(194, 22);
            this.fileImport.Tag = "MN_fileImportMenu";
            this.fileImport.Text = "Importa";
            // 
            // fileImportExpMenu
            // 
            this.fileImportExpMenu.Name = "fileImportExpMenu";
            this.fileImportExpMenu.Size = new System.Drawing.Size(156, 22);
            this.fileImportExpMenu.Tag = "MN_fileImportExpMenu";
            this.fileImportExpMenu.Text = "Importa file Exp";
            this.fileImportExpMenu.Click += new System.EventHandler(this.fileImportExpMenu_Click);
            // 
            // fileSaveMenu
            // 
            this.fileSaveMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.saveHS;
            this.fileSaveMenu.Name = "fileSaveMenu";
            this.fileSaveMenu.Size = new System.Drawing.Size(194, 22);
            this.fileSaveMenu.Tag = "MN_FileSaveMenu";
            this.fileSaveMenu.Text = "Salva";
            this.fileSaveMenu.Click += new System.EventHandler(this.OnFileSaveMenu_Click);
            // 
            // fileSaveAsMenu
            // 
            this.fileSaveAsMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.saveHS;
            this.fileSaveAsMenu.Name = "fileSaveAsMenu";
            this.fileSaveAsMenu.Size = new System.Drawing.Size(194, 22);
            this.fileSaveAsMenu.Tag = "MN_SaveAsMenu";
            this.fileSaveAsMenu.Text = "Salva con nome...";
            this.fileSaveAsMenu.Click += new System.EventHandler(this.OnFileSaveAsMenu_Click);
            // 
            // fileSaveUserDefaultMenu
            // 
            this.fileSaveUserDefaultMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.SalvaDefaultUtente;
            this.fileSaveUserDefaultMenu.Name = "fileSaveUserDefaultMenu";
            this.fileSaveUserDefaultMenu.Size = new System.Drawing.Size(194, 22);
            this.fileSaveUserDefaultMenu.Tag = "MN_SaveUserDefaultMenu";
            this.fileSaveUserDefaultMenu.Text = "Salva Default Utente";
            this.fileSaveUserDefaultMenu.Click += new System.EventHandler(this.OnSaveUserDefaultMenu_Click);
            // 
            // fileSaveForSupervisorMenu
            // 
            this.fileSaveForSupervisorMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.EsportaConfigurazione;
            this.fileSaveForSupervisorMenu.Name = "fileSaveForSupervisorMenu";
            this.fileSaveForSupervisorMenu.Size = new System.Drawing.Size(194, 22);
            this.fileSaveForSupervisorMenu.Tag = "MN_SaveForSupervisorMenu";
            this.fileSaveForSupervisorMenu.Text = "Salva per Supervisore...";
            this.fileSaveForSupervisorMenu.Click += new System.EventHandler(this.OnSaveForSupervisorMenu_Click);
            // 
            // menuLoadArchive
            // 
            this.menuLoadArchive.Image = global::GalleRex.BrowserOne.Properties.Resources.CaricaDaArchivio;
            this.menuLoadArchive.Name = "menuLoadArchive";
            this.menuLoadArchive.Size = new System.Drawing.Size(194, 22);
            this.menuLoadArchive.Tag = "TB_LoadPlant";
            this.menuLoadArchive.Text = "Carica da Archivio";
            this.menuLoadArchive.Click += new System.EventHandler(this.menuLoadArchive_Click);
            // 
            // menuSaveArchive
            // 
            this.menuSaveArchive.Image = global::GalleRex.BrowserOne.Properties.Resources.SalvaSuArchivio;
            this.menuSaveArchive.Name = "menuSaveArchive";
            this.menuSaveArchive.Size = new System.Drawing.Size(194, 22);
            this.menuSaveArchive.Tag = "TB_SavePlant";
            this.menuSaveArchive.Text = "Salva in Archivio";
            this.menuSaveArchive.Click += new System.EventHandler(this.menuSaveArchive_Click);
            // 
            // menuCloseArchive
            // 
            this.menuCloseArchive.Image = global::GalleRex.BrowserOne.Properties.Resources.ChiudiImpianto;
            this.menuCloseArchive.Name = "menuCloseArchive";
            this.menuCloseArchive.Size = new System.Drawing.Size(194, 22);
            this.menuCloseArchive.Tag = "TB_ClosePlant";
            this.menuCloseArchive.Text = "Chiudi Impianto";
            this.menuCloseArchive.Click += new System.EventHandler(this.menuCloseArchive_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(191, 6);
            // 
            // filePrintMenu
            // 
            this.filePrintMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filePrintCurrentPageMenu,
            filePrintAllPagesMenu,
            this.filePrintPageMenu});
            this.filePrintMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.PrintHS;
            this.filePrintMenu.Name = "filePrintMenu";
            this.filePrintMenu.Size = new System.Drawing.Size(194, 22);
            this.filePrintMenu.Tag = "MN_PrintMenu";
            this.filePrintMenu.Text = "Stampa";
            this.filePrintMenu.DropDownOpened += new System.EventHandler(this.filePrintMenu_DropDownOpened);
            // 
            // filePrintCurrentPageMenu
            // 
            this.filePrintCurrentPageMenu.Name = "filePrintCurrentPageMenu";
            this.filePrintCurrentPageMenu.Size = new System.Drawing.Size(159, 22);
            this.filePrintCurrentPageMenu.Tag = "MN_PrintCurrentPageMenu";
            this.filePrintCurrentPageMenu.Text = "Pagina Corrente";
            this.filePrintCurrentPageMenu.Click += new System.EventHandler(this.OnPrintCurrentPageMenu_Click);
            // 
            // filePrintAllPagesMenu
            // 
            filePrintAllPagesMenu.Name = "filePrintAllPagesMenu";
            filePrintAllPagesMenu.Size = new System.Drawing.Size(159, 22);
            filePrintAllPagesMenu.Tag = "MN_PrintAllPagesMenu";
            filePrintAllPagesMenu.Text = "Tutte le pagine";
            filePrintAllPagesMenu.Click += new System.EventHandler(this.OnPrintAllPagesMenu_Click);
            // 
            // filePrintPageMenu
            // 
            this.filePrintPageMenu.Name = "filePrintPageMenu";
            this.filePrintPageMenu.Size = new System.Drawing.Size(159, 22);
            this.filePrintPageMenu.Tag = "MN_PrintSelectedPageMenu";
            this.filePrintPageMenu.Text = "Pagina";
            this.filePrintPageMenu.DropDownOpened += new System.EventHandler(this.filePrintPageMenu_DropDownOpened);
            // 
            // fileCompareWithMenu
            // 
            this.fileCompareWithMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            fileCompareWithDefaultMenu,
            this.fileCompareWithUserDefaultMenu,
            fileCompareWithConfigMenu});
            this.fileCompareWithMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.balance;
            this.fileCompareWithMenu.Name = "fileCompareWithMenu";
            this.fileCompareWithMenu.Size = new System.Drawing.Size(194, 22);
            this.fileCompareWithMenu.Tag = "MN_CompareMenu";
            this.fileCompareWithMenu.Text = "Confronta con";
            // 
            // fileCompareWithDefaultMenu
            // 
            fileCompareWithDefaultMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.factory;
            fileCompareWithDefaultMenu.Name = "fileCompareWithDefaultMenu";
            fileCompareWithDefaultMenu.Size = new System.Drawing.Size(192, 22);
            fileCompareWithDefaultMenu.Tag = "MN_CompareWithDefaultMenu";
            fileCompareWithDefaultMenu.Text = "Default di Fabbrica";
            fileCompareWithDefaultMenu.Click += new System.EventHandler(this.OnCompareToDefaultMenu_Click);
            // 
            // fileCompareWithUserDefaultMenu
            // 
            this.fileCompareWithUserDefaultMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.user;
            this.fileCompareWithUserDefaultMenu.Name = "fileCompareWithUserDefaultMenu";
            this.fileCompareWithUserDefaultMenu.Size = new System.Drawing.Size(192, 22);
            this.fileCompareWithUserDefaultMenu.Tag = "MN_CompareWithUserDefaultMenu";
            this.fileCompareWithUserDefaultMenu.Text = "Default Utente";
            this.fileCompareWithUserDefaultMenu.Click += new System.EventHandler(this.OnCompareToUserDefaultMenu_Click);
            // 
            // fileCompareWithConfigMenu
            // 
            fileCompareWithConfigMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.openfolderHS;
            fileCompareWithConfigMenu.Name = "fileCompareWithConfigMenu";
            fileCompareWithConfigMenu.Size = new System.Drawing.Size(192, 22);
            fileCompareWithConfigMenu.Tag = "MN_CompareWithConfigMenu";
            fileCompareWithConfigMenu.Text = "Altra Configurazione...";
            fileCompareWithConfigMenu.Click += new System.EventHandler(this.OnCompareToFileMenu_Click);
            // 
            // fileHistorySeparator1
            // 
            this.fileHistorySeparator1.Name = "fileHistorySeparator1";
            this.fileHistorySeparator1.Size = new System.Drawing.Size(191, 6);
            this.fileHistorySeparator1.Visible = false;
            // 
            // fileHistory1Menu
            // 
            this.fileHistory1Menu.Name = "fileHistory1Menu";
            this.fileHistory1Menu.Size = new System.Drawing.Size(194, 22);
            this.fileHistory1Menu.Text = "History 1";
            this.fileHistory1Menu.Visible = false;
            this.fileHistory1Menu.Click += new System.EventHandler(this.OnFileHistoryMenu_Click);
            // 
            // fileHistory2Menu
            // 
            this.fileHistory2Menu.Name = "fileHistory2Menu";
            this.fileHistory2Menu.Size = new System.Drawing.Size(194, 22);
            this.fileHistory2Menu.Text = "History 2";
            this.fileHistory2Menu.Visible = false;
            this.fileHistory2Menu.Click += new System.EventHandler(this.OnFileHistoryMenu_Click);
            // 
            // fileHistory3Menu
            // 
            this.fileHistory3Menu.Name = "fileHistory3Menu";
            this.fileHistory3Menu.Size = new System.Drawing.Size(194, 22);
            this.fileHistory3Menu.Text = "History 3";
            this.fileHistory3Menu.Visible = false;
            this.fileHistory3Menu.Click += new System.EventHandler(this.OnFileHistoryMenu_Click);
            // 
            // fileHistory4Menu
            // 
            this.fileHistory4Menu.Name = "fileHistory4Menu";
            this.fileHistory4Menu.Size = new System.Drawing.Size(194, 22);
            this.fileHistory4Menu.Text = "History 4";
            this.fileHistory4Menu.Visible = false;
            this.fileHistory4Menu.Click += new System.EventHandler(this.OnFileHistoryMenu_Click);
            // 
            // fileHistorySeparator2
            // 
            this.fileHistorySeparator2.Name = "fileHistorySeparator2";
            this.fileHistorySeparator2.Size = new System.Drawing.Size(191, 6);
            this.fileHistorySeparator2.Visible = false;
            // 
            // fileExitMenu
            // 
            fileExitMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.exit;
            fileExitMenu.Name = "fileExitMenu";
            fileExitMenu.Size = new System.Drawing.Size(194, 22);
            fileExitMenu.Tag = "MN_ExitMenu";
            fileExitMenu.Text = "Esci";
            fileExitMenu.Click += new System.EventHandler(this.OnCloseMenu_Click);
            // 
            // settingsMenu
            // 
            settingsMenu.BackColor = System.Drawing.SystemColors.Control;
            settingsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gestioneImpiantiToolStripMenuItem,
            this.gestioneUtentiToolStripMenuItem,
            this.toolStripSeparator8,
            this.backupDataBaseSuFileToolStripMenuItem,
            this.ripristinoDataBaseDaFileToolStripMenuItem,
            this.sincronizzaDatabaseToolStripMenuItem,
            this.toolStripSeparator7,
            this.aggiornamentiSoftwareToolStripMenuItem,
            this.firmwareUpdateToolStripMenuItem,
            this.firmwareUpdateDevToolStripMenuItem,
            this.gestioneSintestiVocaleToolStripMenuItem,
            this.gestioneTreddixToolStripMenuItem,
            this.gestioneMDDVR485ToolStripMenuItem,
            this.toolsOptionsMenu});
            settingsMenu.Name = "settingsMenu";
            settingsMenu.Size = new System.Drawing.Size(71, 20);
            settingsMenu.Tag = "MN_ToolsMenu";
            settingsMenu.Text = "Strumenti";
            // 
            // gestioneImpiantiToolStripMenuItem
            // 
            this.gestioneImpiantiToolStripMenuItem.Image = global::GalleRex.BrowserOne.Properties.Resources.Archive;
            this.gestioneImpiantiToolStripMenuItem.Name = "gestioneImpiantiToolStripMenuItem";
            this.gestioneImpiantiToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.gestioneImpiantiToolStripMenuItem.Tag = "MN_PlantMng";
            this.gestioneImpiantiToolStripMenuItem.Text = "Gestione Impianti";
            this.gestioneImpiantiToolStripMenuItem.Click += new System.EventHandler(this.gestioneImpiantiToolStripMenuItem_Click);
            // 
            // gestioneUtentiToolStripMenuItem
            // 
            this.gestioneUtentiToolStripMenuItem.Image = global::GalleRex.BrowserOne.Properties.Resources.user;
            this.gestioneUtentiToolStripMenuItem.Name = "gestioneUtentiToolStripMenuItem";
            this.gestioneUtentiToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.gestioneUtentiToolStripMenuItem.Tag = "MN_UsersMng";
            this.gestioneUtentiToolStripMenuItem.Text = "Gestione Utenti";
            this.gestioneUtentiToolStripMenuItem.Click += new System.EventHandler(this.gestioneUtentiToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(268, 6);
            // 
            // backupDataBaseSuFileToolStripMenuItem
            // 
            this.backupDataBaseSuFileToolStripMenuItem.Image = global::GalleRex.BrowserOne.Properties.Resources.EsportaConfigurazione;
            this.backupDataBaseSuFileToolStripMenuItem.Name = "backupDataBaseSuFileToolStripMenuItem";
            this.backupDataBaseSuFileToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.backupDataBaseSuFileToolStripMenuItem.Tag = "PM_BACKUP";
            this.backupDataBaseSuFileToolStripMenuItem.Text = "Crea backup database locale";
            this.backupDataBaseSuFileToolStripMenuItem.Click += new System.EventHandler(this.backupDataBaseSuFileToolStripMenuItem_Click);
            // 
            // ripristinoDataBaseDaFileToolStripMenuItem
            // 
            this.ripristinoDataBaseDaFileToolStripMenuItem.Image = global::GalleRex.BrowserOne.Properties.Resources.ImportaConfigurazione;
            this.ripristinoDataBaseDaFileToolStripMenuItem.Name = "ripristinoDataBaseDaFileToolStripMenuItem";
            this.ripristinoDataBaseDaFileToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.ripristinoDataBaseDaFileToolStripMenuItem.Tag = "PM_RESTORE";
            this.ripristinoDataBaseDaFileToolStripMenuItem.Text = "Ripristina backup database locale";
            this.ripristinoDataBaseDaFileToolStripMenuItem.Click += new System.EventHandler(this.ripristinoDataBaseDaFileToolStripMenuItem_Click);
            // 
            // sincronizzaDatabaseToolStripMenuItem
            // 
            this.sincronizzaDatabaseToolStripMenuItem.Image = global::GalleRex.BrowserOne.Properties.Resources.database_16;
            this.sincronizzaDatabaseToolStripMenuItem.Name = "sincronizzaDatabaseToolStripMenuItem";
            this.sincronizzaDatabaseToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.sincronizzaDatabaseToolStripMenuItem.Tag = "PM_SYNC";
            this.sincronizzaDatabaseToolStripMenuItem.Text = "Sincronizza database";
            this.sincronizzaDatabaseToolStripMenuItem.Click += new System.EventHandler(this.sincronizzaDatabaseToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(268, 6);
            // 
            // aggiornamentiSoftwareToolStripMenuItem
            // 
            this.aggiornamentiSoftwareToolStripMenuItem.Image = global::GalleRex.BrowserOne.Properties.Resources.install16;
            this.aggiornamentiSoftwareToolStripMenuItem.Name = "aggiornamentiSoftwareToolStripMenuItem";
            this.aggiornamentiSoftwareToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.aggiornamentiSoftwareToolStripMenuItem.Tag = "MN_SwUpdate";
            this.aggiornamentiSoftwareToolStripMenuItem.Text = "Aggiornamenti Software";
            this.aggiornamentiSoftwareToolStripMenuItem.Click += new System.EventHandler(this.aggiornamentiSoftwareToolStripMenuItem_Click);
            // 
            // firmwareUpdateToolStripMenuItem
            // 
            this.firmwareUpdateToolStripMenuItem.Image = global::GalleRex.BrowserOne.Properties.Resources.update;
            this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
            this.firmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.firmwareUpdateToolStripMenuItem.Tag = "MN_FwUpdate";
            this.firmwareUpdateToolStripMenuItem.Text = "Aggiorrnamento Firmware Centrale";
            this.firmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpdateToolStripMenuItem_Click);
            // 
            // firmwareUpdateDevToolStripMenuItem
            // 
            this.firmwareUpdateDevToolStripMenuItem.Image = global::GalleRex.BrowserOne.Properties.Resources.update_d;
            this.firmwareUpdateDevToolStripMenuItem.Name = "firmwareUpdateDevToolStripMenuItem";
            this.firmwareUpdateDevToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.firmwareUpdateDevToolStripMenuItem.Tag = "MN_FwDevUpdate";
            this.firmwareUpdateDevToolStripMenuItem.Text = "Aggiornamento Firmware Dispositivo";
            this.firmwareUpdateDevToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpdateDevToolStripMenuItem_Click);
            // 
            // gestioneSintestiVocaleToolStripMenuItem
            // 
            this.gestioneSintestiVocaleToolStripMenuItem.Image = global::GalleRex.BrowserOne.Properties.Resources.microphone;
            this.gestioneSintestiVocaleToolStripMenuItem.Name = "gestioneSintestiVocaleToolStripMenuItem";
            this.gestioneSintestiVocaleToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.gestioneSintestiVocaleToolStripMenuItem.Tag = "MN_VoiceSynthesis";
            this.gestioneSintestiVocaleToolStripMenuItem.Text = "Gestione Sintesti Vocale";
            this.gestioneSintestiVocaleToolStripMenuItem.Click += new System.EventHandler(this.gestioneSintestiVocaleToolStripMenuItem_Click);
            // 
            // gestioneTreddixToolStripMenuItem
            // 
            this.gestioneTreddixToolStripMenuItem.Image = global::GalleRex.BrowserOne.Properties.Resources.cctv_camera;
            this.gestioneTreddixToolStripMenuItem.Name = "gestioneTreddixToolStripMenuItem";
            this.gestioneTreddixToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.gestioneTreddixToolStripMenuItem.Tag = "MN_Treddix";
            this.gestioneTreddixToolStripMenuItem.Text = "Gestione Treddix";
            this.gestioneTreddixToolStripMenuItem.Click += new System.EventHandler(this.gestioneTreddixToolStripMenuItem_Click);
            // 
            // gestioneMDDVR485ToolStripMenuItem
            // 
            this.gestioneMDDVR485ToolStripMenuItem.Image = global::GalleRex.BrowserOne.Properties.Resources.dvr;
            this.gestioneMDDVR485ToolStripMenuItem.Name = "gestioneMDDVR485ToolStripMenuItem";
            this.gestioneMDDVR485ToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.gestioneMDDVR485ToolStripMenuItem.Tag = "MN_MDDVR485";
            this.gestioneMDDVR485ToolStripMenuItem.Text = "Gestione MDDVR485";
            this.gestioneMDDVR485ToolStripMenuItem.Click += new System.EventHandler(this.gestioneMDDVR485ToolStripMenuItem_Click);
            // 
            // toolsOptionsMenu
            // 
            this.toolsOptionsMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.ImpostazioniDiSistema;
            this.toolsOptionsMenu.Name = "toolsOptionsMenu";
            this.toolsOptionsMenu.Size = new System.Drawing.Size(271, 22);
            this.toolsOptionsMenu.Tag = "MN_OptionsMenu";
            this.toolsOptionsMenu.Text = "Opzioni";
            this.toolsOptionsMenu.Click += new System.EventHandler(this.OnOptionsMenu_Click);
            // 
            // separator4
            // 
            separator4.Name = "separator4";
            separator4.Size = new System.Drawing.Size(177, 6);
            // 
            // separator5
            // 
            separator5.Name = "separator5";
            separator5.Size = new System.Drawing.Size(216, 6);
            // 
            // actionsClockMenu
            // 
            actionsClockMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.Orologio;
            actionsClockMenu.Name = "actionsClockMenu";
            actionsClockMenu.Size = new System.Drawing.Size(219, 22);
            actionsClockMenu.Tag = "MN_ClockMenu";
            actionsClockMenu.Text = "Orologio...";
            actionsClockMenu.Click += new System.EventHandler(this.OnClockMenu_Click);
            // 
            // moduleMenu
            // 
            moduleMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            moduleOpenMenu,
            this.moduleCloseMenu,
            this.moduleHistorySeparator,
            this.moduleHistory1Menu,
            this.moduleHistory2Menu,
            this.moduleHistory3Menu,
            this.moduleHistory4Menu});
            moduleMenu.Name = "moduleMenu";
            moduleMenu.Size = new System.Drawing.Size(57, 20);
            moduleMenu.Tag = "MN_ModuleMenu";
            moduleMenu.Text = "Moduli";
            // 
            // moduleOpenMenu
            // 
            moduleOpenMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.OpenSelectedItemHS;
            moduleOpenMenu.Name = "moduleOpenMenu";
            moduleOpenMenu.Size = new System.Drawing.Size(154, 22);
            moduleOpenMenu.Tag = "MN_OpenModuleMenu";
            moduleOpenMenu.Text = "Carica Modulo";
            moduleOpenMenu.Click += new System.EventHandler(this.OnModuleOpenMenu_Click);
            // 
            // moduleCloseMenu
            // 
            this.moduleCloseMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.ChiudiPagina;
            this.moduleCloseMenu.Name = "moduleCloseMenu";
            this.moduleCloseMenu.Size = new System.Drawing.Size(154, 22);
            this.moduleCloseMenu.Tag = "MN_CloseModuleMenu";
            this.moduleCloseMenu.Text = "Chiudi Modulo";
            this.moduleCloseMenu.Click += new System.EventHandler(this.OnModuleCloseMenu_Click);
            // 
            // moduleHistorySeparator
            // 
            this.moduleHistorySeparator.Name = "moduleHistorySeparator";
            this.moduleHistorySeparator.Size = new System.Drawing.Size(151, 6);
            this.moduleHistorySeparator.Visible = false;
            // 
            // moduleHistory1Menu
            // 
            this.moduleHistory1Menu.Name = "moduleHistory1Menu";
            this.moduleHistory1Menu.Size = new System.Drawing.Size(154, 22);
            this.moduleHistory1Menu.Text = "History 1";
            this.moduleHistory1Menu.Visible = false;
            this.moduleHistory1Menu.Click += new System.EventHandler(this.OnModuleHistoryMenu_Click);
            // 
            // moduleHistory2Menu
            // 
            this.moduleHistory2Menu.Name = "moduleHistory2Menu";
            this.moduleHistory2Menu.Size = new System.Drawing.Size(154, 22);
            this.moduleHistory2Menu.Text = "History 2";
            this.moduleHistory2Menu.Visible = false;
            this.moduleHistory2Menu.Click += new System.EventHandler(this.OnModuleHistoryMenu_Click);
            // 
            // moduleHistory3Menu
            // 
            this.moduleHistory3Menu.Name = "moduleHistory3Menu";
            this.moduleHistory3Menu.Size = new System.Drawing.Size(154, 22);
            this.moduleHistory3Menu.Text = "History 3";
            this.moduleHistory3Menu.Visible = false;
            this.moduleHistory3Menu.Click += new System.EventHandler(this.OnModuleHistoryMenu_Click);
            // 
            // moduleHistory4Menu
            // 
            this.moduleHistory4Menu.Name = "moduleHistory4Menu";
            this.moduleHistory4Menu.Size = new System.Drawing.Size(154, 22);
            this.moduleHistory4Menu.Text = "History 4";
            this.moduleHistory4Menu.Visible = false;
            this.moduleHistory4Menu.Click += new System.EventHandler(this.OnModuleHistoryMenu_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.unlockToolStripMenuItem,
            this.helpAboutMenu});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(24, 20);
            this.helpMenu.Text = "&?";
            // 
            // unlockToolStripMenuItem
            // 
            this.unlockToolStripMenuItem.Image = global::GalleRex.BrowserOne.Properties.Resources.register;
            this.unlockToolStripMenuItem.Name = "unlockToolStripMenuItem";
            this.unlockToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.unlockToolStripMenuItem.Tag = "MN_RegistrationMenu";
            this.unlockToolStripMenuItem.Text = "Registrazione...";
            this.unlockToolStripMenuItem.Click += new System.EventHandler(this.unlockToolStripMenuItem_Click);
            // 
            // helpAboutMenu
            // 
            this.helpAboutMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.info;
            this.helpAboutMenu.Name = "helpAboutMenu";
            this.helpAboutMenu.Size = new System.Drawing.Size(174, 22);
            this.helpAboutMenu.Tag = "";
            this.helpAboutMenu.Text = "About BrowserOne";
            this.helpAboutMenu.Click += new System.EventHandler(this.OnAboutMenu_Click);
            // 
            // actionsReadSetupMenu
            // 
            this.actionsReadSetupMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.ImportaConfigurazione;
            this.actionsReadSetupMenu.Name = "actionsReadSetupMenu";
            this.actionsReadSetupMenu.Size = new System.Drawing.Size(219, 22);
            this.actionsReadSetupMenu.Tag = "MN_ReadSetupMenu";
            this.actionsReadSetupMenu.Text = "Lettura Configurazione";
            this.actionsReadSetupMenu.Click += new System.EventHandler(this.OnReadSetupMenu_Click);
            // 
            // actionsWriteSetupMenu
            // 
            this.actionsWriteSetupMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.EsportaConfigurazione;
            this.actionsWriteSetupMenu.Name = "actionsWriteSetupMenu";
            this.actionsWriteSetupMenu.Size = new System.Drawing.Size(219, 22);
            this.actionsWriteSetupMenu.Tag = "MN_WriteSetupMenu";
            this.actionsWriteSetupMenu.Text = "Scrittura Configurazione";
            this.actionsWriteSetupMenu.Click += new System.EventHandler(this.OnWriteSetupMenu_Click);
            // 
            // actionsReadCodesOnlyMenu
            // 
            this.actionsReadCodesOnlyMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.ImportaConfigurazione;
            this.actionsReadCodesOnlyMenu.Name = "actionsReadCodesOnlyMenu";
            this.actionsReadCodesOnlyMenu.Size = new System.Drawing.Size(219, 22);
            this.actionsReadCodesOnlyMenu.Tag = "MN_ReadOnlyCodesMenu";
            this.actionsReadCodesOnlyMenu.Text = "Leggi i codici autoappresi";
            this.actionsReadCodesOnlyMenu.Click += new System.EventHandler(this.OnReadAutoLearntCodesMenu_Click);
            // 
            // modifyMenu
            // 
            this.modifyMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyUndoMenu,
            this.modifyRedoMenu});
            this.modifyMenu.Name = "modifyMenu";
            this.modifyMenu.Size = new System.Drawing.Size(66, 20);
            this.modifyMenu.Tag = "MN_ModifyMenu";
            this.modifyMenu.Text = "Modifica";
            // 
            // modifyUndoMenu
            // 
            this.modifyUndoMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.Edit_UndoHS;
            this.modifyUndoMenu.Name = "modifyUndoMenu";
            this.modifyUndoMenu.Size = new System.Drawing.Size(103, 22);
            this.modifyUndoMenu.Tag = "MN_ModifyUndoMenu";
            this.modifyUndoMenu.Text = "Undo";
            this.modifyUndoMenu.Click += new System.EventHandler(this.OnUndo_Click);
            // 
            // modifyRedoMenu
            // 
            this.modifyRedoMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.Edit_RedoHS;
            this.modifyRedoMenu.Name = "modifyRedoMenu";
            this.modifyRedoMenu.Size = new System.Drawing.Size(103, 22);
            this.modifyRedoMenu.Tag = "MN_ModifyRedoMenu";
            this.modifyRedoMenu.Text = "Redo";
            this.modifyRedoMenu.Click += new System.EventHandler(this.OnRedo_Click);
            // 
            // viewPageSeparator
            // 
            this.viewPageSeparator.Name = "viewPageSeparator";
            this.viewPageSeparator.Size = new System.Drawing.Size(121, 6);
            this.viewPageSeparator.Visible = false;
            // 
            // mainFormMenu
            // 
            this.mainFormMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            fileMenu,
            this.modifyMenu,
            this.connectMenu,
            this.actionsMenu,
            this.viewMenu,
            moduleMenu,
            settingsMenu,
            this.languageMenu,
            this.helpMenu});
            this.mainFormMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainFormMenu.Location = new System.Drawing.Point(0, 0);
            this.mainFormMenu.Name = "mainFormMenu";
            this.mainFormMenu.Size = new System.Drawing.Size(1152, 24);
            this.mainFormMenu.TabIndex = 0;
            this.mainFormMenu.MenuActivate += new System.EventHandler(this.OnMainMenu_MenuActivate);
            // 
            // connectMenu
            // 
            this.connectMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToMenu,
            this.detectMenu,
            separator4,
            this.connectCloseMenu});
            this.connectMenu.Name = "connectMenu";
            this.connectMenu.Size = new System.Drawing.Size(87, 20);
            this.connectMenu.Tag = "MN_ConnectMenu";
            this.connectMenu.Text = "Connessione";
            // 
            // connectToMenu
            // 
            this.connectToMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.dial;
            this.connectToMenu.Name = "connectToMenu";
            this.connectToMenu.Size = new System.Drawing.Size(180, 22);
            this.connectToMenu.Tag = "MN_ConnectToMenu";
            this.connectToMenu.Text = "Connetti a...";
            this.connectToMenu.Click += new System.EventHandler(this.connectToMenu_Click);
            // 
            // detectMenu
            // 
            this.detectMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.detect;
            this.detectMenu.Name = "detectMenu";
            this.detectMenu.Size = new System.Drawing.Size(180, 22);
            this.detectMenu.Tag = "MN_DetectMenu";
            this.detectMenu.Text = "Rileva centrali";
            this.detectMenu.Click += new System.EventHandler(this.detectMenu_Click);
            // 
            // connectCloseMenu
            // 
            this.connectCloseMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.hang_up;
            this.connectCloseMenu.Name = "connectCloseMenu";
            this.connectCloseMenu.Size = new System.Drawing.Size(180, 22);
            this.connectCloseMenu.Tag = "MN_CloseConnectionMenu";
            this.connectCloseMenu.Text = "Chiudi Connessione";
            this.connectCloseMenu.Click += new System.EventHandler(this.OnCloseConnectionMenu_Click);
            // 
            // actionsMenu
            // 
            this.actionsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionsReadSetupMenu,
            this.actionsReadCodesOnlyMenu,
            this.actionsWriteSetupMenu,
            this.toolStripSeparator3,
            this.read485DevicesToolStripMenuItem,
            separator5,
            actionsClockMenu});
            this.actionsMenu.Name = "actionsMenu";
            this.actionsMenu.Size = new System.Drawing.Size(52, 20);
            this.actionsMenu.Tag = "MN_ActionsMenu";
            this.actionsMenu.Text = "Azioni";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(216, 6);
            // 
            // read485DevicesToolStripMenuItem
            // 
            this.read485DevicesToolStripMenuItem.Name = "read485DevicesToolStripMenuItem";
            this.read485DevicesToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.read485DevicesToolStripMenuItem.Tag = "MN_Read485DevicesMenu";
            this.read485DevicesToolStripMenuItem.Text = "Abilita lettura concentratori";
            this.read485DevicesToolStripMenuItem.Click += new System.EventHandler(this.read485DevicesToolStripMenuItem_Click);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewTabsMenuItem,
            this.viewToolbarMenuItem,
            this.viewPageSeparator});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Size = new System.Drawing.Size(69, 20);
            this.viewMenu.Tag = "MN_ViewMenu";
            this.viewMenu.Text = "Visualizza";
            // 
            // viewTabsMenuItem
            // 
            this.viewTabsMenuItem.Name = "viewTabsMenuItem";
            this.viewTabsMenuItem.Size = new System.Drawing.Size(124, 22);
            this.viewTabsMenuItem.Tag = "MN_ShowTabsMenu";
            this.viewTabsMenuItem.Text = "Linguette";
            this.viewTabsMenuItem.Visible = false;
            // 
            // viewToolbarMenuItem
            // 
            this.viewToolbarMenuItem.Name = "viewToolbarMenuItem";
            this.viewToolbarMenuItem.Size = new System.Drawing.Size(124, 22);
            this.viewToolbarMenuItem.Tag = "MN_ShowToolbarMenu";
            this.viewToolbarMenuItem.Text = "Toolbar";
            this.viewToolbarMenuItem.Visible = false;
            // 
            // languageMenu
            // 
            this.languageMenu.Name = "languageMenu";
            this.languageMenu.Size = new System.Drawing.Size(79, 20);
            this.languageMenu.Tag = "MN_LanguageMenu";
            this.languageMenu.Text = "Linguaggio";
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolstripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator1,
            this.loadFromArchiveToolStripButton,
            this.saveToArchiveToolStripButton,
            this.closeArchiveToolStripButton,
            this.toolStripSeparator2,
            this.undoToolStripButton,
            this.redoToolStripButton,
            this.toolStripSeparator5,
            this.detectToolStripButton,
            this.connectionToolStripButton,
            this.toolStripSeparator9,
            this.readSetupToolStripButton,
            this.writeSetupToolStripButton,
            this.toolStripSeparator4,
            this.modeSplitButton,
            this.toolStripLabelModuleMode});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 24);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Size = new System.Drawing.Size(1152, 25);
            this.mainToolStrip.TabIndex = 1;
            this.mainToolStrip.Text = "Toolstrip principale";
            this.mainToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnMainToolStrip_ItemClicked);
            // 
            // newToolstripButton
            // 
            this.newToolstripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolstripButton.Image = global::GalleRex.BrowserOne.Properties.Resources.DocumentHS;
            this.newToolstripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolstripButton.Name = "newToolstripButton";
            this.newToolstripButton.Size = new System.Drawing.Size(23, 22);
            this.newToolstripButton.Tag = "TB_NewButton";
            this.newToolstripButton.Text = "New";
            this.newToolstripButton.Click += new System.EventHandler(this.newToolstripButton_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = global::GalleRex.BrowserOne.Properties.Resources.openfolderHS;
            this.openToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Tag = "TB_OpenButton";
            this.openToolStripButton.Text = "Open";
            this.openToolStripButton.Click += new System.EventHandler(this.OnFileOpenMenu_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = global::GalleRex.BrowserOne.Properties.Resources.saveHS;
            this.saveToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Tag = "TB_SaveButton";
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.Click += new System.EventHandler(this.OnFileSaveButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // loadFromArchiveToolStripButton
            // 
            this.loadFromArchiveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.loadFromArchiveToolStripButton.Image = global::GalleRex.BrowserOne.Properties.Resources.CaricaDaArchivio;
            this.loadFromArchiveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loadFromArchiveToolStripButton.Name = "loadFromArchiveToolStripButton";
            this.loadFromArchiveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.loadFromArchiveToolStripButton.Tag = "TB_LoadPlant";
            this.loadFromArchiveToolStripButton.Text = "Load";
            this.loadFromArchiveToolStripButton.Click += new System.EventHandler(this.loadFromArchiveToolStripButton_Click);
            // 
            // saveToArchiveToolStripButton
            // 
            this.saveToArchiveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToArchiveToolStripButton.Image = global::GalleRex.BrowserOne.Properties.Resources.SalvaSuArchivio;
            this.saveToArchiveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToArchiveToolStripButton.Name = "saveToArchiveToolStripButton";
            this.saveToArchiveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToArchiveToolStripButton.Tag = "TB_SavePlant";
            this.saveToArchiveToolStripButton.Text = "Save";
            this.saveToArchiveToolStripButton.Click += new System.EventHandler(this.saveToArchiveToolStripButton_Click);
            // 
            // closeArchiveToolStripButton
            // 
            this.closeArchiveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.closeArchiveToolStripButton.Image = global::GalleRex.BrowserOne.Properties.Resources.ChiudiImpianto;
            this.closeArchiveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.closeArchiveToolStripButton.Name = "closeArchiveToolStripButton";
            this.closeArchiveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.closeArchiveToolStripButton.Tag = "TB_ClosePlant";
            this.closeArchiveToolStripButton.Text = "toolStripButton1";
            this.closeArchiveToolStripButton.Click += new System.EventHandler(this.closeArchiveToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // undoToolStripButton
            // 
            this.undoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.undoToolStripButton.Image = global::GalleRex.BrowserOne.Properties.Resources.Edit_UndoHS;
            this.undoToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.undoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.undoToolStripButton.Name = "undoToolStripButton";
            this.undoToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.undoToolStripButton.Tag = "TB_UndoButton";
            this.undoToolStripButton.Text = "Undo";
            this.undoToolStripButton.Click += new System.EventHandler(this.OnUndo_Click);
            // 
            // redoToolStripButton
            // 
            this.redoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.redoToolStripButton.Image = global::GalleRex.BrowserOne.Properties.Resources.Edit_RedoHS;
            this.redoToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.redoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.redoToolStripButton.Name = "redoToolStripButton";
            this.redoToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.redoToolStripButton.Tag = "TB_RedoButton";
            this.redoToolStripButton.Text = "Redo";
            this.redoToolStripButton.Click += new System.EventHandler(this.OnRedo_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // detectToolStripButton
            // 
            this.detectToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.detectToolStripButton.Image = global::GalleRex.BrowserOne.Properties.Resources.detect;
            this.detectToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.detectToolStripButton.Name = "detectToolStripButton";
            this.detectToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.detectToolStripButton.Tag = "TB_DetectPanel";
            this.detectToolStripButton.Text = "Detect";
            this.detectToolStripButton.Click += new System.EventHandler(this.detectMenu_Click);
            // 
            // connectionToolStripButton
            // 
            this.connectionToolStripButton.Image = global::GalleRex.BrowserOne.Properties.Resources.dial;
            this.connectionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.connectionToolStripButton.Name = "connectionToolStripButton";
            this.connectionToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.connectionToolStripButton.Tag = "MN_ConnectToMenu";
            this.connectionToolStripButton.Click += new System.EventHandler(this.connectToMenu_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // readSetupToolStripButton
            // 
            this.readSetupToolStripButton.Image = global::GalleRex.BrowserOne.Properties.Resources.ImportaConfigurazione;
            this.readSetupToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.readSetupToolStripButton.Name = "readSetupToolStripButton";
            this.readSetupToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.readSetupToolStripButton.Tag = "MN_ReadSetupMenu";
            this.readSetupToolStripButton.Click += new System.EventHandler(this.readSetupToolStripButton_Click);
            // 
            // writeSetupToolStripButton
            // 
            this.writeSetupToolStripButton.Image = global::GalleRex.BrowserOne.Properties.Resources.EsportaConfigurazione;
            this.writeSetupToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.writeSetupToolStripButton.Name = "writeSetupToolStripButton";
            this.writeSetupToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.writeSetupToolStripButton.Tag = "MN_WriteSetupMenu";
            this.writeSetupToolStripButton.Click += new System.EventHandler(this.writeSetupToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // modeSplitButton
            // 
            this.modeSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.modeSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.basicTSMenuItem,
            this.advancedTSMenuItem});
            this.modeSplitButton.Image = global::GalleRex.BrowserOne.Properties.Resources.module;
            this.modeSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.modeSplitButton.Name = "modeSplitButton";
            this.modeSplitButton.Size = new System.Drawing.Size(32, 22);
            this.modeSplitButton.Tag = "TB_ModuleMode";
            this.modeSplitButton.Visible = false;
            // 
            // basicTSMenuItem
            // 
            this.basicTSMenuItem.Name = "basicTSMenuItem";
            this.basicTSMenuItem.Size = new System.Drawing.Size(123, 22);
            this.basicTSMenuItem.Tag = "TB_Basic";
            this.basicTSMenuItem.Text = "Base";
            this.basicTSMenuItem.Click += new System.EventHandler(this.basicTSMenuItem_Click);
            // 
            // advancedTSMenuItem
            // 
            this.advancedTSMenuItem.Checked = true;
            this.advancedTSMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.advancedTSMenuItem.Name = "advancedTSMenuItem";
            this.advancedTSMenuItem.Size = new System.Drawing.Size(123, 22);
            this.advancedTSMenuItem.Tag = "TB_Advanced";
            this.advancedTSMenuItem.Text = "Avanzato";
            this.advancedTSMenuItem.Click += new System.EventHandler(this.advancedTSMenuItem_Click);
            // 
            // toolStripLabelModuleMode
            // 
            this.toolStripLabelModuleMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabelModuleMode.Name = "toolStripLabelModuleMode";
            this.toolStripLabelModuleMode.Size = new System.Drawing.Size(103, 22);
            this.toolStripLabelModuleMode.Tag = "TB_AdvancedMode";
            this.toolStripLabelModuleMode.Text = "Modalità avanzata";
            this.toolStripLabelModuleMode.Visible = false;
            // 
            // mainStatusStrip
            // 
            this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusStripLabelModule,
            this.sessionStatusLabel,
            this.moduleStatusLabel,
            this.statusStripProgressBar,
            this.toolStripLock});
            this.mainStatusStrip.Location = new System.Drawing.Point(0, 626);
            this.mainStatusStrip.Name = "mainStatusStrip";
            this.mainStatusStrip.ShowItemToolTips = true;
            this.mainStatusStrip.Size = new System.Drawing.Size(1152, 22);
            this.mainStatusStrip.TabIndex = 2;
            // 
            // statusStripLabelModule
            // 
            this.statusStripLabelModule.AutoSize = false;
            this.statusStripLabelModule.Name = "statusStripLabelModule";
            this.statusStripLabelModule.Size = new System.Drawing.Size(300, 17);
            this.statusStripLabelModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sessionStatusLabel
            // 
            this.sessionStatusLabel.AutoSize = false;
            this.sessionStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.sessionStatusLabel.DoubleClickEnabled = true;
            this.sessionStatusLabel.Name = "sessionStatusLabel";
            this.sessionStatusLabel.Size = new System.Drawing.Size(300, 17);
            this.sessionStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sessionStatusLabel.DoubleClick += new System.EventHandler(this.sessionStatusLabel_DoubleClick);
            // 
            // moduleStatusLabel
            // 
            this.moduleStatusLabel.AutoSize = false;
            this.moduleStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.moduleStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.moduleStatusLabel.Name = "moduleStatusLabel";
            this.moduleStatusLabel.Size = new System.Drawing.Size(345, 17);
            this.moduleStatusLabel.Spring = true;
            this.moduleStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusStripProgressBar
            // 
            this.statusStripProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.statusStripProgressBar.Enabled = false;
            this.statusStripProgressBar.Name = "statusStripProgressBar";
            this.statusStripProgressBar.Size = new System.Drawing.Size(160, 16);
            // 
            // toolStripLock
            // 
            this.toolStripLock.AutoSize = false;
            this.toolStripLock.Image = global::GalleRex.BrowserOne.Properties.Resources.lockIco;
            this.toolStripLock.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLock.Name = "toolStripLock";
            this.toolStripLock.Size = new System.Drawing.Size(30, 17);
            this.toolStripLock.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // communicationControl
            // 
            this.communicationControl.Location = new System.Drawing.Point(21, 68);
            this.communicationControl.Name = "communicationControl";
            this.communicationControl.Size = new System.Drawing.Size(40, 39);
            this.communicationControl.TabIndex = 3;
            this.communicationControl.Visible = false;
            // 
            // moduleContainer
            // 
            this.moduleContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.moduleContainer.Location = new System.Drawing.Point(0, 50);
            this.moduleContainer.Name = "moduleContainer";
            this.moduleContainer.Size = new System.Drawing.Size(1152, 575);
            this.moduleContainer.TabIndex = 4;
            // 
            // fileMenu
            // 
            fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileNewMenu,
            fileOpenMenu,
            this.fileOpenHistoryMenu,
            this.fileImport,
            separator1,
            this.fileSaveMenu,
            this.fileSaveAsMenu,
            this.fileSaveUserDefaultMenu,
            this.fileSaveForSupervisorMenu,
            separator2,
            this.menuLoadArchive,
            this.menuSaveArchive,
            this.menuCloseArchive,
            this.toolStripSeparator6,
            filePageSettingsMenu,
            this.filePrintMenu,
            this.fileCompareWithMenu,
            this.fileHistorySeparator1,
            this.fileHistory1Menu,
            this.fileHistory2Menu,
            this.fileHistory3Menu,
            this.fileHistory4Menu,
            this.fileHistorySeparator2,
            fileExitMenu});
            fileMenu.Name = "fileMenu";
            fileMenu.Size = new System.Drawing.Size(37, 20);
            fileMenu.Tag = "MN_FileMenu";
            fileMenu.Text = "File";
            // 
            // fileNewFactoryDefaultMenu
            // 
            fileNewFactoryDefaultMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.factory;
            fileNewFactoryDefaultMenu.Name = "fileNewFactoryDefaultMenu";
            fileNewFactoryDefaultMenu.Size = new System.Drawing.Size(173, 22);
            fileNewFactoryDefaultMenu.Tag = "MN_NewFactoryDefaultMenu";
            fileNewFactoryDefaultMenu.Text = "Default di Fabbrica";
            fileNewFactoryDefaultMenu.Click += new System.EventHandler(this.OnNewFactoryDefaultMenu_Click);
            // 
            // fileNewUserDefaultMenu
            // 
            fileNewUserDefaultMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.user;
            fileNewUserDefaultMenu.Name = "fileNewUserDefaultMenu";
            fileNewUserDefaultMenu.Size = new System.Drawing.Size(173, 22);
            fileNewUserDefaultMenu.Tag = "MN_NewUserDefaultMenu";
            fileNewUserDefaultMenu.Text = "Default Utente";
            fileNewUserDefaultMenu.Click += new System.EventHandler(this.OnNewUserDefaultMenu_Click);
            // 
            // fileOpenMenu
            // 
            fileOpenMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.openfolderHS;
            fileOpenMenu.Name = "fileOpenMenu";
            fileOpenMenu.Size = new System.Drawing.Size(194, 22);
            fileOpenMenu.Tag = "MN_FileOpenMenu";
            fileOpenMenu.Text = "&Apri...";
            fileOpenMenu.Click += new System.EventHandler(this.OnFileOpenMenu_Click);
            // 
            // separator1
            // 
            separator1.Name = "separator1";
            separator1.Size = new System.Drawing.Size(191, 6);
            // 
            // separator2
            // 
            separator2.Name = "separator2";
            separator2.Size = new System.Drawing.Size(191, 6);
            // 
            // filePageSettingsMenu
            // 
            filePageSettingsMenu.Image = global::GalleRex.BrowserOne.Properties.Resources.PrintSetupHS;
            filePageSettingsMenu.Name = "filePageSettingsMenu";
            filePageSettingsMenu.Size = new System.Drawing.Size(194, 22);
            filePageSettingsMenu.Tag = "MN_PageSettingsMenu";
            filePageSettingsMenu.Text = "Imposta pagina...";
            filePageSettingsMenu.Click += new System.EventHandler(this.OnPrintPageSettingsMenu_Click);
            // 
            // BrowserOne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(1152, 648);
            this.Controls.Add(this.moduleContainer);
            this.Controls.Add(this.communicationControl);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.mainFormMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mainFormMenu;
            this.Name = "BrowserOne";
            this.Text = "BrowserOneApplication";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClose);
            this.Load += new System.EventHandler(this.OnForm_Load);
            this.ClientSizeChanged += new System.EventHandler(this.OnSizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnForm_KeyDown);
            this.mainFormMenu.ResumeLayout(false);
            this.mainFormMenu.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip mainFormMenu;
        private System.Windows.Forms.ToolStripMenuItem fileSaveMenu;
        private System.Windows.Forms.ToolStripMenuItem filePrintMenu;
        private System.Windows.Forms.ToolStripMenuItem filePrintPageMenu;
        private System.Windows.Forms.ToolStripMenuItem connectMenu;
        private System.Windows.Forms.ToolStripMenuItem actionsMenu;
        private System.Windows.Forms.ToolStripMenuItem viewMenu;
        private System.Windows.Forms.ToolStripMenuItem languageMenu;
        private System.Windows.Forms.ToolStripMenuItem connectCloseMenu;
        private System.Windows.Forms.ToolStripMenuItem moduleCloseMenu;
        private System.Windows.Forms.ToolStripMenuItem fileNewMenu;
        private System.Windows.Forms.ToolStripMenuItem fileSaveAsMenu;
        private System.Windows.Forms.ToolStripMenuItem fileSaveForSupervisorMenu;
        private System.Windows.Forms.ToolStripMenuItem fileSaveUserDefaultMenu;
        private System.Windows.Forms.ToolStripMenuItem helpAboutMenu;
        private System.Windows.Forms.ToolStripMenuItem viewTabsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolbarMenuItem;
        private System.Windows.Forms.ToolStripSeparator viewPageSeparator;
        private System.Windows.Forms.ToolStripSeparator moduleHistorySeparator;
        private System.Windows.Forms.ToolStripMenuItem moduleHistory1Menu;
        private System.Windows.Forms.ToolStripMenuItem moduleHistory2Menu;
        private System.Windows.Forms.ToolStripMenuItem moduleHistory3Menu;
        private System.Windows.Forms.ToolStripMenuItem moduleHistory4Menu;
        private System.Windows.Forms.ToolStripSeparator fileHistorySeparator1;
        private System.Windows.Forms.ToolStripMenuItem fileHistory1Menu;
        private System.Windows.Forms.ToolStripMenuItem fileHistory2Menu;
        private System.Windows.Forms.ToolStripMenuItem fileHistory3Menu;
        private System.Windows.Forms.ToolStripMenuItem fileHistory4Menu;
        private System.Windows.Forms.ToolStripSeparator fileHistorySeparator2;
        private System.Windows.Forms.ToolStripMenuItem fileCompareWithMenu;
        private System.Windows.Forms.ToolStripMenuItem toolsOptionsMenu;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private System.Windows.Forms.ToolStripButton undoToolStripButton;
        private System.Windows.Forms.ToolStripButton redoToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem modifyUndoMenu;
        private System.Windows.Forms.ToolStripMenuItem modifyRedoMenu;
        private System.Windows.Forms.ToolStripMenuItem modifyMenu;
        private System.Windows.Forms.ToolStripMenuItem filePrintCurrentPageMenu;
        private System.Windows.Forms.StatusStrip mainStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel moduleStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar statusStripProgressBar;
        private System.Windows.Forms.ToolStripMenuItem gestioneImpiantiToolStripMenuItem;
        /// <summary>
        /// Hidden control that holds the unlock key, creates the device session and supplies the
        /// version and the registration flags.
        /// </summary>
        private MultiDRX.CommunicationControl communicationControl;
        private System.Windows.Forms.ToolStripStatusLabel statusStripLabelModule;
        private System.Windows.Forms.ToolStripMenuItem connectToMenu;
        private System.Windows.Forms.ToolStripButton newToolstripButton;
        private System.Windows.Forms.ToolStripMenuItem fileCompareWithUserDefaultMenu;
        private System.Windows.Forms.ToolStripMenuItem actionsReadCodesOnlyMenu;
        private System.Windows.Forms.ToolStripMenuItem fileOpenHistoryMenu;
        private System.Windows.Forms.ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unlockToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton loadFromArchiveToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToArchiveToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton readSetupToolStripButton;
        private System.Windows.Forms.ToolStripButton writeSetupToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Panel that holds the loaded module; LoadCurrentModule adds it here and
        /// UnloadCurrentModule removes it.
        /// </summary>
        private System.Windows.Forms.Panel moduleContainer;
        private System.Windows.Forms.ToolStripButton closeArchiveToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem menuLoadArchive;
        private System.Windows.Forms.ToolStripMenuItem menuSaveArchive;
        private System.Windows.Forms.ToolStripMenuItem menuCloseArchive;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem gestioneUtentiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actionsReadSetupMenu;
        private System.Windows.Forms.ToolStripMenuItem actionsWriteSetupMenu;
        private System.Windows.Forms.ToolStripMenuItem read485DevicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileImport;
        private System.Windows.Forms.ToolStripMenuItem fileImportExpMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripStatusLabel sessionStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem detectMenu;
        private System.Windows.Forms.ToolStripMenuItem backupDataBaseSuFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ripristinoDataBaseDaFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem gestioneSintestiVocaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLock;
        private System.Windows.Forms.ToolStripMenuItem aggiornamentiSoftwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton detectToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton connectionToolStripButton;
        private System.Windows.Forms.ToolStripSplitButton modeSplitButton;
        private System.Windows.Forms.ToolStripMenuItem basicTSMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedTSMenuItem;
        private System.Windows.Forms.ToolStripLabel toolStripLabelModuleMode;
        private System.Windows.Forms.ToolStripMenuItem sincronizzaDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gestioneTreddixToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gestioneMDDVR485ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firmwareUpdateDevToolStripMenuItem;
    }
}
