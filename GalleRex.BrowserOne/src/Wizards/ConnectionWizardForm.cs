/*
 * Wizard that collects connection settings and opens a session with them. The constructor builds
 * the page graph. The serial, TCP/IP and GallerexConnect pages each lead straight to the
 * connection page. The modem profile page branches to modem settings or live settings, and both of
 * those also end at the connection page. The pages share state through this form's properties:
 * Settings holds the persisted values, ConnectionSettings holds the current choice, and
 * Permissions can hide the modem and econnect options. Settings must be assigned before
 * ConnectionType or ConnectionSettings are used, because both write into it. On start, preset
 * settings make the wizard skip ahead past pages whose values are already known.
 */
using System;
using System.Windows.Forms;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.PlantManagement.Users;
using GalleRex.BrowserOne.Wizards.Connect;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using MultiDRX;

namespace GalleRex.BrowserOne.Wizards
{
	internal partial class ConnectionWizardForm : WizardForm, IStringManaged
	{
		private GalleRex.BrowserOne.Properties.Settings _settings;
		private CommunicationSession _session;
		private MultiDRX.Settings.ConnectionSettings _connSettings;
		private bool _modemEnabled;
		private bool _econnectEnabled;
		private ModemProfile _modemProfile;
		private PermissionsData _permissions;
		private bool _reconnect;
		private ConnectionTypePage _startPage;
		private bool _allowGSM = true;
		private bool _enableLastSettings = true;

		public ConnectionWizardForm(bool enableLastSettings)
		{
			InitializeComponent();

			_enableLastSettings = enableLastSettings;

			_startPage = new ConnectionTypePage(this, enableLastSettings);
			WizardPage serialPage = new SerialSettingsPage(this);
			WizardPage tcpIpPage = new TcpIpSettingsPage(this);
			WizardPage connectPage = new GallerexConnectSettingsPage(this);
			WizardPage modemProfilePage = new ModemProfilePage(this);
			WizardPage modemSettingsPage = new ModemSettingsPage(this);
			WizardPage liveSettingsPage = new LiveSettingsPage(this);
			WizardPage connectionPage = new ConnectionPage(this);

			// The start page gets five successor entries in this order, and modemProfilePage
			// appears twice.
			_startPage.AddNextPage(new WizardPage[] { serialPage });
			_startPage.AddNextPage(new WizardPage[] { tcpIpPage });
			_startPage.AddNextPage(new WizardPage[] { modemProfilePage });
			_startPage.AddNextPage(new WizardPage[] { modemProfilePage });
			_startPage.AddNextPage(new WizardPage[] { connectPage });

			serialPage.AddNextPage(new WizardPage[] { connectionPage });
			tcpIpPage.AddNextPage(new WizardPage[] { connectionPage });
			connectPage.AddNextPage(new WizardPage[] { connectionPage });

			modemProfilePage.AddNextPage(new WizardPage[] { modemSettingsPage });
			modemProfilePage.AddNextPage(new WizardPage[] { liveSettingsPage });

			modemSettingsPage.AddNextPage(new WizardPage[] { connectionPage });
			liveSettingsPage.AddNextPage(new WizardPage[] { connectionPage });

			StringManager.SetControlText(this);
		}

		public bool SaveLastSettings
		{
			get { return _startPage.SaveLastSettings; }
		}

		public bool EnableLastSettings
		{
			get { return _enableLastSettings; }
		}

		/// <summary>
		/// The value is stored in the persisted Settings, so Settings must be non-null before this
		/// is read or written.
		/// </summary>
		public int ConnectionType
		{
			get { return Settings.LastConnectionType; }
			set { Settings.LastConnectionType = value; }
		}

		public bool ModemEnabled
		{
			// If a permission set is loaded and it lacks EnableCommunicatorConnection, the result
			// is false whatever the stored flag says. If no permissions are loaded, the stored
			// flag is returned.
			get
			{
				if (Permissions != null && !Permissions[Permission.EnableCommunicatorConnection])
				{
					return false;
				}
				return _modemEnabled;
			}
			set { _modemEnabled = value; }
		}

		public bool EconnectEnabled
		{
			// This uses the same permission rule as ModemEnabled.
			get
			{
				if (Permissions != null && !Permissions[Permission.EnableCommunicatorConnection])
				{
					return false;
				}
				return _econnectEnabled;
			}
			set { _econnectEnabled = value; }
		}

		public GalleRex.BrowserOne.Properties.Settings Settings
		{
			get { return _settings; }
			// Assigning Settings also sets the start page's save option. That option copies
			// Settings.SaveLastSettings only when last settings are enabled, and is forced to
			// false otherwise.
			set
			{
				_settings = value;
				if (_enableLastSettings)
				{
					_startPage.SaveLastSettings = _settings.SaveLastSettings;
				}
				else
				{
					_startPage.SaveLastSettings = false;
				}
			}
		}

		public CommunicationSession Session
		{
			get { return _session; }
			set { _session = value; }
		}

		public PermissionsData Permissions
		{
			get { return _permissions; }
			set { _permissions = value; }
		}

		public MultiDRX.Settings.ConnectionSettings ConnectionSettings
		{
			get { return _connSettings; }
			set
			{
				// A non-null value also records its Type as an int in Settings.LastConnectionType.
				// A null value leaves that record unchanged.
				_connSettings = value;
				if (ConnectionSettings != null)
				{
					ConnectionType = (int)ConnectionSettings.Type;
				}
			}
		}

		public ModemProfile ModemProfile
		{
			get { return _modemProfile; }
			set { _modemProfile = value; }
		}

		public ModemProfile DefaultProfile { get; set; }

		public bool AllowGSM
		{
			get { return _allowGSM; }
			set { _allowGSM = value; }
		}

		public bool Reconnect
		{
			get { return _reconnect; }
			set { _reconnect = value; }
		}

		protected override void OnWizardFormStarted()
		{
			base.OnWizardFormStarted();

			if (ConnectionSettings != null)
			{
				// Serial, TcpIp and GallerexConnect move forward one page. Modem and Gsm move
				// forward two, because their branch has an extra profile page. Any other type
				// stays on the start page.
				switch (ConnectionSettings.Type)
				{
					case MultiDRX.Settings.ConnectionType.Serial:
					case MultiDRX.Settings.ConnectionType.TcpIp:
					case MultiDRX.Settings.ConnectionType.GallerexConnect:
						MoveNext();
						break;
					case MultiDRX.Settings.ConnectionType.Modem:
					case MultiDRX.Settings.ConnectionType.Gsm:
						MoveNext();
						MoveNext();
						break;
				}
			}

			// This advances one more page, after any skipping above.
			if (Reconnect)
			{
				MoveNext();
			}
		}

		public void Connect()
		{
			// Session and ConnectionSettings must both be set; the settings chosen in the wizard
			// are passed to the session.
			Session.Connect(ConnectionSettings);
		}

		public StringManager StringManager
		{
			get
			{
				return BOLocalization.getInstance().StringManager;
			}
		}
	}
}
