/*
 * Edits an MDvr485Page setup and moves its bytes to and from an RS485 DVR interface board, along
 * one of two paths chosen in the constructor. When a browser module is given, the form runs in
 * NormalMode over the module's session. It uses a table of MDvr objects, one per bus address, to
 * read and write the EPROM and to step through addresses looking for a board that answers. Without
 * a module, it runs StandAlone over a CommunicationSession built from the given
 * CommunicationControl and the serial settings panel. Every request is asynchronous: a button
 * starts WaitThread and issues the call, and a completion handler stops it, loads data into the
 * page or shows an error, and puts the firmware version in the title.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using MultiDRX;
using MultiDRX.Devices485.Devices;
using MultiDRX.Devices485.Commands;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Bindings;
using GalleRex.Localization;
using GalleRex.Browsers.Config;


namespace GalleRex.Browsers.Forms
{
	/// <summary>
	/// Status decides which path the read and write buttons take: the per-address device table or
	/// the direct session.
	/// </summary>
	public class MDvr485FormPanel : Form, IStringManaged
	{
		#region Constants

		/// <summary>
		/// Highest address the search cycle visits. The table holds MAX_DEVICES + 1 entries, so
		/// index MAX_DEVICES (address 254) also exists, and the first NormalMode read or write
		/// always targets that entry.
		/// </summary>
		const int MAX_DEVICES = 253;

		#endregion // Constants

		#region Fields

		private IContainer components;
		private GroupBox groupBox1;
		private Button btnWriteConfig;
		private Button btnReadConfig;
		private MDvr485Page mDvr485Page1;
		private Button btnDefaultConfig;
		private PictureBox pictureBox1;
		private Button btnSearchNext;
		private MultiDRX.Controls.SerialSettingsControl serialSettingsControl;
		private Panel pnlDirectConnection;
		private Button btnPanelDisconnect;
		private Button btnPanelConnect;
		private Panel pnlSearchDevice;

		private string _version = string.Empty;
		/// <summary>
		/// Index i holds the device at address i + 1. It is built only when a module is given, so
		/// it stays null in StandAlone mode.
		/// </summary>
		private MDvr[] _devices;

		/// <summary>
		/// Created only in StandAlone mode by InitDirectCommunication; it stays null when a module
		/// is used.
		/// </summary>
		private CommunicationSession _session;
		/// <summary>
		/// Set by the search callback or by cancel to release the polling loop in StartSearch;
		/// _endSearchDeviceResultOk then tells whether a board answered.
		/// </summary>
		private bool _endSearchDevice;
		private bool _endSearchDeviceResultOk;
		/// <summary>
		/// Index the current search began at; stepping stops when it comes back to this index.
		/// </summary>
		private int _startSearchAddressIndex;
		private MDvr485FormPanelStatus _status;
		#endregion // Fields
		#region Overrides

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion // Overrides

		#region Designer

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDvr485FormPanel));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pnlSearchDevice = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnSearchNext = new System.Windows.Forms.Button();
			this.btnDefaultConfig = new System.Windows.Forms.Button();
			this.btnWriteConfig = new System.Windows.Forms.Button();
			this.btnReadConfig = new System.Windows.Forms.Button();
			this.serialSettingsControl = new MultiDRX.Controls.SerialSettingsControl();
			this.pnlDirectConnection = new System.Windows.Forms.Panel();
			this.btnPanelDisconnect = new System.Windows.Forms.Button();
			this.btnPanelConnect = new System.Windows.Forms.Button();
			this.mDvr485Page1 = new GalleRex.Browsers.Modules.Pages.MDvr485Page();
			this.groupBox1.SuspendLayout();
			this.pnlSearchDevice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pnlDirectConnection.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox1.Controls.Add(this.pnlSearchDevice);
			this.groupBox1.Controls.Add(this.btnDefaultConfig);
			this.groupBox1.Controls.Add(this.btnWriteConfig);
			this.groupBox1.Controls.Add(this.btnReadConfig);
			this.groupBox1.Location = new System.Drawing.Point(28, 595);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(932, 67);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// pnlSearchDevice
			// 
			this.pnlSearchDevice.Controls.Add(this.pictureBox1);
			this.pnlSearchDevice.Controls.Add(this.btnSearchNext);
			this.pnlSearchDevice.Location = new System.Drawing.Point(728, 16);
			this.pnlSearchDevice.Name = "pnlSearchDevice";
			this.pnlSearchDevice.Size = new System.Drawing.Size(185, 41);
			this.pnlSearchDevice.TabIndex = 17;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::GalleRex.Browsers.Properties.Resources.detect;
			this.pictureBox1.Location = new System.Drawing.Point(144, 5);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 16;
			this.pictureBox1.TabStop = false;
			// 
			// btnSearchNext
			// 
			this.btnSearchNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSearchNext.Location = new System.Drawing.Point(10, 5);
			this.btnSearchNext.Name = "btnSearchNext";
			this.btnSearchNext.Size = new System.Drawing.Size(121, 31);
			this.btnSearchNext.TabIndex = 15;
			this.btnSearchNext.Tag = "btnSearchNext";
			this.btnSearchNext.Text = "Trova successivo";
			this.btnSearchNext.UseVisualStyleBackColor = true;
			this.btnSearchNext.Click += new System.EventHandler(this.btnSearchNext_Click);
			// 
			// btnDefaultConfig
			// 
			this.btnDefaultConfig.Location = new System.Drawing.Point(31, 21);
			this.btnDefaultConfig.Name = "btnDefaultConfig";
			this.btnDefaultConfig.Size = new System.Drawing.Size(181, 31);
			this.btnDefaultConfig.TabIndex = 2;
			this.btnDefaultConfig.Tag = "MDVR485_DefaultConfig";
			this.btnDefaultConfig.Text = "Carica Default";
			this.btnDefaultConfig.UseVisualStyleBackColor = true;
			this.btnDefaultConfig.Click += new System.EventHandler(this.btnDefaultConfig_Click);
			// 
			// btnWriteConfig
			// 
			this.btnWriteConfig.Location = new System.Drawing.Point(405, 21);
			this.btnWriteConfig.Name = "btnWriteConfig";
			this.btnWriteConfig.Size = new System.Drawing.Size(181, 31);
			this.btnWriteConfig.TabIndex = 1;
			this.btnWriteConfig.Tag = "MDVR485_WriteConfig";
			this.btnWriteConfig.Text = "Scrivi Configurazione";
			this.btnWriteConfig.UseVisualStyleBackColor = true;
			this.btnWriteConfig.Click += new System.EventHandler(this.btnWriteConfig_Click);
			// 
			// btnReadConfig
			// 
			this.btnReadConfig.Location = new System.Drawing.Point(218, 21);
			this.btnReadConfig.Name = "btnReadConfig";
			this.btnReadConfig.Size = new System.Drawing.Size(181, 31);
			this.btnReadConfig.TabIndex = 0;
			this.btnReadConfig.Tag = "MDVR485_ReadConfig";
			this.btnReadConfig.Text = "Leggi Configurazione";
			this.btnReadConfig.UseVisualStyleBackColor = true;
			this.btnReadConfig.Click += new System.EventHandler(this.btnReadConfig_Click);
			// 
			// serialSettingsControl
			// 
			this.serialSettingsControl.BackColor = System.Drawing.Color.Transparent;
			this.serialSettingsControl.Location = new System.Drawing.Point(7, 6);
			this.serialSettingsControl.Name = "serialSettingsControl";
			this.serialSettingsControl.ShowAdvancedButton = false;
			this.serialSettingsControl.SimpleMode = true;
			this.serialSettingsControl.Size = new System.Drawing.Size(395, 56);
			this.serialSettingsControl.TabIndex = 24;
			// 
			// pnlDirectConnection
			// 
			this.pnlDirectConnection.Controls.Add(this.btnPanelDisconnect);
			this.pnlDirectConnection.Controls.Add(this.btnPanelConnect);
			this.pnlDirectConnection.Controls.Add(this.serialSettingsControl);
			this.pnlDirectConnection.Location = new System.Drawing.Point(14, 10);
			this.pnlDirectConnection.Name = "pnlDirectConnection";
			this.pnlDirectConnection.Size = new System.Drawing.Size(413, 113);
			this.pnlDirectConnection.TabIndex = 25;
			// 
			// btnPanelDisconnect
			// 
			this.btnPanelDisconnect.Location = new System.Drawing.Point(309, 70);
			this.btnPanelDisconnect.Name = "btnPanelDisconnect";
			this.btnPanelDisconnect.Size = new System.Drawing.Size(90, 23);
			this.btnPanelDisconnect.TabIndex = 27;
			this.btnPanelDisconnect.Tag = "MDVR485_Disconnect";
			this.btnPanelDisconnect.Text = "Disconnetti";
			this.btnPanelDisconnect.UseVisualStyleBackColor = true;
			this.btnPanelDisconnect.Visible = false;
			this.btnPanelDisconnect.Click += new System.EventHandler(this.btnPanelDisconnect_Click);
			// 
			// btnPanelConnect
			// 
			this.btnPanelConnect.Location = new System.Drawing.Point(309, 70);
			this.btnPanelConnect.Name = "btnPanelConnect";
			this.btnPanelConnect.Size = new System.Drawing.Size(90, 23);
			this.btnPanelConnect.TabIndex = 26;
			this.btnPanelConnect.Tag = "MDVR485_Connect";
			this.btnPanelConnect.Text = "Connetti";
			this.btnPanelConnect.UseVisualStyleBackColor = true;
			this.btnPanelConnect.Click += new System.EventHandler(this.btnPanelConnect_Click);
			// 
			// mDvr485Page1
			// 
			this.mDvr485Page1.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mDvr485Page1.DirectConnection = false;
			this.mDvr485Page1.HighlightColor = System.Drawing.Color.Orange;
			this.mDvr485Page1.Image = null;
			this.mDvr485Page1.Location = new System.Drawing.Point(12, 12);
			this.mDvr485Page1.Margin = new System.Windows.Forms.Padding(0);
			this.mDvr485Page1.Module = null;
			this.mDvr485Page1.Name = "mDvr485Page1";
			this.mDvr485Page1.Setup = null;
			this.mDvr485Page1.Size = new System.Drawing.Size(960, 568);
			this.mDvr485Page1.TabIndex = 1;
			this.mDvr485Page1.UserCanEdit = true;
			this.mDvr485Page1.UserCanView = true;
			// 
			// MDvr485FormPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(984, 671);
			this.Controls.Add(this.pnlDirectConnection);
			this.Controls.Add(this.mDvr485Page1);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1000, 710);
			this.Name = "MDvr485FormPanel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Scheda interfacciamento DVR";
			this.groupBox1.ResumeLayout(false);
			this.pnlSearchDevice.ResumeLayout(false);
			this.pnlSearchDevice.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pnlDirectConnection.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion // Designer

		#region Constructors

		/// <summary>
		/// The module decides the mode: with one, the device table is built on its session; without
		/// one, the direct connection panel and session are set up instead.
		/// </summary>
		public MDvr485FormPanel(BrowserModule module, byte[] setup, string version, CommunicationControl communicationControl)
			: this()
		{
			if (module != null)
			{
				Status = MDvr485FormPanelStatus.NormalMode;

				mDvr485Page1.DirectConnection = false;
				pnlDirectConnection.Visible = false;
				pnlSearchDevice.Visible = true;

				// 254 entries for addresses 1 to 254, all sharing the module's session.
				_devices = new MDvr[MAX_DEVICES + 1];
				for (uint i = 0; i < _devices.Length; i++)
				{
					_devices[i] = new MDvr(i + 1);
					_devices[i].Session = module.Session;
				}

				mDvr485Page1.Module = module;
			}
			else
			{
				Status = MDvr485FormPanelStatus.StandAlone;

				mDvr485Page1.DirectConnection = true;
				pnlDirectConnection.Visible = true;
				pnlSearchDevice.Visible = false;

				InitDirectCommunication(communicationControl);
			}

			if (setup == null)
			{
				// With no setup bytes, the page starts from the stored default for the product
				// name MDDVR485.
				mDvr485Page1.Setup = new MDvr485Setup(Settings.Default.Device485Setups.GetDefaultSetupByProductName("MDDVR485"));
			}
			else
			{
				mDvr485Page1.Setup = new MDvr485Setup(setup);
			}

			_version = version;
			Text = StringManager.GetString("MD485_Title");
			// An empty version leaves the plain localized title.
			if (_version != string.Empty)
			{
				Text += " [" + _version + "]";
			}
		}
		/// <summary>
		/// Builds the controls and then applies localized texts, so the texts set in the designer
		/// are replaced.
		/// </summary>
		public MDvr485FormPanel()
		{
			InitializeComponent();
			StringManager.SetControlText(this);
		}

		#endregion // Constructors

		#region Properties

		public byte[] Setup
		{
			// The bytes GetBytes returns for the range 0, 1300 of the page's current setup,
			// including any edits made in the page.
			get { return mDvr485Page1.Setup.GetBytes(0, 1300); }
		}
		public string Version
		{
			get { return _version; }
			protected set { _version = value; }
		}

		private MDvr485FormPanelStatus Status
		{
			get { return _status; }
			set
			{
				// Setting the same value is a no-op; there are no other side effects.
				if (value == _status)
					return;

				_status = value;
			}
		}

		#endregion // Properties


		#region Methods

		void ManageVersion(string description, short major, short minor, short revision, short build)
		{
			_version = description +
				" (v" + (int)major +
				"." + (int)minor +
				"." + (int)revision +
				"." + (int)build + ")";
			Text += " [" + _version + "]";
		}

		void StartReadConfig()
		{
			WaitThread.Start();
			WaitThread.CustomMessage = BSLocalization.getInstance().StringManager.GetString("MDVR485_StartReadConfig");

			// prima volta lo lascio come era
			Status = MDvr485FormPanelStatus.InstallingMode;
			// Address 254 is tried first in InstallingMode; if that read fails,
			// _device_EPROMReadCompleted retries once at the address held in the setup.
			int index = MAX_DEVICES;
			_devices[index].ReadFirmwareVersionCompleted += new EventHandler<FirmwareVersionEventArgs>(_device_ReadFirmwareVersionCompleted);
			_devices[index].EPROMReadCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMReadCompleted);
			_devices[index].ReadEprom();
		}

		/// <summary>
		/// Blocks the UI thread in a DoEvents loop until a board answers or the user cancels, then
		/// reads its configuration on success or shows a warning otherwise.
		/// </summary>
		private void StartSearch(bool incrementStartAddress)
		{
			WaitThread.OnCancel += new EventHandler(WaitThread_OnCancel);
			WaitThread.Start();
			WaitThread.CancelButtonVisible = true;
			WaitThread.CustomMessage = BSLocalization.getInstance().StringManager.GetString("MDVR485_WaitSearch");

			_endSearchDevice = false;
			if (incrementStartAddress)
			{
				// Stepping first makes "search next" skip the board that was last found.
				mDvr485Page1.Setup.MDDVR485Address.Value = GetMdvr485PageNextAddress();
			}

			_startSearchAddressIndex = mDvr485Page1.Setup.MDDVR485Address.Value - 1;
			MDvr dvr = _devices[_startSearchAddressIndex];
			dvr.ReadFirmwareVersionCompleted += new EventHandler<FirmwareVersionEventArgs>(deviceSearch_ReadFirmwareVersionCompleted);
			dvr.ReadFirmwareVersion();

			// The firmware callbacks and cancel arrive through the pumped messages, and they set
			// _endSearchDevice.
			while (!_endSearchDevice)
			{
				System.Threading.Thread.Sleep(100);
				Application.DoEvents();
			}

			// The handler is detached here as well, because WaitThread_OnCancel only detaches
			// itself when cancel is pressed.
			WaitThread.OnCancel -= new EventHandler(WaitThread_OnCancel);
			WaitThread.Stop();
			WaitThread.Kill();

			if (_endSearchDeviceResultOk)
			{
				StartReadConfig();
			}
			else
			{
				MessageBox.Show(StringManager.GetString("MDVR485_DeviceNotFoundMessage"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// controllo se va fatta il download automatico della scheda
		/// </summary>
		/// <param name="e"></param>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			// The read dialog is offered only when the module's session is already open. Its
			// SearchDevice choice starts a search from the address in the setup, with no first
			// step.
			if (mDvr485Page1.Module != null)
			{
				if (mDvr485Page1.Module.Session.IsOpen)
				{
					MDvr485FormRead form = new MDvr485FormRead();
					form.ShowDialog();
					if (form.SearchDevice)
					{
						StartSearch(false);
					}
				}
			}
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Handlers are detached before disconnecting, so the disconnect and any late replies
			// no longer reach this form.
			if (_session != null)
			{
				_session.OnConnect -= new CommunicationEvent(_session_OnConnect);
				_session.OnDisconnect -= new CommunicationEvent(_session_OnDisconnect);
				_session.System.OnGetVersion -= new VersionEvent(System_OnGetVersion);
				_session.Setup.OnReadSetup -= new SetupEvent(Setup_OnReadSetup);
				_session.Setup.OnWriteSetup -= new SetupEvent(Setup_OnWriteSetup);

				Disconnect();
			}

			WaitThread.Stop();
			WaitThread.Kill();

			// Zone names edited in the page are copied back to the module.
			if (mDvr485Page1.Module != null)
			{
				mDvr485Page1.Module.ZonesNames = mDvr485Page1.ZonesNames;
			}
		}

		/// <summary>
		/// Effettuo il riconamento del configurazione base nella pagina
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDefaultConfig_Click(object sender, EventArgs e)
		{
			// Replaces the whole setup, discarding any edits in the page.
			mDvr485Page1.Setup = new MDvr485Setup(Settings.Default.Device485Setups.GetDefaultSetupByProductName("MDDVR485"));
		}

		/// <summary>
		/// Faccio la lettura della scheda - se è seriale la faccio passare dalla sessione anche se darà qualche problema con la condivisione
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnReadConfig_Click(object sender, EventArgs e)
		{
			// In StandAlone mode the result arrives in Setup_OnReadSetup, which stops WaitThread.
			// The catch only handles a call that throws when it is issued.
			if (Status == MDvr485FormPanelStatus.StandAlone)
			{
				try
				{
					WaitThread.Start();
					_session.Setup.ReadSetup();
				}
				catch
				{
					WaitThread.Stop();
					MessageBox.Show(StringManager.GetString("MDVR485_ReadingError"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				StartReadConfig();
			}
		}

		private void btnWriteConfig_Click(object sender, EventArgs e)
		{
			WaitThread.Start();
			WaitThread.CustomMessage = BSLocalization.getInstance().StringManager.GetString("MDVR485_StartWriteConfig");

			if (Status == MDvr485FormPanelStatus.StandAlone)
			{
				// Before a direct write, the address is forced to 1, RiverType to 0, and events,
				// river bitmap and outputs are reset.
				mDvr485Page1.Setup.MDDVR485Address.Value = 1;
				mDvr485Page1.Setup.RiverType.Value = 0;
				MDvr485SetupProperties.ResetEvents(mDvr485Page1.Setup);
				MDvr485SetupProperties.ResetRiverBitmap(mDvr485Page1.Setup);
				MDvr485SetupProperties.ResetOutputs(mDvr485Page1.Setup);
				try
				{
					_session.Setup.WriteSetup(mDvr485Page1.Setup.Data);  // NON DOVREBBE MAI FALLIRE CON UN SETUPD'ARRIVO...
				}
				catch
				{
					WaitThread.Stop();
					MessageBox.Show(StringManager.GetString("MDVR485_WritingError"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				// As with reading, address 254 is tried first and _device_EPROMWriteCompleted
				// falls back once to the setup's address.
				Status = MDvr485FormPanelStatus.InstallingMode;
				int index = MAX_DEVICES;
				_devices[index].ReadFirmwareVersionCompleted += new EventHandler<FirmwareVersionEventArgs>(_device_ReadFirmwareVersionCompleted);
				_devices[index].EPROMWriteCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
				_devices[index].WriteEprom(mDvr485Page1.Setup.Data);
			}
		}

		private void btnSearchNext_Click(object sender, EventArgs e)
		{
			// Searching needs the device table, which exists only with a module, and an open
			// module session.
			if (mDvr485Page1.Module == null)
				return;

			if (!mDvr485Page1.Module.Session.IsOpen)
			{
				return;
			}

			StartSearch(true);
		}

		/// <summary>
		/// Quando cancello la ricerca tramite griglia
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void WaitThread_OnCancel(object sender, EventArgs e)
		{
			// Ends the search as not found; StartSearch then shows the warning.
			WaitThread.OnCancel -= new EventHandler(WaitThread_OnCancel);
			_endSearchDevice = true;
			_endSearchDeviceResultOk = false;
		}
		/// <summary>
		/// recupero il firmware dalla scheda
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void deviceSearch_ReadFirmwareVersionCompleted(object sender, FirmwareVersionEventArgs e)
		{
			// The handler is detached before anything else, so each device fires it at most once
			// per request.
			MDvr dvr = (MDvr)sender;
			dvr.ReadFirmwareVersionCompleted -= new EventHandler<FirmwareVersionEventArgs>(deviceSearch_ReadFirmwareVersionCompleted);

			// A successful reply ends the search; StartSearch then reads that board's
			// configuration.
			if (e.IsSuccessful)
			{
				_endSearchDevice = true;
				_endSearchDeviceResultOk = true;
				Text = StringManager.GetString("MD485_Title");
				Text += " - " + StringManager.GetString("MDVR485_DeviceFound") + " - [" + e.Description + " (v" + (int)e.Major + "." + (int)e.Minor + "." + (int)e.Revision + "." + (int)e.Build + ")]";
				mDvr485Page1.InstallingAddress = false;
			}
			else
			{
				// Nel caso di errore devo recuperare la scheda successiva
				if (!_endSearchDevice)
				{
					// A failure after cancel is ignored, because _endSearchDevice is already set.
					System.Threading.Thread.Sleep(200);
					Application.DoEvents();

					mDvr485Page1.Setup.MDDVR485Address.Value = GetMdvr485PageNextAddress();
					int index = mDvr485Page1.Setup.MDDVR485Address.Value - 1;
					// A full cycle with no answer ends the search as not found, and the setup
					// keeps the last address that was tried.
					if (_startSearchAddressIndex == index)
					{
						_endSearchDevice = true;
						_endSearchDeviceResultOk = false;
						// ho chiuso vuol dire che se arrivo da riprovare non faccio la lettura - però devo settare l'indirizzo...
					}
					else
					{
						dvr = _devices[index];
						dvr.ReadFirmwareVersionCompleted += new EventHandler<FirmwareVersionEventArgs>(deviceSearch_ReadFirmwareVersionCompleted);	// potenzialmente lo riaggiunge di nuovo...
						dvr.ReadFirmwareVersion();
					}
				}
			}
		}

		/// <summary>
		/// Cycles through 1 to 253. For example, 252 gives 253, while 253 and 254 both give 1.
		/// </summary>
		private byte GetMdvr485PageNextAddress()
		{
			if (mDvr485Page1.Setup.MDDVR485Address.Value == 254)
				return 1;

			if (mDvr485Page1.Setup.MDDVR485Address.Value == MAX_DEVICES)
				return 1;

			return (byte)(mDvr485Page1.Setup.MDDVR485Address.Value + 1);
		}

		void _device_EPROMWriteCompleted(object sender, CommunicationEventArgs e)
		{
			MDvr dvr = (MDvr)sender;
			dvr.ReadFirmwareVersionCompleted -= new EventHandler<FirmwareVersionEventArgs>(_device_ReadFirmwareVersionCompleted);
			dvr.EPROMWriteCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);

			// On success, InstallingAddress in the page tells whether the write reached address
			// 254 or the setup's own address.
			if (e.IsSuccessful)
			{
				WaitThread.Stop();

				if (Status == MDvr485FormPanelStatus.InstallingMode)
				{
					mDvr485Page1.InstallingAddress = true;
				}
				else
				{
					mDvr485Page1.InstallingAddress = false;
				}
			}
			else
			{
				// Devo provare tutti i possibili indirizzi per recuperare la scheda già inserita
				if (Status == MDvr485FormPanelStatus.InstallingMode)
				{
					// Passo ad un indirizzo specifico
					Status = MDvr485FormPanelStatus.NormalMode;
					// Only one retry: Status is now NormalMode, so a second failure shows the
					// error.
					int index = mDvr485Page1.Setup.MDDVR485Address.Value - 1;
					_devices[index].ReadFirmwareVersionCompleted += new EventHandler<FirmwareVersionEventArgs>(_device_ReadFirmwareVersionCompleted);
					_devices[index].EPROMWriteCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
					_devices[index].WriteEprom(mDvr485Page1.Setup.Data);
				}
				else
				{
					WaitThread.Stop();
					MessageBox.Show(StringManager.GetString("MDVR485_NoCommunication"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		void _device_EPROMReadCompleted(object sender, CommunicationEventArgs e)
		{
			MDvr dvr = (MDvr)sender;
			dvr.ReadFirmwareVersionCompleted -= new EventHandler<FirmwareVersionEventArgs>(_device_ReadFirmwareVersionCompleted);
			dvr.EPROMReadCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMReadCompleted);

			if (e.IsSuccessful)
			{
				WaitThread.Stop();
				// The EPROM bytes are copied into the page's setup starting at offset 0.
				mDvr485Page1.Setup.SetBytes(0, dvr.EPROM);

				if (Status == MDvr485FormPanelStatus.InstallingMode)
				{
					mDvr485Page1.InstallingAddress = true;
				}
				else
				{
					mDvr485Page1.InstallingAddress = false;
				}
			}
			else
			{
				if (Status == MDvr485FormPanelStatus.InstallingMode)
				{
					Status = MDvr485FormPanelStatus.NormalMode;

					int index = mDvr485Page1.Setup.MDDVR485Address.Value - 1;
					_devices[index].ReadFirmwareVersionCompleted += new EventHandler<FirmwareVersionEventArgs>(_device_ReadFirmwareVersionCompleted);
					_devices[index].EPROMReadCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMReadCompleted);
					_devices[index].ReadEprom();
				}
				else
				{
					WaitThread.Stop();
					MessageBox.Show(StringManager.GetString("MDVR485_NoCommunication"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Restores the plain title and, on success, appends the firmware version.
		/// </summary>
		void _device_ReadFirmwareVersionCompleted(object sender, FirmwareVersionEventArgs e)
		{
			Text = StringManager.GetString("MD485_Title");
			if (e.IsSuccessful)
			{
				ManageVersion(e.Description, e.Major, e.Minor, e.Revision, e.Build);
			}
		}

		#endregion // Methods

		#region Using only direct communication

		/// <summary>
		/// Repeated calls are no-ops once a session exists, so the handlers are never attached
		/// twice.
		/// </summary>
		void InitDirectCommunication(CommunicationControl communicationControl)
		{
			if (_session != null)
			{
				return;
			}
			
			_session = communicationControl.CreateSession();
			_session.OnConnect += new CommunicationEvent(_session_OnConnect);
			_session.OnDisconnect += new CommunicationEvent(_session_OnDisconnect);
			_session.System.OnGetVersion += new VersionEvent(System_OnGetVersion);
			_session.Setup.OnReadSetup += new SetupEvent(Setup_OnReadSetup);
			_session.Setup.OnWriteSetup += new SetupEvent(Setup_OnWriteSetup);
		}

		void Connect()
		{
			_session.Connect(serialSettingsControl.Settings);
		}
		/// <summary>
		/// Exceptions are swallowed, so closing the form or pressing the button never fails here.
		/// </summary>
		void Disconnect()
		{
			try
			{
				_session.Disconnect();
			}
			catch { }
		}

		/// <summary>
		/// Disconnetto direttamente l'oggetto senza controllo (gestisco l'eccezione in modo appropriato)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void btnPanelDisconnect_Click(object sender, EventArgs e)
		{
			Disconnect();
		}
		/// <summary>
		/// Connetto la sessione
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void btnPanelConnect_Click(object sender, EventArgs e)
		{
			Connect();
		}

		/// <summary>
		/// Reports a failed direct write; WaitThread is stopped whatever the outcome.
		/// </summary>
		void Setup_OnWriteSetup(SetupEventArgs args)
		{
			WaitThread.Stop();

			if (!args.IsSuccessful)
			{
				MessageBox.Show(StringManager.GetString("MDVR485_WritingError"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		void Setup_OnReadSetup(SetupEventArgs args)
		{
			WaitThread.Stop();

			if (args.IsSuccessful)
			{
				mDvr485Page1.Setup.SetBytes(0, args.Data);
			}
			else
			{
				if (args.ErrorCode == CommunicationErrors.PacketInvalidData)		// il firmware non è configurato
				{
					mDvr485Page1.Setup.SetBytes(0, Settings.Default.Device485Setups.GetDefaultSetupByProductName("MDDVR485"));
				}
				else
				{
					MessageBox.Show(StringManager.GetString("MDVR485_ReadingError"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// A failed version query drops the connection, which restores the Connect button through
		/// _session_OnDisconnect.
		/// </summary>
		void System_OnGetVersion(VersionEventArgs args)
		{
			if (!args.IsSuccessful)
			{
				Disconnect();
				return;
			}
			
			Text = StringManager.GetString("MD485_Title");
			ManageVersion(args.Description, args.Major, args.Minor, args.Revision, args.Build);
		}
		/// <summary>
		/// Swaps the buttons back and stops any pending wait.
		/// </summary>
		void _session_OnDisconnect(CommunicationEventArgs args)
		{
			btnPanelConnect.Visible = true;
			btnPanelDisconnect.Visible = false;
			WaitThread.Stop();
		}
		void _session_OnConnect(CommunicationEventArgs args)
		{
			if (!args.IsSuccessful)
			{
				MessageBox.Show(StringManager.GetString("MDVR485_ConnectionError"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			btnPanelConnect.Visible = false;
			btnPanelDisconnect.Visible = true;

			// The version query answers in System_OnGetVersion, which sets the title.
			_session.System.GetVersion();
		}
		#endregion // Using only direct communication

		#region Interfaccia


		#region Localization

		/// <summary>
		/// All texts come from the shared BSLocalization instance.
		/// </summary>
		public StringManager StringManager
		{
			get
			{
				return BSLocalization.getInstance().StringManager;
			}
		}

		#endregion //Localization

		#endregion // Interfaccia
	}
}
