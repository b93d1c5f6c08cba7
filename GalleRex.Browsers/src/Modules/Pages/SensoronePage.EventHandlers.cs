/*
 * Handles the UI events of a sensor setup page. Control changes become updates to Setup, redraws
 * of the plot surface, or events raised to the page's owner, such as read/write setup, history,
 * copy/paste and screen navigation. Plot data passes through paired buffers: _dataCh1..3 queue
 * incoming samples and _yAxisCh1..3 hold the displayed window. PlotBurst shifts queued samples
 * into the window, and PlotEnd rebuilds the queues from it. TotalRecordedSample,
 * PlayingSampleCounter and ScrollIndex derive track bar limits and time labels from a 120-sample
 * window at 50 ms per sample. TresProductType splits a byte into family and type, applies them to
 * Setup, relays out the page and syncs the product radio buttons.
 */
using System;
using System.Windows.Forms;
using GalleRex.Localization;
using MultiDRX.Devices485;
using NPlot.Windows;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Bindings;
using GalleRex.Browsers.Forms;
using System.Collections.Generic;
using System.Drawing;
using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Modules.Pages
{
    public partial class SensoronePage : ModulePage, ISensoroneSetupItem
    {
        /// <summary>
        /// Handles a failed push of a control value into the bound properties.
        /// </summary>
        private void _propertiesBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                // ReadValue puts the data source's value back into the control, so it no longer
                // shows the rejected entry. Setting Cancel stops the binding from treating the
                // push as complete.
                e.Binding.ReadValue();
                e.Cancel = true;
                // For these numeric editors, a rejected value is only reverted and no error is
                // reported. Any other bound control also goes through OnDataError.
                if (
                    e.Binding.Control.Name == "nudMaskMWTh" || 
                    e.Binding.Control.Name == "nudMaskCoutingImpulseNumber" ||
                    e.Binding.Control.Name == "nudMaskCountingMWTh" ||
                    e.Binding.Control.Name == "numPlotIrThreshold" ||
                    e.Binding.Control.Name == "numPlotMwThreshold" ||
                    e.Binding.Control.Name == "numPlotIrIntegration" ||
                    e.Binding.Control.Name == "numPlotMwIntegration" ||
                    e.Binding.Control.Name == "numPlotIrCounterReset" ||
                    e.Binding.Control.Name == "numPlotMwCounterReset" ||
                    e.Binding.Control.Name == "numPlotPrealarmWaitSeconds" ||
                    e.Binding.Control.Name == "numPlotConfirmWaitSeconds") 
                {
                    return;
                }

                OnDataError(e.Exception);
            }
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            // Each timer tick draws the queued samples. This is why the handlers below refresh the
            // surface themselves only while the timer is stopped.
            Plot();
        }

        #region Event handlers

        private void chkPlotCh1_CheckedChanged(object sender, System.EventArgs e)
        {
            AddRemoveItem(chkPlotCh1.Checked, _plotLineCh1, 1);
            // The timer is stopped, so nothing else would redraw. The refresh makes the added or
            // removed line appear at once.
            if (!_timer.Enabled) plotSurface.Refresh();
        }

        private void chkPlotCh2_CheckedChanged(object sender, System.EventArgs e)
        {
            AddRemoveItem(chkPlotCh2.Checked, _plotLineCh2, 1);
            if (!_timer.Enabled) plotSurface.Refresh();
        }

        private void chkPlotCh3_CheckedChanged(object sender, System.EventArgs e)
        {
            AddRemoveItem(chkPlotCh3.Checked, _plotLineCh3, 1);
            if (!_timer.Enabled) plotSurface.Refresh();
        }

        private void chkPlotShowGrid_CheckedChanged(object sender, System.EventArgs e)
        {
            // The grid item is toggled first and then UpdateGrid runs, so the grid settings are
            // applied to the item as it now stands on the surface.
            AddRemoveItem(chkPlotShowGrid.Checked, _grid, 0);
            UpdateGrid();
            if (!_timer.Enabled) plotSurface.Refresh();
        }

        private void chkPlotShowThreshold_CheckedChanged(object sender, System.EventArgs e)
        {
            // One checkbox controls all four threshold lines, high and low for IR and MW. They are
            // added or removed together.
            AddRemoveItem(chkPlotShowThreshold.Checked, _irThresholdH, 2);
            AddRemoveItem(chkPlotShowThreshold.Checked, _irThresholdL, 2);
            AddRemoveItem(chkPlotShowThreshold.Checked, _mwThresholdH, 2);
            AddRemoveItem(chkPlotShowThreshold.Checked, _mwThresholdL, 2);
            UpdateThresholds();
            // UpdateZoom follows UpdateThresholds because zooming depends on the threshold lines
            // that were just updated.
            UpdateZoom();
            if (!_timer.Enabled) plotSurface.Refresh();
        }

        private void chkPlotZoom_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateZoom();
        }

        private void btnPlotReadSetup_Click(object sender, System.EventArgs e)
        {
            // The page only raises the request. The owner that subscribes performs the device
            // read.
            if (this.ReadSetupRequest != null)
                this.ReadSetupRequest(this, new EventArgs());
        }

        private void btnPlotWriteSetup_Click(object sender, System.EventArgs e)
        {
            if (this.WriteSetupRequest != null)
                this.WriteSetupRequest(this, new EventArgs());

        }

        private void btnPlotReadHistory_Click(object sender, System.EventArgs e)
        {
            // The owner is asked to load history and is also told that history mode has started.
            if (this.ReadHistoryRequest != null)
                this.ReadHistoryRequest(this, new EventArgs());

            if (HistoryEvent != null)
                this.HistoryEvent(this, EventArgs.Empty);

            // Playback navigation stays disabled until TotalRecordedSample is set to a positive
            // count.
            buttonPrev.Enabled = false;
            buttonNext.Enabled = false;
            tbPlay.Enabled = false;
        }

        private void numPlotIrThreshold_ValueChanged(object sender, System.EventArgs e)
        {
            // Moving a threshold editor redraws the threshold lines and the zoom at once, without
            // waiting for a device write.
            UpdateThresholds();
            UpdateZoom();
            if (!_timer.Enabled) plotSurface.Refresh();
        }

        private void numPlotMwThreshold_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateThresholds();
            UpdateZoom();
            if (!_timer.Enabled) plotSurface.Refresh();
        }


        private void btnPlotStop_Click(object sender, System.EventArgs e)
        {
            // The buffer is not flushed, so queued samples that have not been drawn are dropped.
            // The queues are then rebuilt from the displayed window.
            PlotEnd(false);

            if (StopPlotLive != null)
                StopPlotLive(this, EventArgs.Empty);
        }

        private void btnPlotReturn_Click(object sender, EventArgs e)
        {
            PlotReturn();
        }

        /// <summary>
        /// Leaves history view and goes back to the live view: the layout is restored, the history
        /// thresholds, offset and overlays are cleared, and plotting restarts.
        /// </summary>
        private void PlotReturn()
        {
            if (GetPlotSurfaceSize() == PlotSurfaceSize.Extended)
                SetPlotSurfaceSize(PlotSurfaceSize.Normal);
            btnPlotReturn.Visible = false;
            btnPlotShowOptions.Visible = false;
            btnPlotReadSetup.Visible = true;
            btnPlotWriteSetup.Visible = true;
            btnPlotReadHistory.Visible = true;
            _irThresholdHistory = 0;
            _mwThresholdHistory = 0;
            chkPlotShowThreshold.Checked = false;
            // Unchecking these boxes raises their CheckedChanged handlers, which remove the
            // threshold lines and reset the zoom before the surface is reinitialised.
            chkPlotZoom.Checked = false;
            _offset = 0;
            InitPlotSurface();
            StartPlotting();
            if (HistoryReturns != null)
                HistoryReturns(this, EventArgs.Empty);

            // Zero samples disables Prev/Next and the track bar, resets its value and shows
            // 00h:00m:00s on the time label.
            TotalRecordedSample = 0;
        }

        private void btnPlotShowOptions_Click(object sender, System.EventArgs e)
        {
            // Acts as a toggle between the extended and normal surface sizes.
            if (GetPlotSurfaceSize() == PlotSurfaceSize.Extended)
            {
                SetPlotSurfaceSize(PlotSurfaceSize.Normal);
                return;
            }
            SetPlotSurfaceSize(PlotSurfaceSize.Extended);
        }

        /// <summary>
        /// Switches from the simple preset panel to the advanced option checkboxes.
        /// </summary>
        private void btnPlotAdvanced_Click(object sender, System.EventArgs e)
        {
            panelPlotSimpleSetup.Visible = false;
            chkPlotSingoloIr.Visible = true;
            btnPlotSingoloIr.Visible = true;
            chkPlotHighTemp.Visible = true;
            btnPlotHighTemp.Visible = true;
            // The dazzle options appear only for family 1, or for family 0 at version 1.4 or
            // later. For example, family 0 at 1.3 hides them and family 0 at 2.0 shows them. A
            // null Version also hides them.
            if (Version != null && (Version.Family == 0 && (Version.Major > 1 || (Version.Major == 1 && Version.Minor >= 4)) || Version.Family == 1))
            {
                chkPlotDazzleAlarm.Visible = true;
                btnPlotDazzleAlarm.Visible = true;
                chkPlotDazzleTamper.Visible = true;
                btnPlotDazzleTamper.Visible = true;
            }
            else
            {
                chkPlotDazzleAlarm.Visible = false;
                btnPlotDazzleAlarm.Visible = false;
                chkPlotDazzleTamper.Visible = false;
                btnPlotDazzleTamper.Visible = false;
            }
            btnPlotAdvanced.Visible = false;
            btnPlotBase.Visible = true;
        }

        /// <summary>
        /// Reverses btnPlotAdvanced_Click: all advanced options are hidden, whatever the version.
        /// </summary>
        private void btnPlotBase_Click(object sender, System.EventArgs e)
        {
            panelPlotSimpleSetup.Visible = true;
            chkPlotSingoloIr.Visible = false;
            btnPlotSingoloIr.Visible = false;
            chkPlotHighTemp.Visible = false;
            btnPlotHighTemp.Visible = false;
            chkPlotDazzleAlarm.Visible = false;
            btnPlotDazzleAlarm.Visible = false;
            chkPlotDazzleTamper.Visible = false;
            btnPlotDazzleTamper.Visible = false;
            btnPlotAdvanced.Visible = true;
            btnPlotBase.Visible = false;
        }

        /// <summary>
        /// Any change to the setup, including an undo, rebuilds the simple-configuration view from
        /// the current values.
        /// </summary>
        private void _setup_OnChanged(uint offset, uint length, bool oldFlag, bool undoAction)
        {
            UpdateSimpleConfiguration();
        }

        private void cmbPlotRange_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            StringItem items = (StringItem)cmbPlotRange.SelectedItem;
            // The custom item leaves the current values alone, because it stands for values that
            // match no preset. Mono also raises this event, with no item selected, when the
            // selected custom item is removed.
            if (items == null || items.Equals(SensoronePageCustom)) return;
            // The preset tables are looked up by the device type first and then by the selected
            // item. A type or item missing from a table would make the lookup throw.
            SensoroneType t = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
            Setup.MwThreshold.Value = _mwThresholds[t][items];
            Setup.MaskCountingMWTh.Value = _maskCountingMWTh[t][items];
            Setup.IrThreshold.Value = _irThresholds[t][items];
            // Only Strixo and Grifox also take a mask MW threshold from the selected preset.
            if (t == SensoroneType.Strixo || t == SensoroneType.Grifox)
                Setup.MaskOptions.ThresholdMW = _mwMaskThresholds[t][items];
        }

        private void cmbPlotSensibility_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            StringItem items = (StringItem)cmbPlotSensibility.SelectedItem;
            if (items == null || items.Equals(SensoronePageCustom)) return;
            // _defaultSetup is reloaded with the defaults for the current family and type. This
            // makes the values copied below match this device, not whatever type was loaded last.
            _defaultSetup.SetDefaultSetup(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
            SensoroneType t = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
            // Integration index 0 holds the MW value and index 1 the IR value. The same order is
            // used for CounterReset.
            Setup.Integration[0] = _mwIntegration[t][items];
            Setup.Integration[1] = _irIntegration[t][items];
            Setup.CounterReset[0] = _defaultSetup.CounterReset[0];
            Setup.CounterReset[1] = _defaultSetup.CounterReset[1];
            Setup.WaitSeconds.Value = _defaultSetup.WaitSeconds.Value;
            Setup.Flags[SensoroneFlags.SingoloIr] = _defaultSetup.Flags[SensoroneFlags.SingoloIr];
            Setup.Flags2[SensoroneFlags2.CompensAltaTemperatura] = _defaultSetup.Flags2[SensoroneFlags2.CompensAltaTemperatura];
            Setup.Flags2[SensoroneFlags2.AccecamentoSuAllarme] = _defaultSetup.Flags2[SensoroneFlags2.AccecamentoSuAllarme];
            Setup.Flags2[SensoroneFlags2.AccecamentoSuManomissione] = _defaultSetup.Flags2[SensoroneFlags2.AccecamentoSuManomissione];
            Setup.TrialCustom.Value = _defaultSetup.TrialCustom.Value;
        }

        private void btnPlotDefault_Click(object sender, System.EventArgs e)
        {
            // Overwrites every setup value with the defaults for the current family and type.
            Setup.SetDefaultSetup(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
        }

        private void btnPlotSingoloIr_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show(StringManager.GetString("SensoronePageSingoloIrInfo"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnPlotIrCounterReset_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show(StringManager.GetString("SensoronePageIrCounterInfo"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnPlotMwCounterReset_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show(StringManager.GetString("SensoronePageMwCounterInfo"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnPlotConfirmWaitSeconds_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show(StringManager.GetString("SensoronePageConfirmWaitInfo"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnPlotHighTemp_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show(StringManager.GetString("SensoronePageHighTempInfo"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnPlotDazzleAlarm_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show(StringManager.GetString("SensoronePageDazzleAlarmInfo"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnPlotDazzleTamper_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show(StringManager.GetString("SensoronePageDazzleTamperInfo"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnPlotAutoInfo_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show(StringManager.GetString("SensoronePageHighAutoInfo"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Toggles the autocalibration view. Leaving it also stops any run in progress by clearing
        /// _autocalibrating.
        /// </summary>
        private void btnPlotAuto_Click(object sender, System.EventArgs e)
        {
            if (GetPlotSurfaceSize() == PlotSurfaceSize.Autocalibration)
            {
                _autocalibrating = false;
                SetPlotSurfaceSize(PlotSurfaceSize.Normal);
                return;
            }
            SetPlotSurfaceSize(PlotSurfaceSize.Autocalibration);
            InitAutoCalibration();
        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            if (PrevScreenEvent != null)
                PrevScreenEvent(this, e);
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (NextScreenEvent != null)
                NextScreenEvent(this, e);
        }

        #endregion

        /// <summary>
        /// Resets the autocalibration display: both meters at level 0, the elapsed time at 00:00:00
        /// and both readings at 0. Only Start is shown.
        /// </summary>
        void InitAutoCalibration()
        {
            btnPlotAutoStart.Visible = true;
            btnPlotAutoStop.Visible = false;
            vuMeterIr.Led1Count = 0;
            vuMeterIr.Led3Count = vuMeterIr.LevelMax;
            vuMeterIr.Led1Count = 0;
            vuMeterIr.Level = 0;
            vuMeterMw.Led1Count = 0;
            vuMeterMw.Led3Count = vuMeterMw.LevelMax;
            vuMeterMw.Led1Count = 0;
            vuMeterMw.Level = 0;
            lblPlotAutoSec.Text = "00:00:00";
            lblPlotAutoIR.Text = "IR: 0";
            lblPlotAutoMW.Text = "MW: 0";
        }

        private void btnPlotAutoStart_Click(object sender, System.EventArgs e)
        {
            // -1 marks that no maximum has been recorded yet. Stop checks for it and skips the
            // report if either channel is still at -1.
            _autocalibratingMaxIr = -1;
            _autocalibratingMaxMw = -1;
            InitAutoCalibration();
            _autocalibrating = true;
            // Records the start time of the run. The elapsed time shown in lblPlotAutoSec counts
            // from here.
            _autoCalibrationStart = DateTime.Now;
            btnPlotAutoStart.Visible = false;
            btnPlotAutoStop.Visible = true;
        }

        private void btnPlotAutoStop_Click(object sender, System.EventArgs e)
        {
            _autocalibrating = false;
            vuMeterIr.Level = 0;
            vuMeterMw.Level = 0;
            btnPlotAutoStart.Visible = true;
            btnPlotAutoStop.Visible = false;
            // If a channel never recorded a sample during the run, the run ends without a message.
            if (_autocalibratingMaxIr == -1 || _autocalibratingMaxMw == -1) return;
            bool messageInformation = true;
            string noiseWarning = StringManager.GetString("SensoronePageNoiseWarning");
            int maxNoiseIr = 0;
            int maxNoiseMw = 0;
            SensoroneType t = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
            // Strixo and Grifox use noise limits of 55 IR and 50 MW. Every other type uses 50 IR
            // and 100 MW.
            if (t == SensoroneType.Strixo)
            {
                maxNoiseIr = 55;
                maxNoiseMw = 50;
            }
            else if (t == SensoroneType.Grifox)
            {
                maxNoiseIr = 55;
                maxNoiseMw = 50;
            }
            else
            {
                maxNoiseIr = 50;
                maxNoiseMw = 100;
            }
            // Reaching either absolute limit reports a single noise error, and the threshold
            // checks below are skipped.
            if (_autocalibratingMaxIr >= maxNoiseIr || _autocalibratingMaxMw >= maxNoiseMw)
            {
                noiseWarning = noiseWarning + " " + StringManager.GetString("SensoronePageNoiseError");
                messageInformation = false;
            }
            else
            {
                // Each channel is checked against its own threshold. Noise at or above the
                // threshold is reported as too high. Noise above half of it gets a milder warning.
                // For example, with an IR threshold of 40, a maximum of 45 gives the first
                // message, 25 gives the second (25 > 20), and 20 gives none.
                if (_autocalibratingMaxIr >= numPlotIrThreshold.Value)
                {
                    noiseWarning = noiseWarning + " " + StringManager.GetString("SensoronePageNoiseKo", new object[] { "IR" });
                    messageInformation = false;
                }
                else if (_autocalibratingMaxIr > numPlotIrThreshold.Value / new decimal(2))
                {
                    noiseWarning = noiseWarning + " " + StringManager.GetString("SensoronePageNoiseKo2", new object[] { "IR" });
                    messageInformation = false;
                }
                if (_autocalibratingMaxMw >= numPlotMwThreshold.Value)
                {
                    noiseWarning = noiseWarning + " " + StringManager.GetString("SensoronePageNoiseKo", new object[] { "MW" });
                    messageInformation = false;
                }
                else if (_autocalibratingMaxMw > numPlotMwThreshold.Value / new decimal(2))
                {
                    noiseWarning = noiseWarning + " " + StringManager.GetString("SensoronePageNoiseKo2", new object[] { "MW" });
                    messageInformation = false;
                }
            }
            // The OK message appears only when neither channel produced a warning. Otherwise every
            // collected warning is shown together.
            if (messageInformation)
                MessageBox.Show(StringManager.GetString("SensoronePageNoiseOk"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show(noiseWarning, StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void tbPlay_Scroll(object sender, EventArgs e)
        {
            if (this.ScrollTrackEvent != null)
                this.ScrollTrackEvent(this, e);
        }

        private void rbTres_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio button writes a fixed product byte. The setter splits it into family and
            // type: 0, 1 and 2 give family 0 with types 0, 1 and 2, while 8 and 9 give family 1
            // with types 0 and 1.
            if (rbTres.Checked) TresProductType = 0;
        }

        private void rbTrial_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTrial.Checked) TresProductType = 1;
        }
        private void rbTrialV_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTrialV.Checked) TresProductType = 2;
        }
        private void rbStrixo_CheckedChanged(object sender, EventArgs e)
        {
            if (rbStrixo.Checked) TresProductType = 8;
        }
        private void rbGrifox_CheckedChanged(object sender, EventArgs e)
        {
            if (rbGrifox.Checked) TresProductType = 9;
        }

        private void btnCopyConfig_Click(object sender, EventArgs e)
        {
            if (CopySetup != null)
                CopySetup(this, EventArgs.Empty);
        }

        private void btnPasteConfig_Click(object sender, EventArgs e)
        {
            if (PasteSetup != null)
                PasteSetup(this, EventArgs.Empty);
        }


        #region ISensoroneSetupItem Members

        private void btnCloseInternalParameters_Click(object sender, EventArgs e)
        {
            panelInternalParameters.Visible = false;
        }
        
        private void cbTestGrid_CheckedChanged(object sender, EventArgs e)
        {
            InitPlotSurface();
        }

        public void HotKeys()
        {
            // The internal parameters panel opens only for family 1, or for family 0 at version
            // 2.4 or later. For example, 2.3 on family 0 keeps it hidden.
            if (Version != null && ((Version.Family == 0 && (Version.Major > 2 || (Version.Major == 2 && Version.Minor >= 4))) || Version.Family == 1))
                panelInternalParameters.Visible = true;
        }

        public void EnablePaste()
        {
            btnPasteConfig.Enabled = true;
        }

        public byte TresProductType
        {
            get { return _tresProductType; }
            set
            {
                // 0xff skips all updates. Only the stored byte changes, so the layout and Setup
                // keep their previous family and type.
                if (value != 0xff)
                {
                    // The upper five bits hold the family and the lower three the type. For
                    // example, 9 is binary 1001, which gives f = 1 and t = 1.
                    uint f = (uint)((value & 0xF8) >> 3);
                    uint t = (uint)(value & 0x7);
                    Setup.SetFamilyAndType(f, t);
                    SensoroneType type = SensoroneSetup.GetSensoroneType(f, t);
                    SetLayoutFromDeviceType(type);
                    // The layout is switched to the new type before the property values are
                    // checked against that type.
                    Properties.CheckValuesForType();
                    btnPlotDefault.Text = StringManager.GetString("btnPlotDefault") + " " + Devices485Manager.LocalizeProductName(((Device485)_device).ProductName, f, t);
                    switch (type)
                    {
                        case SensoroneType.Tres:
                            // A radio button is checked only if it isn't checked already. Its
                            // CheckedChanged handler then sets this property again with the same
                            // byte and finds its own button checked, so the call chain ends there.
                            if (rbTres.Checked == false) rbTres.Checked = true;
                            break;
                        case SensoroneType.Trial:
                            if (rbTrial.Checked == false) rbTrial.Checked = true;
                            break;
                        case SensoroneType.Trial_V:
                            if (rbTrialV.Checked == false) rbTrialV.Checked = true;
                            break;
                        case SensoroneType.Strixo:
                            if (rbStrixo.Checked == false) rbStrixo.Checked = true;
                            break;
                        case SensoroneType.Grifox:
                            if (rbGrifox.Checked == false) rbGrifox.Checked = true;
                            break;
                        default:
                            // A family and type that map to none of the five handled types throw.
                            // In that case the byte is not stored.
                            throw new ArgumentOutOfRangeException("Dispositivo tres di tipo non gestito");
                    }
                }
                _tresProductType = value;
            }
        }
        #endregion

        #region ISensoroneSetupItem Members

        public int PlotSurfaceLength
        {
            // The displayed window is 120 samples wide. The track bar, time and scroll
            // calculations below all subtract this value.
            get { return 120; }
        }
        public SensoroneVersion Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
                // Setting the version also updates which controls are visible for its family.
                SetControlVisibility(Version.Family);
            }
        }

        public SampleRecorderStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
                // Live shows Stop and disables the time label. Playing and Recoding show Play but
                // disable it. Any other status shows Play with both buttons enabled.
                switch (_status)
                {
                    case SampleRecorderStatus.Live:
                        groupPlotAuto.Text = StringManager.GetString("btnPlotAuto") + " - Live";
                        labelTime.Text = labelTime.Text = String.Format("{0:D2}h:{1:D2}m:{2:D2}s", 0, 0, 0);
                        labelTime.Enabled = false;
                        btnPlotStop.Visible = true;
                        btnPlotPlay.Visible = false;
                        btnPlotStop.Enabled = true;
                        btnPlotPlay.Enabled = true;
                        break;
                    case SampleRecorderStatus.Playing:
                        groupPlotAuto.Text = StringManager.GetString("btnPlotAuto") + " - Playback";
                        labelTime.Enabled = true;
                        btnPlotStop.Visible = false;
                        btnPlotPlay.Visible = true;
                        btnPlotStop.Enabled = false;
                        btnPlotPlay.Enabled = false;
                        break;
                    case SampleRecorderStatus.Recoding:
                        groupPlotAuto.Text = StringManager.GetString("btnPlotAuto") + " - Recording";
                        labelTime.Enabled = true;
                        btnPlotStop.Visible = false;
                        btnPlotPlay.Visible = true;
                        btnPlotStop.Enabled = false;
                        btnPlotPlay.Enabled = false;
                        break;
                    default:
                        groupPlotAuto.Text = StringManager.GetString("btnPlotAuto");
                        labelTime.Enabled = true;
                        btnPlotStop.Visible = false;
                        btnPlotPlay.Visible = true;
                        btnPlotStop.Enabled = true;
                        btnPlotPlay.Enabled = true;
                        break;
                }
            }
        }

        public int TotalRecordedSample
        {
            get
            {
                return _totalRecordedSample;
            }
            set
            {
                _totalRecordedSample = value;
                if (value > 0)
                {
                    buttonPrev.Enabled = true;
                    buttonNext.Enabled = true;
                    tbPlay.Enabled = true;
                    // The track bar covers the starting positions of the 120-sample window. For
                    // example, 500 samples gives a maximum of 380. Any count of 120 or less gives
                    // a maximum of 120.
                    tbPlay.Maximum = (_totalRecordedSample > PlotSurfaceLength ? _totalRecordedSample - PlotSurfaceLength : PlotSurfaceLength);
                }
                else
                {
                    buttonPrev.Enabled = false;
                    buttonNext.Enabled = false;
                    tbPlay.Enabled = false;
                    tbPlay.Value = 0;
                    labelTime.Text = String.Format("{0:D2}h:{1:D2}m:{2:D2}s", 0, 0, 0);
                }
            }
        }

        public int PlayingSampleCounter
        {
            get
            {
                return _playingSampleIndex;
            }
            set
            {
                // An index past the recording is clamped to the total. A total of 0 leaves the
                // index as given.
                if (value > TotalRecordedSample && TotalRecordedSample > 0)
                    _playingSampleIndex = TotalRecordedSample;
                else
                    _playingSampleIndex = value;

                // In live mode only the index is stored, and the time label is left unchanged.
                if (Status == SampleRecorderStatus.Live)
                    return;

                // Each sample stands for 50 ms. For example, index 1200 gives 60 000 ms, shown as
                // 00h:01m:00s.
                TimeSpan currentTime = TimeSpan.FromMilliseconds(_playingSampleIndex * 50L);
                TimeSpan lastTime;
                // The last time shown is the start of the final window. For example, 2000 samples
                // give (2000 - 120) × 50 = 94 000 ms, shown as 00h:01m:34s. Later indexes show
                // that time.
                if (TotalRecordedSample > PlotSurfaceLength)
                    lastTime = TimeSpan.FromMilliseconds(TotalRecordedSample * 50L - PlotSurfaceLength * 50L);
                else
                    lastTime = TimeSpan.FromMilliseconds(TotalRecordedSample * 50L);
                if (currentTime > lastTime && TotalRecordedSample > 0)
                    labelTime.Text = String.Format("{0:D2}h:{1:D2}m:{2:D2}s", lastTime.Hours, lastTime.Minutes, lastTime.Seconds);
                else
                    labelTime.Text = String.Format("{0:D2}h:{1:D2}m:{2:D2}s", currentTime.Hours, currentTime.Minutes, currentTime.Seconds);
            }
        }

        public int ScrollIndex
        {
            get
            {
                // The index is capped at the start of the last full window and never falls below
                // 0. For example, with 500 samples a track bar value of 400 returns 380. With 100
                // samples any value returns 0.
                if (tbPlay.Value >= TotalRecordedSample - PlotSurfaceLength) return Math.Max(0, TotalRecordedSample - PlotSurfaceLength);
                return tbPlay.Value;
            }
            set
            {
                tbPlay.Value = value;
            }
        }

        /// <summary>
        /// Stops plotting. With flushBuffer, Plot is called repeatedly until _dataCh1 is empty. The
        /// queues are then reset to a copy of the displayed window.
        /// </summary>
        public void PlotEnd(bool flushBuffer)
        {
            StopPlotting();
            if (flushBuffer)
                while (_dataCh1.Count > 0)
                    Plot();
            _dataCh1.Clear();
            _dataCh2.Clear();
            _dataCh3.Clear();
            for (int i = 0; i < _xAxis.Count; i++)
            {
                _dataCh1.Add(_yAxisCh1[i] + _offset);
                _dataCh2.Add(_yAxisCh2[i] + _offset);
                // Channel 3 is stored 7 lower (-127 + 120). PlotBurst adds the same 7 back to
                // channel 3 data.
                _dataCh3.Add(_yAxisCh3[i] + _offset - 127 + 120);
            }
        }

        /// <summary>
        /// Replaces the queues with a burst of samples and scrolls each one into the displayed
        /// window. The window keeps its length, and the surface is redrawn once at the end.
        /// </summary>
        public void PlotBurst(double[] d1, double[] d2, double[] d3)
        {
            _dataCh1.Clear();
            _dataCh2.Clear();
            _dataCh3.Clear();
            for (int i = 0; i < d1.Length; i++)
            {
                // The caller's arrays are changed in place. d2 and d3 need at least as many
                // elements as d1, because d1 sets the loop bound.
                d1[i] -= _offset;
                d2[i] -= _offset;
                d3[i] -= _offset;
                d3[i] += 7;
            }
            _dataCh1.AddRange(d1);
            _dataCh2.AddRange(d2);
            _dataCh3.AddRange(d3);
            // Each step drops the oldest displayed point and appends the next queued one. The
            // track bar is refreshed once for every sample.
            while (_dataCh1.Count > 0)
            {
                _yAxisCh1.RemoveAt(0);
                _yAxisCh2.RemoveAt(0);
                _yAxisCh3.RemoveAt(0);
                _yAxisCh1.Add(_dataCh1[0]);
                _yAxisCh2.Add(_dataCh2[0]);
                _yAxisCh3.Add(_dataCh3[0]);
                _dataCh1.RemoveAt(0);
                _dataCh2.RemoveAt(0);
                _dataCh3.RemoveAt(0);
                RefreshTrackBar();
            }
            plotSurface.Refresh();
        }

        /// <summary>
        /// Renders only the plot control at its current size into a new bitmap. The caller owns the
        /// bitmap.
        /// </summary>
        public Bitmap GetPlotSurfaceBitmap()
        {
            Bitmap bitmap = new Bitmap(plotSurface.Width, plotSurface.Height);
            plotSurface.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));

            return bitmap;
        }

        public Bitmap GetAllWindowBitmap()
        {
            // While the simple panel is shown, the detailed editors, their labels and their info
            // buttons are hidden for the capture. They are made visible again right after it.
            if (panelPlotSimpleSetup.Visible)
            {
                numPlotConfirmWaitSeconds.Visible = false;
                numPlotIrCounterReset.Visible = false;
                numPlotIrIntegration.Visible = false;
                numPlotIrThreshold.Visible = false;
                numPlotMwCounterReset.Visible = false;
                numPlotMwIntegration.Visible = false;
                numPlotMwThreshold.Visible = false;
                numPlotPrealarmWaitSeconds.Visible = false;
                lblPlotConfirmWaitSeconds.Visible = false;
                lblPlotIrCounterReset.Visible = false;
                lblPlotIrIntegration.Visible = false;
                lblPlotIrThreshold.Visible = false;
                lblPlotMwCounterReset.Visible = false;
                lblPlotMwIntegration.Visible = false;
                lblPlotMwThreshold.Visible = false;
                lblPlotPrealarmWaitSeconds.Visible = false;
                btnPlotConfirmWaitSeconds.Visible = false;
                btnPlotIrCounterReset.Visible = false;
                btnPlotMwCounterReset.Visible = false;
            }
            Bitmap bitmap = new Bitmap(this.Width, this.Height);
            this.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            if (panelPlotSimpleSetup.Visible)
            {
                numPlotConfirmWaitSeconds.Visible = true;
                numPlotIrCounterReset.Visible = true;
                numPlotIrIntegration.Visible = true;
                numPlotIrThreshold.Visible = true;
                numPlotMwCounterReset.Visible = true;
                numPlotMwIntegration.Visible = true;
                numPlotMwThreshold.Visible = true;
                numPlotPrealarmWaitSeconds.Visible = true;
                lblPlotConfirmWaitSeconds.Visible = true;
                lblPlotIrCounterReset.Visible = true;
                lblPlotIrIntegration.Visible = true;
                lblPlotIrThreshold.Visible = true;
                lblPlotMwCounterReset.Visible = true;
                lblPlotMwIntegration.Visible = true;
                lblPlotMwThreshold.Visible = true;
                lblPlotPrealarmWaitSeconds.Visible = true;
                btnPlotConfirmWaitSeconds.Visible = true;
                btnPlotIrCounterReset.Visible = true;
                btnPlotMwCounterReset.Visible = true;
            }
            // Restoring the controls above makes all of them visible. Reapplying the device type's
            // layout hides again the ones that don't apply to this type.
            SetLayoutFromDeviceType(SensoroneSetup.GetSensoroneType(_device.ProductFamily, _device.ProductType));
            return bitmap;
        }

        #endregion

    }
}
