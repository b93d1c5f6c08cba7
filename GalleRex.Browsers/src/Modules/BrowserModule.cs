/*
 * Abstract WinForms base for a device browser module: it owns the current DeviceSetup, the
 * CommunicationSession, the pages and a 485 device manager, and re-raises their callbacks as its
 * own events. ReadSetup and WriteSetup run only while ReadWriteStatus is Idle and a session is
 * set; they start the transfer on the session's setup and mark the status busy. The session events
 * hooked in AttachSessionEvents call the completion handlers, which set Idle again, apply the
 * device bytes and chain into the 485 read or write. _alreadyReaded is cleared on connect and on
 * every setup change, and set after a successful transfer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using MultiDRX;
using MultiDRX.Groups;
using GalleRex.Localization;
using GalleRex.Localization.Controls;
using GalleRex.History;
using GalleRex.Browsers.Printing;
using GalleRex.Browsers.Devices;
using ByteArraySections = GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.Config;
using GalleRex.Browsers.PlantManagement.Users;
using GalleRex.Browsers.Forms;
using GalleRex.Browsers.Filesystem;
using GalleRex.Browsers.VoiceSynthesis;
using GalleRex.Browsers.VoiceSynthesisLeda;
using GalleRex.Browsers.PlantManagement;
using GalleRex.Browsers.FirmwareUpdate;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Browsers.Forms.Device485Management;
using GalleRex.Utilities;
using GalleRex.Forms;

namespace GalleRex.Browsers.Modules
{
    /// <summary>
    /// Browser base class
    /// </summary>
    public abstract class BrowserModule : UserControl, IStringManaged
    {
        #region costructors
        /// <summary>
        /// Reachable only from inside the class. Unlike the protected constructor it builds no
        /// ModuleInfo, decoder, message box, pages, 485 manager or highlight panel, so those
        /// members stay null.
        /// </summary>
        private BrowserModule()
        {
            InitializeComponent();
            StringManager.AddExtensionRange(BSLocalization.Extensions);
        }

        /// <summary>
        /// Costructor with a default base directory
        /// </summary>
        protected BrowserModule(string directory)
        {
            // Order matters here. HistoryDecoderFilename reads Info, so _moduleInfo must exist
            // before the decoder. RequiredCheckRiverRFSetup also reads it before the 485 manager
            // is built. The Devices485Manager setter calls the virtual GetZoneCount,
            // GetFirstSerialZoneIndex and InitDevices485Manager. Like the abstract StringManager
            // used just below, these overrides run before the derived constructor body, so they
            // must not rely on fields that body sets.
            InitializeComponent();

            //Default info
            _moduleInfo = new ModuleInfo(directory);

            //History decoder
            _eventDecoder = new HistoryEventDecoder(HistoryDecoderFilename, StringManager);

            //Message box
            _managedMsgBox = new MessageBoxManaged(this, StringManager);

            //Pages collection
            _pages = new PagesCollection(this);

            // apre i campi 485
            Devices485Manager = new Devices485Manager(RequiredCheckRiverRFSetup);

            //Highlight panel
            HighlightPanel = CreateHighLightPanel();

            // Runs last, after the decoder and the message box have already been handed the same
            // StringManager.
            this.StringManager.AddExtensionRange(BSLocalization.Extensions);
        }

        #endregion

        #region overwrite
        /// <summary>
        /// True after a successful panel read or write, or after the factory default is loaded in
        /// answer to a read. OnConnect and OnSetupChanged clear it, and that includes the setup
        /// swaps made by CompareConfiguration.
        /// </summary>
        public bool AlreadyRead
        {
            get
            {
                return _alreadyReaded;
            }
        }

        /// <summary>
        /// Abilita o meno la funzionalità Led@Vox 
        /// </summary>
        public virtual bool DisableLedaVoxFeatures
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// False only after EnableTestMode. A derived module can override it to expose the features
        /// in normal use.
        /// </summary>
        public virtual bool DisablePowerSupply485Features
        {
            get
            {
                if (_testMode)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// The base returns null and ignores assignments, so callers must handle a null list unless
        /// the module overrides both accessors.
        /// </summary>
        public virtual List<string> ZonesNames
        {
            get
            {
                return null;
            }
            set
            {
            }

        }
        
        /// <summary>
        /// True only when module info exists and the supported device class is 80, 81 or 82. The
        /// constructor passes it to the Devices485Manager constructor, so at that point it is
        /// evaluated against the info set just before.
        /// </summary>
        public virtual bool RequiredCheckRiverRFSetup
        {
            get
            {
                return 
                    _moduleInfo != null && (_moduleInfo.SupportedDevice.Class == 80u ||
                                            _moduleInfo.SupportedDevice.Class == 81u ||
                                            _moduleInfo.SupportedDevice.Class == 82u);
            }
        }

        /// <summary>
        /// Gates the ModuleModeChanged event in the IsAdvancedOperationMode and ShowFormModuleMode
        /// setters. In the base it is false, so neither setter ever raises the event.
        /// </summary>
        public virtual bool MultipleOperationMode
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// The base setter stores nothing. It only raises ModuleModeChanged when
        /// MultipleOperationMode is true, so the getter keeps returning true unless a derived
        /// module overrides both accessors.
        /// </summary>
        public virtual bool IsAdvancedOperationMode
        {
            get
            {
                return true;
            }
            set
            {
                if (MultipleOperationMode &&
                    ModuleModeChanged != null)
                {
                    ModuleModeChanged(this, EventArgs.Empty);
                }
            }
        }

        private bool _showFormModuleMode = true;

        /// <summary>
        /// ModulesManager writes this from the mode form's ShowAgain choice. The event is raised
        /// only for a real change, and only in multiple-operation mode.
        /// </summary>
        public bool ShowFormModuleMode
        {
            get
            {
                return _showFormModuleMode;
            }
            set
            {
                if (_showFormModuleMode == value)
                {
                    return;
                }

                _showFormModuleMode = value;

                if (MultipleOperationMode &&
                    ModuleModeChanged != null)
                {
                    ModuleModeChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Not supported in the base. It always throws with the localized GNR_NotSupported message
        /// unless overridden.
        /// </summary>
        public virtual ModulePagePrintTableSection BuildPrintTable(int page, int index)
        {
            throw new InvalidOperationException(StringManager.GetString("GNR_NotSupported"));
        }

        /// <summary>
        /// Aes after EnableTestMode, otherwise Null, unless a derived module overrides it.
        /// </summary>
        public virtual EncryptionTypeEnum SupportedEncryptionType
        {
            get
            {
                if (_testMode)
                {
                    return EncryptionTypeEnum.Aes;
                }

                return EncryptionTypeEnum.Null;
            }
        }

        /// <summary>
        /// True when there are exactly two pages and each one is a StatusModulePage or a
        /// HistoryModulePage. Two status pages also pass, because each page is tested on its own.
        /// Combined with ReadSetupAllowedToUsers, it selects the strings-only path in ReadSetup.
        /// </summary>
        public virtual bool IsPlay
        {
            get
            {
                if (Pages.Count != 2)
                {
                    return false;
                }
                foreach(ModulePage p in Pages)
                {
                    if (!(typeof(StatusModulePage).IsInstanceOfType(p) ||
                        typeof(HistoryModulePage).IsInstanceOfType(p)))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public virtual SyntProjectType VoiceSynthesisProjectType
        {
            get
            {
                return SyntProjectType.None;
            }
        }

        /// <summary>
        /// Base behaviour for modules without voice synthesis: it warns the user and reports
        /// failure.
        /// </summary>
        public virtual bool WriteSyntData(string syntFile)
        {
            MessageBox.Show(BSLocalization.getInstance().StringManager.GetString("GNR_NotSupported"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        public virtual bool WriteSyntLedaData(int deviceAddress, MemArray memArray)
        {
            MessageBox.Show(BSLocalization.getInstance().StringManager.GetString("GNR_NotSupported"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// The default volume is 4. SyntVolume raises SettingChanged only when the value really
        /// changes.
        /// </summary>
        private int _syntVolume = 4;

        public virtual int SyntVolume
        {
            get { return _syntVolume; }
            set
            {
                if (_syntVolume == value)
                {
                    return;
                }
                _syntVolume = value;
                if (SettingChanged != null)
                {
                    SettingChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The default Leda volume is 8. Its setter raises SettingChanged only on a real change.
        /// </summary>
        private int _syntLedaVolume = 8;

        public virtual int SyntLedaVolume
        {
            get { return _syntLedaVolume; }
            set
            {
                if (_syntLedaVolume == value)
                {
                    return;
                }
                _syntLedaVolume = value;
                if (SettingChanged != null)
                {
                    SettingChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Codici F utilizzati dal sistema Leda per la gestione ed accesso alla flash.
        /// </summary>
        public virtual byte[] SupportedF { get; set; }

        /// <summary>
        /// Indirizzo minimo per la validazione del formato dati sintesi.
        /// </summary>
        public virtual int MinDeviceSyntAddress { get; set; }

        /// <summary>
        /// Indirizzo massimo per la validazione del formato dati sintesi.
        /// </summary>
        public virtual int MaxDeviceSyntAddress { get; set; }
       

        /// <summary>
        /// inizializza l'operazione di connessione
        /// </summary>
        public virtual void InitDevices485Manager()
        { }

        /// <summary>
        /// inizializza la collezione dei 485
        /// </summary>
        public virtual void InitDevices485Collection()
        { }

        /// <summary>
        /// Indica se la gestione avanzata dei 485 è attiva o meno
        /// </summary>
        public bool Advanced485ManagementEnabled
        {
            get
            {
                return Devices485Manager.AdvancedManagementEnabled;
            }
            // The flag is stored in the 485 manager first, so the getter reflects it even when no
            // form manager exists yet. With a form manager, true attaches the form manager's own
            // events and this module's handlers, and false detaches them. There is no equality
            // check, so every assignment attaches or detaches again.
            set
            {
                Devices485Manager.AdvancedManagementEnabled = value;

                if (_device485FormManager == null)
                {
                    return;
                }

                if (value)
                {
                    _device485FormManager.AttachEvents();
                    _device485FormManager.ReadRequest += new System.EventHandler(Device485FormManager_ReadRequest);
                    _device485FormManager.WriteRequest += new System.EventHandler(Device485FormManager_WriteRequest);
                    _device485FormManager.ReplyReceived += new GalleRex.Browsers.Forms.Device485Management.CancelReportEventHandler(Device485FormManager_ReplyReceived);
                    _device485FormManager.FormOpened += new System.EventHandler(this.Device485FormManager_FormOpened);
                    _device485FormManager.FormClosed += new System.EventHandler(this.Device485FormManager_FormClosed);

                }
                else
                {
                    _device485FormManager.DetachEvents();
                    _device485FormManager.ReadRequest -= new System.EventHandler(Device485FormManager_ReadRequest);
                    _device485FormManager.WriteRequest -= new System.EventHandler(Device485FormManager_WriteRequest);
                    _device485FormManager.ReplyReceived -= new GalleRex.Browsers.Forms.Device485Management.CancelReportEventHandler(Device485FormManager_ReplyReceived);
                    _device485FormManager.FormOpened -= new System.EventHandler(this.Device485FormManager_FormOpened);
                    _device485FormManager.FormClosed -= new System.EventHandler(this.Device485FormManager_FormClosed);
                }
            }
        }

        /// <summary>
        /// Mostra la finestra avanzata della gestione 485 se attiva
        /// </summary>
        public void Device485FormShowAdvancedForm()
        {
            // The form manager is reset before it is shown, and the outermost control is passed as
            // the form's owner.
            if(Advanced485ManagementEnabled)
            {
                _device485FormManager.Reset();
                _device485FormManager.ShowAdvancedForm(GetParent());
            }
        }

        /// <summary>
        /// Profili di controllo credito sim
        /// </summary>
        public virtual SimBalanceCheckProfileCollection SimBalanceCheckProfiles
        {
            get
            {
                // Comes from the application settings, not from the device setup.
                return Settings.Default.SimBalanceCheckProfiles;
            }
        }
        #endregion

        #region fields

        private System.ComponentModel.IContainer components;

        protected StringManager _strManager;

        protected HistoryEventDecoder _eventDecoder;

        private ModuleInfo _moduleInfo;

        /// <summary>
        /// A module starts with full permissions until the host assigns other ones.
        /// </summary>
        private PermissionsData _permissions = PermissionsData.FullPermission;

        private CommunicationSession _session;

        private HighlightPanel _highlightPanel;

        private MessageBoxManaged _managedMsgBox;

        /// <summary>
        /// The source that edits are currently attributed to. OnReadSetupCompleted and
        /// OnWritSetupCompleted swap in _readWriteEditSource for a while.
        /// </summary>
        private ModuleEditSource _modificationSource;

        private ModuleEditSource _readWriteEditSource;

        private DeviceSetup _setup;

        private PagesCollection _pages;

        private HistoryList _historyList;

        /// <summary>
        /// When true, a successful panel read is followed by a 485 read.
        /// </summary>
        private bool _readTransponder = true;

        private bool _manage485Devices = true;

        private string _statusText = string.Empty;

        /// <summary>
        /// Also works as the busy lock: any value other than Idle makes every read or write entry
        /// point throw InvalidOperationException.
        /// </summary>
        private ReadWriteStatusEnum _rwStatus;

        private ReadMode _readMode;

        /// <summary>
        /// An empty Device until OnConnect stores the connected one.
        /// </summary>
        private Device _remoteDevice = new Device();

        private Devices485Manager _manager485;

        private bool _swapHistoryOrder;

        private Device485FormManager _device485FormManager;

        private bool _alreadyReaded;

        #endregion

        #region accessors

        public PermissionsData Permissions
        {
            get
            {
                return _permissions;
            }
            // Null is rejected with an exception. Assigning the current value raises no
            // PermissionsChanged.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Non è possibile settare i permessi di un modulo a null");
                }

                if (value == _permissions)
                {
                    return;
                }
                _permissions = value;
                OnPermissionsChanged();
            }
        }

        public CommunicationSession Session
        {
            get
            {
                return _session;
            }
            // On change it calls OnSessionChanged, which hooks this module's completion handlers
            // to the new session's setup and hands that session to the 485 manager.
            set
            {
                if (_session == value)
                {
                    return;
                }

                _session = value;

                OnSessionChanged();
            }
        }

        public HistoryEventDecoder EventDecoder
        {
            get
            {
                return _eventDecoder;
            }
            protected set
            {
                _eventDecoder = value;
            }
        }

        public MessageBoxManaged ManagedMsgBox
        {
            get
            {
                return _managedMsgBox;
            }
        }

        public virtual ModuleInfo Info
        {
            get
            {
                return _moduleInfo;
            }
            protected set
            {
                _moduleInfo = value;
            }
        }

        public virtual DeviceSetup Setup
        {
            get
            {
                return _setup;
            }
            // The incoming setup is passed through the abstract CreateSetup and the result is
            // stored, so _setup may be a different object from value. The equality check compares
            // against value, not against the stored result. OnSetupChanged then reloads every
            // page.
            set
            {
                if (_setup == value)
                {
                    return;
                }
                _setup= CreateSetup(value);
                OnSetupChanged();
            }
        }

        /// <summary>
        /// Each derived module builds its own setup object from the one given. Every assignment to
        /// Setup and LoadDefaultSetup goes through it.
        /// </summary>
        public abstract DeviceSetup CreateSetup(DeviceSetup setup);

        public virtual string StatusText
        {
            get
            {
                return _statusText;
            }
            // Null is rejected with an exception. Any other value raises StatusTextChanged even
            // when the text is the same.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Non è possibile impostare lo stato del modulo a null");
                }
                _statusText = value;
                OnStatusTextChanged();
            }
        }

        public virtual ModuleEditSource ModificationSource
        {
            get
            {
                return _modificationSource;
            }
            set
            {
                if (_modificationSource == value)
                {
                    return;
                }
                _modificationSource = value;

                OnModificationSourceChanged();
            }
        }

        public HighlightPanel HighlightPanel
        {
            get
            {
                return _highlightPanel;
            }
            // Null is rejected with an exception. The old panel is removed from Controls before
            // the new one is added, so the module hosts only one panel at a time.
            protected set
            {
                if (value == null)
                {
                    throw new ArgumentException("Highlight panel non può essere nullo");
                }

                Controls.Remove(HighlightPanel);
                _highlightPanel = value;
                Controls.Add(HighlightPanel);
            }
        }

        public PagesCollection Pages
        {
            get
            {
                return _pages;
            }
        }

        public HistoryList HistoryList
        {
            get
            {
                return _historyList;
            }
            // There is no equality check, so HistoryListModified fires on every assignment.
            set
            {
                _historyList = value;
                OnHistoryListChanged();
            }
        }

        public virtual bool ReadSetupAllowedToUsers
        {
            get
            {
                return true;
            }
        }

        protected virtual Devices485Manager Devices485Manager
        {
            get
            {
                return _manager485;
            }
            // A null or unchanged manager is ignored. A new manager gets a fresh
            // Device485FormManager, seeded with the zone count, the first serial zone index and
            // Manage485Devices. OnDevices485ManagerChanged then subscribes this module to the
            // manager.
            set
            {
                if (_manager485 == value || value == null)
                {
                    return;
                }

                _manager485 = value;

                _device485FormManager = new Device485FormManager(Devices485Manager);
                _device485FormManager.PanelZoneCount = GetZoneCount();
                _device485FormManager.FirstPanelSerialZoneIndex = GetFirstSerialZoneIndex();
                _device485FormManager.Manage485Devices = Manage485Devices;

                OnDevices485ManagerChanged();
            }
        }

        protected Device485FormManager Device485FormManager
        {
            get
            {
                return _device485FormManager;
            }
        }

        protected virtual string HistoryDecoderFilename
        {
            get
            {
                // The decoder file sits in the module directory and is named after the base name.
                // For example, directory Modules/Foo with BaseName Foo gives Modules/Foo/Foo.hdt,
                // with the platform separator.
                return Path.Combine(Info.DirectoryPath, Info.BaseName + ".hdt");
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Validating the child controls pushes pending edits into the setup before it is read,
        /// written or saved. Any exception is logged and dropped, so callers always go on.
        /// </summary>
        public virtual void ValidateContent()
        {
            try
            {
                ValidateChildren();
                this.Focus();
                this.Update();
            }
            catch (Exception ex)
            {
                ErrorLogManager.LogError(ex, "Eccezione ignorata");
                Console.WriteLine("ValidateContent ha generato un eccezione:" + ex.Message);
            }
        }

        [Obsolete("Sostituito dal metodo con 2 parametri.")]
        public virtual DeviceSetup ConvertSetup(DeviceSetup setup)
        {
            throw new System.InvalidOperationException("Conversione non supportata.");
        }

        /// <summary>
        /// True when any entry in Conversions has a Source equal to device. With the base
        /// Conversions list, which is empty, the result is always false.
        /// </summary>
        public virtual bool IsConversionSupported(Device device)
        {
            foreach (DeviceSetupConversion setup in Conversions)
            {
                if (setup.Source.Equals(device))
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// The first conversion whose Source equals device does the work. When none matches, it
        /// throws the same InvalidOperationException as the obsolete overload.
        /// </summary>
        public virtual DeviceSetup ConvertSetup(DeviceSetup setup, Device device)
        {
            foreach (DeviceSetupConversion conv in Conversions)
            {
                if (conv.Source.Equals(device))
                {
                    return conv.Convert(setup);
                }
            }

            throw new System.InvalidOperationException("Conversione non supportata.");
        }

        /// <summary>
        /// A new empty list is built on each read, so adding to the returned list changes nothing.
        /// Derived modules override this to offer conversions.
        /// </summary>
        public virtual IList<DeviceSetupConversion> Conversions
        {
            get
            {
                return new List<DeviceSetupConversion>();
            }
        }

        public ReadWriteStatusEnum ReadWriteStatus
        {
            get
            {
                return _rwStatus;
            }
            // Only a real change updates the field and calls OnReadWriteInProgressChanged, which
            // sets the matching status text and raises ReadWriteInProgressChanged.
            protected set
            {
                if (value == _rwStatus)
                {
                    return;
                }
                _rwStatus = value;
                OnReadWriteInProgressChanged();
            }
        }

        /// <summary>
        /// indica se il modulo non ha letture o scritture in corso
        /// </summary>
        public bool IsIdle
        {
            get
            {
                return ReadWriteStatus == ReadWriteStatusEnum.Idle;
            }
        }

        /// <summary>
        /// modalità di lettura del modulo
        /// </summary>
        public ReadMode ReadMode
        {
            get
            {
                return _readMode;
            }
            // Set by ReadSetup. OverwriteSetup(byte[]) and OverrideDevices485ReadModes read it
            // later, when the read completes.
            protected set
            {
                _readMode = value;
            }
        }

        /// <summary>
        /// File sorgente del setup
        /// </summary>
        public ModuleEditSource ReadWriteSetupEditSource
        {
            get
            {
                return _readWriteEditSource;
            }
            // While the read or written bytes are applied, this source becomes the
            // ModificationSource, so those changes are attributed to it.
            set
            {
                _readWriteEditSource = value;
            }
        }

        //read

        public void ReadSetup()
        {
            // The default read replaces the whole setup and does not force it.
            ReadSetup(ReadMode.OverwriteAll);
        }

        public virtual void ReadSetup(ReadMode readMode)
        {
            ReadSetup(readMode, false);
        }

        public virtual void ReadSetup(ReadMode readMode, bool forceRead)
        {
            // Only one transfer may run at a time. The completion handlers set the status back to
            // Idle.
            if (!IsIdle)
            {
                throw new InvalidOperationException("Non è possibile leggere o scrivere il setup finchè la lettura o scrittura corrente non è completata");
            }
            if (Session == null)
            {
                throw new InvalidOperationException("Nessuna sessione corrente");
            }

            // verifica se il pacchetto play può leggere il setup
            // se non lo può fare legge le stringhe
            if (IsPlay && !ReadSetupAllowedToUsers)
            {
                // In the Play case only the string elements are read, through
                // ReadSetupSectionsStrings, inside a wait. ReadMode and ReadWriteStatus stay
                // untouched, and no session read starts.
                WaitThread.Start();

                ReadSetupSectionsStrings(Setup.Setup.Sections);

                WaitThread.Stop();

                return;
            }

            ReadMode = readMode;

            // Pending edits are committed, and with advanced 485 management the basic progress
            // form is shown, before the read starts.
            ValidateContent();
            if (Advanced485ManagementEnabled)
            {
                _device485FormManager.ShowBasicForm(GetParent());
            }
            if (forceRead)
            {
                // With forceRead the magic value of both the module's setup and the session's
                // setup is invalidated before the read.
                Setup.Setup.InvalidateMagic();
                Session.Setup.InvalidateMagic();
            }
            // The status turns to Read only after the read has been requested, so an exception
            // from the session leaves the module Idle. The session's OnReadSetup event, handled by
            // OnReadSetupCompleted, ends the read.
            Session.Setup.ReadSetup();
            ReadWriteStatus = ReadWriteStatusEnum.Read;
        }

        //write
        public virtual void WriteSetup()
        {
            if (!IsIdle)
            {
                throw new InvalidOperationException("Non è possibile leggere o scrivere il setup finchè la lettura o scrittura corrente non è completata");
            }
            if (Session == null)
            {
                throw new InvalidOperationException("Nessuna sessione corrente");
            }

            ValidateContent();

            // With advanced 485 management the user must confirm first. Refusing returns before
            // any form is shown or any data is sent.
            if (Advanced485ManagementEnabled &&
                !AskWriteConfirmation())
            {
                return;
            }

            if (Advanced485ManagementEnabled)
            {
                _device485FormManager.ShowBasicForm(GetParent());
            }
            // A magic of zero in the module's setup makes both setups invalidate their magic
            // before the data is sent.
            if (Setup.Setup.Magic == 0)
            {
                Setup.Setup.InvalidateMagic();
                Session.Setup.InvalidateMagic();
            }
            // The whole byte image of the module's setup is sent. OnWritSetupCompleted, through
            // the session's OnWriteSetup event, sets the status back to Idle.
            Session.Setup.WriteSetup(Setup.Setup.Data);
            ReadWriteStatus = ReadWriteStatusEnum.Write;
        }

        /// <summary>
        /// If the device has already been read, the user gets an OK/Cancel confirmation. Otherwise
        /// a Yes/No/Cancel warning appears, and only Yes goes on, while No and Cancel both return
        /// false.
        /// </summary>
        protected virtual bool AskWriteConfirmation()
        {
            if (_alreadyReaded)
            {
                if (MessageBox.Show(BSLocalization.getInstance().StringManager.GetString("D485_WriteSetupConfirm"),
                                Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (MessageBox.Show(BSLocalization.getInstance().StringManager.GetString("D485_WriteSetupWarning"),
                                Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Empty hook. Read485Setup and Write485Setup call it, under advanced management, just
        /// before they collect the 485 device data.
        /// </summary>
        public virtual void Update485Configuration()
        {
            // per ogni modulo in base alle impostazioni inserite dall'utente modifica il setup da leggere o scrivere
            // metodo vuoto la classe figlia dovrà fare l'override del metodo

        }

        /// <summary>
        /// Read only when a Devices485Manager is assigned, to seed the form manager. In the base
        /// both this and GetFirstSerialZoneIndex return 0.
        /// </summary>
        public virtual uint GetZoneCount()
        {
            return 0;
        }

        public virtual uint GetFirstSerialZoneIndex()
        {
            return 0;
        }

        //read 485
        public virtual bool Read485Setup()
        {
            if (!IsIdle)
            {
                throw new InvalidOperationException("Non è possibile leggere o scrivere il setup finchè la lettura o scrittura corrente non è completata");
            }
            if (Session == null)
            {
                throw new InvalidOperationException("Nessuna sessione corrente");
            }

            // Under advanced management the read modes are adjusted, then the derived
            // configuration hook runs, and then the form manager gathers the device data in the
            // Reading485 state.
            if (Advanced485ManagementEnabled)
            {
                OverrideDevices485ReadModes();
                Update485Configuration();

                _device485FormManager.GetDevicesData(Forms.Device485Management.Device485FormManagerState.Reading485);
            }

            // When the manager does not start the read, the status stays Idle and false is
            // returned, so no completion needs to reset it.
            if (!Devices485Manager.ReadSetup())
            {
                return false;
            }
            ReadWriteStatus = ReadWriteStatusEnum.Read485;
            return true;
        }

        //write 485
        public virtual bool Write485Setup()
        {
            if (!IsIdle)
            {
                throw new InvalidOperationException("Non è possibile leggere o scrivere il setup finchè la lettura o scrittura corrente non è completata");
            }
            if (Session == null)
            {
                throw new InvalidOperationException("Nessuna sessione corrente");
            }

            // Same sequence as the 485 read, with the write-mode hook, which is empty in the base,
            // and the Writing485 state.
            if (Advanced485ManagementEnabled)
            {
                OverrideDevices485WriteModes();
                Update485Configuration();

                _device485FormManager.GetDevicesData(Forms.Device485Management.Device485FormManagerState.Writing485);
            }
            if (!Devices485Manager.WriteSetup())
            {
                return false;
            }
            ReadWriteStatus = ReadWriteStatusEnum.Write485;
            return true;
        }

        /// <summary>
        /// Empty in the base. Only modules with areas override it.
        /// </summary>
        public virtual void SetSectorPerArea(int areaNumber, int sectorPerArea)
        {
        }

        public bool ReadTransponder
        {
            get
            {
                return _readTransponder;
            }
            // Only a real change stores the value and raises SettingChanged.
            set
            {
                if (_readTransponder == value)
                {
                    return;
                }
                _readTransponder = value;
                if (SettingChanged != null)
                {
                    SettingChanged(this, EventArgs.Empty);
                }
            }
        }

        public bool Manage485Devices
        {
            get
            {
                return _manage485Devices;
            }
            // Unlike the other settings it has no equality check and raises no SettingChanged. The
            // value is forwarded to the form manager when one exists.
            // Device485FormManager_FormClosed syncs it back and raises the event.
            set
            {
                _manage485Devices = value;

                if (_device485FormManager != null)
                {
                    _device485FormManager.Manage485Devices = value;
                }
            }
        }

        /// <summary>
        /// Only stored here, and reported through SettingChanged on change.
        /// </summary>
        public bool SwapHistoryOrder
        {
            get
            {
                return _swapHistoryOrder;
            }
            set
            {
                if (_swapHistoryOrder == value)
                {
                    return;
                }

                _swapHistoryOrder = value;
                if (SettingChanged != null)
                {
                    SettingChanged(this, EventArgs.Empty);
                }
            }
        }

        private bool _testMode = false;

        /// <summary>
        /// Turns on test mode here and in the firmware updater. It changes
        /// DisablePowerSupply485Features and SupportedEncryptionType, and no member here turns it
        /// off again.
        /// </summary>
        public virtual void EnableTestMode()
        {
            _testMode = true;
            FwUpdater.GetInstance().EnableTestMode();
        }

        /// <summary>
        /// Indica la dimensione del buffer 485 supportato dal seriale
        /// </summary>
        public virtual int Buffer485Dimension
        {
            // The base size of the 485 buffer is 32. Modules with another serial size override it.
            get
            {
                return 32;
            }
        }

        /// <summary>
        /// Abilita o meno l'aggiornamento firmware dei 485. (compreso il check della sim level 2 )
        /// </summary>
        public virtual bool EnableFirmwareDeviceUpdating
        {
            get
            {
                return true;

            }
        }

        /// <summary>
        /// Ottiene la lista delle classi per cui un modulo può effettuare l'aggiornamento firmware
        /// </summary>
        /// <returns></returns>
        public virtual List<uint> GetDeviceListForFwUpdate()
        {
            // A new list is returned on each call, so callers may change it. The base holds only
            // class 81.
            return new List<uint>() { 81u };
        }

        /// <summary>
        /// Ottiene la stringa descrittiva degli elementi del secondo livello elm_def_obj
        /// </summary>
        /// <param name="elementClasses"></param>
        /// <param name="elementNumber"></param>
        /// <returns></returns>
        public virtual string GetElementDescription(ElementClasses elementClasses, uint elementNumber)
        {
            // Each known enum value maps to a localization key spelled like the value, which is
            // formatted with elementNumber. For example, ECD_SENSOR with 5 calls
            // GetString("ECD_SENSOR", 5). Unknown values give String.Empty.
            string description = null;
            switch(elementClasses)
            {
                case ElementClasses.ECD_ACOUSTIC_SIGNAL:
                    description = "ECD_ACOUSTIC_SIGNAL";
                    break;
                case ElementClasses.ECD_AGGREGATION:
                    description = "ECD_AGGREGATION";
                    break;
                case ElementClasses.ECD_AREA:
                    description = "ECD_AREA";
                    break;
                case ElementClasses.ECD_CENTRAL_UNIT:
                    description = "ECD_CENTRAL_UNIT";
                    break;
                case ElementClasses.ECD_CMD:
                    description = "ECD_CMD";
                    break;
                case ElementClasses.ECD_SENSOR_GROUP:
                    description = "ECD_SENSOR_GROUP";
                    break;
                case ElementClasses.ECD_NOT_DEFINED:
                    description = "ECD_NOT_DEFINED";
                    break;
                case ElementClasses.ECD_OPERATOR:
                    description = "ECD_OPERATOR";
                    break;
                case ElementClasses.ECD_OUTPUT:
                    description = "ECD_OUTPUT";
                    break;
                case ElementClasses.ECD_OUTPUT_ELEMENT:
                    description = "ECD_OUTPUT_ELEMENT";
                    break;
                case ElementClasses.ECD_POWER:
                    description = "ECD_POWER";
                    break;
                case ElementClasses.ECD_RECORD:
                    description = "ECD_RECORD";
                    break;
                case ElementClasses.ECD_SATELLITE:
                    description = "ECD_SATELLITE";
                    break;
                case ElementClasses.ECD_SENSOR:
                    description = "ECD_SENSOR";
                    break;
                case ElementClasses.ECD_TX:
                    description = "ECD_TX";
                    break;
                case ElementClasses.ECD_VIEW:
                    description = "ECD_VIEW";
                    break;
                default:
                    description = null;
                    break;
            }
            if(String.IsNullOrEmpty(description))
            {
                return String.Empty;
            }

            return BSLocalization.getInstance().StringManager.GetString(description, elementNumber);

        }
        #endregion
       
        #region dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The try keeps a failure while detaching from stopping base.Dispose.
            try
            {
                //Fa'il detach ma non chiude la sessione
                DetachSessionEvents();
            }
            catch
            {
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BrowserModule
            // 
            this.Name = "BrowserModule";
            this.ResumeLayout(false);

        }
        #endregion

        #region events

        /// <summary>
        /// Raised by CheckModifiedSetupSave. A handler sets Cancel to veto the pending action.
        /// </summary>
        public event EventHandler<CancelEventArgs> CheckModifiedSetupSaveEvent;
        public event EventHandler SetupChanged;
        public event EventHandler SessionChanged;
        public event EventHandler Devices485ManagerChanged;
        public event EventHandler SettingChanged;
        public event EventHandler ModificationSourceChanged;
        public event EventHandler HistoryListModified;
        public event EventHandler ReadWriteInProgressChanged;
        /// <summary>
        /// Raised with the session's own arguments in every outcome. The 485 completion events
        /// carry filtered arguments under advanced management.
        /// </summary>
        public event EventHandler<SetupEventArgs> ReadSetupCompleted;
        public event EventHandler<SetupEventArgs> WriteSetupCompleted;
        public event EventHandler<ReportEventArgs> Read485SetupCompleted;
        public event EventHandler<ReportEventArgs> Write485SetupCompleted;
        /// <summary>
        /// Cambiato lo stato dei permessi
        /// </summary>
        public event EventHandler PermissionsChanged;
        public event EventHandler StatusTextChanged;

        /// <summary>
        /// Evento invocato quando cambia la modalità di lavoro
        /// </summary>
        public event EventHandler ModuleModeChanged;

        #endregion

        #region abstract

        /// <summary>
        /// The page that owns the source is made current first, and then the source highlights
        /// itself with the shared panel.
        /// </summary>
        public virtual void RefreshPages(ModuleEditSource source)
        {
            Pages.Current = source.Page;
            source.Highlight(HighlightPanel);
        }

        public virtual void ImportExpFile(string filename)
        {
            throw new NotSupportedException(BSLocalization.getInstance().StringManager.GetString("EM_FileExpImportNotSupported"));
        }

        /// <summary>
        /// A new connection clears the already-read flag, so the first write warns and SaveSetup
        /// records a zero version until a read succeeds. The remote device is kept for SaveSetup.
        /// </summary>
        public virtual void OnConnect(Device remote)
        {
            _alreadyReaded = false;
            if (Advanced485ManagementEnabled)
            {
                _device485FormManager.Connected = true;
            }
            RemoteDevice = remote;
        }

        /// <summary>
        /// Empty hook. A derived module may set Cancel on args to keep the connection.
        /// </summary>
        public virtual void OnDisconnectRequest(CancelEventArgs args)
        {
        }

        public virtual void OnDisconnect()
        {
            if (Advanced485ManagementEnabled)
            {
                _device485FormManager.Connected = false;
            }
        }

        public bool TestMode
        {
            get { return _testMode; }
        }
        /// <summary>
        /// Abstract, yet the base constructor already uses it. A derived override must work before
        /// the derived constructor body runs.
        /// </summary>
        public abstract StringManager StringManager
        {
            get;
        }

        /// <summary>
        /// Null in the base, so OverwriteAutoLearntCodes copies nothing unless a module lists its
        /// regions.
        /// </summary>
        public virtual MemoryInfo[] AutoLearntCodesMemory
        {
            get { return null; }
        }

        public Device RemoteDevice
        {
            get
            {
                return _remoteDevice;
            }
            private set
            {
                _remoteDevice = value;
            }
        }

        /// <summary>
        /// Only pages the user may print take part, in page order.
        /// </summary>
        public virtual GalleRex.Browsers.Printing.ModulePagePrintData[] GetPrintData()
        {
            List<ModulePagePrintData> data = new List<ModulePagePrintData>();
            foreach(ModulePage page in Pages)
            {
                if (page.UserCanPrint)
                {
                    data.Add(page.GetPrintData());
                }
            }

            return data.ToArray();
        }

        public ModulePagePrintData[] CompareDefaultConfiguration(bool compareInfo)
        {
            // The factory default file for the current language is the reference. The user default
            // variant below uses the user file.
            return CompareConfiguration(new FileDeviceSetup(Info.GetFactoryDefaultFileName(StringManager.LanguageID)), compareInfo);
        }

        public ModulePagePrintData[] CompareUserDefaultConfiguration(bool compareInfo)
        {
            return CompareConfiguration(new FileDeviceSetup(Info.GetUserDefaultFileName()), compareInfo);
        }

        public virtual ModulePagePrintData[] CompareConfiguration(DeviceSetup compareSetup, bool compareInfo)
        {
            if (compareSetup == null)
            {
                throw new ArgumentNullException("Il setup da confrontare non può essere null");
            }

            // The compare swaps in the other setup, collects its print data, then restores the
            // original in finally. Both reload every page and clear the already-read flag; the
            // original is put back as it is, not created again, so it keeps its modified flag.
            DeviceSetup old = Setup;
            List<ModulePagePrintData> data = new List<ModulePagePrintData>();
            try
            {
                // The current setup's print data is taken before the swap. Setup = compareSetup
                // then runs CreateSetup and reloads the pages, so cmp reflects the other setup.
                ModulePagePrintData[] src = GetPrintData();
                Setup = compareSetup;
                ModulePagePrintData[] cmp = GetPrintData();
                // Pages are paired by title, taking the first match. A page with no counterpart,
                // or whose comparison has no sections, is left out. For example, with pages A and
                // B on both sides and only A differing, one entry, A, is returned.
                for (int I = 0; I < src.Length; I++)
                {
                    for (int n = 0; n < cmp.Length; n++)
                    {
                        if (src[I].PageTitle.Equals(cmp[n].PageTitle))
                        {

                            ModulePagePrintData pc = src[I].CompareData(cmp[n], compareInfo);
                            if (pc.SectionCount > 0)
                            {
                                data.Add(pc);
                            }
                            break;
                        }
                    }
                }
                // The finally block still restores the original setup after this return.
                return data.ToArray();
            }
            catch
            { }
            finally
            {
                _setup = old;
                OnSetupChanged();
            }
            return data.ToArray();
        }

        public virtual void LoadDefaultSetup()
        {
            // Uses the current language of the module's StringManager.
            LoadDefaultSetup(StringManager.LanguageID);
        }

        public virtual void LoadDefaultSetup(string langID)
        {
            // Goes through the Setup setter, so the file setup passes through CreateSetup and
            // every page reloads.
            Setup = new FileDeviceSetup(Info.GetFactoryDefaultFileName(langID));
        }

        public virtual void LoadUserDefaultSetup()
        {
            Setup = new FileDeviceSetup(Info.GetUserDefaultFileName());
        }

        public virtual void SaveUserDefaultSetup()
        {
            // An existing user default file is replaced only after confirmation, and No stops
            // here.
            if (File.Exists(this.Info.GetUserDefaultFileName()))
            {
                if (MessageBox.Show(BSLocalization.getInstance().StringManager.GetString("GEN_OverwriteConfirm"),
                    this.Info.BaseName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
            }

            // Edits are committed first, so the saved copy includes them. The file is built from
            // the current setup and the supported device.
            ValidateContent();
            FileDeviceSetup setup = new FileDeviceSetup(Setup, Info.SupportedDevice);
            setup.Save(this.Info.GetUserDefaultFileName());
        }

        public virtual void SaveSetup(string filename)
        {
            SaveSetup(filename, SetupFormatsEnum.CryptedSetup);
        }

        public virtual void SaveSetup(string filename, SetupFormatsEnum format)
        {
            // Null and empty paths are rejected with different exception types.
            if (filename == null)
            {
                throw new ArgumentNullException("Il percorso del file di salvataggio non può essere null");
            }

            if (filename == string.Empty)
            {
                throw new ArgumentException("Il percorso del file di salvataggio non può essere vuoto");
            }

            FileDeviceSetup fileSetup = new FileDeviceSetup(Setup, Info.SupportedDevice);
            fileSetup.FirmwareVersion = _alreadyReaded? RemoteDevice.ExtendedVersion : new VersionData(0,0,0,0);

            fileSetup.Save(filename, format);

            // Cleared only after Save returns. If Save throws, the setup keeps its modified state.
            Setup.IsModified = false;
        }

        public virtual void LoadHistory(FileDeviceHistory history)
        {
        }

        #region check modificato setup


        /// <summary>
        /// True when no handler exists or none sets Cancel. False means the caller should not go
        /// on.
        /// </summary>
        public virtual bool CheckModifiedSetupSave()
        {
            CancelEventArgs e = new CancelEventArgs();

            if (CheckModifiedSetupSaveEvent != null)
            {
                CheckModifiedSetupSaveEvent(this, e);
            }

            if (e.Cancel)
            {
                return false;
            }
            return true;
        }

        #endregion

        #endregion

        /// <summary>
        /// Climbs the Parent chain to the outermost control. That control owns the 485 forms and is
        /// disabled while one of them is open.
        /// </summary>
        protected virtual Control GetParent()
        {
            Control p = this; 
            while(p.Parent != null)
            {
                p = p.Parent;
            }
            return p;
        }

        public virtual void FirmwareUpgrade()
        {
            BSLocalization.ShowMessageBox("ER_FirmwareUpgradeNotIntegrated", "GNR_INFO", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        public virtual void OverwriteSetup(byte[] data)
        {
            // Uses the ReadMode stored by the last ReadSetup call.
            OverwriteSetup(data, this.ReadMode);

        }

        public virtual void OverwriteSetup(byte[] data, ReadMode mode)
        {
            try
            {
                // The auto-learnt mode copies only the listed regions. OverwriteAll and any other
                // value write the whole array from offset 0.
                switch (mode)
                {
                    case ReadMode.OverwriteAutoLearntCodesOnly:
                        OverwriteAutoLearntCodes(data);
                        break;

                    case ReadMode.OverwriteAll:
                    default:
                        Setup.Setup.SetBytes(0, data);
                        break;
                }

            }
            catch (Exception ex)
            {
                // Errors are shown in a dialog and not passed on, so OnReadSetupCompleted goes on
                // to mark the read done.
                ExceptionDialog ed = new ExceptionDialog(ex);
                ed.ShowDialog(this);
            }
        }

        protected virtual void OverwriteAutoLearntCodes(byte[] deviceSetup)
        {
            if (AutoLearntCodesMemory == null)
            {
                return;
            }

            // Each region is copied at the same offset. For example, Address 256 and Size 16 take
            // bytes 256 to 271 of the device data. A region past the end of the array makes
            // Array.Copy throw, and OverwriteSetup shows that in its dialog.
            foreach (MemoryInfo info in AutoLearntCodesMemory)
            {
                byte[] data = new byte[info.Size];

                Array.Copy(deviceSetup, info.Address, data, 0, data.Length);
                Setup.Setup.SetBytes(info.Address, data);
            }
        }
        #region private

        protected virtual HighlightPanel CreateHighLightPanel()
        {
            // The panel starts hidden and is set to blink 3 times at an interval of 500.
            HighlightPanel hl = new HighlightPanel();

            hl.Visible = false;
            hl.BlinkNumber = 3;
            hl.BlinkInterval = 500;

            return hl;
        }

        protected virtual void OnSetupChanged()
        {
            // The 485 collection is rebound first, so page reloads see the new devices. The
            // already-read flag is cleared before the pages reload and before SetupChanged is
            // raised.
            Devices485Manager.Collection = Setup.Devices485;
            _alreadyReaded = false;
            foreach (ModulePage page in Pages)
            {
                page.LoadData();
                page.ShowAllTabPages();
            }
            if (SetupChanged != null)
            {
                SetupChanged(this, new EventArgs());
            }
        }

        protected virtual void OnDevices485ManagerChanged()
        {
            // The new manager's progress and completion events are routed to this module's
            // handlers. The InitDevices485Manager hook then runs.
            Devices485Manager.ReadingDeviceSetup += new EventHandler<Device485EventArgs>(this.Devices485_ReadingDeviceSetup);
            Devices485Manager.WritingDeviceSetup += new EventHandler<Device485EventArgs>(this.Devices485_WritingDeviceSetup);
            Devices485Manager.ReadSetupCompleted += new EventHandler<ReportEventArgs>(this.Devices485_ReadSetupCompleted);
            Devices485Manager.WriteSetupCompleted += new EventHandler<ReportEventArgs>(this.Devices485_WriteSetupCompleted);
            Devices485Manager.CollectionChanged += new System.EventHandler(this.Devices485Manager_CollectionChanged);

            InitDevices485Manager();

            if (Devices485ManagerChanged != null)
            {
                Devices485ManagerChanged(this, System.EventArgs.Empty);
            }
        }

        private void Devices485Manager_CollectionChanged(object sender, System.EventArgs e)
        {
            // richiamato quando cambiano i dati del setup di lettura
            // da chiamare per aggiornare la collection interna (per evitare errori nell'array index)
            InitDevices485Collection();
        }

        protected virtual void Devices485_ReadingDeviceSetup(object sender, Device485EventArgs e)
        {
            // Forms "name (address)" from the localized product name, for example "X (3)", and
            // puts it into the CONN_READ485_DEVICE text.
            String description = Devices485Manager.LocalizeProductName(e.Device485.Device.ProductName)
                + " (" + e.Device485.Device.Address + ")";
            StatusText = BSLocalization.getInstance().StringManager.GetString("CONN_READ485_DEVICE", description);
        }

        protected virtual void Devices485_WritingDeviceSetup(object sender, Device485EventArgs e)
        {
            String description = Devices485Manager.LocalizeProductName(e.Device485.Device.ProductName)
                + " (" + e.Device485.Device.Address + ")";
            StatusText = BSLocalization.getInstance().StringManager.GetString("CONN_WRITE485_DEVICE", description);
        }

        protected virtual void Devices485_ReadSetupCompleted(object sender, ReportEventArgs e)
        {
            OnReadSetup485Completed(e);
        }

        protected virtual void Devices485_WriteSetupCompleted(object sender, ReportEventArgs e)
        {
            OnWriteSetup485Completed(e);
        }

        protected virtual void Device485FormManager_FormClosed(object sender, System.EventArgs e)
        {
            // The top-level control disabled in FormOpened is enabled again. A changed
            // Manage485Devices choice in the form is copied back and reported through
            // SettingChanged.
            GetParent().Enabled = true;

            if (Manage485Devices != _device485FormManager.Manage485Devices)
            {
                Manage485Devices = _device485FormManager.Manage485Devices;
                if (SettingChanged != null)
                {
                    SettingChanged(this, EventArgs.Empty);
                }
            }
        }

        protected virtual void Device485FormManager_FormOpened(object sender, System.EventArgs e)
        {
            GetParent().Enabled = false;
        }

        protected virtual void Device485FormManager_ReadRequest(object sender, System.EventArgs e)
        {
            // A busy module or a missing session, both reported by InvalidOperationException,
            // becomes a message. Any other exception is thrown on.
            try
            {
                Read485Setup();
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show("Invalid action while writing/reading", "Note", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected virtual void Device485FormManager_WriteRequest(object sender, System.EventArgs e)
        {
            try
            {
                Write485Setup();
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show("Invalid action while writing/reading", "Note", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                throw ex;
            }	
        }

        protected virtual void Device485FormManager_ReplyReceived(object sender, CancelReportEventArgs e)
        {
            // The report is cancelled when IsDevice485ReportItemError finds no real error, using a
            // configured-only check and device-specific rules.
            if (!IsDevice485ReportItemError(e.Report))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Collega gli eventi della sessione corrente
        /// </summary>
        protected virtual void AttachSessionEvents()
        {
            // Without a session nothing is hooked. Otherwise the 485 manager gets the same
            // session, and the module subscribes to the read and write completion of the session's
            // setup.
            if (Session == null)
            {
                return;
            }

            Devices485Manager.Session = Session;
            Session.Setup.OnReadSetup += new SetupEvent(OnReadSetupCompleted);
            Session.Setup.OnWriteSetup += new SetupEvent(OnWritSetupCompleted);
        }

        /// <summary>
        /// Scollega gli eventi dalla sessione corrente
        /// </summary>
        protected virtual void DetachSessionEvents()
        {
            if (Session == null)
            {
                return;
            }

            // The form manager's own events are detached too, and so is every subscription made in
            // AttachSessionEvents.
            if (_device485FormManager != null)
            {
                _device485FormManager.DetachEvents();
            }
            Session.Setup.OnReadSetup -= new SetupEvent(OnReadSetupCompleted);
            Session.Setup.OnWriteSetup -= new SetupEvent(OnWritSetupCompleted);
        }

        #region propagazione eventi

        /// <summary>
        /// Sorgente di modifica setup cambiata, Bubble dell'evento
        /// </summary>
        protected virtual void OnModificationSourceChanged()
        {
            if (ModificationSourceChanged != null)
            {
                ModificationSourceChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// La sessione corrente è cambiata
        /// </summary>
        protected virtual void OnSessionChanged()
        {
            // Hooks the new session before SessionChanged is raised, so listeners see a wired
            // module.
            AttachSessionEvents();

            if (this.SessionChanged != null)
            {
                SessionChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// La storia dei dati salvati è cambiata.
        /// </summary>
        protected virtual void OnHistoryListChanged()
        {
            if (HistoryListModified != null)
            {
                HistoryListModified(this, EventArgs.Empty);
            }
        }

        //lettura e scrittura
        /// <summary>
        /// Stato di lettura e scrittura in corso cambiata
        /// </summary>
        protected virtual void OnReadWriteInProgressChanged()
        {
            // Each busy state maps to a localized status key. Idle, and any unknown value, clears
            // the text.
            switch (ReadWriteStatus)
            {
                case ReadWriteStatusEnum.Read:
                    SetStatusText("CONN_READING");
                    break;

                case ReadWriteStatusEnum.Write:
                    SetStatusText("CONN_WRITING");
                    break;

                case ReadWriteStatusEnum.Read485:
                    SetStatusText("CONN_READING_485");
                    break;

                case ReadWriteStatusEnum.Write485:
                    SetStatusText("CONN_WRITING_485");
                    break;

                case ReadWriteStatusEnum.Idle:
                default:
                    StatusText = string.Empty;
                    break;
            }

            if (ReadWriteInProgressChanged != null)
            {
                ReadWriteInProgressChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OverrideDevices485ReadModes()
        {
            // A read limited to auto-learnt codes sets every 485 device's read/write mode to None.
            if (this.ReadMode == ReadMode.OverwriteAutoLearntCodesOnly)
            {
                _device485FormManager.SetAllReadWriteModes(ReadWriteMode.None);
            }
        }

        protected virtual void OverrideDevices485WriteModes()
        {
        }



        /// <summary>
        /// Lettura degli elementi del setup completata
        /// </summary>
        /// <param name="args">oggetto contenente info degli elementi del setup andati in errore</param>
        protected virtual void OnReadSetupCompleted(SetupEventArgs args)
        {
            // Idle is set first so that the chained Read485Setup below gets past its IsIdle guard.
            ReadWriteStatus = ReadWriteStatusEnum.Idle;

            // A NotInFactoryDefaultSetup code is handled like a success: the device data is
            // applied and the 485 read follows (when ReadTransponder is set).
            if (args.IsSuccessful || args.ErrorCode == CommunicationErrors.NotInFactoryDefaultSetup)
            {
                SetStatusText("CONN_READ_SUCCESSFULL");
                // ModificationSource is switched to ReadWriteSetupEditSource while the read bytes
                // are applied, so those changes are attributed to that source. The previous source
                // is restored right after; with none (no page has had the focus yet, as on Mono,
                // where the focus does not go into the page shown) the read source stays for the
                // 485 read that follows, whose changes need a source too.
                ModuleEditSource old = ModificationSource;
                if (ReadWriteSetupEditSource != null)
                {
                    ModificationSource = ReadWriteSetupEditSource;
                }
                OverwriteSetup(args.Data);
                if (old != null)
                    ModificationSource = old;
                _alreadyReaded = true;

                // A successful panel read chains into the 485 read when ReadTransponder (Actions >
                // Read 485 devices) is set. Its false result is not checked here; the 485
                // completion handler reports the outcome.
                if (ReadTransponder)
                    Read485Setup();
            }
            else if (args.ErrorCode == CommunicationErrors.FactoryDefaultSetup)
            {
                // LoadDefaultSetup goes through OnSetupChanged, which clears the already-read
                // flag, so the flag must be set after the load, as here.
                SetStatusText("CONN_READ_DEFAULT_SETUP");
                LoadDefaultSetup();
                _alreadyReaded = true;
                if (ReadTransponder)
                    Read485Setup();
            }
            else
            {
                // On failure no 485 read follows, but ReadSetupCompleted is still raised.
                SetStatusText("CONN_READ_FAILED");
            }

            if (ReadSetupCompleted != null)
            {
                ReadSetupCompleted(this, args);
            }
        }

        /// <summary>
        /// Scrittura degli elementi del setup completata
        /// </summary>
        /// <param name="args">oggetto contenente info degli elementi del setup andati in errore</param>
        protected virtual void OnWritSetupCompleted(SetupEventArgs args)
        {
            // Idle is set first so that Write485Setup passes its IsIdle guard.
            ReadWriteStatus = ReadWriteStatusEnum.Idle;
            if (args.IsSuccessful)
            {
                _alreadyReaded = true;

                SetStatusText("CONN_WRITE_SUCCESSFULL");
                ModuleEditSource old = ModificationSource;
                if (ReadWriteSetupEditSource != null)
                {
                    ModificationSource = ReadWriteSetupEditSource;
                }
                // The magic reported by the device is cast to ushort, so only its low 16 bits are
                // kept, and it is stored in the module's setup.
                Setup.Setup.Magic = (ushort)args.Magic;
                // Unlike the read path, the previous source is restored even when it is null.
                ModificationSource = old;
                // The 485 write always follows a successful panel write, whatever ReadTransponder
                // says, and its result is not checked.
                Write485Setup();
            }
            else
            {
                SetStatusText("CONN_WRITE_FAILED");

            }

            if (WriteSetupCompleted != null)
            {
                WriteSetupCompleted(this, args);
            }
        }

        /// <summary>
        /// Lettura dei setup dei dispositivi 485 completata
        /// </summary>
        /// <param name="args">oggetto contenente info dei dispositivi 485 andati in errore</param>
        protected virtual void OnReadSetup485Completed(ReportEventArgs args)
        {
            // Under advanced management only failures that count as errors remain. For example,
            // two failed devices, one of them unconfigured, leave one failure, so the read is
            // still reported as failed.
            ReadWriteStatus = ReadWriteStatusEnum.Idle;
            ReportEventArgs repArgs;
            
            if (Advanced485ManagementEnabled)
            {
                repArgs = FilterReportEventArgs(args);
            }
            else
            {
                repArgs = args;
            }

            if (!repArgs.IsFailed)
            {
                SetStatusText("CONN_READ485_SUCCESSFULL");
            }
            else
            {
                SetStatusText("CONN_READ485_FAILED");

            }

            if (Read485SetupCompleted != null)
            {
                Read485SetupCompleted(this, repArgs);
            }
        }

        /// <summary>
        /// scrittura dei setup dei dispositivi 485 completata
        /// </summary>
        /// <param name="args">oggetto contenente info dei dispositivi 485 andati in errore</param>
        protected virtual void OnWriteSetup485Completed(ReportEventArgs args)
        {
            ReadWriteStatus = ReadWriteStatusEnum.Idle;
            
            ReportEventArgs repArgs;

            if (Advanced485ManagementEnabled)
            {
                repArgs = FilterReportEventArgs(args);
            }
            else
            {
                repArgs = args;
            }

            if (!repArgs.IsFailed)
            {
                SetStatusText("CONN_WRITE485_SUCCESSFULL");
            }
            else
            {
                SetStatusText("CONN_WRITE485_FAILED");

            }

            if (Write485SetupCompleted != null)
            {
                Write485SetupCompleted(this, repArgs);
            }
        }

        protected virtual ReportEventArgs FilterReportEventArgs(ReportEventArgs args)
        {
            // Keeps the failed items that IsDevice485ReportItemError accepts. When none qualifies,
            // the new arguments hold an empty array.
            List<Device485ReportItem> errorsList = new List<Device485ReportItem>();

            foreach (Device485ReportItem item in args.FailedDevices)
            {
                if (IsDevice485ReportItemError(item))
                {
                    errorsList.Add(item);
                }
            }

            return new ReportEventArgs(errorsList.ToArray());
        }

        protected virtual bool IsDevice485ReportItemError(Device485ReportItem item)
        {
            // Unconfigured devices never count, and the type-specific range rules apply.
            return IsDevice485ReportItemError(item, true, false);
        }


        /// <summary>
        /// metodo statico per verificare se un errore device 485 è valido o meno
        /// </summary>
        /// <param name="item"></param>
        /// <param name="checkConfigured"></param>
        /// <param name="acceptAllTypes">Il controllo sui dispositivi supportati non viene effettuato</param>
        /// <returns></returns>
        public static bool IsDevice485ReportItemError(Device485ReportItem item, bool checkConfigured, bool acceptAllTypes)
        {
            // No error, or an unconfigured device when checkConfigured is set, is never an error.
            // Every case not singled out below counts as an error.
            if (item.Error == CommunicationErrors.NoError)
            {
                return false;
            }

            if (checkConfigured && !item.Device485.IsConfigured)
            {
                return false;
            }

            if (typeof(MultiDRX.Devices485.Devices.River8Fast).IsInstanceOfType(item.Device485.Device) ||
                typeof(MultiDRX.Devices485.Devices.River4).IsInstanceOfType(item.Device485.Device))
            {
                // For River8Fast and River4, DataOutOfRange counts only if some input has a
                // non-zero Sensibility or Integration. For example, all inputs at 0 gives false.
                // acceptAllTypes skips the check and gives false.
                if (item.Error == CommunicationErrors.DataOutOfRange)
                {
                    if (acceptAllTypes)
                    {
                        return false;
                    }
                    // The cast throws InvalidCastException if such a device carries a setup of
                    // another type.
                    GalleRex.Browsers.Devices.Device485Setup.RiverFastSetup fastSetup = (GalleRex.Browsers.Devices.Device485Setup.RiverFastSetup)item.Device485.Setup;

                    for (int i = 0; i < fastSetup.InputCount; i++)
                    {
                        if (fastSetup[i].Sensibility != 0 ||
                            fastSetup[i].Integration != 0)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
            else if (typeof(MultiDRX.Devices485.Devices.RiverTH).IsInstanceOfType(item.Device485.Device))
            {
                // For RiverTH, DataOutOfRange counts only if any input has a low or high threshold
                // enabled, on temperature or on the 4-20 input.
                if (item.Error == CommunicationErrors.DataOutOfRange)
                {
                    if (acceptAllTypes)
                    {
                        return false;
                    }
                    GalleRex.Browsers.Devices.Device485Setup.RiverTHSetup Setup = (GalleRex.Browsers.Devices.Device485Setup.RiverTHSetup)item.Device485.Setup;
                    for (int i = 0; i < Setup.InputCount; i++)
                    {
                        if (Setup[i].InputTemperature.LowThresholdEnabled ||
                            Setup[i].InputTemperature.HighThresholdEnabled ||
                            Setup[i].Input420.LowThresholdEnabled ||
                            Setup[i].Input420.HighThresholdEnabled)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
            return true;
        }

        protected virtual void OnPermissionsChanged()
        {
            if (PermissionsChanged != null)
            {
                PermissionsChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnStatusTextChanged()
        {
            if (StatusTextChanged != null)
            {
                StatusTextChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void SetStatusText(string key, params object[] args)
        {
            // Goes through StatusText, so StatusTextChanged fires for every call.
            StatusText = BSLocalization.getInstance().StringManager.GetString(key, args);
        }

        protected void ReadSetupSectionsStrings(ReadOnlyCollection<ISectionContainer> sections)
        {
            // The foreach casts each container to ByteArraySection and throws if one is not. Each
            // string element starts its own wait. It stops here when ReadString returns false, or
            // later in BrowserModule_ReadElementCompleted. Child sections are then walked
            // recursively.
            foreach (ByteArraySection section in sections)
            {
                if (typeof(ByteArraySections.StringNameElement).IsInstanceOfType(section))
                {
                    ((ByteArraySections.StringNameElement)section).ReadElementCompleted += new EventHandler(this.BrowserModule_ReadElementCompleted);
                    
                    WaitThread.Start();

                    if (!((ByteArraySections.StringNameElement)section).ReadString(Session))
                    {
                        ((ByteArraySections.StringNameElement)section).ReadElementCompleted -= new EventHandler(this.BrowserModule_ReadElementCompleted);
                        WaitThread.Stop();
                    }
                }
                if (section.Sections.Count > 0)
                {
                    ReadSetupSectionsStrings(section.Sections);
                }
            }
        }

        private void BrowserModule_ReadElementCompleted(object sender, EventArgs e)
        {
            ((ByteArraySections.StringNameElement)sender).ReadElementCompleted -= new EventHandler(this.BrowserModule_ReadElementCompleted);
            WaitThread.Stop();

        }
        #endregion

        #endregion
    }
}
