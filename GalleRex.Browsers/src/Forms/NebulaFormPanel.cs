/*
 * Hosts the Nebula device page in a form and drives all device traffic from a one-shot UI timer.
 * When the form is shown, a firmware-version read acts as a handshake, and its success starts the
 * timer. Each tick runs Poll, which issues one request: a pending setup read, setup write or
 * history read, in that order, and otherwise a status read. The completion handler for that
 * request removes itself, clears its flag and restarts the timer, so polls do not overlap.
 * Failures go through ShowError, and a refused retry switches a form with an item to offline mode.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Localization;
using MultiDRX;
using MultiDRX.Devices485.Devices;
using System;
using System.Windows.Forms;
using Device485Setup = GalleRex.Browsers.Devices.Device485Setup;
using Device485Status = GalleRex.Browsers.Devices.Device485Status;

namespace GalleRex.Browsers.Forms
{
    public partial class NebulaFormPanel : Form, IStringManaged
    {
        private Nebula _device;
        private Device485Item _item;

        /// <summary>
        /// These flags are set by the page's request events and read by Poll; each one is cleared
        /// only in its own completion handler. _readSetupRequest starts true, so the first poll
        /// reads the setup.
        /// </summary>
        private bool _writeSetupRequest = false;
        private bool _readHistoryRequest = false;

        /// <summary>
        /// Counts consecutive communication failures for ShowError; every successful reply resets
        /// it to 0.
        /// </summary>
        private uint _errorCounter = 0;

        public NebulaFormPanel(Device485Item item)
        {
            InitializeComponent();
            StringManager.SetControlText(this);

            this._item = item;
            this._device = (Nebula)_item.Device;
            // Each tick stops the timer and the next poll starts it from a completion handler, so
            // 100 ms is the pause after a reply, not a fixed polling rate.
            this._timer.Interval = 100;
            this._timer.Tick += new EventHandler(_timer_Tick);
            this.nebulaPage1.ReadSetupRequest += new EventHandler(nebulaPage_ReadSetupRequest);
            this.nebulaPage1.WriteSetupRequest += new EventHandler(nebulaPage_WriteSetupRequest);
            this.nebulaPage1.CopySetup += new EventHandler(nebulaPage_CopySetup);
            this.nebulaPage1.PasteSetup += new EventHandler(nebulaPage_PasteSetup);
            this.nebulaPage1.ReadHistoryRequest += new EventHandler(nebulaPage1_ReadHistoryRequest);
            this.nebulaPage1.Init(item);
        }

        public event EventHandler PasteSetup;
        public event EventHandler<CopySetupEventArgs> CopySetup;

        /// <summary>
        /// Null is ignored. Any length other than 197 throws ArgumentOutOfRangeException before the
        /// page is touched.
        /// </summary>
        public void PasteConfiguration(byte[] configuration)
        {
            if (configuration == null)
            {
                return;
            }
            if (configuration.Length != 197)
            {
                throw new ArgumentOutOfRangeException(
                    "Argument with " + configuration.Length + " bytes. " +
                    "Setup must have size " + 197);
            }
            new Device485Setup.NebulaSetup(configuration); // to check bad data in configuration...
            // The address is saved before the overwrite and restored after it, so a pasted setup
            // keeps this device's address.
            byte address = this.nebulaPage1.Setup.Address.Value;
            this.nebulaPage1.Setup.SetBytes(0, configuration);
            this.nebulaPage1.Setup.Address.Value = address;
        }

        /// <summary>
        /// A closed session sends the form to RequestClose. Otherwise the wait indicator shows
        /// while the version handshake runs, and that handshake's handler starts polling.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if ((_item != null) && (!_item.Device.Session.IsOpen))
            {
                RequestClose();
                return;
            }
            WaitThread.Start();
            WaitThread.CustomMessage = StringManager.GetString("lblConnectingDevice");
            this._device.ReadFwVersionCompleted += new VersionEvent(_device_ReadFwVersionCompleted);
            this._device.ReadFwVersion();
        }

        /// <summary>
        /// All device handlers are removed first, so no completion arriving after this point runs
        /// against the form. Then the timer and the wait indicator are stopped.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            _device.ReadHistoryCompleted -= new DataEvent(_device_ReadHistoryCompleted);
            _device.ReadFwVersionCompleted -= new VersionEvent(_device_ReadFwVersionCompleted);
            _device.EPROMReadCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMReadCompleted);
            _device.EPROMWriteCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
            _device.ReadExtendedStatusCompleted -= new DataEvent(_device_ReadExtendedStatusCompleted);
            
            this._timer.Stop();
            WaitThread.Stop();
            WaitThread.Kill();
            if (_item != null)
            {
                // Copies SETUP_SIZE bytes of the page's setup back into the item, so edits made on
                // the page, online or offline, outlive the form.
                _item.Setup.SetBytes(0, nebulaPage1.Setup.GetBytes(0, Device485Setup.NebulaSetup.SETUP_SIZE));
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Marshals to the UI thread, since device completion handlers may call it from another
        /// thread. With an item, the form stays open in offline mode. Callers return without
        /// restarting the timer, so polling stops.
        /// </summary>
        private void RequestClose()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.RequestClose));
                return;
            }
            if (_item != null) // offline mode, do not close...
            {
                ledPolling.Visible = false;
                this.lblOffline.Visible = true;
                this.nebulaPage1.OfflineMode = true;
                return;
            }

            Close();
        }

		/// <summary>
		/// Setup and history requests turn the LED off, while status polling leaves it blinking
		/// red. Each branch subscribes its completion handler before the call.
		/// </summary>
		private void Poll()
		{
			if (this._readSetupRequest)
			{
				this.ledPolling.Color = LedColor.OFF;
				this._device.EPROMReadCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMReadCompleted);
				this._device.ReadEprom();
				return;
			}

			if (this._writeSetupRequest)
			{
				this.ledPolling.Color = LedColor.OFF;
				this._device.EPROMWriteCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
				// Sends the page's setup data as it is at this tick, so edits made before the tick
				// are included.
				this._device.WriteEprom(nebulaPage1.Setup.Data);
				return;
			}

			if (this._readHistoryRequest)
			{
				this.ledPolling.Color = LedColor.OFF;
				this._device.ReadHistoryCompleted += new DataEvent(_device_ReadHistoryCompleted);
				this._device.ReadHistory();
				return;
			}

			if (this.ledPolling.Color != LedColor.REDBLINKING)
			{
				this.ledPolling.Color = LedColor.REDBLINKING;
			}

			this._device.ReadExtendedStatusCompleted += new DataEvent(_device_ReadExtendedStatusCompleted);
			this._device.ReadExtendedStatus();
			
		}

		/// <summary>
		/// Runs on the UI thread through Invoke when needed. The counter goes 0 to 5 over five
		/// calls that return Retry with no dialog. The sixth call in a row resets the counter,
		/// turns the LED off and asks: the offline question when there is an item, otherwise the
		/// error text for the code.
		/// </summary>
		private DialogResult ShowError(CommunicationErrors error)
        {
            if (this.InvokeRequired)
            {
                return (DialogResult) this.Invoke(new ShowErrorDelegate(ShowError), error);
            }
            if (_errorCounter < 5)
            {
                _errorCounter++;
                return DialogResult.Retry;
            }
            _errorCounter = 0;
            ledPolling.Color = LedColor.OFF;
            if (_item != null)
            {
                return MessageBox.Show(this,
                    this.StringManager.GetString("lblOfflineQuestion"),
                    this.StringManager.GetString("NEBULA_FORM"), 
                    MessageBoxButtons.RetryCancel,
                    MessageBoxIcon.Exclamation);
            }
            return MessageBox.Show(this, 
                CommunicationException.GetErrorString(error),
                this.StringManager.GetString("GNR_ERROR"), 
                MessageBoxButtons.RetryCancel, 
                MessageBoxIcon.Error);
        }

        public StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }

        #region EventHandlers

        private void nebulaPage_PasteSetup(object sender, EventArgs e)
        {
            if (PasteSetup != null)
            {
                PasteSetup(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Copies 197 bytes, the same length PasteConfiguration accepts, so a copied setup can be
        /// pasted back.
        /// </summary>
        private void nebulaPage_CopySetup(object sender, EventArgs e)
        {
            if (CopySetup != null)
            {
                CopySetup(this, new CopySetupEventArgs(this.nebulaPage1.Setup.GetBytes(0, 197)));
            }
        }

        /// <summary>
        /// A repeat while the same request is pending is ignored. The flag is acted on only at the
        /// next Poll, after the current exchange finishes and the timer fires.
        /// </summary>
        private void nebulaPage1_ReadHistoryRequest(object sender, EventArgs e)
        {
            if (_readHistoryRequest) return;
            WaitThread.Start();
            _readHistoryRequest = true;
        }

        private void nebulaPage_WriteSetupRequest(object sender, EventArgs e)
        {
            if (_writeSetupRequest) return;
            WaitThread.Start();
            _writeSetupRequest = true;
        }

        private void nebulaPage_ReadSetupRequest(object sender, EventArgs e)
        {
            if (_readSetupRequest) return;

            WaitThread.Start();
            _readSetupRequest = true;
        }

        #endregion

        #region Device485 event Handlers

        /// <summary>
        /// On failure, the wait indicator is hidden while ShowError may show a dialog, but only if
        /// a request is pending. Retry repeats the handshake. On success, the title shows the
        /// localized product name and version, and polling starts.
        /// </summary>
        private void _device_ReadFwVersionCompleted(VersionEventArgs args)
        {
            this._device.ReadFwVersionCompleted -= new VersionEvent(_device_ReadFwVersionCompleted);

            if (!args.IsSuccessful)
            {
                if (_readSetupRequest || _writeSetupRequest || _readHistoryRequest)
                { 
                    WaitThread.Stop();
                }
                if (ShowError(args.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }
                if (_readSetupRequest || _writeSetupRequest || _readHistoryRequest)
                {
                    WaitThread.Start();
                    WaitThread.CustomMessage = StringManager.GetString("lblConnectingDevice");
                }
                this._device.ReadFwVersionCompleted += new VersionEvent(_device_ReadFwVersionCompleted);
                this._device.ReadFwVersion();
                return;
            }
            _errorCounter = 0;
            string name = Devices485Manager.LocalizeProductName(args.Description);
            Text = StringManager.GetString("NEBULA_FORM") + " - " + StringManager.GetString("SensoroneFormPanelDescription", new object[] { name, args.Major, args.Minor, args.Revision }); 
            _timer.Start();
        }
        
		/// <summary>
		/// The flag is cleared before the result is checked. On Retry the history read is reissued
		/// directly, without going through Poll, while the flag stays false.
		/// </summary>
		private void _device_ReadHistoryCompleted(DataEventArgs e)
        {
            this._device.ReadHistoryCompleted -= new DataEvent(_device_ReadHistoryCompleted);
            this._readHistoryRequest = false;
            WaitThread.Stop();

            if (!e.IsSuccessful)
            {
                if (ShowError(e.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }
                WaitThread.Start();
                this._device.ReadHistoryCompleted += new DataEvent(_device_ReadHistoryCompleted);
                this._device.ReadHistory();
                return;
            }
            _errorCounter = 0;
            nebulaPage1.ReadHistoryComplete(e.Data);
            _timer.Start();
        }

        /// <summary>
        /// On Retry the page's current setup data is written again directly. On success the page is
        /// told the write finished and polling resumes.
        /// </summary>
        private void _device_EPROMWriteCompleted(object sender, CommunicationEventArgs e)
        {
            this._device.EPROMWriteCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
            this._writeSetupRequest = false;
            WaitThread.Stop();

            if (!e.IsSuccessful)
            {
                if (ShowError(e.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }
                WaitThread.Start();
                this._device.EPROMWriteCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
                this._device.WriteEprom(nebulaPage1.Setup.Data);
                return;
            }

            _errorCounter = 0;
            nebulaPage1.WriteSetupComplete();
            _timer.Start();
        }

        private void _device_EPROMReadCompleted(object sender, CommunicationEventArgs e)
        {
            this._device.EPROMReadCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMReadCompleted);
            this._readSetupRequest = false;
            WaitThread.Stop();

            if (!e.IsSuccessful)
            {
                if (ShowError(e.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }
                // On retry the handshake is repeated, then the read. A pending write is dropped.
                this._readSetupRequest = true;
                this._writeSetupRequest = false;
                if (!WaitThread.IsRunning())
                {
                    WaitThread.Start();
                }
                this._device.ReadFwVersionCompleted += new VersionEvent(_device_ReadFwVersionCompleted);
                this._device.ReadFwVersion();
                return;
            }

            _errorCounter = 0;
            // The device's EPROM bytes replace the page's setup, including any edits not yet
            // written.
            nebulaPage1.Setup.SetBytes(0, _device.EPROM);
            _timer.Start();
        }

        /// <summary>
        /// A failed status read that the user retries is not reissued here; both branches fall
        /// through to restarting the timer, so the next tick polls again. Null or empty data leaves
        /// the page's previous status in place.
        /// </summary>
        private void _device_ReadExtendedStatusCompleted(DataEventArgs args)
        {
            this._device.ReadExtendedStatusCompleted -= new DataEvent(_device_ReadExtendedStatusCompleted);

            if (!args.IsSuccessful)
            {
                if (_readSetupRequest || _writeSetupRequest || _readHistoryRequest)
                {
                    WaitThread.Stop();
                }
                if (ShowError(args.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }
                if (_readSetupRequest || _writeSetupRequest || _readHistoryRequest)
                {
                    WaitThread.Start();
                }
            }
            else
            {
                _errorCounter = 0;
                if (args.Data != null && args.Data.Length > 0)
                {
                    nebulaPage1.Status = new Device485Status.NebulaStatus(args.Data);
                }
            }
            _timer.Start();
        }

        /// <summary>
        /// Stopping first makes the timer one-shot; it runs again only when a completion handler
        /// calls Start.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            this._timer.Stop();
            Poll();
        }
        #endregion
    }
}
