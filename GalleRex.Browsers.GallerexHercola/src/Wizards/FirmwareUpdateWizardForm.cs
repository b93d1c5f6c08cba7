/*
 * A Windows Forms wizard that walks the user through updating device firmware and, optionally,
 * audio data, over a serial connection. The constructor builds a graph of pages, each given this
 * form, and the pages share their work through its properties: package, installer code, session,
 * device, setup manager, serial settings, audio version and language, and update modes. The
 * communication session comes from a hidden control, so InitializeComponent must run before the
 * session is created. Closing the form deletes the package directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.Browsers.Devices;
using GalleRex.Browsers.GallerexHercola.Wizards.FirmwareUpdate;
using GalleRex.Browsers.FirmwareUpdate;
using GalleRex.Browsers.Modules;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.Utilities;

using MultiDRX;
using MultiDRX.Settings;

namespace GalleRex.Browsers.GallerexHercola.Wizards
{
	/// <summary>
	/// Wizard to update firmware in Villeggio.
	/// </summary>
	public class FirmwareUpdateWizardForm : FwUpdateWizardForm, IStringManaged
	{
		#region Constants
		public const string DEFAULT_INSTALLER_CODE = "88888888";
        /// <summary>
        /// Declared as short, so this value cannot go above 32767 without changing the type.
        /// </summary>
        public const short SETUP_TRANSFER_TIMEOUT = 20000;
        public const short SETUP_TRANSFER_TIMEOUT_DEFAULT = 0;		

        public const string EXTENDED_MEM_INFO_HEADER = "===== Villeggio info data =====";
        public const string EXTENDED_MEM_VERSION_HEADER = "Ver=";
        public const string EXTENDED_MEM_LANGUAGE_HEADER = "Lang=";

        public const int COM_PORT_POLLER_TIMEOUT = 15;
        public const uint BOOTLOADER_CLASS = 80u;
        #endregion

		#region Static properties
		/// <summary>
		/// Static so it can be passed to the base constructor before any instance field exists.
		/// </summary>
		public static string ArchiveName
		{
			get { return "Hercola"; }
		}
		#endregion

		#region Members
		private System.ComponentModel.IContainer components;
        private MultiDRX.CommunicationControl communicationControl;
        private DeviceUpdateMode _updateMode;
        private AudioUpdateMode _audioUpdateMode;
        /// <summary>
        /// Created up front so OnClosed has a package to clean up even if no firmware was ever
        /// selected.
        /// </summary>
        private FirmwareUpdatePackage _updatePackage = new FirmwareUpdatePackage();
		/// <summary>
		/// Holds the default constant until a wizard page assigns the code the user entered.
		/// </summary>
		private string _installerCode = DEFAULT_INSTALLER_CODE;
		private CommunicationSession _session;
		private bool _connected = false;
		private Device _device;
        private FirmwareUpdateSetupManager _deviceSetup;

		/// <summary>
		/// Created up front so IsComPortReady can read COMPort before any page has filled in
		/// settings.
		/// </summary>
		private SerialSettings _connectionSettings = new SerialSettings();	

		private VersionData _audioVersion;
        private string _audioLang = string.Empty;

        private SerialPortsDetector _serialPortsDetector;
		#endregion

		#region Constructors
		/// <summary>
		/// Each page gets this form so it can read and write the shared state below. Pages given
		/// two successors are branch points: the update-settings page leads either to the
		/// audio-settings page or straight to the version summary, and the firmware-update page
		/// leads either to the audio-update pages or straight to completion.
		/// </summary>
		public FirmwareUpdateWizardForm(BrowserModule module) : base(module, ArchiveName)
		{
			InitializeComponent();

			WizardPage selectFwPage = new SelectFwPage(this);
			ProgressPage checkPackagePage = new CheckPackagePage(this);
			WizardPage getInstallerCodePage = new GetInstallerCodePage(this);
			WizardPage getUpdateSettingPage = new GetUpdateSettingPage(this);
			WizardPage getAudioUpdateSettingPage = new GetAudioUpdateSettingPage(this);
			ProgressPage getSetupPage = new GetSetupPage(this);
			WizardPage versionSummaryPage = new VersionSummaryPage(this);
			WizardPage setUnitForFwUpdatePage = new SetUnitForFwUpdatePage(this);
			ProgressPage performUpdatePage = new PerformUpdatePage(this);
			WizardPage setUnitForAudioUpdatePage = new SetUnitForAudioUpdatePage(this);
			ProgressPage performAudioUpdatePage = new PerformAudioUpdatePage(this);
			WizardPage updateCompletedPage = new UpdateCompletedPage(this);

			selectFwPage.AddNextPage(new WizardPage[] { checkPackagePage });
			checkPackagePage.AddNextPage(new WizardPage[] { getInstallerCodePage });
			getInstallerCodePage.AddNextPage(new WizardPage[] { getUpdateSettingPage });
			getUpdateSettingPage.AddNextPage(new WizardPage[] { getAudioUpdateSettingPage });
			getUpdateSettingPage.AddNextPage(new WizardPage[] { versionSummaryPage });
			getAudioUpdateSettingPage.AddNextPage(new WizardPage[] { getSetupPage });
			getSetupPage.AddNextPage(new WizardPage[] { versionSummaryPage });
			versionSummaryPage.AddNextPage(new WizardPage[] { setUnitForFwUpdatePage });
			setUnitForFwUpdatePage.AddNextPage(new WizardPage[] { performUpdatePage });
			performUpdatePage.AddNextPage(new WizardPage[] { setUnitForAudioUpdatePage });
			performUpdatePage.AddNextPage(new WizardPage[] { updateCompletedPage });
			setUnitForAudioUpdatePage.AddNextPage(new WizardPage[] { performAudioUpdatePage });
			performAudioUpdatePage.AddNextPage(new WizardPage[] { updateCompletedPage });

            communicationControl.SetKey("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX-XXXX");
			// communicationControl only exists after InitializeComponent, so this call must stay
			// below it.
			_session = this.communicationControl.CreateSession();
            
            // The factory-default file depends on the current language, which comes from the
            // shared StringManager.
            DeviceSetup = new FirmwareUpdateSetupManager(module.Info.GetFactoryDefaultFileName(this.StringManager.LanguageID));

            this.SerialPortsDetector = new SerialPortsDetector(this);
            this.SerialPortsDetector.MaxInterval = COM_PORT_POLLER_TIMEOUT;
                            
            // Runs last so the localized text reaches every control created above.
            this.StringManager.SetControlText(this);
        }		
		#endregion

		#region Properties
		public FirmwareUpdatePackage UpdatePackage
		{
			get
			{
				return _updatePackage;
			}
			set
			{
				_updatePackage = value;
			}
		}

		public string InstallerCode
		{
			get
			{
				return _installerCode; 
			}
			set
			{
				_installerCode = value;
			}
		}

		public CommunicationSession Session
		{
			get { return _session; }
			set { _session = value; }
		}

		public bool Connected
		{
			get
			{
				return _connected;
			}
			set
			{
				_connected = value;
			}
		}

		public Device Device
		{
			get
			{
				return _device;
			}
			set
			{
				_device = value; 
			}
		}

        public FirmwareUpdateSetupManager DeviceSetup
		{ 
			get
            {
                return this._deviceSetup;
            }
			set
            {
                this._deviceSetup = value;
            }
		}

		public VersionData AudioVersion
		{
			get
			{
				return _audioVersion;
			}
			set
			{
				_audioVersion = value;
			}
		}

        public string AudioLang
		{
			get
			{
                return this._audioLang;
			}
			set
			{
                this._audioLang = value;			
			}
		}

		public SerialSettings ConnectionSettings
		{
			get
			{
				return _connectionSettings;
			}

			set
			{
				_connectionSettings = value;
			}
		}

        /// <summary>
        /// True only if a port is configured and the system currently lists it. For example, a
        /// configured "COM3" whose adapter has been unplugged gives false. List.Contains uses
        /// ordinal, case-sensitive string equality.
        /// </summary>
        public bool IsComPortReady
        {
            get
            {
                string port = this.ConnectionSettings.COMPort;
                if (string.IsNullOrEmpty(port))
                    return false;

                List<string> serialPorts = SerialSettings.GetSystemSerialPorts();
                if (!serialPorts.Contains(port))
                    return false;

                return true;
            }
        }
                
        public DeviceUpdateMode UpdateMode
		{
            get { return this._updateMode; }
            set { this._updateMode = value; }
		}

        public AudioUpdateMode AudioUpdateMode
		{
            get { return this._audioUpdateMode; }
            set { this._audioUpdateMode = value; }
		}

        public SerialPortsDetector SerialPortsDetector
        {
            get { return this._serialPortsDetector; }
            set { this._serialPortsDetector = value; }
        }
		#endregion

		#region Methods
		/// <summary>
		/// components is never assigned in InitializeComponent, so the null check keeps disposal
		/// from failing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The communication control is only a hidden host for the session. It is placed at child
		/// index 0, the front of the z-order.
		/// </summary>
		private void InitializeComponent()
        {
            this.communicationControl = new MultiDRX.CommunicationControl();
            this.SuspendLayout();
            // 
            // communicationControl
            // 
            this.communicationControl.Location = new System.Drawing.Point(123, 323);
            this.communicationControl.Name = "communicationControl";
            this.communicationControl.Size = new System.Drawing.Size(39, 39);
            this.communicationControl.TabIndex = 18;
            this.communicationControl.Visible = false;
            // 
            // FirmwareUpdateWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(547, 387);
            this.Controls.Add(this.communicationControl);
            this.Name = "FirmwareUpdateWizardForm";
            this.Tag = "FirmwareUpdateWizardForm";
            this.Controls.SetChildIndex(this.communicationControl, 0);
            this.ResumeLayout(false);

        }

		/// <summary>
		/// Runs on every close, whether or not an update finished, so extracted package files are
		/// not left behind. It runs before base.OnClosed.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			UpdatePackage.DeletePackageDir();

			base.OnClosed(e);
		}
		#endregion

		#region IStringManaged Members
		/// <summary>
		/// Read from a shared singleton, so every wizard instance uses the same strings and
		/// language ID.
		/// </summary>
		public StringManager StringManager
		{
			get
			{
				return HercolaLocalization.getInstance().StringManager;
			}
		}
		#endregion
	}
}
