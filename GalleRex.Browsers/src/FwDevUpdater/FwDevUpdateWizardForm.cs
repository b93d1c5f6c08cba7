/*
 * Wizard form for updating device firmware that keeps the state the update needs: the target 485
 * device, its version strings, a list of firmware records, the update route and the serial
 * settings. The route defaults to the 485 bus, and both version strings start as "--" until
 * assigned. The communication session is created on the first read of Session from the control
 * passed to the constructor, and it is reused after that. Closing the form disconnects and aborts
 * that session and then drops it, so a later read of Session would create a new one.
 */
using System;
using System.Collections.Generic;


namespace GalleRex.Browsers.FwDevUpdater
{
	/// <summary>
	/// Form di procedura guidata per l'aggiornamento del firmware dei dispositivi (900)
	/// </summary>
	public class FwDevUpdateWizardForm : GalleRex.Browsers.FirmwareUpdate.FwUpdateWizardForm
	{
		/*---------------------------------*/
		#region ● COSTRUTTORE (Constructor)

		/// <summary>
		/// Costruttore della classe.
		/// </summary>
		/// <param name="module">Il modulo (centrale) a cui fa riferimento il wizard.</param>
		public FwDevUpdateWizardForm(Modules.BrowserModule module, MultiDRX.CommunicationControl communicationControl)  
			: base(module, string.Empty)
		{
			// Kept only so that Session can create the session lazily; nothing is opened here.
			_communicationControl = communicationControl;
		}

		#endregion
		/*---------------------------------*/
		#region ● PROPRIETA' (Properties)

		public FwDevUpdatePackage UpdatePackage
		{
			get { return _updatePackage; }
		}

		public MultiDRX.Devices485.IDeviceUpdatable Device485
		{
			get { return _upDevice; }
			set { _upDevice = value; }
		}

		public string DeviceVersion
		{
			get { return _deviceVersion; }
			set { _deviceVersion = value; }
		}

		public string BootloaderVersion
		{
			get { return _bootloaderVersion; }
			set { _bootloaderVersion = value; }
		}

		public List<DeviceFirmwareInformation> FirmwareInformation
		{
			get { return _firmwareInformation; }
			set { _firmwareInformation = value; }
		}

		public bool IsComPortReady
		{
			get
			{
				// Reads the port from whatever ConnectionSettings holds at this moment, so
				// replacing the settings object changes the answer.
				string selectedCOM = this.ConnectionSettings.COMPort;
				/* Verifico un valore */
				if (string.IsNullOrEmpty(selectedCOM)) { return false; }

				/* La COM selezionata esite ancora nella lista delle disponibili? */
				List<string> listCOM = MultiDRX.Settings.SerialSettings.GetSystemSerialPorts();
				// The system port list is read again on every call, so a port that disappears
				// after being chosen makes this false.
				if (!listCOM.Contains(selectedCOM)) { return false; }

				return true;
			}
		}

		public FimrwareDevUpdateTypeEnum UpdateType
		{
			get { return _updateType; }
			set { _updateType = value; }
		}

		public MultiDRX.Settings.SerialSettings ConnectionSettings
		{
			get { return _connectionSettings; }
			set { _connectionSettings = value; }
		}

		public SerialPortsDetector SerialPortsDetector
		{
			get { return _serialPortsDetector; }
			set { _serialPortsDetector = value; }
		}

		public MultiDRX.CommunicationSession Session
		{
			get
			{
				if (_session == null)
				{
					_session = _communicationControl.CreateSession();
				}
				return _session;
			}
		}

		#endregion
		/*---------------------------------*/
		#region ● VARIABILI (Variables)

		private List<DeviceFirmwareInformation> _firmwareInformation = null;
		private SerialPortsDetector _serialPortsDetector = null;
		private MultiDRX.CommunicationControl _communicationControl = null;
		private MultiDRX.CommunicationSession _session;
		private MultiDRX.Devices485.IDeviceUpdatable _upDevice = null;
		private FwDevUpdatePackage _updatePackage = new FwDevUpdatePackage();
		/// <summary>
		/// Placeholder value until a real version string is assigned.
		/// </summary>
		private string _deviceVersion = "--";
		private string _bootloaderVersion = "--";
		private FimrwareDevUpdateTypeEnum _updateType = FimrwareDevUpdateTypeEnum.UpdateByBus485;
		private MultiDRX.Settings.SerialSettings _connectionSettings = new MultiDRX.Settings.SerialSettings();

		#endregion
		/*---------------------------------*/
		#region ● METODI (Methods)

		protected override void OnClosed(EventArgs e)
		{
			if (_session != null)
			{
				// Errors from Disconnect or Abort are swallowed, so the session is still dropped
				// and base.OnClosed still runs.
				try
				{
					_session.Disconnect();
					_session.Abort();
				}
				catch { }

				_session = null;
			}

			base.OnClosed(e);
		}

		#endregion
		/*---------------------------------*/
	}
}
