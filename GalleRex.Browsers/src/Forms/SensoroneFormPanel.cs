/*
 * Drives one Tres-family device from a form: the device's firmware version is read first, then a
 * 100 ms timer runs a poll loop that reads the setup, writes it, reads the history or streams
 * waveforms into the plot page. The Poll method sends at most one device request per timer tick.
 * The device's completion events restart the timer, so only one request is in flight at a time.
 * The same page also works with a sample recorder that records, pauses and replays the waveforms.
 * When the form was built from a list item, communication failures switch it to an offline mode
 * instead of closing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Forms;
using GalleRex.Localization;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Browsers.Devices;
using System.Drawing;
using MultiDRX;
using MultiDRX.Devices485.Devices;
using MultiDRX.Devices485;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Forms
{
    public partial class SensoroneFormPanel : Form, IStringManaged
    {
        #region variabili
        /// <summary>
        /// Device that receives every poll request; its completion events are subscribed in OnShown
        /// and removed in OnClosing.
        /// </summary>
        private Tres _device;
        /// <summary>
        /// Poll timer; every tick stops it, and each device completion handler starts it again,
        /// which limits the loop to one outstanding request.
        /// </summary>
        private Timer _timer = new Timer();
        /// <summary>
        /// List entry the form was opened from; it stays null with the obsolete constructor. That
        /// null makes RequestClose close the form instead of going offline, and it also skips
        /// copying the setup back on close.
        /// </summary>
        private Device485Item _item;
        /// <summary>
        /// The three request flags are checked by Poll in the order read setup, write setup,
        /// history. Each one is cleared by its own completion handler.
        /// </summary>
        private bool _writeSetupRequest;
        /// <summary>
        /// Starts true so the first Poll after the firmware version arrives reads the EPROM before
        /// any waveforms are requested.
        /// </summary>
        private bool _readSetupRequest = true;
        private bool _readHistoryRequest;
        /// <summary>
        /// Holds the shared poller's delay, saved in OnShown and put back in OnClosing.
        /// </summary>
        private short _pollingDelay = 1000;
        /// <summary>
        /// Last MW-disabled state taken from the setup after an EPROM read or write;
        /// UpdateLedMwDisabled combines it with the armed state.
        /// </summary>
        private bool _lastIsMwDisabledFlag;
        private string _title = String.Empty;
        private SensoroneVersion _version = new SensoroneVersion(0, 0);
        /// <summary>
        /// Counts consecutive communication failures for ShowError; any successful reply sets it
        /// back to zero.
        /// </summary>
        private uint _errorCounter;
        private byte[] _copiedSetup;       
        /// <summary>
        /// Set by a successful firmware version read and cleared by the next successful EPROM read,
        /// which then applies the title, version and product type exactly once.
        /// </summary>
        private bool _readedFwVersionCompleted;
        /// <summary>
        /// Product version computed from the device family and type when the firmware version
        /// arrives, and applied to TresProductType after the following EPROM read.
        /// </summary>
        private byte _type;
        #endregion
        #region new

        /// <summary>
        /// Wires the page and recorder events and initialises the page from the item. No device
        /// traffic starts here: communication begins in OnShown.
        /// </summary>
        public SensoroneFormPanel(Device485Item item, byte tresProductType)
        {
            this.InitializeComponent();

            _device = (Tres)item.Device;
            _item = item;

            // A 100 ms interval sets the pause between one completed device reply and the next
            // Poll.
            _timer.Interval = 100;
            _timer.Tick += new EventHandler(_timer_Tick);

            sensoronePage.ReadSetupRequest += new EventHandler(sensoronePage_ReadSetupRequest);
            sensoronePage.WriteSetupRequest += new EventHandler(sensoronePage_WriteSetupRequest);
            sensoronePage.ReadHistoryRequest += new EventHandler(sensoronePage_ReadHistoryRequest);

            sensoronePage.HistoryReturns += new EventHandler(sensoronePage_HistoryReturns);
            sensoronePage.StopPlotLive += new EventHandler(sensoronePage_StopPlotLive);
            sensoronePage.ScrollTrackEvent += new EventHandler(sensoronePage_ScrollTrackEvent);
            sensoronePage.NextScreenEvent += new EventHandler(sensoronePage_NextScreenEvent);
            sensoronePage.PrevScreenEvent += new EventHandler(sensoronePage_PrevScreenEvent);
            sensoronePage.HistoryEvent += new EventHandler(sensoronePage_HistoryEvent);

            sensoronePage.CopySetup += new EventHandler(sensoronePage_CopySetup);
            sensoronePage.PasteSetup += new EventHandler(sensoronePage_PasteSetup);

            // Init runs before TresProductType is set because the setter writes through to the
            // page.
            sensoronePage.Init(item);

            TresProductType = tresProductType;
            // CopySetupEvent starts false here and is set to true only by sensoronePage_CopySetup.
            CopySetupEvent = false;

            ////Setup localizzazione
            this.StringManager.SetControlText(this);

            sampleRecorderCtrl.SamplesEvent += new EventHandler<SampleRecordedArgs>(sampleRecorderCtrl_SamplesEvent);
            sampleRecorderCtrl.StartPlayBack += new EventHandler(sampleRecorderCtrl_StartPlayBack);
            sampleRecorderCtrl.PauseSamples += new EventHandler(sampleRecorderCtrl_PauseSamples);
            sampleRecorderCtrl.StopSamples += new EventHandler(sampleRecorderCtrl_Stop);
            sampleRecorderCtrl.StartRecording += new EventHandler(sampleRecorderCtrl_StartRecording);
            sampleRecorderCtrl.OpenFileEvent += new EventHandler(sampleRecorderCtrl_OpenFileEvent);


        }

        /// <summary>
        /// Builds the form straight from a device without a list item. Unlike the item constructor,
        /// it doesn't hook CopySetup or PasteSetup and doesn't set the product type, and with _item
        /// null any failure closes the form.
        /// </summary>
        [Obsolete()]
        public SensoroneFormPanel(Tres device)
        {
            this.InitializeComponent();

            _device = device;

            _timer.Interval = 100;
            _timer.Tick += new EventHandler(_timer_Tick);

            sensoronePage.ReadSetupRequest += new EventHandler(sensoronePage_ReadSetupRequest);
            sensoronePage.WriteSetupRequest += new EventHandler(sensoronePage_WriteSetupRequest);
            sensoronePage.ReadHistoryRequest += new EventHandler(sensoronePage_ReadHistoryRequest);
           
            sensoronePage.HistoryReturns += new EventHandler(sensoronePage_HistoryReturns);
            sensoronePage.StopPlotLive += new EventHandler(sensoronePage_StopPlotLive);
            sensoronePage.ScrollTrackEvent += new EventHandler(sensoronePage_ScrollTrackEvent);
            sensoronePage.NextScreenEvent += new EventHandler(sensoronePage_NextScreenEvent);
            sensoronePage.PrevScreenEvent += new EventHandler(sensoronePage_PrevScreenEvent);
            sensoronePage.HistoryEvent += new EventHandler(sensoronePage_HistoryEvent);

            sensoronePage.Init(device);
            
            ////Setup localizzazione
            this.StringManager.SetControlText(this);

            sampleRecorderCtrl.SamplesEvent += new EventHandler<SampleRecordedArgs>(sampleRecorderCtrl_SamplesEvent);
            sampleRecorderCtrl.StartPlayBack += new EventHandler(sampleRecorderCtrl_StartPlayBack);
            sampleRecorderCtrl.PauseSamples += new EventHandler(sampleRecorderCtrl_PauseSamples);
            sampleRecorderCtrl.StopSamples += new EventHandler(sampleRecorderCtrl_Stop);
            sampleRecorderCtrl.StartRecording += new EventHandler(sampleRecorderCtrl_StartRecording);
            sampleRecorderCtrl.OpenFileEvent += new EventHandler(sampleRecorderCtrl_OpenFileEvent);
        }

        #endregion
        #region proprieta'

        /// <summary>
        /// Delegates to the page, so the page always holds the current product type; the setter can
        /// be used only from inside this class hierarchy.
        /// </summary>
        public byte TresProductType
        {
            get { return sensoronePage.TresProductType; }
            protected set { sensoronePage.TresProductType = value; }
        }
        /// <summary>
        /// Assigning a non-null array enables Paste on the page. Assigning null leaves the paste
        /// state unchanged.
        /// </summary>
        public byte[] CopiedSetup
        {
            get { return _copiedSetup; }
            set 
            { 
                _copiedSetup = value;
                if (value != null)
                {
                    sensoronePage.EnablePaste();
                }
            }
        }

        public byte CopiedType
        {
            get;
            set;
        }
        public bool CopySetupEvent
        {
            get;protected set;
        }

        public bool TestMode
        { 
            get 
            { 
                return sensoronePage.TestMode; 
            }
            set 
            { 
                sensoronePage.TestMode = value; 
            } 
        }
        #endregion
        #region metodi

        /// <summary>
        /// The LED blinks only while the page reports it is not armed and the last read or written
        /// setup had the MW section disabled; in every other case it is off.
        /// </summary>
        private void UpdateLedMwDisabled()
        {
            if(sensoronePage.IsArmed() == false && _lastIsMwDisabledFlag)
            {
                ledPlotMwDisabled.Color = LedColor.BLINKING;
            }else
            {
                ledPlotMwDisabled.Color = LedColor.OFF;
            }
        }

        /// <summary>
        /// Re-invokes itself on the UI thread because it is called from device completion handlers.
        /// It also clears no request flag and starts no timer, so polling stops after it runs.
        /// </summary>
        private void RequestClose()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.RequestClose));
                return;
            }
            // With an item, the form stays open in offline mode: the poller group is hidden, the
            // offline label is shown, and the page and recorder switch to offline.
            if (_item != null)
            {
                lblOffline.Visible = true;
                groupPlotPoller.Visible = false;
                ledPlotPolling.Visible = false;
                sensoronePage.SetOfflineMode();
                sampleRecorderCtrl.SetOfflineMode();

                // With product type 255, the user picks a sensor type in a dialog. The default
                // setup for that type's family and product type is then loaded into the page, and
                // its product version becomes the new TresProductType.
                if (TresProductType == 255)
                {
                    var dtsForm = new DeviceTypeSelectionForm(DeviceTypeSelection.Tres);
                    dtsForm.ShowDialog();

                    byte pv = SensoroneSetup.GetSensoroneProductVersion(dtsForm.SensoroneType);
                    byte[] bsSetup = SensoroneSetup.GetDefaultSetup(SensoroneSetup.GetProductFamily(pv), SensoroneSetup.GetProductType(pv));
                    sensoronePage.Setup.SetBytes(0, bsSetup);
                    TresProductType = pv;
                }

                return;
            }

            this.Close();
        }

        /// <summary>
        /// Sends exactly one request per call. A pending read setup wins over a write, and a write
        /// wins over a history read. Waveforms are read only when no request is pending, and the
        /// polling LED blinks red only in that streaming state.
        /// </summary>
        private void Poll()
        {
            if (_readSetupRequest)
            {
                ledPlotPolling.Color = LedColor.OFF;
                _device.ReadEprom();
                return;
            }
            else if (_writeSetupRequest)
            {
                ledPlotPolling.Color = LedColor.OFF;
                // Writes the page's current setup bytes, so edits made while waiting for this tick
                // are included.
                _device.WriteEprom(sensoronePage.Setup.Data);
                return;
            }
            else if (_readHistoryRequest)
            {
                ledPlotPolling.Color = LedColor.OFF;
                _device.ReadHistory();
                return;
            }
            else
            {
                if (ledPlotPolling.Color != LedColor.REDBLINKING)
                {
                    ledPlotPolling.Color = LedColor.REDBLINKING;
                }
                _device.ReadWaveForms();
            }

        }

        /// <summary>
        /// Marshals to the UI thread with Invoke and returns the dialog result to the calling
        /// thread. The first five consecutive errors return Retry without any dialog. The sixth
        /// resets the counter and asks the user. Example: counter values 0 to 4 each increment and
        /// retry; at 5 the counter returns to 0 and the Retry/Cancel box appears.
        /// </summary>
        private DialogResult ShowError(CommunicationErrors error)
        {
            if (this.InvokeRequired)
            {
                return (DialogResult)this.Invoke(new ShowErrorDelegate(ShowError), new object[] { error});
            }

            if (_errorCounter < 5)
            {
                _errorCounter++;
                return DialogResult.Retry;
            }
            _errorCounter = 0;
            ledPlotPolling.Color = LedColor.OFF;
            // A form opened from an item asks whether to go offline; a form without an item shows
            // the error text for the communication error code.
            if (_item != null)
            {
                return MessageBox.Show(this, StringManager.GetString("lblOfflineQuestion"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
            }
            else
            {
                return MessageBox.Show(this, MultiDRX.CommunicationException.GetErrorString(error), StringManager.GetString("GNR_ERROR"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Marshals to the UI thread and turns the polling LED off before showing the modal box.
        /// </summary>
        private void ShowMessage(string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowMessageDelegate(ShowMessage), new object[] { message });
                return;
            }

            ledPlotPolling.Color = LedColor.OFF;
            MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// Lets the user pick a path and saves the bitmap as JPEG. On success or failure the user
        /// is told the result with a localized message; a failure message also includes the
        /// exception text.
        /// </summary>
        private void SaveImage(Bitmap image)
        {
            SaveFileDialog sf = new SaveFileDialog();
            sf.CheckFileExists = false;
            sf.OverwritePrompt = true;
            sf.Filter = "Jpeg|*.jpg";

            if (sf.ShowDialog(this) != DialogResult.OK)
                return;

            try
            {
                image.Save(sf.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);

                MessageBox.Show(StringManager.GetString("plotSaveCompleted"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringManager.GetString("plotSaveError") + "(" + ex.Message + ")");
            }
        }

        /// <summary>
        /// Shows one still screen of recorded samples starting at fromSample. The recorder is put
        /// into Stopped while the page is marked Playing. The burst requested is one plot surface
        /// long, and the page is told the recorder's total sample count.
        /// </summary>
        private void PlotScreen(int fromSample)
        {
            sensoronePage.PlotEnd(false);
            sampleRecorderCtrl.PlayingSampleIndex = fromSample;
            sampleRecorderCtrl.StoppedButtons();
            // Reads the index back from the recorder after setting it, so the page shows whatever
            // value the recorder kept.
            sensoronePage.PlayingSampleCounter = sampleRecorderCtrl.PlayingSampleIndex;
            sampleRecorderCtrl.Status = SampleRecorderStatus.Stopped;
            sensoronePage.Status = SampleRecorderStatus.Playing;

            SampleRecordedArgs scb = sampleRecorderCtrl.GetSampleBurst(sensoronePage.PlotSurfaceLength);
            sensoronePage.PlotBurst(scb.Data1, scb.Data2, scb.Data3);

            sensoronePage.TotalRecordedSample = scb.TotalRecordedSample;
        }

        #endregion
        #region eventi
        /// <summary>
        /// Slows the shared poller to 30000 ms while this form talks to the device; a
        /// CommunicationException here is ignored and the saved delay keeps its default of 1000.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                this._pollingDelay = ModulesManager.Manager.CurrentModule.Session.Poller.PollingDelay;
                ModulesManager.Manager.CurrentModule.Session.Poller.PollingDelay = 30000;
            }
            catch (CommunicationException)
            {}
            
            _device.EPROMReadCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMReadCompleted);
            _device.EPROMWriteCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
            _device.ReadFwVersionCompleted += new VersionEvent(_device_ReadFwVersionCompleted);

            _device.ReadHistoryCompleted += new HistoryEvent(_device_ReadHistoryCompleted);
            _device.ReadWaveFormsCompleted += new DataEvent(_device_ReadWaveFormsCompleted);

            // If the item's session is already closed, the form goes straight to offline handling
            // and no firmware read is sent.
            if (_item != null && _item.Device.Session.IsOpen == false)
            {
                this.RequestClose();
                return;
            }

            WaitThread.Start();
            WaitThread.CustomMessage = StringManager.GetString("lblConnectingDevice");

            // The firmware read is the first request; its completion handler starts the timer that
            // drives all later polling.
            _device.ReadFwVersion();
        }

        /// <summary>
        /// Stops plotting and unsubscribes from the device so that no completion handler runs
        /// against a closing form. It then restores the poller delay and stops the wait indicator.
        /// Finally, the page's full setup is copied back into the item.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            sensoronePage.StopPlotting();

            // Removing a new delegate works because delegate equality compares the target and
            // method, so these undo the subscriptions made in OnShown.
            _device.EPROMReadCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMReadCompleted);
            _device.EPROMWriteCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
            _device.ReadFwVersionCompleted -= new VersionEvent(_device_ReadFwVersionCompleted);
            _device.ReadHistoryCompleted -= new HistoryEvent(_device_ReadHistoryCompleted);
            _device.ReadWaveFormsCompleted -= new DataEvent(_device_ReadWaveFormsCompleted);
            this._timer.Stop();
            try
            {
                ModulesManager.Manager.CurrentModule.Session.Poller.PollingDelay = _pollingDelay;
            }
            catch { }
            WaitThread.Stop();
            WaitThread.Kill();
            if(_item != null)
            {
                _item.Setup.SetBytes(0, sensoronePage.Setup.GetBytes(0, sensoronePage.Setup.Length));
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Handles both failed and successful waveform reads. In both cases the timer is restarted
        /// at the end, unless the user cancels on the error dialog.
        /// </summary>
        private void _device_ReadWaveFormsCompleted(DataEventArgs args)
        {
            if (!args.IsSuccessful)
            {
                // A pending request means the wait indicator was started by a page request, so it
                // is hidden while the error is handled and shown again if the user retries.
                if (_readHistoryRequest || _readSetupRequest || _writeSetupRequest)
                {
                    WaitThread.Stop();
                }
                if (this.ShowError(args.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }

                if (_readHistoryRequest || _readSetupRequest || _writeSetupRequest)
                {
                    WaitThread.Start();
                }
            }
            else
            {
                _errorCounter = 0;
                // Layout: byte 0 holds the payload length, then the interleaved samples follow. Up
                // to three optional status bytes come after the payload.
                if (args.Data != null && args.Data.Length > 0)
                {
                    int length = (int)args.Data[0];
                    // A reply shorter than its declared length is ignored; polling still
                    // continues.
                    if (args.Data.Length >= length + 1)
                    {
                        // Samples are taken in groups of three, one for each channel, and a
                        // remainder of one or two bytes is dropped. Example: length 9 gives three
                        // samples per channel, with data1 from bytes 1, 4 and 7, data2 from 2, 5
                        // and 8, and data3 from 3, 6 and 9.
                        double[] data1 = new double[length / 3];
                        double[] data2 = new double[length / 3];
                        double[] data3 = new double[length / 3];

                        for (int i = 0; i < length / 3; i++)
                        {
                            data1[i] = (double)args.Data[i * 3 + 1];
                            data2[i] = (double)args.Data[i * 3 + 2];
                            data3[i] = (double)args.Data[i * 3 + 3];
                        }

                        // New samples are stored only while the recorder is recording.
                        if (sampleRecorderCtrl.Status == SampleRecorderStatus.Recoding)
                        {
                            sampleRecorderCtrl.StoreSamples(data1, data2, data3);
                        }

                        // The page receives the new samples only when the recorder is in none of
                        // the Live, PausePlaying or PauseRecording states.
                        if (sampleRecorderCtrl.Status != SampleRecorderStatus.Live &&
                            sampleRecorderCtrl.Status != SampleRecorderStatus.PausePlaying &&
                            sampleRecorderCtrl.Status != SampleRecorderStatus.PauseRecording)
                        {
                            sensoronePage.AddData(data1, data2, data3);
                        }

                        // Exactly three bytes after the payload are treated as device status;
                        // example: length 9 and a 13-byte reply carry status in bytes 10 to 12.
                        if (args.Data.Length == length + 4)
                        {
                            sensoronePage.SetStatus(new byte[] 
                            { 
                                args.Data[length + 1], 
                                args.Data[length + 2], 
                                args.Data[length + 3] 
                            });

                            this.UpdateLedMwDisabled();
                        }
                    }
                }

            }
            _timer.Start();
        }

        void _recorder_SamplesEvent(object sender, SampleRecordedArgs e)
        {
            sensoronePage.AddData(e.Data1, e.Data2, e.Data3);
        }

        /// <summary>
        /// Clears the history request and hides the wait indicator before handling the reply,
        /// whether the read succeeded or failed.
        /// </summary>
        private void _device_ReadHistoryCompleted(HistoryEventArgs args)
        {
            _readHistoryRequest = false;
            WaitThread.Stop();

            // IsSuccessful is tested first, so Data is read only from a successful reply.
            if (args.IsSuccessful && args.Data.Length > 0)
            {
                _errorCounter = 0;

                this.ShowMessage(StringManager.GetString("PlotHistoryInfo1", args.DateTime.ToString("G")) + Environment.NewLine + Environment.NewLine + StringManager.GetString("PlotHistoryInfo2") + Environment.NewLine + StringManager.GetString("PlotHistoryInfo3"));

                // Unlike the waveform reply, history data has no length byte: samples start at
                // index 0 and are interleaved three at a time, and any leftover one or two values
                // are ignored.
                double[] data1 = new double[args.Data.Length / 3];
                double[] data2 = new double[args.Data.Length / 3];
                double[] data3 = new double[args.Data.Length / 3];

                for (int i = 0; i < args.Data.Length / 3; i++)
                {
                    data1[i] = args.Data[i * 3];
                    data2[i] = args.Data[i * 3 + 1];
                    data3[i] = args.Data[i * 3 + 2];
                }

                sensoronePage.ShowHistoryData(data1, data2, data3, args.DateTime, args.Temperature, args.IrThreshold, args.MwThreshold);

            }
            else
            {
                this.ShowMessage(StringManager.GetString("PlotHistoryNoData"));
                sensoronePage.InitPlotSurface();
                sensoronePage.StartPlotting();
                sensoronePage_HistoryReturns(this, EventArgs.Empty);
                sensoronePage.TotalRecordedSample = 0;
            }
            _timer.Start();
        }

        /// <summary>
        /// Unsubscribes itself first so that a retry can subscribe again without adding a second
        /// copy of the handler.
        /// </summary>
        private void _device_ReadFwVersionCompleted(VersionEventArgs args)
        {
            _device.ReadFwVersionCompleted -= new VersionEvent(_device_ReadFwVersionCompleted);            

            if (!args.IsSuccessful)
            {
                if (_readHistoryRequest || _readSetupRequest || _writeSetupRequest)
                {
                    WaitThread.Stop();
                }

                // A retry sends the firmware read again without starting the timer; polling begins
                // only after a successful version read.
                if (this.ShowError(args.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }

                if (_readHistoryRequest || _readSetupRequest || _writeSetupRequest)
                {
                    WaitThread.Start();
                    WaitThread.CustomMessage = StringManager.GetString("lblConnectingDevice");
                }

                _device.ReadFwVersionCompleted += new VersionEvent(_device_ReadFwVersionCompleted);
                _device.ReadFwVersion();
            }
            else
            {
                _errorCounter = 0;
                string desc = Devices485Manager.LocalizeProductName(args.Description, _device.ProductFamily, _device.ProductType);
                _title = StringManager.GetString("SensoroneFormPanel") + " - ";
                // The title format includes the build number only when it is nonzero.
                if (args.Build == 0)
                {
                    _title += StringManager.GetString("SensoroneFormPanelDescription", desc, args.Major, args.Minor, args.Revision);
                }
                else
                {
                    _title += StringManager.GetString("SensoroneFormPanelDescriptionBuild", desc, args.Major, args.Minor, args.Revision, args.Build);
                }


                _version = new SensoroneVersion(args.Major, args.Minor, args.Revision, args.Build, _device.ProductFamily, _device.ProductType);
                _type = SensoroneSetup.GetSensoroneProductVersion(
                    SensoroneSetup.GetSensoroneType(_device.ProductFamily, _device.ProductType));

                // Marks that the title, version and type must be applied after the next successful
                // EPROM read, which is the first request Poll sends.
                _readedFwVersionCompleted = true;

                _timer.Start();
            }
        }  

        /// <summary>
        /// The flag is cleared before the error check. A retry writes the page's setup again
        /// immediately, outside the timer, so Poll doesn't also send it.
        /// </summary>
        private void _device_EPROMWriteCompleted(object sender, CommunicationEventArgs e)
        {
            _writeSetupRequest = false;
            WaitThread.Stop();
            if (!e.IsSuccessful)
            {
                if (this.ShowError(e.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }
                WaitThread.Start();
                _device.WriteEprom(sensoronePage.Setup.Data);
                
            }
            else
            {
                _errorCounter = 0;
                // The MW LED reflects the setup just written.
                _lastIsMwDisabledFlag = sensoronePage.IsMwDisabled();
                UpdateLedMwDisabled();

                _timer.Start();
            }
        }

        /// <summary>
        /// Clears the read flag before checking the result. A retry reads the EPROM again directly,
        /// outside the timer.
        /// </summary>
        private void _device_EPROMReadCompleted(object sender, CommunicationEventArgs e)
        {
            _readSetupRequest = false;
            WaitThread.Stop();

            if (!e.IsSuccessful)
            {
                if (this.ShowError(e.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }

                WaitThread.Start();
                _device.ReadEprom();
            }
            else
            {
                // Runs once after each firmware version read. Init runs before TresProductType is
                // set because the setter writes to the page.
                if(_readedFwVersionCompleted)
                {
                    this.Text = _title;
                    sensoronePage.Version = _version;    
                    sensoronePage.Init(_device);
                    TresProductType = _type;
                    _readedFwVersionCompleted = false;
                }

                _errorCounter = 0;
                //il dispotivo non memorizza il tipo versione ma sfrutta quasto spazio di memoria da usare per il setup, quindi lo ricalcola
                List<byte> lb = new List<byte>();
                // The EPROM bytes are copied into a new list, so changing the last byte alters
                // only the copy given to the page.
                lb.AddRange(((Device485)_device).EPROM);
                lb[((Device485)_device).EPROM.Length - 1] =  
                    SensoroneSetup.GetSensoroneProductVersion(
                        SensoroneSetup.GetSensoroneType(_device.ProductFamily, _device.ProductType));
                
                sensoronePage.Setup.SetBytes(0,lb.ToArray());
                                        
                _lastIsMwDisabledFlag = sensoronePage.IsMwDisabled();
                UpdateLedMwDisabled();

                _timer.Start();
            }
        }

        /// <summary>
        /// Ignores repeated requests while one is pending. Otherwise it shows the wait indicator
        /// and sets the flag that the next Poll turns into a device write.
        /// </summary>
        private void sensoronePage_WriteSetupRequest(object sender, EventArgs e)
        {
            if (_writeSetupRequest)
            {
                return;
            }
            WaitThread.Start();
            _writeSetupRequest = true;
        }

        /// <summary>
        /// Works like the write request: a duplicate is ignored while one is pending, and the
        /// actual read is sent by the next Poll.
        /// </summary>
        private void sensoronePage_ReadSetupRequest(object sender, EventArgs e)
        {
            if (_readSetupRequest)
            {
                return;
            }
            WaitThread.Start();
            _readSetupRequest = true;
        }

        /// <summary>
        /// Works like the setup requests: a duplicate is ignored while one is pending, and the next
        /// Poll sends the history read.
        /// </summary>
        private void sensoronePage_ReadHistoryRequest(object sender, EventArgs e)
        {
            if (_readHistoryRequest)
            {
                return;
            }
            WaitThread.Start();
            _readHistoryRequest = true;
        }

        /// <summary>
        /// Re-enables the recorder, which was disabled when history was shown. What happens next
        /// depends on the page status: Recording, Live or anything else.
        /// </summary>
        private void sensoronePage_HistoryReturns(object sender, EventArgs e)
        {
            this.sampleRecorderCtrl.Enabled = true;

            if (sensoronePage.Status == SampleRecorderStatus.Recoding)
            {
                // Sets the play counter to the start of the last full screen, but never below one
                // screen length. Example: screen 500 and total 1200 give 700; total 300 gives 500.
                sensoronePage.PlayingSampleCounter = sampleRecorderCtrl.TotalRecordedSample < (sensoronePage.PlotSurfaceLength) ? (sensoronePage.PlotSurfaceLength) : sampleRecorderCtrl.TotalRecordedSample - (sensoronePage.PlotSurfaceLength);
                return;
            }
            // Leaving history while the page is Live stops it and puts the page and the recorder
            // into Stopped.
            if (sensoronePage.Status == SampleRecorderStatus.Live)
            {
                sensoronePage.StopPlotting();
                sensoronePage.Status = SampleRecorderStatus.Stopped;
                sampleRecorderCtrl.StoppedButtons();
                sampleRecorderCtrl.Stop();
                return;
            }
            // In every other status, the recorder buttons and playback are reset and the page
            // returns to Live.
            sampleRecorderCtrl.InitButtons();
            sampleRecorderCtrl.Stop();
            sensoronePage.Status = SampleRecorderStatus.Live;
        }

        /// <summary>
        /// After live plotting stops, the recorder is enabled with its stopped-state buttons.
        /// </summary>
        private void sensoronePage_StopPlotLive(object sender, EventArgs e)
        {
            sampleRecorderCtrl.StoppedButtons();
            this.sampleRecorderCtrl.Enabled = true;
            sensoronePage.Status = SampleRecorderStatus.Stopped;
        }

        /// <summary>
        /// The three navigation handlers redraw a still screen. Scroll uses the page's current
        /// index, while Prev and Next move it back or forward by one plot surface length.
        /// </summary>
        private void sensoronePage_ScrollTrackEvent(object sender, EventArgs e)
        {
            PlotScreen(sensoronePage.ScrollIndex);
        }

        private void sensoronePage_PrevScreenEvent(object sender, EventArgs e)
        {
            PlotScreen(sensoronePage.ScrollIndex - sensoronePage.PlotSurfaceLength);
        }

        private void sensoronePage_NextScreenEvent(object sender, EventArgs e)
        {
            PlotScreen(sensoronePage.ScrollIndex + sensoronePage.PlotSurfaceLength);
        }

        /// <summary>
        /// Ends the current plot before history is shown. A live recorder is also stopped, and the
        /// recorder stays disabled until HistoryReturns runs.
        /// </summary>
        private void sensoronePage_HistoryEvent(object sender, EventArgs e)
        {
            if (sampleRecorderCtrl.Status == SampleRecorderStatus.Live)
            {
                sensoronePage.PlotEnd(true);
                sampleRecorderCtrl.Stop();
            }
            else
            {
                sensoronePage.PlotEnd(false);
            }
            
            sensoronePage.TotalRecordedSample = 0;
            this.sampleRecorderCtrl.Enabled = false;
        }

        /// <summary>
        /// Only a 16-byte setup is pasted. The product type changes only if the copied type is one
        /// of the five listed versions; for any other type, just the bytes are applied.
        /// </summary>
        private void sensoronePage_PasteSetup(object sender, EventArgs e)
        {
            if (CopiedSetup != null && CopiedSetup.Length == 16)
            {
                if (CopiedType == SensoroneSetup.GetSensoroneProductVersion(SensoroneType.Tres) ||
                    CopiedType == SensoroneSetup.GetSensoroneProductVersion(SensoroneType.Trial) ||
                    CopiedType == SensoroneSetup.GetSensoroneProductVersion(SensoroneType.Trial_V) ||
                    CopiedType == SensoroneSetup.GetSensoroneProductVersion(SensoroneType.Strixo) ||
                    CopiedType == SensoroneSetup.GetSensoroneProductVersion(SensoroneType.Grifox))
                {
                    TresProductType = CopiedType;
                }

                sensoronePage.Setup.SetBytes(0, CopiedSetup);
            }
        }

        /// <summary>
        /// Copies the first 16 setup bytes and the current product type. Setting CopiedSetup also
        /// enables Paste on this page.
        /// </summary>
        private void sensoronePage_CopySetup(object sender, EventArgs e)
        {
            CopySetupEvent = true;
            CopiedSetup = sensoronePage.Setup.GetBytes(0, 16);
            CopiedType = TresProductType;
        }

        /// <summary>
        /// Stops the timer before polling, so no further tick runs until a completion handler
        /// starts it again.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            this.Poll();
        }

        #endregion

        
        /// <summary>
        /// Shows the localized explanation for the MW-disabled indicator.
        /// </summary>
        private void btnPlotMwDisabled_Click(object sender, EventArgs e)
        {
            MessageBox.Show(StringManager.GetString("SensoroneFormPanelInfo"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void plotContextMenuOnlyWaveForm_Click(object sender, EventArgs e)
        {
            SaveImage(sensoronePage.GetPlotSurfaceBitmap());
        }

        private void plotContextMenuAll_Click(object sender, EventArgs e)
        {
            SaveImage(sensoronePage.GetAllWindowBitmap());
        }

        /// <summary>
        /// Reapplies localized texts to the menu items every time the menu opens.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            StringManager.SetControlText(contextMenuStrip);
        }

        /// <summary>
        /// The value passed to PlotEnd is true only when the recorder is Live, the same rule the
        /// history handler uses. The page then takes the recorder's total and goes to Stopped.
        /// </summary>
        private void sampleRecorderCtrl_Stop(object sender, EventArgs e)
        {
            if (sampleRecorderCtrl.Status == SampleRecorderStatus.Live)
            {
                sensoronePage.PlotEnd(true);
            }
            else
            {
                sensoronePage.PlotEnd(false);
            }
            sensoronePage.TotalRecordedSample = sampleRecorderCtrl.TotalRecordedSample;
            sensoronePage.Status = SampleRecorderStatus.Stopped;
        }
        /// <summary>
        /// Freezes the plot and copies the recorder's pause status to the page.
        /// </summary>
        private void sampleRecorderCtrl_PauseSamples(object sender, EventArgs e)
        {
            sensoronePage.StopPlotting();
            sensoronePage.Status = sampleRecorderCtrl.Status;
        }
        /// <summary>
        /// Rewinds to sample 0 only when the recorder is stopped and the page is not Live;
        /// otherwise playback resumes at the page's scroll index.
        /// </summary>
        private void sampleRecorderCtrl_StartPlayBack(object sender, EventArgs e)
        {
            if (sampleRecorderCtrl.Status == SampleRecorderStatus.Stopped
                && sensoronePage.Status != SampleRecorderStatus.Live)
            {
                sensoronePage.ScrollIndex = 0;
            }

            sampleRecorderCtrl.PlayingSampleIndex = sensoronePage.ScrollIndex;

            sensoronePage.TotalRecordedSample = sampleRecorderCtrl.TotalRecordedSample;
            sensoronePage.PlayingSampleCounter = sampleRecorderCtrl.PlayingSampleIndex;
            sampleRecorderCtrl.StoppedButtons();

            // Plots the first screen at once, then moves the recorder index one screen ahead so
            // the next burst continues from there. Example: index 0 and screen 500 plot samples 0
            // to 499 and leave the index at 500.
            SampleRecordedArgs scb = sampleRecorderCtrl.GetSampleBurst(sensoronePage.PlotSurfaceLength);
            sensoronePage.PlotBurst(scb.Data1, scb.Data2, scb.Data3);

            sampleRecorderCtrl.PlayingSampleIndex += sensoronePage.PlotSurfaceLength;
            sensoronePage.StartPlotting();
            sensoronePage.Status = SampleRecorderStatus.Playing;
        }

        /// <summary>
        /// Appends each sample burst from the recorder and updates the page's total count.
        /// </summary>
        private void sampleRecorderCtrl_SamplesEvent(object sender, SampleRecordedArgs e)
        {
            sensoronePage.AddData(e.Data1, e.Data2, e.Data3);
            sensoronePage.TotalRecordedSample = e.TotalRecordedSample;
        }

        /// <summary>
        /// A fresh start clears the plot surface and the counters; resuming from PauseRecording
        /// keeps them and only restarts plotting.
        /// </summary>
        private void sampleRecorderCtrl_StartRecording(object sender, EventArgs e)
        {
            if (sampleRecorderCtrl.Status != SampleRecorderStatus.PauseRecording)// Not coming from a pause
            {
                sensoronePage.PlotEnd(false);
                sensoronePage.InitPlotSurface();
                sensoronePage.TotalRecordedSample = 0;
                sensoronePage.PlayingSampleCounter = 0;
                sampleRecorderCtrl.InitButtons();
            }
            sensoronePage.StartPlotting();
            sensoronePage.Status = SampleRecorderStatus.Recoding;
        }

        /// <summary>
        /// After a file is opened, the page takes the recorder's counters and shows a still screen
        /// at the page's scroll index.
        /// </summary>
        private void sampleRecorderCtrl_OpenFileEvent(object sender, EventArgs e)
        {
            sensoronePage.TotalRecordedSample = sampleRecorderCtrl.TotalRecordedSample;
            sensoronePage.PlayingSampleCounter = sampleRecorderCtrl.PlayingSampleIndex;
            PlotScreen(sensoronePage.ScrollIndex);
        }

        /// <summary>
        /// Toggles the recorder panel and resizes the form, making it 53 pixels taller while the
        /// panel is visible. The button text switches between the show and hide strings.
        /// </summary>
        private void buttonSampleRecorder_Click(object sender, EventArgs e)
        {
            if (sampleRecorderCtrl.Visible)
            {
                sampleRecorderCtrl.Visible = false;
                this.Size = new Size(894, 812);
                buttonSampleRecorder.Text = this.StringManager.GetString("SampleRecorderShow");
            }
            else
            {
                this.Size = new Size(894, 865);
                sampleRecorderCtrl.Visible = true;
                buttonSampleRecorder.Text = this.StringManager.GetString("SampleRecorderHide");
            }
        }

        /// <summary>
        /// KeyPreview is on, so Ctrl+Alt+P reaches this handler even when a child control has
        /// focus.
        /// </summary>
        private void SensoroneFormPanel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Alt && e.KeyCode == Keys.P)
            {
                sensoronePage.HotKeys();
            }
        }
        

        /// <summary>
        /// Every access returns the string manager of the localization singleton.
        /// </summary>
        public StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }
    }
}
