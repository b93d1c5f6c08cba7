#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;

using GalleRex.Browsers.Devices;
using GalleRex.Localization;
using GalleRex.Utilities;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

#endregion

namespace GalleRex.Browsers.Modules
{
    /// <summary>
    /// Gestore di moduli
    /// </summary>
    public class ModulesManager : IStringManaged
    {
        #region Events

        /// <summary>
        /// Aggiunta o rimozione di gestori all'evento
        /// </summary>
        public event EventHandler CurrentModuleChanged;

        /// <summary>
        /// Aggiunta o rimozione di gestori all'evento
        /// </summary>
        public event EventHandler<ModuleCancelEventArgs> LoadingModule;

        /// <summary>
        /// Aggiunta o rimozione di gestori all'evento
        /// </summary>
        public event EventHandler<ModuleCancelEventArgs> UnloadingModule;

        /// <summary>
        /// Aggiunta o rimozione di gestori all'evento
        /// </summary>
        public event EventHandler<ModuleInfoEventArgs> CreatingModule;

        /// <summary>
        /// Aggiunta o rimozione di gestori all'evento
        /// </summary>
        public event EventHandler<ModuleInfoEventArgs> CreatingModuleCompleted;

        #endregion

        #region Fields

        /// <summary>
        /// These three lists are emptied and rebuilt together by LoadAvailableModules.
        /// </summary>
        private List<ModuleInfo> _modules = new List<ModuleInfo>();
        private List<ModemProfile> _modemProfiles = new List<ModemProfile>();
        private List<Device> _deviceClasses = new List<Device>();

        /// <summary>
        /// The last dialog shown is kept so that LoadModule can close it if it is still visible.
        /// </summary>
        private OpenModuleDialog _dialog;

        /// <summary>
        /// Created lazily on first access through Manager, with no locking.
        /// </summary>
        private static ModulesManager _singleton;

        private BrowserModule _loadedModuleCtrl;

        #endregion

        #region Constructors

        /// <summary>
        /// Costruttore
        /// </summary>
        protected ModulesManager()
        {
            // The subscription lasts as long as the singleton, so the StringManager of each
            // ModuleInfo follows language changes.
            StringManager.LanguadeIDChanged += new EventHandler(StringManager_LanguadeIDChanged);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Ottiene l'istanza del gestore
        /// </summary>
        public static ModulesManager Manager
        {
            get
            {
                if (_singleton == null)
                    _singleton = new ModulesManager();
                return _singleton;
            }
        }

        /// <summary>
        /// Ottiene la lista dei moduli
        /// </summary>
        public IList<ModuleInfo> Modules
        {
            // A read-only wrapper: callers cannot add or remove modules, but the ModuleInfo
            // objects are the live ones.
            get { return this._modules.AsReadOnly(); }
        }

        /// <summary>
        /// Ottiene la lista dei profili modem
        /// </summary>
        public IList<ModemProfile> ModemProfiles
        {
            get { return this._modemProfiles.AsReadOnly(); }
        }

        /// <summary>
        /// Ottiene la lista delle classi compatibili
        /// </summary>
        public IList<Device> DeviceClasses
        {
            // Unlike Modules and ModemProfiles, this returns the list itself, so changes made by
            // callers alter the manager's list.
            get { return _deviceClasses; }
        }

        /// <summary>
        /// Ottiene il modulo caricato
        /// </summary>
        public BrowserModule CurrentModule
        {
            get { return _loadedModuleCtrl; }
            // Every assignment raises CurrentModuleChanged, including the assignment of null when
            // a module is closed.
            protected set
            {
                _loadedModuleCtrl = value;
                OnCurrentModuleChanged();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Trova un modulo in base al nome
        /// </summary>
        /// <param name="name">Nome del modulo gallerex-lib</param>
        /// <returns>Modulo richiesto</returns>
        public ModuleInfo FindModule(string name)
        {
            // Matches through ModuleInfo.Equals against the string. The first match in load order
            // wins, and null is returned when nothing matches.
            return _modules.Find(delegate(ModuleInfo module) { return module.Equals(name); });
        }

        /// <summary>
        /// Trova un modulo capace di gestire un tipo dispositivo
        /// </summary>
        /// <param name="device">Elemento device</param>
        /// <returns>Modulo richiesto</returns>
        public ModuleInfo FindModule(Device device)
        {
            // Returns the first compatible module in the order the module directories were
            // enumerated, or null.
            return _modules.Find(delegate(ModuleInfo module) { return module.IsCompatible(device); });
        }

        /// <summary>
        /// Carica in memoria tutte le informazioni sui moduli disponibili
        /// </summary>
        public void LoadAvailableModules()
        {
            // The lists are cleared before the directory check, so a missing module directory
            // leaves all three empty.
            _modules.Clear();
            _modemProfiles.Clear();
            _deviceClasses.Clear();
            if (!Directory.Exists(Directories.ModuleDirectory)) return;
            string[] subDirs = Directory.GetDirectories(Directories.ModuleDirectory);
            ModuleInfo mod;
            // Each subdirectory is treated as one module. A failure is logged and that directory
            // skipped. If the ModuleInfo was built but adding its profiles or device class throws,
            // the module stays in the list.
            foreach (string elem in subDirs)
            {
                try
                {
                    mod = new ModuleInfo(elem, StringManager.LanguageID);
                    _modules.Add(mod);
                    AddModemProfiles(mod.ModemProfiles);
                    AddDeviceClass(mod.SupportedDevice);
                }
                catch (Exception ex)
                {
                    ErrorLogManager.LogError(ex, "Errore caricamento info modulo nella directory " + elem);
                    continue;
                }
            }
        }

        /// <summary>
        /// Chiudi il modulo attualmente caricato
        /// </summary>
        /// <returns>Indicatore di operazione andata a buon fine</returns>
        public bool CloseCurrentModule()
        {
            // When nothing is loaded, closing counts as success.
            if (CurrentModule == null) return true;

            // If a handler vetoes the unload, the current module stays loaded and false is
            // returned.
            if (OnUnloadingModule(CurrentModule)) return false;

            // The module is disposed before the reference is cleared, so CurrentModuleChanged
            // handlers run after disposal and see null.
            CurrentModule.Dispose();
            CurrentModule = null;

            // Assemblies loaded with LoadFrom stay in the AppDomain. The collection only reclaims
            // the disposed module's objects.
            GC.Collect();
            return true;
        }

        /// <summary>
        /// Mostra il dialog di scelta, il modulo viene poi caricato
        /// </summary>
        /// <returns>Informazioni sul modulo selezionato</returns>
        public ModuleInfo ShowModuleDialog()
        {
            // With no preselection, the module chosen in the dialog is loaded.
            return ShowModuleDialog(string.Empty);
        }

        public ModuleInfo ShowModuleDialog(string selected)
        {
            return ShowModuleDialog(selected, true);
        }

        public ModuleInfo ShowModuleDialog(string selected, bool load)
        {
            // A new dialog is created on each call and stored so that LoadModule can close it.
            _dialog = new OpenModuleDialog();

            // An unknown name gives a null preselection.
            if (!string.IsNullOrEmpty(selected))
                _dialog.Module = FindModule(selected);
            // OK with no module selected behaves like a cancel: nothing is loaded and null is
            // returned.
            if (_dialog.ShowDialog() == DialogResult.OK && _dialog.Module != null)
            {
                // Exceptions from LoadModule propagate from here. Its false result is ignored, and
                // the selected info is still returned.
                if (load)
                    LoadModule(_dialog.Module);
                return _dialog.Module;
            }
            return null;
        }

        /// <summary>
        /// Carica il modulo specificato tramite il nome base
        /// </summary>
        /// <param name="baseName"></param>
        /// <returns></returns>
        public bool LoadModule(string baseName)
        {
            // se il modulo caricato è lo stesso da caricare esci
            if (this.CurrentModule != null && this.CurrentModule.Info.BaseName.Equals(baseName))
                return true;

            // carica informazioni sul modulo
            ModuleInfo module = FindModule(baseName);
            // An unknown base name throws instead of returning false. The shortcut above compares
            // base names with ordinal, case-sensitive string equality.
            if (module == null)
                throw new ModuleNotFoundException(baseName);
            // carica sequenza
            return LoadModule(module);
        }

        /// <summary>
        /// Carica il modulo specificato tramite una classe di dispositivo
        /// </summary>
        /// <param name="device"></param>
        public bool LoadModule(Device device)
        {
            // se il modulo caricato è compatibile con il dispositivo esci
            if (this.CurrentModule != null && this.CurrentModule.Info.IsCompatible(device))
                return true;

            // carica informazioni sul modulo
            ModuleInfo module = FindModule(device);
            // A missing compatible module throws instead of returning false.
            if (module == null)
                throw new CompatibleModuleNotFoundException(device);

            // The user is asked only when a different module is already loaded. Both No and Cancel
            // abort with false.
            if (this.CurrentModule != null)
            {
                string custom =GetCustomDeviceDescription(device);
                if (MessageBox.Show(StringManager.GetString("EM_ChangeCurrentModule", custom),
                    Application.ProductName,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question) != DialogResult.Yes)
                    return false;
            }
            // carica sequenza
            return LoadModule(module);
        }

        /// <summary>
        /// Only the listed Class values change the description; other classes return
        /// Device.Description unchanged. CompatibleModuleNotFoundException.Message applies the same
        /// substitutions.
        /// </summary>
        public static string GetCustomDeviceDescription(Device device)
        {
            string custom = device.Description;

            // Replace changes every occurrence of the generic name. For example, if GEN_Villeggio
            // is "V" and GEN_VilleggioBasic is "V Basic", then "V panel" becomes "V Basic panel".
            if (device.Class == 80u)
                custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Villeggio"), BSLocalization.getInstance().StringManager.GetString("GEN_VilleggioBasic"));
            else if (device.Class == 97u)
                custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Villeggio"), BSLocalization.getInstance().StringManager.GetString("GEN_VilleggioDomoNGTRX"));
            else if (device.Class == 81u)
                custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Villeggio"), BSLocalization.getInstance().StringManager.GetString("GEN_VilleggioDomo"));
            else if (device.Class == 82u)
                custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Villeggio"), BSLocalization.getInstance().StringManager.GetString("GEN_VilleggioCompact"));
            else if (device.Class == 90u)
                custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Pregio"), BSLocalization.getInstance().StringManager.GetString("GEN_Pregio2000"));
            else if (device.Class == 91u)
                custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Pregio"), BSLocalization.getInstance().StringManager.GetString("GEN_Pregio1000"));
            else if (device.Class == 63u)
                custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Titania"), BSLocalization.getInstance().StringManager.GetString("GEN_TitaniaPlus"));
            else if (device.Class == 64u)
                custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Titania"), BSLocalization.getInstance().StringManager.GetString("GEN_TitaniaPlus2"));

            return custom;
        }

        /// <summary>
        /// Carica l'interfaccia utente specificata
        /// </summary>
        /// <param name="modInfo">Informazioni sul modulo</param>
        public bool LoadModule(ModuleInfo modInfo)
        {
            // nasconde il dialog se è visibile
            if (_dialog != null && _dialog.Visible)
            {
                // The dialog is hidden and then closed before the module is loaded.
                _dialog.Hide();
                _dialog.Close();
            }

            // carica informazioni sul modulo
            if (CurrentModule != null && CurrentModule.Info.Equals(modInfo))
                // la interfaccia è già aperta
                return true;

            
            // The current module is closed before the new one is created. If creation fails or is
            // vetoed, no module is loaded afterwards.
            if (!CloseCurrentModule())
                // il modulo corrente non può essere chiuso
                return false;

            try
            {
                BrowserModule loadedModule = CreateModule(modInfo);
           
                // A vetoed module is disposed without ever becoming current, so
                // CurrentModuleChanged is not raised for it.
                if (OnLoadingModule(loadedModule))
                {
                    loadedModule.Dispose();
                    GC.Collect();
                    return false;
                }

                // Assigning this raises CurrentModuleChanged before the mode form is shown.
                CurrentModule = loadedModule;

                // The mode form is shown only for modules with several operation modes that have
                // not turned it off. The user's choice and the "show again" flag are written back
                // to the module.
                if (CurrentModule.MultipleOperationMode && CurrentModule.ShowFormModuleMode)
                {
                    ModuleModeForm form = new ModuleModeForm();
                    form.IsAdvancedOperationMode = CurrentModule.IsAdvancedOperationMode;
                    form.ShowDialog();
                    // No page has had the focus yet: a reset of the pages that the mode asks for
                    // is written with the read's source, as a read is (the undo step needs one).
                    if (CurrentModule.ModificationSource == null)
                        CurrentModule.ModificationSource = CurrentModule.ReadWriteSetupEditSource;
                    CurrentModule.IsAdvancedOperationMode = form.IsAdvancedOperationMode;
                    CurrentModule.ShowFormModuleMode = form.ShowAgain;
                }
                
                return true;
            }
            catch (Exception ex)
            {
                // The failure is logged and then passed on to the caller.
                ErrorLogManager.LogError(ex, "Errore caricamento modulo " + modInfo.BaseName);
                throw ex;
            }
        }

        /// <summary>
        /// GetModuleConstructor runs before CreatingModule, so a failure to load the assembly
        /// raises neither event. Once CreatingModule has been raised, CreatingModuleCompleted is
        /// raised exactly once, whether the constructor succeeds or throws.
        /// </summary>
        private BrowserModule CreateModule(ModuleInfo modInfo)
        {
            BrowserModule loadedModule = null;
            ConstructorInfo consModule = GetModuleConstructor(modInfo);
            
            // gestisce possibili errori nel comportamento dei costruttori e prima e dopo
            try
            {
                OnCreatingModule(modInfo);
                // The constructor receives the module directory and the current language ID. An
                // exception from it arrives wrapped in a TargetInvocationException.
                loadedModule = (BrowserModule)consModule.Invoke(new object[] { modInfo.DirectoryPath, this.StringManager.LanguageID });
            }
            catch (Exception exc)
            {
                OnCreatingModuleCompleted(modInfo);
                throw exc;
            }
            OnCreatingModuleCompleted(modInfo);
            return loadedModule;
        }

        private ConstructorInfo GetModuleConstructor(ModuleInfo modInfo)
        {
            // The assembly must be named after BaseName with a .dll extension and sit in the
            // module directory.
            Assembly assembly = Assembly.LoadFrom(Path.Combine(modInfo.DirectoryPath, modInfo.BaseName + ".dll"));
            // The first exported type assignable to BrowserModule is used. GetConstructor returns
            // null when that type has no constructor taking (string, string).
            foreach (Type t in assembly.GetExportedTypes())
            {
                if (typeof(BrowserModule).IsAssignableFrom(t))
                {
                    return t.GetConstructor(new Type[] { typeof(string), typeof(string) });
                }
            }
            throw new ArgumentException("Impossibile trovare il costruttore per il modulo " + modInfo.BaseName);
        }

        private void AddModemProfiles(IList<ModemProfile> profiles)
        {
            // A null profile list is tolerated.
            if (profiles == null) return;
            foreach (ModemProfile profile in profiles)
            {
                // Duplicates are detected with ModemProfile.Equals, so the profile from the first
                // module loaded is kept.
                if (!FindSameProfile(profile))
                {
                    _modemProfiles.Add(profile);
                }
            }
        }

        private void AddDeviceClass(Device device)
        {
            // Device classes are unique by Class. The device of the first module loaded wins.
            foreach (Device elem in this._deviceClasses)
                if (elem.Class.Equals(device.Class))
                    return;
            // A copy of Name, Class, Type and Description is stored, so later changes to the
            // module's device are not reflected here.
            Device clone = new Device();
            clone.Name = device.Name;
            clone.Class = device.Class;
            clone.Type = device.Type;
            clone.Description = device.Description;
            this._deviceClasses.Add(clone);
        }

        private bool FindSameProfile(ModemProfile profile)
        {
            foreach (ModemProfile mp in _modemProfiles)
                if (mp.Equals(profile))
                    return true;
            return false;
        }

        /// <summary>
        /// Raises evento LoadingModule
        /// </summary>
        /// <param name="module">Modulo che sta per essere caricato</param>
        /// <returns></returns>
        protected bool OnLoadingModule(BrowserModule module)
        {
            // With no subscribers, the load is never cancelled.
            if (this.LoadingModule == null) return false;

            ModuleCancelEventArgs args = new ModuleCancelEventArgs(module);
            this.LoadingModule(this, args);
            return args.Cancel;
        }

        /// <summary>
        /// Raises evento UnloadingModule
        /// </summary>
        /// <param name="module">Modulo che sta per uscire</param>
        /// <returns></returns>
        protected bool OnUnloadingModule(BrowserModule module)
        {
            // With no subscribers, the unload is never cancelled.
            if (this.UnloadingModule == null) return false;

            ModuleCancelEventArgs args = new ModuleCancelEventArgs(module);
            this.UnloadingModule(this, args);
            return args.Cancel;
        }

        /// <summary>
        /// Raises evento CurrentModuleChanged
        /// </summary>
        protected void OnCurrentModuleChanged()
        {
            if (this.CurrentModuleChanged != null)
                this.CurrentModuleChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises evento CreatingModule
        /// </summary>
        /// <param name="info"></param>
        protected void OnCreatingModule(ModuleInfo info)
        {
            if (this.CreatingModule != null)
                this.CreatingModule(this, new ModuleInfoEventArgs(info));
        }

        /// <summary>
        /// Raises evento CreatingModuleCompleted
        /// </summary>
        /// <param name="info"></param>
        protected void OnCreatingModuleCompleted(ModuleInfo info)
        {
            if (this.CreatingModuleCompleted != null)
                this.CreatingModuleCompleted(this, new ModuleInfoEventArgs(info));
        }

        /// <summary>
        /// Metodo gestore evento LanguageIDChanged su StringManager
        /// </summary>
        private void StringManager_LanguadeIDChanged(object sender, EventArgs e)
        {
            // Only modules that loaded successfully are in the list, so only they are updated.
            foreach (ModuleInfo modInfo in this.Modules)
            {
                modInfo.StringManager.LanguageID = this.StringManager.LanguageID;
            }
        }

        #endregion

        #region IStringManaged Membri di

        /// <summary>
        /// Every access goes to the BSLocalization instance. The constructor subscribes to the
        /// language change event through this property.
        /// </summary>
        public Localization.StringManager StringManager { get { return BSLocalization.getInstance().StringManager; } }

        #endregion
    }

    /// <summary>
    /// Eccezione lanciata se un modulo non viene trovato
    /// </summary>
    [Serializable()]
    public class ModuleNotFoundException : Exception
    {
        #region Fields

        private string _baseName = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Costruttore eccezione
        /// </summary>
        /// <param name="baseName">Basename del modulo non trovato</param>
        public ModuleNotFoundException(string baseName)
        {
            this._baseName = baseName;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Basename del modulo non trovato
        /// </summary>
        public string Basename
        {
            get { return _baseName; }
        }

        /// <summary>
        /// Messaggio di errore
        /// </summary>
        public override string Message
        {
            // The message is localized each time it is read, with the base name as its argument.
            get { return BSLocalization.getInstance().StringManager.GetString("EM_ModuleFound", this.Basename); }

        }

        #endregion
    }

    /// <summary>
    /// Eccezione lanciata se delle informazioni relativa ad un modulo non vengono trovate durante conpatibilità
    /// </summary>
    [Serializable]
    public class CompatibleModuleNotFoundException : Exception
    {
        private Device _device;

        public CompatibleModuleNotFoundException(Device device)
        {
            this._device = device;
        }

        public Device Device
        {
            get { return this._device; }
        }

        public override string Message
        {
            get
            {
                // The description is recomputed on each read, so it uses the language that is
                // current at that moment.
                string custom = Device.Description;

                if (Device.Class == 80u)
                    custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Villeggio"), BSLocalization.getInstance().StringManager.GetString("GEN_VilleggioBasic"));
                else if (Device.Class == 97u)
                    custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Villeggio"), BSLocalization.getInstance().StringManager.GetString("GEN_VilleggioDomoNGTRX"));
                else if (Device.Class == 81u)
                    custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Villeggio"), BSLocalization.getInstance().StringManager.GetString("GEN_VilleggioDomo"));
                else if (Device.Class == 82u)
                    custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Villeggio"), BSLocalization.getInstance().StringManager.GetString("GEN_VilleggioCompact"));
                else if (Device.Class == 90u)
                    custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Pregio"), BSLocalization.getInstance().StringManager.GetString("GEN_Pregio2000"));
                else if (Device.Class == 91u)
                    custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Pregio"), BSLocalization.getInstance().StringManager.GetString("GEN_Pregio1000"));
                else if (Device.Class == 63u)
                    custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Titania"), BSLocalization.getInstance().StringManager.GetString("GEN_TitaniaPlus"));
                else if (Device.Class == 64u)
                    custom = custom.Replace(BSLocalization.getInstance().StringManager.GetString("GEN_Titania"), BSLocalization.getInstance().StringManager.GetString("GEN_TitaniaPlus2"));

                return BSLocalization.getInstance().StringManager.GetString("EM_CompatibleModuleFound", custom);
            }
        }
    }
}
