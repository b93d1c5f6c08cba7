using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Browsers.Devices.Bindings;
using GalleRex.Browsers.Devices.Device485;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Forms;
using GalleRex.Localization;
using GalleRex.Browsers.Devices.Device485.DeviceReadings;
using GalleRex.Browsers.Devices.Device485Setup.Sensoroneore;
using NPlot;
using GalleRex.Localization.Controls;

using GalleRex.Version.Merge;
using Microsoft.Speech.Recognition;
using GalleRex.History.BLL;
using MultiDRX.Devices485.Devices;
using Newtonsoft.Json;
using GalleRex.Tres.LogParser;
using GalleRex.FilesManager;
using GalleRex.Deploy.Experimental;
using GalleRex.Deploy;
using Microsoft.Win32;

namespace GalleRex.Browsers.Modules.Pages
{
    /// <summary>
    /// ModulePage per dispositivi di tipo SensorOne.
    /// </summary>
    public partial class SensoronePage : ModulePage, ISensoroneSetupItem
    {
        private const uint X_AXIS_MAX = 120;
        /// <summary>
        /// 255 is the largest byte value, so any byte-valued sample fits on the Y axis without
        /// clipping.
        /// </summary>
        private const uint Y_AXIS_MAX = 255;
        /// <summary>
        /// 127 is 255 / 2 in integer division, the nominal vertical centre of a 0..255 axis.
        /// </summary>
        private const uint Y_IR_AXIS_MID = 127;
        private const uint Y_MW_AXIS_MID = 127;
        /// <summary>
        /// The microwave channel has both this value (120) and the nominal centre above (127). They
        /// are separate constants, so changing one does not move the other.
        /// </summary>
        private const uint Y_MW_AXIS_MID_REAL = 120;
        private const uint Ts = 50;

        /// <summary>
        /// Container for the designer's non-visual components. It may be null, which Dispose
        /// checks.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private NPlot.Windows.PlotSurface2D plotSurface;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkPlotCh3;
        private System.Windows.Forms.CheckBox chkPlotCh2;
        private System.Windows.Forms.CheckBox chkPlotCh1;
        private System.Windows.Forms.GroupBox groupPlotOption;
        private System.Windows.Forms.CheckBox chkPlotShowThreshold;
        private System.Windows.Forms.CheckBox chkPlotShowGrid;
        private System.Windows.Forms.NumericUpDown numPlotMwThreshold;
        private System.Windows.Forms.NumericUpDown numPlotIrThreshold;
        private System.Windows.Forms.GroupBox groupPlotStatus;
        private System.Windows.Forms.GroupBox groupPlotSetup;
        private System.Windows.Forms.GroupBox groupPlotSendCommand;
        private System.Windows.Forms.Button btnPlotWriteSetup;
        private System.Windows.Forms.Button btnPlotReadSetup;
        private System.Windows.Forms.CheckBox chkPlotZoom;
        private System.Windows.Forms.Label lblPlotIrThreshold;
        private System.Windows.Forms.CheckBox chkPlotDisorientation;
        private System.Windows.Forms.CheckBox chkPlotDazzle;
        private System.Windows.Forms.CheckBox chkPlotMask;
        private System.Windows.Forms.CheckBox chkPlotLed;
        private System.Windows.Forms.CheckBox chkPlotWalkTest;
        private System.Windows.Forms.Label lblPlotMwThreshold;
        private System.Windows.Forms.Label lblPlotMwIntegration;
        private System.Windows.Forms.Label lblPlotIrIntegration;
        private System.Windows.Forms.NumericUpDown numPlotIrIntegration;
        private System.Windows.Forms.NumericUpDown numPlotMwIntegration;
        private System.Windows.Forms.Label lblPlotConfirmWaitSeconds;
        private System.Windows.Forms.Label lblPlotPrealarmWaitSeconds;
        private System.Windows.Forms.NumericUpDown numPlotPrealarmWaitSeconds;
        private System.Windows.Forms.NumericUpDown numPlotConfirmWaitSeconds;
        private System.Windows.Forms.Label lblPlotMwCounterReset;
        private System.Windows.Forms.Label lblPlotIrCounterReset;
        private System.Windows.Forms.NumericUpDown numPlotIrCounterReset;
        private System.Windows.Forms.NumericUpDown numPlotMwCounterReset;
        private LedLabelControl ledPlotStatus11;
        private LedLabelControl ledPlotStatus10;
        private LedLabelControl ledPlotStatus9;
        private LedLabelControl ledPlotStatus8;
        private LedLabelControl ledPlotStatus7;
        private LedLabelControl ledPlotStatus6;
        private LedLabelControl ledPlotStatus4;
        private LedLabelControl ledPlotStatus3;
        private LedLabelControl ledPlotStatus2;
        private LedLabelControl ledPlotStatus1;
        private System.Windows.Forms.Button btnPlotReadHistory;
        private System.Windows.Forms.Button btnPlotReturn;
        private System.Windows.Forms.Label lblPlotStatusTemp;
        private System.Windows.Forms.TextBox txtPlotStatusPIR2;
        private System.Windows.Forms.Label lblPlotStatusPIR2;
        private System.Windows.Forms.TextBox txtPlotStatusPIR1;
        private System.Windows.Forms.Label lblPlotStatusPIR1;
        private System.Windows.Forms.CheckBox chkPlotDisabilitaMw;
        private System.Windows.Forms.CheckBox chkPlotSingoloIr;
        private System.Windows.Forms.Button btnPlotShowOptions;
        private System.Windows.Forms.Panel panelPlotSimpleSetup;
        private System.Windows.Forms.Label lblPlotSensibility;
        private System.Windows.Forms.Label lblPlotRange;
        private ExtendedComboBox cmbPlotSensibility;
        private ExtendedComboBox cmbPlotRange;
        private System.Windows.Forms.Button btnPlotAdvanced;
        private System.Windows.Forms.Button btnPlotBase;
        private System.Windows.Forms.Button btnPlotDefault;
        private System.Windows.Forms.RadioButton rbPlotOr;
        private System.Windows.Forms.RadioButton rbPlotAnd;
        private System.Windows.Forms.Button btnPlotSingoloIr;
        private System.Windows.Forms.Button btnPlotMwCounterReset;
        private System.Windows.Forms.Button btnPlotIrCounterReset;
        private System.Windows.Forms.Button btnPlotConfirmWaitSeconds;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnPlotStop;
        private System.Windows.Forms.Button btnPlotPlay;
        private System.Windows.Forms.Button btnPlotAuto;
        private VU_MeterLibrary.VuMeter vuMeterMw;
        private System.Windows.Forms.Label lblPlotAutoSec;
        private System.Windows.Forms.Button btnPlotAutoStart;
        private VU_MeterLibrary.VuMeter vuMeterIr;
        private System.Windows.Forms.Button btnPlotAutoStop;
        private System.Windows.Forms.GroupBox groupPlotAuto;
        private System.Windows.Forms.CheckBox chkPlotHighTemp;
        private System.Windows.Forms.Button btnPlotHighTemp;
        private System.Windows.Forms.Button btnPlotAutoInfo;
        private System.Windows.Forms.Label lblPlotAutoMW;
        private System.Windows.Forms.Label lblPlotAutoIR;
        private System.Windows.Forms.TrackBar tbPlay;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonPrev;
        private System.Windows.Forms.Button btnPlotDazzleTamper;
        private System.Windows.Forms.Button btnPlotDazzleAlarm;
        private System.Windows.Forms.CheckBox chkPlotDazzleTamper;
        private System.Windows.Forms.CheckBox chkPlotDazzleAlarm;
        private System.Windows.Forms.CheckBox cbLogPrealarmIR;
        private System.Windows.Forms.Panel pnlPlot;
        private System.Windows.Forms.GroupBox gbTresType;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbTrialV;
        private System.Windows.Forms.RadioButton rbTrial;
        private System.Windows.Forms.RadioButton rbTres;
        private System.Windows.Forms.Button btnPasteConfig;
        private System.Windows.Forms.Button btnCopyConfig;
        private System.Windows.Forms.Panel panelInternalParameters;
        private System.Windows.Forms.CheckBox chkPlotMaskCounting;
        private System.Windows.Forms.CheckBox cbMaskTriggerIR;
        private System.Windows.Forms.NumericUpDown nudMaskMWTh;
        private System.Windows.Forms.Label lblMaskMWTh;
        private System.Windows.Forms.Label lblMaskCountingImpulseNumber;
        private System.Windows.Forms.NumericUpDown nudMaskCountingMWTh;
        private System.Windows.Forms.NumericUpDown nudMaskCoutingImpulseNumber;
        private System.Windows.Forms.Label lblMaskCountingMWTh;
        private System.Windows.Forms.Button btnCloseInternalParameters;
        private System.Windows.Forms.GroupBox gbInternalParameters;
        private System.Windows.Forms.TextBox txtPlotStatusMW;
        private System.Windows.Forms.Label lblPlotStatusMW;
        private System.Windows.Forms.RadioButton rbGrifox;
        private System.Windows.Forms.RadioButton rbStrixo;
        private SmoothLabel lblDefaultSetup;
        private System.Windows.Forms.Label lblGridWarning;
        private System.Windows.Forms.CheckBox cbTestGrid;
        private System.Windows.Forms.CheckBox cbLogFault;
        private System.Windows.Forms.CheckBox chkArmingFeedback;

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
        /// <summary>
        /// The axis lists hold doubles while the axis limits above are uint. uint converts
        /// implicitly to double, so the limits can be compared with or added to these values
        /// without a cast.
        /// </summary>
        private List<double> _xAxis;
        private List<double> _yAxisCh1;
        private List<double> _yAxisCh2;
        private List<double> _yAxisCh3;
        private byte _offset;
        /// <summary>
        /// The threshold fields are bytes, so their values span 0..255, the same range as
        /// Y_AXIS_MAX.
        /// </summary>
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

        public SensoronePage()
        {
            // Builds and wires every designer control. All control fields above are null until it
            // returns, so nothing may touch them earlier.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The disposing flag is false when this runs from a finalizer, and other managed
            // objects may already be finalized then, so the container is released only on the
            // explicit Dispose path. components stays null if the designer created nothing that
            // needed a container, hence the null check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This runs after the container is released and on both paths, so the base class
            // always tears down its own state last and its cleanup is never skipped.
            base.Dispose(disposing);
        }

        #endregion Constructor
    }
}
