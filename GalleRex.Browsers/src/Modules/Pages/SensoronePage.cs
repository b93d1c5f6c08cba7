/*
 * Holds the state of a page for SensorOne-type devices: axis limit and mid-point constants, twelve
 * stored event handlers, value lists for one x axis and three channels, current and default
 * setups, calibration, playback, log and fault fields, and the device reference. The only behavior
 * defined in this part is disposal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Browsers.Devices.Bindings;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Forms;
using GalleRex.Localization;
using NPlot;
using GalleRex.Localization.Controls;

using MultiDRX.Devices485.Devices;
using Newtonsoft.Json;
using Microsoft.Win32;

namespace GalleRex.Browsers.Modules.Pages
{
    /// <summary>
    /// ModulePage per dispositivi di tipo SensorOne.
    /// </summary>
    public partial class SensoronePage : ModulePage, ISensoroneSetupItem
    {
        private const uint X_AXIS_MAX = 120;
        private const uint Y_AXIS_MAX = 255;
        private const uint Y_IR_AXIS_MID = 127;
        private const uint Y_MW_AXIS_MID = 127;
        private const uint Y_MW_AXIS_MID_REAL = 120;
        private const uint Ts = 50;

        private EventHandler _eventHandler1;
        private EventHandler _eventHandler2;
        private EventHandler _eventHandler3;
        private EventHandler _eventHandler4;
        private EventHandler _eventHandler5;
        private EventHandler _eventHandler6;
        private EventHandler _eventHandler7;
        private EventHandler _eventHandler8;
        private EventHandler _eventHandler9;
        private EventHandler _eventHandler10;
        private EventHandler _eventHandler11;
        private EventHandler _eventHandler12;

        private SensoronePropertiesBindingSource _propertiesBindingSource;
        private List<double> _xAxis;
        private List<double> _yAxisCh1;
        private List<double> _yAxisCh2;
        private List<double> _yAxisCh3;
        private byte _offset;
        private byte _irThresholdHistory;
        private byte _mwThresholdHistory;
        private SensoroneSetup _setup;
        private SensoroneSetup _defaultSetup;
        private bool _autocalibrating;
        private DateTime _autoCalibrationStart;
        private int _totalRecordedSample;
        private int _playingSampleIndex;
        private LogTres _log;
        private bool _prealarmIR;
        private int _counterPreAlarmIR;
        private LogTres _logFaults;
        private bool _deviceLogLowPower;
        private TresFaultsEnum _mwLogFaults;
        private TresFaultsEnum _pir1LogFaults;
        private TresFaultsEnum _pir2LogFaults;
        private bool _testMode;
        private Tres _device;

        #region Constructor

        /// <summary>
        /// Follows the standard dispose pattern. A call from Dispose() passes true, and the managed
        /// components are released. A call from a finalizer passes false, and they are left alone
        /// because they may already have been finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a page whose components container was never created, where
            // calling Dispose on it would throw a NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs last and on both paths, so the ModulePage base releases its own resources after
            // this page has released its components.
            base.Dispose(disposing);
        }

        #endregion Constructor
    }
}
