/*
 * Coordinates the main form, the plant manager, the current browser module and the device
 * communication session. The constructor hooks plant and module events, and assigning Session
 * hooks the session's own events. A connection runs as a chain of callbacks: the wizard opens the
 * session, OnConnect requests the version, and the version reply builds a Device and loads a
 * matching module. From there the chain either reads the configuration at once or first asks for
 * the extended version and optionally enables encryption. Setup files, defaults and the plant
 * database all go through the global current module. CheckModifiedSetupSave guards every action
 * that would discard unsaved changes.
 */
namespace GalleRex.BrowserOne
{
	using System;
	using System.IO;
	using System.Configuration;
	using System.ComponentModel;
	using System.Windows.Forms;
	using MultiDRX;
	using MultiDRX.Settings;
	using Groups = MultiDRX.Groups;
	using GalleRex.Utilities;
	using GalleRex.Localization;
	using GalleRex.Forms;
	using GalleRex.Browsers.PlantManagement;
	using GalleRex.Browsers.Devices;
	using GalleRex.Browsers.Filesystem;
	using GalleRex.Browsers.Forms;
	using GalleRex.Browsers.Modules;
	using GalleRex.Browsers.PlantManagement.Users;
	using GalleRex.Browsers.Wizards;
	using GalleRex.BrowserOne.Wizards;

	/// <summary>
	/// Keeps no module of its own: every setup, history and connection step goes through
	/// ModulesManager.Manager.CurrentModule, and the current plant lives on the plant manager.
	/// </summary>
	public class SetupManager
	{
		#region Constructors

		/// <summary>
		/// Session is not taken here. It must be assigned through the Session property, which hooks
		/// the communication events, before Connect can do anything.
		/// </summary>
		public SetupManager(BrowserOne form, PlantManager manager)
		{
			_form = form;
			_plantManager = manager;
			_plantManager.BeforeLogout += new EventHandler<CancelEventArgs>(_plantManager_BeforeLogout);
			_plantManager.CurrentPlantChanged += new EventHandler(_plantManager_CurrentPlantChanged);
			ModulesManager.Manager.CurrentModuleChanged += new EventHandler(Manager_CurrentModuleChanged);
		}

		/// <summary>
		/// Logout goes ahead only when the open session is closed (after a confirmation) and the
		/// plant is closed. A refusal at either step sets Cancel so the logout is vetoed.
		/// </summary>
		private void _plantManager_BeforeLogout(object sender, CancelEventArgs e)
		{
			if (Disconnect(true) == false)
			{
				e.Cancel = true;
				return;
			}
			// ClosePlant can prompt to save a modified setup, and answering Cancel there also
			// vetoes the logout.
			if (ClosePlant() == false) e.Cancel = true;
		}

		private void _plantManager_CurrentPlantChanged(object sender, EventArgs e)
		{
			OnCurrentPlantChanged();
		}

		/// <summary>
		/// Every module that becomes current gets its read/write completion events hooked to this
		/// manager. A null module means no module is loaded, so there is nothing to hook.
		/// </summary>
		private void Manager_CurrentModuleChanged(object sender, EventArgs e)
		{
			if (ModulesManager.Manager.CurrentModule == null) return;
			ModulesManager.Manager.CurrentModule.ReadSetupCompleted += new EventHandler<SetupEventArgs>(CurrentModule_ReadSetupCompleted);
			ModulesManager.Manager.CurrentModule.WriteSetupCompleted += new EventHandler<SetupEventArgs>(CurrentModule_WriteSetupCompleted);
			ModulesManager.Manager.CurrentModule.Read485SetupCompleted += new EventHandler<ReportEventArgs>(CurrentModule_Read485SetupCompleted);
			ModulesManager.Manager.CurrentModule.Write485SetupCompleted += new EventHandler<ReportEventArgs>(CurrentModule_Write485SetupCompleted);
		}

		#endregion

		#region Properties

		public MultiDRX.CommunicationSession Session
		{
			get { return _session; }
			// Assigning a session subscribes to its connection, progress and modem events and to
			// the events of its System and Poller parts, so the whole connection chain depends on
			// this setter.
			set
			{
				_session = value;
				Session.OnConnect += new CommunicationEvent(_session_OnConnect);
				Session.OnDisconnect += new CommunicationEvent(_session_OnDisconnect);
				Session.OnReconnect += new CommunicationEvent(_session_OnReconnect);
				Session.OnProgress += new ProgressEvent(_session_OnProgress);
				Session.ModemStatusChanged += new EventHandler(_session_ModemStatusChanged);
				Session.System.OnGetVersion += new VersionEvent(_session_System_OnGetVersion);
				Session.Poller.OnCheckConncetion += new CommunicationEvent(_session_Poller_OnCheckConnection);
				Session.Poller.GeneratingProgressEventsChanged += new EventHandler(_session_Poller_GeneratingProgressEventsChanged);
				// Pushes the CommandEnabled value held here, so a value set before any session
				// existed still reaches the session.
				Session.RemoteAssistanceCommandsEnable = CommandEnabled;
			}
		}

		/// <summary>
		/// Filled from the version reply when a device is identified and cleared on disconnect.
		/// Every assignment raises RemoteDeviceChanged.
		/// </summary>
		public Device RemoteDevice
		{
			get { return _remoteDevice; }
			private set
			{
				_remoteDevice = value;
				OnRemoteDeviceChanged();
			}
		}

		/// <summary>
		/// An open session counts as connected only after a device has been identified. Between
		/// OnConnect and the version reply this returns false.
		/// </summary>
		public bool IsConnected
		{
			get
			{
				if (Session == null) return false;
				if (RemoteDevice == null) return false;
				return Session.IsOpen;
			}
		}

		#endregion

		#region Setup management

		public void ReadSetup()
		{
			ReadSetup(ReadMode.CurrentSetup);
		}

		/// <summary>
		/// Returns silently when no module is loaded and with a warning when the permission is
		/// missing. The result arrives later through ReadSetupCompleted, not from this call.
		/// </summary>
		public void ReadSetup(ReadMode readMode)
		{
			if (ModulesManager.Manager.CurrentModule == null) return;
			if (CheckPermissions(Permission.ReadDeviceSetup) == false) return;

			try {
				// The module reads into whichever edit source the form currently selects, so that
				// choice must be copied before each read.
				ModulesManager.Manager.CurrentModule.ReadWriteSetupEditSource = (ModuleEditSource)_form.ReadSetupEditSource;
				ModulesManager.Manager.CurrentModule.ReadSetup(readMode);
			}
			catch (Exception err) {
				_form.MessageBoxManaged.ShowException(err);
			}
		}

		/// <summary>
		/// Mirrors ReadSetup but needs the WriteDeviceSetup permission. It uses the same
		/// form-selected edit source, and its result arrives through WriteSetupCompleted.
		/// </summary>
		public void WriteSetup()
		{
			if (ModulesManager.Manager.CurrentModule == null) return;
			if (CheckPermissions(Permission.WriteDeviceSetup) == false) return;

			try {
				ModulesManager.Manager.CurrentModule.ReadWriteSetupEditSource = (ModuleEditSource)_form.ReadSetupEditSource;
				ModulesManager.Manager.CurrentModule.WriteSetup();
			}
			catch (Exception err) {
				_form.MessageBoxManaged.ShowException(err);
			}
		}

		/// <summary>
		/// No message is shown while advanced 485 management is on. A device still holding its
		/// default setup gets an informational message rather than an error, and ErrorField
		/// failures produce no message here.
		/// </summary>
		private void CurrentModule_ReadSetupCompleted(object sender, SetupEventArgs e)
		{
			if (ModulesManager.Manager.CurrentModule.Advanced485ManagementEnabled) return;
			if (e.ErrorCode == CommunicationErrors.DefaultSetup) {
				_form.MessageBoxManaged.ShowMessageFromKey("CONN_READ_DEFAULT_SETUP", MessageBoxIcon.Information);
				return;
			}
			if (e.IsSuccessful == false && e.ErrorCode != CommunicationErrors.ErrorField) {
				_form.MessageBoxManaged.ShowMessage(CommunicationException.GetErrorString(e.ErrorCode), MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Silent under advanced 485 management; otherwise any failed write shows the communication
		/// error text.
		/// </summary>
		private void CurrentModule_WriteSetupCompleted(object sender, SetupEventArgs e)
		{
			if (ModulesManager.Manager.CurrentModule.Advanced485ManagementEnabled) return;
			if (e.IsSuccessful == false) {
				_form.MessageBoxManaged.ShowMessage(CommunicationException.GetErrorString(e.ErrorCode), MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Only a failed 485 read produces output: a report dialog listing each failed device, with
		/// its columns bound to the DeviceDescription and ErrorDescription properties of the
		/// FailedDevices items.
		/// </summary>
		private void CurrentModule_Read485SetupCompleted(object sender, ReportEventArgs e)
		{
			if (ModulesManager.Manager.CurrentModule == null) return;
			if (ModulesManager.Manager.CurrentModule.Advanced485ManagementEnabled) return;
			if (e.IsFailed == false) return;

			ReportDialog dialog = new ReportDialog();
			dialog.AddTextBoxColumn("CONN_DEVICE_DESC", "DeviceDescription");
			dialog.AddTextBoxColumn("CONN_ERROR_DESC", "ErrorDescription");
			dialog.DataSource = e.FailedDevices;
			dialog.ErrorKey = "CONN_READ485_FAILED";
			dialog.StringManager = BOLocalization.getInstance().StringManager;
			dialog.ShowDialog(_form);
		}

		/// <summary>
		/// Same report as the 485 read, differing only in the error key shown.
		/// </summary>
		private void CurrentModule_Write485SetupCompleted(object sender, ReportEventArgs e)
		{
			if (ModulesManager.Manager.CurrentModule == null) return;
			if (ModulesManager.Manager.CurrentModule.Advanced485ManagementEnabled) return;
			if (e.IsFailed == false) return;

			ReportDialog dialog = new ReportDialog();
			dialog.AddTextBoxColumn("CONN_DEVICE_DESC", "DeviceDescription");
			dialog.AddTextBoxColumn("CONN_ERROR_DESC", "ErrorDescription");
			dialog.DataSource = e.FailedDevices;
			dialog.ErrorKey = "CONN_WRITE485_FAILED";
			dialog.StringManager = BOLocalization.getInstance().StringManager;
			dialog.ShowDialog(_form);
		}

		#endregion

		#region Comunication management

		/// <summary>
		/// Configuration progress keeps both progress flags on. Other groups turn the second flag
		/// off once they reach 100, so a report of 100 becomes UpdateProgress(100, false, false).
		/// </summary>
		private void _session_OnProgress(ProgressEventArgs args)
		{
			switch (args.Group)
			{
				case Groups.CommandsGroupEnum.Configuration:
					_form.UpdateProgress(args.Progress, true, true);
					break;
				default:
					_form.UpdateProgress(args.Progress, (args.Progress != 100), false);
					break;
			}
		}

		/// <summary>
		/// On failure the status shows CONN_FAILED with the settings text, and the session is
		/// closed if it ended up open. On success Opened is raised, the session is prepared, and
		/// GetVersion is sent. The handshake continues in _session_System_OnGetVersion.
		/// </summary>
		private void _session_OnConnect(CommunicationEventArgs args)
		{
			if (args.IsSuccessful == false) {
				SetStatusText("CONN_FAILED", Session.Settings.ToString());
				if (Session.IsOpen) Disconnect();
				return;
			}
			SetStatusText("CONN_CONNECTED", Session.Settings.ToString());
			if (Session.IsOpen) {
				try {
					OnOpened();
					// These session options are set before the version request, ahead of any
					// configuration polling.
					Session.Setup.ReadDefaultSetup = true;
					Session.Poller.PollingDelay = 1000;
					Session.System.GetVersion();
				}
				catch (Exception err) {
					_form.MessageBoxManaged.ShowException(err);
				}
			}
		}

		private void _session_OnDisconnect(CommunicationEventArgs args)
		{
			OnDisconnected();
		}

		private void _session_OnReconnect(CommunicationEventArgs args)
		{
			OnReconnecting();
		}

		private void _session_ModemStatusChanged(object sender, EventArgs e)
		{
			// Se la comunicazione su modem non è andata a buon fine mi disconnetto
			if (Session.ModemStatus == ModemStatusEnum.ConnectionFailed) Disconnect();
		}

		/// <summary>
		/// A NACK reply ends the handshake with no disconnect and no message. Any other failure
		/// disconnects and shows an error, plus the raw error text in test mode.
		/// </summary>
		private void _session_System_OnGetVersion(VersionEventArgs args)
		{
			if (args.IsSuccessful == false) {
				if (args.ErrorCode != CommunicationErrors.NACK) {
					Disconnect();
					_form.MessageBoxManaged.ShowMessageFromKey("EM_ReadVersionFailed", MessageBoxIcon.Error);
					if (_form.TestMode) _form.MessageBoxManaged.ShowMessage(CommunicationException.GetErrorString(args.ErrorCode), MessageBoxIcon.Error);
				}
				return;
			}
			// Both versions start as Major.Minor. ExtendedVersion is replaced later if an extended
			// version reply succeeds.
			Device newDevice = new Device();
			newDevice.Type = DeviceTypes.Normal;
			newDevice.Class = (uint)args.Class;
			newDevice.Version = new GalleRex.Utilities.VersionData(args.Major, args.Minor);
			newDevice.ExtendedVersion = new GalleRex.Utilities.VersionData(args.Major, args.Minor);
			newDevice.Description = args.Description;
			// A false result from OnConnected (incompatible module, load failure, exception)
			// closes the session it just identified.
			if (OnConnected(newDevice) == false) Disconnect();
		}

		/// <summary>
		/// A failed connection check from the poller resets the progress bar and drops the
		/// connection, which in turn runs OnDisconnected.
		/// </summary>
		private void _session_Poller_OnCheckConnection(MultiDRX.CommunicationEventArgs args)
		{
			if (args.IsSuccessful == false) {
				_form.UpdateProgress(0, false, false);
				Disconnect();
			}
		}

		/// <summary>
		/// Shows or hides the progress bar to follow the poller's flag, always restarting it from
		/// 0.
		/// </summary>
		private void _session_Poller_GeneratingProgressEventsChanged(object sender, EventArgs e)
		{
			var isGeneratingProgressEvents = Session.Poller.GeneratingProgressEvents;
			_form.UpdateProgress(0, isGeneratingProgressEvents, isGeneratingProgressEvents);
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised as soon as the session opens, before the device is known, so RemoteDevice may
		/// still be null for handlers.
		/// </summary>
		protected virtual void OnOpened()
		{
			if (Opened != null) Opened(this, EventArgs.Empty);
		}

		/// <summary>
		/// Returns false to make the caller disconnect. With a plant open, the current module must
		/// be compatible with the device. Otherwise the module matching the device is loaded, and
		/// the session settings are added to the plant.
		/// </summary>
		protected virtual bool OnConnected(Device device)
		{
			if (device == null) return false;
			RemoteDevice = device;
			// Se esiste un piano nel database, lo aggiorno con gli ultimi dati
			if (RemoteDevice != null)
			{
				try
				{
					// With a plant open the device must fit the already loaded module; the code
					// does not switch to a module that fits.
					if (CurrentPlant != null)
					{
						// Controllo che il modulo caricato possa gestire il device che ho appena collegato
						string deviceDescription = ModulesManager.GetCustomDeviceDescription(RemoteDevice);
						if (ModulesManager.Manager.CurrentModule == null || ModulesManager.Manager.CurrentModule.Info.IsCompatible(RemoteDevice) == false)
						{
							MessageBox.Show(BOLocalization.getInstance().StringManager.GetString("PM_SELECT_COMPATIBLE", deviceDescription), BOLocalization.getInstance().StringManager.GetString("PlantMngForm"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return false;
						}
					}

					// Carico il modulo corretto se disponibile (se il modulo è già caricato non fa nulla)
					if (ModulesManager.Manager.LoadModule(RemoteDevice) == false) return false;
					// Se il modulo è caricato aggiungo la connessione
					if (CurrentPlant != null && CurrentPlant.ConnectionSettings.FindDuplicate(Session.Settings) == false) CurrentPlant.ConnectionSettings.Add(new ConnectionItem("Auto", Session.Settings.Settings));
				}
				catch (CompatibleModuleNotFoundException err)
				{
					_form.MessageBoxManaged.ShowException(err);
					return false;
				}
				catch (Exception err)
				{
					ExceptionDialog dialog = new ExceptionDialog(err);
					dialog.ShowDialog(_form);
					return false;
				}
			}
			try
			{
				// Connected is raised before the configuration read starts and before any
				// encryption is set up.
				if (Connected != null) Connected(this, EventArgs.Empty);
				if (ModulesManager.Manager.CurrentModule != null)
				{
					// Modules that support encryption and Bluetooth connections defer the rest of
					// the handshake to the extended version reply, returning true right away.
					// Every other connection queues the configuration read and notifies the module
					// now.
					if (ModulesManager.Manager.CurrentModule.SupportedEncryptionType != Groups.EncryptionTypeEnum.Off || Session.Settings.Type == ConnectionType.Bluetooth)
					{
						// Se il modulo supporta la cifratura leggo le versioni estese per prelevare il SupportedProt
						Session.System.OnGetVersionExtended += new VersionExtendedEvent(System_OnGetVersionExtended);
						Session.System.GetVersionExtended();
						return true;
					}
					Session.Poller.AddOperation(MultiDRX.Groups.PollerOperations.Configuration);
					ModulesManager.Manager.CurrentModule.OnConnect(RemoteDevice);
				}
			}
			catch (Exception err)
			{
				_form.MessageBoxManaged.ShowException(err);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Unsubscribes itself first, so each GetVersionExtended request is handled once. Removal
		/// works with a new delegate because delegates compare equal by target and method.
		/// </summary>
		private void System_OnGetVersionExtended(VersionExtendedEventArgs args)
		{
			Session.System.OnGetVersionExtended -= new VersionExtendedEvent(System_OnGetVersionExtended);
			if (args.IsSuccessful)
			{
				RemoteDevice.ExtendedDescription = args.Description;
				RemoteDevice.ExtendedVersion = new GalleRex.Utilities.VersionData(args.Major, args.Minor, args.Revision, args.Build);
				OnRemoteDeviceChanged();
				ModulesManager.Manager.CurrentModule.SupportedF = args.SupportedF;
			}
			// Encryption is enabled only when the reply succeeded, the device reports the same
			// protocol byte as the module's encryption type, and the link is not Bluetooth. A
			// mismatched byte leaves the connection unencrypted.
			if (args.IsSuccessful &&
				args.SupportedProt == (byte)ModulesManager.Manager.CurrentModule.SupportedEncryptionType &&
				Session.Settings.Type != ConnectionType.Bluetooth)
			{
				// Il modulo può gestire la cifratura, attivo la chiave e alla fine la comunicazione tra PC e device verrà cifrata
				Session.Encryption.Helper.OnEnableEncryption += new CommunicationEvent(Helper_OnEnableEncryption);
				Session.Encryption.Helper.EnableEncryption(ModulesManager.Manager.CurrentModule.SupportedEncryptionType);
			}
			else
			{
				// Se il modulo non gestisce la cifratura, o per qualche motivo la rete non ha risposto correttamente,
				// la connessione non viene cifrata, ma viene comunque letta la configurazione.
				try
				{
					// Bluetooth connections raise ProtectedConnectionOn here without going through
					// EnableEncryption.
					if (Session.Settings.Type == ConnectionType.Bluetooth && ProtectedConnectionOn != null) ProtectedConnectionOn(this, EventArgs.Empty);
					Session.Poller.AddOperation(MultiDRX.Groups.PollerOperations.Configuration);
					ModulesManager.Manager.CurrentModule.OnConnect(RemoteDevice);
				}
				catch (Exception err)
				{
					_form.MessageBoxManaged.ShowException(err);
					Disconnect();
				}
			}
			// Runs after either branch, so on the encryption path it is called before the
			// encryption reply arrives.
			if (args.IsSuccessful)
			{
				ModulesManager.Manager.CurrentModule.SetSectorPerArea((int)args.NArea, (int)args.NGroupPerArea);
			}
		}

		/// <summary>
		/// One-shot handler like the extended version handler. A failure disconnects and reports an
		/// error. Success raises ProtectedConnectionOn and only then starts the configuration read.
		/// </summary>
		private void Helper_OnEnableEncryption(CommunicationEventArgs args)
		{
			Session.Encryption.Helper.OnEnableEncryption -= new CommunicationEvent(Helper_OnEnableEncryption);
			if (args.IsSuccessful == false)
			{
				Disconnect();
				_form.MessageBoxManaged.ShowMessageFromKey("EM_EncryptionFailed", MessageBoxIcon.Error);
				return;
			}
			try
			{
				if (ProtectedConnectionOn != null) ProtectedConnectionOn(this, EventArgs.Empty);
				Session.Poller.AddOperation(MultiDRX.Groups.PollerOperations.Configuration);
				ModulesManager.Manager.CurrentModule.OnConnect(RemoteDevice);
			}
			catch (Exception err)
			{
				_form.MessageBoxManaged.ShowException(err);
				Disconnect();
			}
		}

		/// <summary>
		/// Raises ProtectedConnectionOff, clears the device, updates the status and tells the
		/// module, in that order. A module exception is shown rather than thrown, so Disconnected
		/// is still raised.
		/// </summary>
		protected virtual void OnDisconnected()
		{
			if (ProtectedConnectionOff != null) ProtectedConnectionOff(this, EventArgs.Empty);
			RemoteDevice = null;
			SetStatusText("CONN_DISCONNECTED");
			try
			{
				if (ModulesManager.Manager.CurrentModule != null) ModulesManager.Manager.CurrentModule.OnDisconnect();
			}
			catch (Exception err)
			{
				_form.MessageBoxManaged.ShowException(err);
			}
			if (Disconnected != null) Disconnected(this, EventArgs.Empty);
		}

		protected virtual void OnReconnecting()
		{
			SetStatusText("CONN_RECONNECT");
			if (Reconnecting != null) Reconnecting(this, EventArgs.Empty);
		}

		protected virtual void OnRemoteDeviceChanged()
		{
			if (RemoteDeviceChanged != null) RemoteDeviceChanged(this, EventArgs.Empty);
		}

		protected virtual void OnCurrentFilenameChanged()
		{
			if (CurrentFilenameChanged != null) CurrentFilenameChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// A new plant loads its own module, then takes the stored setup when data acquiring is
		/// permitted or a default setup otherwise. Closing the plant while a module is loaded
		/// resets it to defaults.
		/// </summary>
		protected virtual void OnCurrentPlantChanged()
		{
			if (CurrentPlant != null)
			{
				try
				{
					if (ModulesManager.Manager.LoadModule(CurrentPlant.ModuleInfo) == false) return;
				}
				catch (Exception err)
				{
					_form.MessageBoxManaged.ShowException(err);
					return;
				}
				// LoadSetupFromDatabase checks the same permission again, so both checks must stay
				// in step.
				if (Permissions[Permission.EnableDataAcquiring]) LoadSetupFromDatabase();
				else NewSetup();
				// The module's history list is taken from the plant only with the ViewHistory
				// permission.
				if (Permissions[Permission.ViewHistory]) ModulesManager.Manager.CurrentModule.HistoryList = CurrentPlant.History;
			}
			else if (ModulesManager.Manager.CurrentModule != null) NewSetup();
		}

		protected virtual void OnStatusChanged()
		{
			if (StatusChanged != null) StatusChanged(this, EventArgs.Empty);
		}

		#endregion

		#region Connection management

		/// <summary>
		/// Copied into the connection wizard on every Connect.
		/// </summary>
		public bool ModemEnabled
		{
			set { _modemEnabled = value; }
			get { return _modemEnabled; }
		}

		public bool DatabaseEnabled
		{
			set { _databaseEanabled = value; }
			get { return _databaseEanabled; }
		}

		/// <summary>
		/// Forwarded to the session at once when one exists; otherwise it waits for the Session
		/// setter.
		/// </summary>
		public bool CommandEnabled
		{
			set
			{
				_commandEnabled = value;
				if (Session != null) Session.RemoteAssistanceCommandsEnable = CommandEnabled;
			}
			get { return _commandEnabled; }
		}

		public bool EconnectEnabled
		{
			set { _econnectEnabled = value; }
			get { return _econnectEnabled; }
		}

		public void Connect()
		{
			Connect(null);
		}

		/// <summary>
		/// Repeats the last connection settings, and only while the session is closed. The wizard
		/// is flagged as a reconnect.
		/// </summary>
		public void Reconnect()
		{
			if (Session.Settings == null) return;
			if (Session.IsOpen) return;
			Connect(Session.Settings, true);
		}

		public void Connect(ConnectionSettings settings)
		{
			Connect(settings, false);
		}

		/// <summary>
		/// An open session must first be closed with the user's consent, and a refusal stops the
		/// call. The wizard does the actual opening with the shared Session.
		/// </summary>
		public void Connect(ConnectionSettings settings, bool reconnect)
		{
			if (Session == null) return;
			// Se abbiamo cliccato su connetti e siamo gia' connessi, prima di connetterci ad un altra
			// rete chiedo all'utente se vuole interrompere la connessione.
			if (Disconnect(true) == false) return;
			
			bool canCloseOnError = true;
			// With a plant open the wizard is built with canCloseOnError false.
			if(_plantManager.CurrentPlant != null) 
				canCloseOnError = false;

			ConnectionWizardForm frm = new ConnectionWizardForm(canCloseOnError);
			frm.Permissions = _plantManager.Permissions;
			frm.ModemEnabled = ModemEnabled;
			frm.EconnectEnabled = EconnectEnabled;
			frm.Session = Session;
			frm.Settings = _form.Settings;
			frm.ConnectionSettings = settings;
			frm.ModemProfile = ModemProfile.Empty;
			frm.Reconnect = reconnect;
			StartConnectWizard(frm);
		}

		/// <summary>
		/// Needs the EnableDeviceConnection permission. The form settings are saved before the
		/// modal wizard and reloaded after it closes.
		/// </summary>
		private void StartConnectWizard(ConnectionWizardForm wizard)
		{
			if (CheckPermissions(Permission.EnableDeviceConnection) == false) return;

			_form.Settings.Save();
			wizard.ShowDialog(_form);
			_form.Settings.Reload();
		}

		public bool Disconnect()
		{
			return Disconnect(false);
		}

		/// <summary>
		/// Returns false only when the user answers No or the module cancels the request. The
		/// module's veto is asked for only when a confirmation is requested. A closed session
		/// counts as success, and so does a Session.Disconnect that throws (after its message).
		/// </summary>
		public bool Disconnect(bool askConfirm)
		{
			if (Session.IsOpen == false) return true;
			if (askConfirm)
			{
				if (_form.MessageBoxManaged.ShowMessageFromKey("GEN_DisconnectConfirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return false;
				if (ModulesManager.Manager.CurrentModule != null)
				{
					CancelEventArgs args = new CancelEventArgs();
					ModulesManager.Manager.CurrentModule.OnDisconnectRequest(args);
					if (args.Cancel) return false;
				}
			}
			try
			{
				Session.Disconnect();
			}
			catch (Exception err)
			{
				_form.MessageBoxManaged.ShowException(err);
			}
			return true;
		}

		#endregion

		#region Setup file management

		/// <summary>
		/// Handles the unsaved-changes prompt here, then passes true so the overload does not ask a
		/// second time.
		/// </summary>
		public void LoadSetup()
		{
			if (CheckModifiedSetupSave() == false) return;
			OpenFileDialog dialog = BrowserFileDialogs.CreateLoadSetupDialog(_form.InitialDirectory);
			if (dialog.ShowDialog() != DialogResult.OK) return;
			LoadSetup(dialog.FileName, true);
		}

		/// <summary>
		/// Files ending exactly in ".bin" (an ordinal, case-sensitive match) become the raw data of
		/// a DeviceSetup for the module already loaded. Any other file is parsed as a
		/// FileDeviceSetup, which can convert the setup or load a matching module.
		/// </summary>
		public void LoadSetup(string filename, bool ignoreModifiedSetup)
		{
			if (ignoreModifiedSetup == false && CheckModifiedSetupSave() == false) return;
			try
			{
				FileInfo fileinfo = new FileInfo(filename);
				// Se il file è un bin, può essere caricato anche se il modulo non è caricato, l'unica condizione
				// è che ovviamente il file sia valido e compatibile con il modulo interno che andrà creato.
				if (fileinfo.Extension.Equals(".bin"))
				{
					if (ModulesManager.Manager.CurrentModule == null)
					{
						_form.MessageBoxManaged.ShowMessage("E' necessario caricare prima un modulo compatibile", MessageBoxIcon.Error);
						return;
					}
					FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read);
					byte[] data = new byte[stream.Length];
					stream.Read(data, 0, data.Length);
					stream.Close();
					ModulesManager.Manager.CurrentModule.Setup = new DeviceSetup(data);
					// Raw setups keep no file name, so the next SaveSetup() asks for a path.
					CurrentFilename = String.Empty;
				}
				else
				{
					FileDeviceSetup setup = new FileDeviceSetup(filename);
					// When the loaded module converts the setup, CheckConversion has already
					// installed it. Otherwise the module matching the file's device is loaded, and
					// the file becomes the current filename.
					if (CheckConversion(setup) == false)
					{
						if (ModulesManager.Manager.LoadModule(setup.Device) == false) return;
						ModulesManager.Manager.CurrentModule.Setup = setup;
						CurrentFilename = filename;
					}
				}
			}
			catch (FileNotFoundException)
			{
				_form.MessageBoxManaged.ShowMessageFromKey("EM_FileDoesNotExistError", MessageBoxIcon.Error);
			}
			catch (Exception err)
			{
				ErrorLogManager.LogError(err, "Caricamento setup");
				_form.MessageBoxManaged.ShowMessageFromKey("EM_LoadSetupFileError", MessageBoxButtons.OK, MessageBoxIcon.Error, err.Message);
			}
		}

		/// <summary>
		/// Returns true only when a module is loaded, it can convert from the file's device, the
		/// user agrees and conversion succeeds. A conversion error also returns false, so LoadSetup
		/// falls back to loading the file's own module.
		/// </summary>
		public bool CheckConversion(FileDeviceSetup setup)
		{
			try
			{
				if (ModulesManager.Manager.CurrentModule == null) return false;
				if (ModulesManager.Manager.CurrentModule.IsConversionSupported(setup.Device) == false) return false;
				if (_form.MessageBoxManaged.ShowMessageFromKey("GEN_ConversionConfirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return false;
				ModulesManager.Manager.CurrentModule.Setup = ModulesManager.Manager.CurrentModule.ConvertSetup(setup, setup.Device);
				CurrentFilename = String.Empty;
				return true;
			}
			catch (Exception err)
			{
				_form.MessageBoxManaged.ShowMessageFromKey("EM_ConversionError", MessageBoxButtons.OK, MessageBoxIcon.Error, err.Message);
			}
			return false;
		}

		/// <summary>
		/// Unsaved changes are settled before a loaded module's setup is replaced by its defaults.
		/// </summary>
		public void NewSetup()
		{
			if (CheckModifiedSetupSave() == false) return;
			if (ModulesManager.Manager.CurrentModule == null) return;
			ModulesManager.Manager.CurrentModule.LoadDefaultSetup();
			CurrentFilename = String.Empty;
		}

		/// <summary>
		/// A FileNotFoundException means no user default setup has been saved yet, which is
		/// reported as information.
		/// </summary>
		public void NewUserDefaultSetup()
		{
			if (CheckModifiedSetupSave() == false) return;
			if (ModulesManager.Manager.CurrentModule == null) return;
			try
			{
				ModulesManager.Manager.CurrentModule.LoadUserDefaultSetup();
				CurrentFilename = String.Empty;
			}
			catch (FileNotFoundException)
			{
				_form.MessageBoxManaged.ShowMessageFromKey("EM_NoUserDefaultSetup", MessageBoxIcon.Information);
			}
			catch (Exception err)
			{
				_form.MessageBoxManaged.ShowException(err);
			}
		}

		public void SaveUserDefaultSetup()
		{
			if (ModulesManager.Manager.CurrentModule == null) return;
			if (CheckPermissions(Permission.SaveSetup) == false) return;
			try
			{
				ModulesManager.Manager.CurrentModule.SaveUserDefaultSetup();
			}
			catch (Exception err)
			{
				_form.MessageBoxManaged.ShowException(err);
			}
		}

		/// <summary>
		/// Asks for a path only when no file name is current, for example after a new, raw or
		/// converted setup.
		/// </summary>
		public bool SaveSetup()
		{
			return SaveSetup(String.IsNullOrEmpty(CurrentFilename));
		}

		public bool SaveSetup(bool askPath)
		{
			if (askPath)
			{
				SaveFileDialog dialog = BrowserFileDialogs.CreateSaveSetupDialog(_form.InitialDirectory);
				if (dialog.ShowDialog(_form) != DialogResult.OK) return false;
				return SaveSetup(dialog.FileName);
			}
			return SaveSetup(CurrentFilename);
		}

		public bool SaveSetup(string filePath)
		{
			return SaveSetup(filePath, false);
		}

		/// <summary>
		/// With no module loaded there is nothing to save, so it returns true and callers proceed.
		/// The overwrite prompt appears only when requested. The file name is remembered only when
		/// no plant is open.
		/// </summary>
		public bool SaveSetup(string filePath, bool askOverwrite)
		{
			if (ModulesManager.Manager.CurrentModule == null) return true;
			if (CheckPermissions(Permission.SaveSetup) == false) return false;
			try
			{
				if (File.Exists(filePath))
				{
					if (askOverwrite && _form.MessageBoxManaged.ShowMessageFromKey("GEN_OverwriteConfirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return false;
				}
				ModulesManager.Manager.CurrentModule.SaveSetup(filePath);
				if (CurrentPlant == null) CurrentFilename = filePath;
				return true;
			}
			catch (FileNotFoundException)
			{
				_form.MessageBoxManaged.ShowMessageFromKey("EM_FileDoesNotExistError", MessageBoxIcon.Error);
			}
			catch (Exception err)
			{
				ErrorLogManager.LogError(err, "Salvataggio setup");
				_form.MessageBoxManaged.ShowMessageFromKey("EM_SaveFileError", MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// Validates the module content first. The dialog is prefilled with the setup's default INI
		/// name.
		/// </summary>
		public void SaveForSupervisor()
		{
			if (ModulesManager.Manager.CurrentModule == null) return;
			ModulesManager.Manager.CurrentModule.ValidateContent();
			SaveFileDialog dialog = BrowserFileDialogs.CreateSaveSupervisorIniDialog();
			dialog.FileName = ModulesManager.Manager.CurrentModule.Setup.IniFileDefaultName;
			if (dialog.ShowDialog() != DialogResult.OK) return;
			try
			{
				ModulesManager.Manager.CurrentModule.Setup.SaveINIFile(dialog.FileName);
			}
			catch (Exception err)
			{
				_form.MessageBoxManaged.ShowException(err);
			}
		}

		public void LoadHistory()
		{
			if (CheckPermissions(Permission.ViewHistory) == false) return;
			OpenFileDialog dialog = BrowserFileDialogs.CreateLoadHistoryDialog(_form.InitialDirectory);
			if (dialog.ShowDialog() != DialogResult.OK) return;
			LoadHistory(dialog.FileName);
		}

		/// <summary>
		/// The history file names its device, and the matching module is loaded before the history
		/// is handed to it.
		/// </summary>
		public void LoadHistory(string filename)
		{
			if (CheckPermissions(Permission.ViewHistory) == false) return;
			try
			{
				FileDeviceHistory history = new FileDeviceHistory(filename);
				if (ModulesManager.Manager.LoadModule(history.Device) == false) return;
				ModulesManager.Manager.CurrentModule.LoadHistory(history);
			}
			catch (FileNotFoundException)
			{
				_form.MessageBoxManaged.ShowMessageFromKey("EM_FileDoesNotExistError", MessageBoxIcon.Error);
			}
			catch (Exception err)
			{
				ErrorLogManager.LogError(err, "Caricamento storico");
				_form.MessageBoxManaged.ShowMessageFromKey("EM_LoadHistoryFileError", MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// True means the caller may go on. Yes saves, to the database with a plant open or to a
		/// file otherwise, and returns that save's result. No discards by clearing the modified
		/// flag, and Cancel returns false.
		/// </summary>
		public bool CheckModifiedSetupSave()
		{
			if (ModulesManager.Manager.CurrentModule == null) return true;
			// Content is validated before IsModified is read, so that edits still held in the
			// module are counted as changes.
			ModulesManager.Manager.CurrentModule.ValidateContent();
			if (ModulesManager.Manager.CurrentModule.Setup.IsModified == false) return true;
			DialogResult result = _form.MessageBoxManaged.ShowMessageFromKey("GEN_SetupModified", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			switch (result)
			{
				case DialogResult.Yes:
					if (CurrentPlant != null) return SaveSetupToDatabase();
					else return SaveSetup();
				case DialogResult.No:
					ModulesManager.Manager.CurrentModule.Setup.IsModified = false;
					break;
				default:
					return false;
			}
			return true;
		}
	
		#endregion

		#region Plant management

		/// <summary>
		/// Acts only when the plant's module is the one loaded. Unsaved changes and the permission
		/// are checked before the stored setup replaces the module's one; without a stored setup
		/// the defaults are used.
		/// </summary>
		public void LoadSetupFromDatabase()
		{
			if (CurrentPlant == null) return;
			if (CurrentPlant.ModuleInfo.Equals(ModulesManager.Manager.CurrentModule.Info) == false) return;
			if (CheckModifiedSetupSave() == false) return;
			if (CheckPermissions(Permission.EnableDataAcquiring) == false) return;
			try
			{
				if (CurrentPlant.Setup != null) ModulesManager.Manager.CurrentModule.Setup = CurrentPlant.Setup;
				else NewSetup();
				CurrentFilename = String.Empty;
			}
			catch (Exception err)
			{
				_form.MessageBoxManaged.ShowException(err);
			}
		}

		/// <summary>
		/// Stores the module's validated setup on the plant and clears the modified flag so no
		/// further save prompt appears. Needs EnableDataStoring.
		/// </summary>
		public bool SaveSetupToDatabase()
		{
			if (CurrentPlant == null) return false;
			if (CheckPermissions(Permission.EnableDataStoring) == false) return false;
			try
			{
				ModulesManager.Manager.CurrentModule.ValidateContent();
				CurrentPlant.Setup = ModulesManager.Manager.CurrentModule.Setup;
				ModulesManager.Manager.CurrentModule.Setup.IsModified = false;
			}
			catch (Exception err)
			{
				_form.MessageBoxManaged.ShowException(err);
				return false;
			}
			return true;
		}

		public bool ClosePlant()
		{
			return ClosePlant(false);
		}

		/// <summary>
		/// The save prompt is shown even when forced, but its answer is ignored. A forced close
		/// clears CurrentPlant without calling CloseCurrentPlant on the plant manager.
		/// </summary>
		public bool ClosePlant(bool forceClose)
		{
			if (CurrentPlant == null) return true;
			if (CheckModifiedSetupSave() == false && forceClose == false) return false;
			if (forceClose || _plantManager.CloseCurrentPlant())
			{
				CurrentPlant = null;
				return true;
			}
			return false;
		}

		#endregion

		#region Module management

		public void CloseModule()
		{
			ModulesManager.Manager.CloseCurrentModule();
		}

		/// <summary>
		/// view stays true when no module page is viewable. With a viewable page a refused save
		/// blocks the unload, the disconnect asks for confirmation and the plant close is not
		/// forced. With none viewable all three go ahead unconditionally.
		/// </summary>
		public bool CheckUnloadModule()
		{
			BrowserModule module = ModulesManager.Manager.CurrentModule;
			bool view = true;
			for (int i = 0; module != null && i < module.Pages.Count; i++)
				if (module.Pages[i].Viewable) { view = false; break; }
			if (CheckModifiedSetupSave() == false && view == false) return false;
			// The connection is dropped only if the connected device belongs to this module, and
			// the plant is closed only if it uses this module.
			if (RemoteDevice != null && module != null && RemoteDevice.IsCompatible(module.Info.SupportedDevice) && Disconnect(!view) == false) return false;
			if (CurrentPlant != null && module != null && CurrentPlant.ModuleInfo.Equals(module.Info) && ClosePlant(view) == false) return false;
			return true;
		}

		#endregion

		#region Helper procedures

		/// <summary>
		/// Every status change goes through SessionStatus, so StatusChanged fires for each one.
		/// </summary>
		private void SetStatusText(string key, params object[] arg0)
		{
			SessionStatus = BOLocalization.getInstance().StringManager.GetString(key, arg0);
		}

		private PermissionsData Permissions
		{
			get { return _plantManager.Permissions; }
		}

		/// <summary>
		/// A missing permission shows a warning and returns false. Callers simply stop.
		/// </summary>
		private bool CheckPermissions(Permission permission)
		{
			if (Permissions[permission] == false)
			{
				_form.MessageBoxManaged.ShowMessageFromKey("UM_NO_PERMISSION", MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}

		#endregion

		#region Fields

		public event EventHandler RemoteDeviceChanged;
		public event EventHandler Opened;
		public event EventHandler Connected;
		public event EventHandler Disconnected;
		public event EventHandler Reconnecting;
		public event EventHandler CurrentFilenameChanged;
		public event EventHandler StatusChanged;
		public event EventHandler ProtectedConnectionOn;
		public event EventHandler ProtectedConnectionOff;

		BrowserOne _form;
		MultiDRX.CommunicationSession _session;
		Device _remoteDevice;
		PlantManager _plantManager;
		string _currentSetupFile = String.Empty;

		bool _modemEnabled;
		bool _databaseEanabled;
		bool _commandEnabled;
		bool _econnectEnabled;

		/// <summary>
		/// Starts with the disconnected text, matching a manager created before any session opens.
		/// </summary>
		string _status = BOLocalization.getInstance().StringManager.GetString("CONN_DISCONNECTED");

		#endregion

		#region Session status

		/// <summary>
		/// Each assignment raises StatusChanged, even when the text is unchanged.
		/// </summary>
		public string SessionStatus
		{
			get { return _status; }
			protected set
			{
				_status = value;
				OnStatusChanged();
			}
		}

		#endregion

		#region CurrentFilename

		/// <summary>
		/// Nome completo (path compreso) del setup corrente.
		/// </summary>
		public string CurrentFilename
		{
			// An empty value means the setup has no file, so SaveSetup() will ask for a path.
			get { return _currentSetupFile; }
			set
			{
				_currentSetupFile = value;
				OnCurrentFilenameChanged();
			}
		}

		#endregion

		#region Plant properties

		/// <summary>
		/// Keeps no local copy; reads and writes go straight to the plant manager.
		/// </summary>
		private PlantData CurrentPlant
		{
			get { return _plantManager.CurrentPlant; }
			set { _plantManager.CurrentPlant = value; }
		}

		#endregion
	}
}
