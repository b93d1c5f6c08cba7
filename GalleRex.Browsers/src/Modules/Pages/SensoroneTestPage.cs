/*
 * Configures and soak-tests the RS-485 sensors listed in Devices, showing per-input results in
 * grids[0] and writing a log file. The Write, Default, Start and Start-at buttons do not act
 * directly: they store a CurrentAction and call PerformAction. PerformAction walks every device,
 * chaining asynchronous brand and firmware-version reads, and then raises CheckVersionComplete,
 * whose handler checks that the devices match and runs the stored action. A test first loads the
 * first device's EEPROM into Setup and then loops PerformPolling → PollNextDevice →
 * SensoroneTestPage_ReadWaveFormsCompleted until _testing is cleared. UpdateSamplesData
 * accumulates counts into the grid and _alertList, and StopTestControlsManagement and SaveLogFile
 * finalise the run. The non-null enumerators _checkVersionEnumerator and _setupEnumerator act as
 * busy flags, so only one check and one write can run at a time.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Localization.Controls;
using MultiDRX;
using MultiDRX.Devices485.Devices;
using Device485Setup = GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Bindings;
using GalleRex.Browsers.Printing;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Forms;
using GalleRex.Browsers.Config;

namespace GalleRex.Browsers.Modules.Pages
{
    public class SensoroneTestPage : TabModulePage, ISensoroneSetupItem
    {
        /// <summary>
        /// Subtracted from every raw IR sample in UpdateSamplesData, which then takes the absolute
        /// distance. For example, a raw value of 120 or of 134 both give a deviation of 7.
        /// </summary>
        private const uint ZERO_OFFSET_IR = 127;
        /// <summary>
        /// Centre value for raw MW samples, used the same way as the IR offset. For example, a raw
        /// value of 100 gives a deviation of |100 − 120| = 20.
        /// </summary>
        private const uint ZERO_OFFSET_MW = 120;
        /// <summary>
        /// Caps how many over-threshold events per IR or MW channel SaveLogFile lists for a failed
        /// input. The prealarm listings are bounded only by their own numeric limits.
        /// </summary>
        private const uint TEST_FAILURE_MAXCOUNTER = 10;
        /// <summary>
        /// Used only as the percentage printed in the log labels; the sample comparison divides by
        /// a fixed 1.25 instead. The constructor also stores this constant as one of the
        /// mask-counting MW bytes, so changing it changes that table as well.
        /// </summary>
        private const int THRESHOLD_RATIO = 80;
        /// <summary>
        /// Period of _logTimer in milliseconds: 600000 ms = 10 minutes. While a test runs, the log
        /// file is rewritten at this interval, so a crash loses at most ten minutes of results.
        /// </summary>
        private const int LOG_TIMER_INTERVAL = 600000; //10 minuti
        /// <summary>
        /// Upper limit for _pollingSensorNumber, enforced by CheckPollingSensorNumber before a
        /// test, and a hard cap on the size of DevicesToPoll in AddNextToPoll. InitializeComponent
        /// also uses it as the Y coordinate of lblPlotRange, so changing it moves that label.
        /// </summary>
        private const int MAX_POLLINGSENSORNUMBER = 12;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private GroupBox groupPlotSetup;
        private Button btnPlotHighTemp;
        private CheckBox chkPlotHighTemp;
        private Panel panelPlotSimpleSetup;
        private Button btnPlotDefault;
        private Label lblPlotSensibility;
        private Label lblPlotRange;
        private ExtendedComboBox cmbPlotSensibility;
        private ExtendedComboBox cmbPlotRange;
        private Button btnPlotConfirmWaitSeconds;
        private Button btnPlotSingoloIr;
        private Button btnPlotMwCounterReset;
        private Button btnPlotIrCounterReset;
        private RadioButton rbPlotOr;
        private RadioButton rbPlotAnd;
        private Button btnPlotBase;
        private Button btnPlotAdvanced;
        private CheckBox chkPlotSingoloIr;
        private CheckBox chkPlotDisabilitaMw;
        private Label lblPlotConfirmWaitSeconds;
        private Label lblPlotPrealarmWaitSeconds;
        private NumericUpDown numPlotPrealarmWaitSeconds;
        private NumericUpDown numPlotConfirmWaitSeconds;
        private Label lblPlotMwCounterReset;
        private Label lblPlotIrCounterReset;
        private NumericUpDown numPlotIrCounterReset;
        private NumericUpDown numPlotMwCounterReset;
        private Label lblPlotMwIntegration;
        private Label lblPlotIrIntegration;
        private NumericUpDown numPlotIrIntegration;
        private NumericUpDown numPlotMwIntegration;
        private Label lblPlotMwThreshold;
        private Label lblPlotIrThreshold;
        private CheckBox chkPlotDisorientation;
        private CheckBox chkPlotDazzle;
        private CheckBox chkPlotMask;
        private CheckBox chkPlotLed;
        private CheckBox chkPlotWalkTest;
        private NumericUpDown numPlotIrThreshold;
        private NumericUpDown numPlotMwThreshold;
        private Button buttonStartTest;
        private Button buttonWriteSetup;
        private Button buttonReadSetup;
        private Button buttonStopTest;
        private GroupBox groupBoxTest;
        private LedLabelControl ledLabelPolling;
        private Panel panelSetupControl;
        private Panel panelTestControl;
        private Panel panelPollingPeriod;
        private Label labelPolling;
        private Label labelPollingPeriod;
        /// <summary>
        /// Limit on the number of rising crossings of the reduced MW threshold before an input
        /// fails (range 1–200, default 100). The input fails only when the count exceeds the limit.
        /// </summary>
        private NumericUpDown numericUpDownTh2MW;
        /// <summary>
        /// Same kind of limit for the reduced IR threshold (default 20). It is applied separately
        /// to IR1 and IR2, each compared on its own against this value.
        /// </summary>
        private NumericUpDown numericUpDownTh2IR;
        private Label labelThMW;
        private Label labelThIR;
        private DateTimePicker dateTimePickerStart;
        private Panel panelStopAt;
        private Button buttonStopTestAt;
        private DateTimePicker dateTimePickerStop;
        private Panel panelStartAt;
        private Button buttonStartTestAt;
        /// <summary>
        /// Blinks red while a stop is scheduled on _stopTestTimer and is turned off when the timer
        /// fires or when the test controls are reset.
        /// </summary>
        private LedControl ledControlStopAt;
        private LedControl ledControlStartAt;
        
        /// <summary>
        /// Maps each sensor type and each range item to the MW threshold byte that
        /// cmbPlotRange_SelectedIndexChanged writes into Setup. UpdateSimpleConfiguration reads it
        /// in reverse to find the range that matches the current setup. The keys are the StringItem
        /// instances of SensoronePageRange.
        /// </summary>
        private Dictionary<SensoroneType, Dictionary<StringItem, byte>> _mwThresholds = new Dictionary<SensoroneType, Dictionary<StringItem, byte>>()
        {
            { SensoroneType.Tres, new Dictionary<StringItem, byte>() },
            { SensoroneType.Trial, new Dictionary<StringItem, byte>() },
            { SensoroneType.Trial_V, new Dictionary<StringItem, byte>() },
            { SensoroneType.Grifox, new Dictionary<StringItem, byte>() },
            { SensoroneType.Strixo, new Dictionary<StringItem, byte>() }
        };
        /// <summary>
        /// Mask-counting MW values written together with the MW threshold when a range is picked.
        /// UpdateSimpleConfiguration never compares them, so they do not affect which range item is
        /// shown.
        /// </summary>
        private Dictionary<SensoroneType, Dictionary<StringItem, byte>> _maskCountingMWTh = new Dictionary<SensoroneType, Dictionary<StringItem, byte>>()
        {
            { SensoroneType.Tres, new Dictionary<StringItem, byte>() },
            { SensoroneType.Trial, new Dictionary<StringItem, byte>() },
            { SensoroneType.Trial_V, new Dictionary<StringItem, byte>() },
            { SensoroneType.Grifox, new Dictionary<StringItem, byte>() },
            { SensoroneType.Strixo, new Dictionary<StringItem, byte>() }
        };
        /// <summary>
        /// IR threshold per type and range. It works as a second condition: a setup whose MW value
        /// matches a range still shows Custom unless its IR value matches the same range.
        /// </summary>
        private Dictionary<SensoroneType, Dictionary<StringItem, byte>> _irThresholds = new Dictionary<SensoroneType, Dictionary<StringItem, byte>>()
        {
            { SensoroneType.Tres, new Dictionary<StringItem, byte>() },
            { SensoroneType.Trial, new Dictionary<StringItem, byte>() },
            { SensoroneType.Trial_V, new Dictionary<StringItem, byte>() },
            { SensoroneType.Grifox, new Dictionary<StringItem, byte>() },
            { SensoroneType.Strixo, new Dictionary<StringItem, byte>() }
        };
        /// <summary>
        /// MW integration per type and sensitivity item. It is written to Setup.Integration[0] and
        /// is the first value compared when the sensitivity is derived back from a setup.
        /// </summary>
        private Dictionary<SensoroneType, Dictionary<StringItem, byte>> _mwIntegration = new Dictionary<SensoroneType, Dictionary<StringItem, byte>>()
        {
            { SensoroneType.Tres, new Dictionary<StringItem, byte>() },
            { SensoroneType.Trial, new Dictionary<StringItem, byte>() },
            { SensoroneType.Trial_V, new Dictionary<StringItem, byte>() },
            { SensoroneType.Grifox, new Dictionary<StringItem, byte>() },
            { SensoroneType.Strixo, new Dictionary<StringItem, byte>() }
        };
        /// <summary>
        /// IR integration per type and sensitivity item. It is written to Setup.Integration[1] and
        /// must also match for a sensitivity preset to be recognised.
        /// </summary>
        private Dictionary<SensoroneType, Dictionary<StringItem, byte>> _irIntegration = new Dictionary<SensoroneType, Dictionary<StringItem, byte>>()
        {
            { SensoroneType.Tres, new Dictionary<StringItem, byte>() },
            { SensoroneType.Trial, new Dictionary<StringItem, byte>() },
            { SensoroneType.Trial_V, new Dictionary<StringItem, byte>() },
            { SensoroneType.Grifox, new Dictionary<StringItem, byte>() },
            { SensoroneType.Strixo, new Dictionary<StringItem, byte>() }
        };
        /// <summary>
        /// The four range choices. Their array index order (25% to 100%) is the order the
        /// constructor uses to fill the threshold tables, and they are also the items of
        /// cmbPlotRange.
        /// </summary>
        private StringItem[] SensoronePageRange = new StringItem[]
        {
            new StringItem("25%"),
            new StringItem("50%"),
            new StringItem("75%"),
            new StringItem("100%")
        };
        /// <summary>
        /// Low and high sensitivity items (index 0 and 1), used as the keys of both integration
        /// tables and as the items of cmbPlotSensibility.
        /// </summary>
        private StringItem[] SensoronePageSensibility = new StringItem[]
        {
            new StringItem(BSLocalization.getInstance().StringManager, "SensoronePageLowSensibility"),
            new StringItem(BSLocalization.getInstance().StringManager, "SensoronePageHighSensibility")
        };
        /// <summary>
        /// Item that stands for a setup matching no preset. It is added to a combo only while that
        /// combo needs it and removed again as soon as a preset matches.
        /// </summary>
        private StringItem SensoronePageCustom = new StringItem(BSLocalization.getInstance().StringManager, "SensoronePageCustom");

        /// <summary>
        /// Created once by LoadData; every plot control is data-bound to it.
        /// </summary>
        private SensoronePropertiesBindingSource _propertiesBindingSource;
        /// <summary>
        /// Configuration currently edited, written and tested. Assign it only through the Setup
        /// property so that its change handler, bindings and combos stay in step.
        /// </summary>
        private Device485Setup.SensoroneSetup _setup;
        /// <summary>
        /// Scratch setup reloaded with factory defaults for the current family and type whenever
        /// defaults are needed for comparing or copying. It is never written to a device.
        /// </summary>
        private Device485Setup.SensoroneSetup _defaultSetup;

        // Tres Section
        private List<Device485Item> _tresDevices = new List<Device485Item>();
        /// <summary>
        /// Rolling subset of _tresDevices read in each polling cycle. It starts with one device and
        /// grows through AddNextToPoll up to the configured per-cycle count.
        /// </summary>
        private List<Device485Item> _tresDevicesToPoll = new List<Device485Item>();
        /// <summary>
        /// Position inside DevicesToPoll during the current cycle; PerformPolling resets it to 0 at
        /// the start of every cycle.
        /// </summary>
        private int _pollIndex;
        /// <summary>
        /// Non-null while a setup write is walking Devices. PerformWriteSetup refuses to start a
        /// second write while it is set.
        /// </summary>
        private IEnumerator<Device485Item> _setupEnumerator;
        /// <summary>
        /// Device whose waveform read is outstanding. The completion handler uses it to unsubscribe
        /// and to decide which device to rotate.
        /// </summary>
        private Device485Item _device;
        /// <summary>
        /// Checked at the start of each polling cycle. Clearing it stops the loop once the
        /// outstanding reads of the current cycle finish.
        /// </summary>
        private bool _testing;
        /// <summary>
        /// Tick count at the start of the current cycle; PollNextDevice uses it to measure and
        /// display the cycle length.
        /// </summary>
        private long _pollingStartedTime;
        /// <summary>
        /// One-shot timer whose Interval is set to the milliseconds left until the scheduled start
        /// time.
        /// </summary>
        private Timer _startTestTimer = new Timer();
        private Timer _stopTestTimer = new Timer();
        /// <summary>
        /// Start time of the running test. It sets the base of the log and setup file names, the
        /// elapsed time written to the log, and the 2-second warm-up during which samples are
        /// ignored.
        /// </summary>
        private DateTime _testingStartTimestamp;
        private Timer _logTimer = new Timer();
        /// <summary>
        /// Set by _statusTimer. The next PerformPolling reads the panel status bitmap before
        /// polling sensors and then clears the flag.
        /// </summary>
        private bool _readStatusRequest;
        /// <summary>
        /// Ticks 3 s after a test starts and every 60 s after that, so the area-arming check runs
        /// about once a minute.
        /// </summary>
        private Timer _statusTimer = new Timer();
        /// <summary>
        /// One TresAlert per grid row, indexed by device address − 1. It is null until the first
        /// test starts, which SaveLogFile uses to tell whether a test ran.
        /// </summary>
        private List<TresAlert> _alertList;
        /// <summary>
        /// Number of devices polled per cycle. The default is 12; SetPollingSensorNumber changes
        /// it, and a test refuses to start if it is above MAX_POLLINGSENSORNUMBER.
        /// </summary>
        private int _pollingSensorNumber = 12;
        // Numero di aree inserite
        private int _numAreeInserite;
        // Gestione warning aree
        private bool _warningNumeroAreeInserite;
        /// <summary>
        /// Time of the most recent status read that found several areas armed on two reads in a
        /// row; it is printed in the log.
        /// </summary>
        private DateTime _warningNumeroAreeInseriteTimeStamp = DateTime.MinValue;

        // set fault from test result
        private ModulePagePrintTableSection _sectionZone = null;
        /// <summary>
        /// Print table built at test start and appended to the log's configuration section,
        /// together with the other two sections.
        /// </summary>
        private ModulePagePrintTableSection _sectionArea = null;
        private ModulePagePrintTableSection _sectionProgram = null;
        /// <summary>
        /// Non-null while PerformAction's version check walks Devices. A second PerformAction
        /// throws while it is set.
        /// </summary>
        private IEnumerator<Device485Item> _checkVersionEnumerator = null;
        /// <summary>
        /// Device checked just before the current one. Family, type and version are compared with
        /// it, so every device is compared with its predecessor rather than with the first device.
        /// </summary>
        private Device485Item _checkedVersionDevice = null;
        /// <summary>
        /// Version of _checkedVersionDevice. It is passed in the SensoroneVersionEventArgs when the
        /// check ends.
        /// </summary>
        private SensoroneVersion _checkedVersion = null;
        /// <summary>
        /// Version copied from the check when an action runs, so the log header reports the
        /// firmware the test was started with.
        /// </summary>
        private SensoroneVersion _logVersion = null;
        /// <summary>
        /// Description returned by the last successful brand read; SetLayoutFromDevice shows it in
        /// the setup group title.
        /// </summary>
        private string _versionDescription = string.Empty;
        /// <summary>
        /// Brand of the previous device in the running check. Undef means that no device has
        /// reported yet.
        /// </summary>
        private TestSensorBrand _checkedBrand = TestSensorBrand.Undef;
        private TestSensorBrand _logBrand;
        /// <summary>
        /// Combined result of the brand comparison over all devices checked so far: Warning when
        /// some brand is missing, Error when brands differ.
        /// </summary>
        private CheckBrandState _checkBrandState = CheckBrandState.Ok;
        /// <summary>
        /// Set by Check_ReadFwVersionCompleted when a device differs from its predecessor. It is
        /// read and cleared by the CheckVersionComplete handler.
        /// </summary>
        private CheckDeviceFailureEnum _checkDeviceFailure = CheckDeviceFailureEnum.NoFailure;
        /// <summary>
        /// Action to run once the version check completes. It is set by the button handlers and
        /// reset to Nothing after dispatch or on abort.
        /// </summary>
        private CurrentAction _currentAction = CurrentAction.Nothing;
        private Label labelWarningAree;
        private Panel panelOverThreshold;
        private Label labelWarningSensor;
        /// <summary>
        /// Time at which a waveform or pretest EEPROM read failed. It is printed in the log while
        /// labelWarningSensor is visible.
        /// </summary>
        private DateTime _warningSensorTimeStamp = DateTime.MinValue;
        private GroupBox groupBoxLayout;
        private ComboBox comboBoxLayout;
        /// <summary>
        /// When checked, MW prealarms, MW threshold crossings and MW counts are ignored both for
        /// the pass/fail result and in the failure detail of the log.
        /// </summary>
        private CheckBox checkBoxDisableMw;
        private Label labelPollingWarining;
        /// <summary>
        /// Limit on rising PIR prealarm edges (IR1 and IR2 together) before an input fails; range
        /// 1–20.
        /// </summary>
        private NumericUpDown numericUpDownTh1IR;
        /// <summary>
        /// Limit on rising MW prealarm edges before an input fails; range 1–20.
        /// </summary>
        private NumericUpDown numericUpDownTh1MW;
        private Label labelPrealarmMW;
        private Label labelPrealarmIR;
        private Button buttonLayoutInfo;

        /// <summary>
        /// Folder created under the user's Personal folder that holds the .stp and .log files of
        /// each test.
        /// </summary>
        private string LOG_DIR = "LogTresTest";
        private TimeSpan TEST_FAILURE_SPAN = new TimeSpan(0, 0, 10);
        /// <summary>
        /// Texts shown in lblMarca for brand codes 0, 1 and 2 in the firmware-version reply.
        /// </summary>
        private readonly string BRAND_UNKNOWN = "Marca dispositivo: non disponibile";
        private readonly string BRAND_GALLEREX = "Marca dispositivo: GALLEREX";
        private readonly string BRAND_SELRIVEL = "Marca dispositivo: SELRIVEL";
        private SmoothLabel lblMarca;

        /// <summary>
        /// L'evento e il suo dispatcher
        /// </summary>
        public event EventHandler SetupChanged
        {
            add { _setupChanged += value; }
            remove { _setupChanged -= value; }
        }
        /// <summary>
        /// Raised by the Setup setter after a new setup has been bound and the combos have been
        /// refreshed.
        /// </summary>
        private EventHandler _setupChanged;

        /// <summary>
        /// L'evento e il suo dispatcher
        /// </summary>
        public event EventHandler LayoutChanged
        {
            add { _layoutChanged += value; }
            remove { _layoutChanged -= value; }
        }
        /// <summary>
        /// Raised whenever the layout combo selection changes. An exception from a subscriber is
        /// shown in a message box instead of propagating.
        /// </summary>
        private EventHandler _layoutChanged;

        /// <summary>
        /// L'evento e il suo dispatcher
        /// </summary>
        public event EventHandler InfoLayout
        {
            add { _infoLayout += value; }
            remove { _infoLayout -= value; }
        }
        /// <summary>
        /// Raised by the Info Layout button; the page does nothing else on that click.
        /// </summary>
        private EventHandler _infoLayout;

        /// <summary>
        /// Disposes the designer component container; the three timers are created outside it and
        /// are not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the designer controls and wires their Click and SelectedIndexChanged
        /// handlers; none of the combos are filled here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SensoroneTestPage));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMarca = new GalleRex.Browsers.Forms.SmoothLabel(this.components);
            this.labelWarningSensor = new System.Windows.Forms.Label();
            this.groupBoxLayout = new System.Windows.Forms.GroupBox();
            this.buttonLayoutInfo = new System.Windows.Forms.Button();
            this.comboBoxLayout = new System.Windows.Forms.ComboBox();
            this.panelSetupControl = new System.Windows.Forms.Panel();
            this.buttonWriteSetup = new System.Windows.Forms.Button();
            this.buttonReadSetup = new System.Windows.Forms.Button();
            this.labelWarningAree = new System.Windows.Forms.Label();
            this.groupBoxTest = new System.Windows.Forms.GroupBox();
            this.panelOverThreshold = new System.Windows.Forms.Panel();
            this.labelPrealarmMW = new System.Windows.Forms.Label();
            this.labelPrealarmIR = new System.Windows.Forms.Label();
            this.numericUpDownTh1MW = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTh1IR = new System.Windows.Forms.NumericUpDown();
            this.labelThMW = new System.Windows.Forms.Label();
            this.labelThIR = new System.Windows.Forms.Label();
            this.numericUpDownTh2MW = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTh2IR = new System.Windows.Forms.NumericUpDown();
            this.labelPollingWarining = new System.Windows.Forms.Label();
            this.checkBoxDisableMw = new System.Windows.Forms.CheckBox();
            this.panelTestControl = new System.Windows.Forms.Panel();
            this.panelStopAt = new System.Windows.Forms.Panel();
            this.ledControlStopAt = new GalleRex.Browsers.Forms.LedControl();
            this.buttonStopTestAt = new System.Windows.Forms.Button();
            this.dateTimePickerStop = new System.Windows.Forms.DateTimePicker();
            this.panelStartAt = new System.Windows.Forms.Panel();
            this.ledControlStartAt = new GalleRex.Browsers.Forms.LedControl();
            this.buttonStartTestAt = new System.Windows.Forms.Button();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.panelPollingPeriod = new System.Windows.Forms.Panel();
            this.labelPolling = new System.Windows.Forms.Label();
            this.labelPollingPeriod = new System.Windows.Forms.Label();
            this.ledLabelPolling = new GalleRex.Browsers.Forms.LedLabelControl();
            this.buttonStopTest = new System.Windows.Forms.Button();
            this.buttonStartTest = new System.Windows.Forms.Button();
            this.groupPlotSetup = new System.Windows.Forms.GroupBox();
            this.btnPlotHighTemp = new System.Windows.Forms.Button();
            this.chkPlotHighTemp = new System.Windows.Forms.CheckBox();
            this.panelPlotSimpleSetup = new System.Windows.Forms.Panel();
            this.btnPlotDefault = new System.Windows.Forms.Button();
            this.lblPlotSensibility = new System.Windows.Forms.Label();
            this.lblPlotRange = new System.Windows.Forms.Label();
            this.cmbPlotSensibility = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.cmbPlotRange = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.btnPlotConfirmWaitSeconds = new System.Windows.Forms.Button();
            this.btnPlotSingoloIr = new System.Windows.Forms.Button();
            this.btnPlotMwCounterReset = new System.Windows.Forms.Button();
            this.btnPlotIrCounterReset = new System.Windows.Forms.Button();
            this.rbPlotOr = new System.Windows.Forms.RadioButton();
            this.rbPlotAnd = new System.Windows.Forms.RadioButton();
            this.btnPlotBase = new System.Windows.Forms.Button();
            this.btnPlotAdvanced = new System.Windows.Forms.Button();
            this.chkPlotSingoloIr = new System.Windows.Forms.CheckBox();
            this.chkPlotDisabilitaMw = new System.Windows.Forms.CheckBox();
            this.lblPlotConfirmWaitSeconds = new System.Windows.Forms.Label();
            this.lblPlotPrealarmWaitSeconds = new System.Windows.Forms.Label();
            this.numPlotPrealarmWaitSeconds = new System.Windows.Forms.NumericUpDown();
            this.numPlotConfirmWaitSeconds = new System.Windows.Forms.NumericUpDown();
            this.lblPlotMwCounterReset = new System.Windows.Forms.Label();
            this.lblPlotIrCounterReset = new System.Windows.Forms.Label();
            this.numPlotIrCounterReset = new System.Windows.Forms.NumericUpDown();
            this.numPlotMwCounterReset = new System.Windows.Forms.NumericUpDown();
            this.lblPlotMwIntegration = new System.Windows.Forms.Label();
            this.lblPlotIrIntegration = new System.Windows.Forms.Label();
            this.numPlotIrIntegration = new System.Windows.Forms.NumericUpDown();
            this.numPlotMwIntegration = new System.Windows.Forms.NumericUpDown();
            this.lblPlotMwThreshold = new System.Windows.Forms.Label();
            this.lblPlotIrThreshold = new System.Windows.Forms.Label();
            this.chkPlotDisorientation = new System.Windows.Forms.CheckBox();
            this.chkPlotDazzle = new System.Windows.Forms.CheckBox();
            this.chkPlotMask = new System.Windows.Forms.CheckBox();
            this.chkPlotLed = new System.Windows.Forms.CheckBox();
            this.chkPlotWalkTest = new System.Windows.Forms.CheckBox();
            this.numPlotIrThreshold = new System.Windows.Forms.NumericUpDown();
            this.numPlotMwThreshold = new System.Windows.Forms.NumericUpDown();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxLayout.SuspendLayout();
            this.panelSetupControl.SuspendLayout();
            this.groupBoxTest.SuspendLayout();
            this.panelOverThreshold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTh1MW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTh1IR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTh2MW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTh2IR)).BeginInit();
            this.panelTestControl.SuspendLayout();
            this.panelStopAt.SuspendLayout();
            this.panelStartAt.SuspendLayout();
            this.panelPollingPeriod.SuspendLayout();
            this.groupPlotSetup.SuspendLayout();
            this.panelPlotSimpleSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotPrealarmWaitSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotConfirmWaitSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotIrCounterReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotMwCounterReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotIrIntegration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotMwIntegration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotIrThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotMwThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Size = new System.Drawing.Size(1177, 710);
            this.splitContainer.SplitterDistance = 315;
            // 
            // tabControl
            // 
            this.tabControl.Size = new System.Drawing.Size(1177, 391);
            this.tabControl.Tag = "";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Size = new System.Drawing.Size(1169, 365);
            this.tabPage1.Tag = "tabPageSetup";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.lblMarca);
            this.panel1.Controls.Add(this.labelWarningSensor);
            this.panel1.Controls.Add(this.groupBoxLayout);
            this.panel1.Controls.Add(this.panelSetupControl);
            this.panel1.Controls.Add(this.labelWarningAree);
            this.panel1.Controls.Add(this.groupBoxTest);
            this.panel1.Controls.Add(this.groupPlotSetup);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1163, 359);
            this.panel1.TabIndex = 0;
            // 
            // lblMarca
            // 
            this.lblMarca.AutoSize = true;
            this.lblMarca.BackColor = System.Drawing.Color.White;
            this.lblMarca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarca.ForeColor = System.Drawing.Color.Blue;
            this.lblMarca.Location = new System.Drawing.Point(33, 10);
            this.lblMarca.Name = "lblMarca";
            this.lblMarca.Size = new System.Drawing.Size(199, 13);
            this.lblMarca.TabIndex = 40;
            this.lblMarca.Text = "Marca dispositivo: non disponibile";
            this.lblMarca.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // labelWarningSensor
            // 
            this.labelWarningSensor.AutoSize = true;
            this.labelWarningSensor.BackColor = System.Drawing.Color.SeaShell;
            this.labelWarningSensor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelWarningSensor.ForeColor = System.Drawing.Color.Red;
            this.labelWarningSensor.Location = new System.Drawing.Point(486, 250);
            this.labelWarningSensor.MaximumSize = new System.Drawing.Size(155, 200);
            this.labelWarningSensor.MinimumSize = new System.Drawing.Size(155, 28);
            this.labelWarningSensor.Name = "labelWarningSensor";
            this.labelWarningSensor.Size = new System.Drawing.Size(155, 54);
            this.labelWarningSensor.TabIndex = 39;
            this.labelWarningSensor.Tag = "SensoroneUnresponsiveSensor";
            this.labelWarningSensor.Text = "ATTENZIONE!!! Verificare che tutti i sensori indicati come connessi siano fisicame" +
    "nte presenti.";
            this.labelWarningSensor.Visible = false;
            // 
            // groupBoxLayout
            // 
            this.groupBoxLayout.Controls.Add(this.buttonLayoutInfo);
            this.groupBoxLayout.Controls.Add(this.comboBoxLayout);
            this.groupBoxLayout.Location = new System.Drawing.Point(478, 39);
            this.groupBoxLayout.Name = "groupBoxLayout";
            this.groupBoxLayout.Size = new System.Drawing.Size(170, 145);
            this.groupBoxLayout.TabIndex = 28;
            this.groupBoxLayout.TabStop = false;
            this.groupBoxLayout.Text = "Layout";
            // 
            // buttonLayoutInfo
            // 
            this.buttonLayoutInfo.Location = new System.Drawing.Point(26, 88);
            this.buttonLayoutInfo.Name = "buttonLayoutInfo";
            this.buttonLayoutInfo.Size = new System.Drawing.Size(118, 39);
            this.buttonLayoutInfo.TabIndex = 28;
            this.buttonLayoutInfo.Text = "Info Layout";
            this.buttonLayoutInfo.UseVisualStyleBackColor = true;
            this.buttonLayoutInfo.Click += new System.EventHandler(this.buttonLayoutInfo_Click);
            // 
            // comboBoxLayout
            // 
            this.comboBoxLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLayout.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxLayout.FormattingEnabled = true;
            this.comboBoxLayout.Location = new System.Drawing.Point(11, 49);
            this.comboBoxLayout.Name = "comboBoxLayout";
            this.comboBoxLayout.Size = new System.Drawing.Size(146, 21);
            this.comboBoxLayout.TabIndex = 27;
            this.comboBoxLayout.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged_LayoutChanged);
            // 
            // panelSetupControl
            // 
            this.panelSetupControl.BackColor = System.Drawing.Color.Transparent;
            this.panelSetupControl.Controls.Add(this.buttonWriteSetup);
            this.panelSetupControl.Controls.Add(this.buttonReadSetup);
            this.panelSetupControl.Location = new System.Drawing.Point(160, 315);
            this.panelSetupControl.Name = "panelSetupControl";
            this.panelSetupControl.Size = new System.Drawing.Size(311, 39);
            this.panelSetupControl.TabIndex = 26;
            // 
            // buttonWriteSetup
            // 
            this.buttonWriteSetup.Location = new System.Drawing.Point(4, 3);
            this.buttonWriteSetup.Name = "buttonWriteSetup";
            this.buttonWriteSetup.Size = new System.Drawing.Size(144, 32);
            this.buttonWriteSetup.TabIndex = 21;
            this.buttonWriteSetup.Tag = "SensoroneWriteSetup";
            this.buttonWriteSetup.Text = "Scrivi Setup su Connessi";
            this.buttonWriteSetup.UseVisualStyleBackColor = true;
            this.buttonWriteSetup.Click += new System.EventHandler(this.buttonWriteSetup_Click);
            // 
            // buttonReadSetup
            // 
            this.buttonReadSetup.Location = new System.Drawing.Point(154, 3);
            this.buttonReadSetup.Name = "buttonReadSetup";
            this.buttonReadSetup.Size = new System.Drawing.Size(153, 32);
            this.buttonReadSetup.TabIndex = 22;
            this.buttonReadSetup.Tag = "SensoroneReadSetup";
            this.buttonReadSetup.Text = "Leggi Setup su Selezionato";
            this.buttonReadSetup.UseVisualStyleBackColor = true;
            this.buttonReadSetup.Click += new System.EventHandler(this.buttonReadSetup_Click);
            // 
            // labelWarningAree
            // 
            this.labelWarningAree.AutoSize = true;
            this.labelWarningAree.BackColor = System.Drawing.Color.SeaShell;
            this.labelWarningAree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelWarningAree.ForeColor = System.Drawing.Color.Red;
            this.labelWarningAree.Location = new System.Drawing.Point(486, 193);
            this.labelWarningAree.MaximumSize = new System.Drawing.Size(155, 200);
            this.labelWarningAree.MinimumSize = new System.Drawing.Size(155, 28);
            this.labelWarningAree.Name = "labelWarningAree";
            this.labelWarningAree.Size = new System.Drawing.Size(155, 54);
            this.labelWarningAree.TabIndex = 38;
            this.labelWarningAree.Tag = "SensoroneTooMuchArea";
            this.labelWarningAree.Text = "ATTENZIONE!!! Durante il test si è verificata una situazione di aree contemporane" +
    "amente attive.";
            this.labelWarningAree.Visible = false;
            // 
            // groupBoxTest
            // 
            this.groupBoxTest.Controls.Add(this.panelOverThreshold);
            this.groupBoxTest.Controls.Add(this.labelPollingWarining);
            this.groupBoxTest.Controls.Add(this.checkBoxDisableMw);
            this.groupBoxTest.Controls.Add(this.panelTestControl);
            this.groupBoxTest.Location = new System.Drawing.Point(659, 39);
            this.groupBoxTest.Name = "groupBoxTest";
            this.groupBoxTest.Size = new System.Drawing.Size(471, 318);
            this.groupBoxTest.TabIndex = 24;
            this.groupBoxTest.TabStop = false;
            this.groupBoxTest.Tag = "SensoroneTest";
            this.groupBoxTest.Text = "Test";
            // 
            // panelOverThreshold
            // 
            this.panelOverThreshold.Controls.Add(this.labelPrealarmMW);
            this.panelOverThreshold.Controls.Add(this.labelPrealarmIR);
            this.panelOverThreshold.Controls.Add(this.numericUpDownTh1MW);
            this.panelOverThreshold.Controls.Add(this.numericUpDownTh1IR);
            this.panelOverThreshold.Controls.Add(this.labelThMW);
            this.panelOverThreshold.Controls.Add(this.labelThIR);
            this.panelOverThreshold.Controls.Add(this.numericUpDownTh2MW);
            this.panelOverThreshold.Controls.Add(this.numericUpDownTh2IR);
            this.panelOverThreshold.Location = new System.Drawing.Point(20, 20);
            this.panelOverThreshold.Name = "panelOverThreshold";
            this.panelOverThreshold.Size = new System.Drawing.Size(445, 54);
            this.panelOverThreshold.TabIndex = 38;
            // 
            // labelPrealarmMW
            // 
            this.labelPrealarmMW.AutoSize = true;
            this.labelPrealarmMW.Location = new System.Drawing.Point(294, 34);
            this.labelPrealarmMW.Name = "labelPrealarmMW";
            this.labelPrealarmMW.Size = new System.Drawing.Size(117, 13);
            this.labelPrealarmMW.TabIndex = 37;
            this.labelPrealarmMW.Text = "N° max preallarmi (MW)";
            // 
            // labelPrealarmIR
            // 
            this.labelPrealarmIR.AutoSize = true;
            this.labelPrealarmIR.Location = new System.Drawing.Point(294, 6);
            this.labelPrealarmIR.Name = "labelPrealarmIR";
            this.labelPrealarmIR.Size = new System.Drawing.Size(143, 13);
            this.labelPrealarmIR.TabIndex = 36;
            this.labelPrealarmIR.Text = "N° max preallarmi (IR1 + IR2)";
            // 
            // numericUpDownTh1MW
            // 
            this.numericUpDownTh1MW.Location = new System.Drawing.Point(247, 32);
            this.numericUpDownTh1MW.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownTh1MW.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTh1MW.Name = "numericUpDownTh1MW";
            this.numericUpDownTh1MW.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownTh1MW.TabIndex = 35;
            this.numericUpDownTh1MW.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownTh1IR
            // 
            this.numericUpDownTh1IR.Location = new System.Drawing.Point(247, 4);
            this.numericUpDownTh1IR.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownTh1IR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTh1IR.Name = "numericUpDownTh1IR";
            this.numericUpDownTh1IR.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownTh1IR.TabIndex = 34;
            this.numericUpDownTh1IR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelThMW
            // 
            this.labelThMW.AutoSize = true;
            this.labelThMW.Location = new System.Drawing.Point(57, 32);
            this.labelThMW.Name = "labelThMW";
            this.labelThMW.Size = new System.Drawing.Size(152, 13);
            this.labelThMW.TabIndex = 31;
            this.labelThMW.Tag = "SensoroneOverThMW";
            this.labelThMW.Text = "N° max supermento soglia MW";
            // 
            // labelThIR
            // 
            this.labelThIR.AutoSize = true;
            this.labelThIR.Location = new System.Drawing.Point(57, 6);
            this.labelThIR.Name = "labelThIR";
            this.labelThIR.Size = new System.Drawing.Size(143, 13);
            this.labelThIR.TabIndex = 30;
            this.labelThIR.Tag = "SensoroneOverThIR";
            this.labelThIR.Text = "N° max supermento soglia IR";
            // 
            // numericUpDownTh2MW
            // 
            this.numericUpDownTh2MW.Location = new System.Drawing.Point(8, 30);
            this.numericUpDownTh2MW.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownTh2MW.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTh2MW.Name = "numericUpDownTh2MW";
            this.numericUpDownTh2MW.Size = new System.Drawing.Size(43, 20);
            this.numericUpDownTh2MW.TabIndex = 29;
            this.numericUpDownTh2MW.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // numericUpDownTh2IR
            // 
            this.numericUpDownTh2IR.Location = new System.Drawing.Point(8, 4);
            this.numericUpDownTh2IR.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownTh2IR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTh2IR.Name = "numericUpDownTh2IR";
            this.numericUpDownTh2IR.Size = new System.Drawing.Size(43, 20);
            this.numericUpDownTh2IR.TabIndex = 28;
            this.numericUpDownTh2IR.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // labelPollingWarining
            // 
            this.labelPollingWarining.AutoSize = true;
            this.labelPollingWarining.BackColor = System.Drawing.Color.SeaShell;
            this.labelPollingWarining.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPollingWarining.ForeColor = System.Drawing.Color.Red;
            this.labelPollingWarining.Location = new System.Drawing.Point(22, 268);
            this.labelPollingWarining.MaximumSize = new System.Drawing.Size(340, 28);
            this.labelPollingWarining.MinimumSize = new System.Drawing.Size(340, 28);
            this.labelPollingWarining.Name = "labelPollingWarining";
            this.labelPollingWarining.Size = new System.Drawing.Size(340, 28);
            this.labelPollingWarining.TabIndex = 33;
            this.labelPollingWarining.Tag = "SensoroneTooMuchSensor";
            this.labelPollingWarining.Text = "Periodo di polling troppo lungo. Il test potrebbe non essere attendibile. Si cons" +
    "iglia di sconnettere alcuni dispositivi.";
            this.labelPollingWarining.Visible = false;
            // 
            // checkBoxDisableMw
            // 
            this.checkBoxDisableMw.AutoSize = true;
            this.checkBoxDisableMw.Location = new System.Drawing.Point(28, 244);
            this.checkBoxDisableMw.Name = "checkBoxDisableMw";
            this.checkBoxDisableMw.Size = new System.Drawing.Size(159, 17);
            this.checkBoxDisableMw.TabIndex = 32;
            this.checkBoxDisableMw.Tag = "SensoroneDisableMwTestResult";
            this.checkBoxDisableMw.Text = "Ignora MW nell\'esito del test";
            this.checkBoxDisableMw.UseVisualStyleBackColor = true;
            // 
            // panelTestControl
            // 
            this.panelTestControl.BackColor = System.Drawing.Color.Transparent;
            this.panelTestControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTestControl.Controls.Add(this.panelStopAt);
            this.panelTestControl.Controls.Add(this.panelStartAt);
            this.panelTestControl.Controls.Add(this.panelPollingPeriod);
            this.panelTestControl.Controls.Add(this.ledLabelPolling);
            this.panelTestControl.Controls.Add(this.buttonStopTest);
            this.panelTestControl.Controls.Add(this.buttonStartTest);
            this.panelTestControl.Location = new System.Drawing.Point(39, 78);
            this.panelTestControl.Name = "panelTestControl";
            this.panelTestControl.Size = new System.Drawing.Size(393, 158);
            this.panelTestControl.TabIndex = 25;
            // 
            // panelStopAt
            // 
            this.panelStopAt.BackColor = System.Drawing.Color.Gainsboro;
            this.panelStopAt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStopAt.Controls.Add(this.ledControlStopAt);
            this.panelStopAt.Controls.Add(this.buttonStopTestAt);
            this.panelStopAt.Controls.Add(this.dateTimePickerStop);
            this.panelStopAt.Location = new System.Drawing.Point(203, 93);
            this.panelStopAt.Name = "panelStopAt";
            this.panelStopAt.Size = new System.Drawing.Size(160, 51);
            this.panelStopAt.TabIndex = 35;
            // 
            // ledControlStopAt
            // 
            this.ledControlStopAt.BackColor = System.Drawing.Color.Transparent;
            this.ledControlStopAt.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledControlStopAt.Location = new System.Drawing.Point(137, 30);
            this.ledControlStopAt.Name = "ledControlStopAt";
            this.ledControlStopAt.Size = new System.Drawing.Size(16, 16);
            this.ledControlStopAt.TabIndex = 35;
            // 
            // buttonStopTestAt
            // 
            this.buttonStopTestAt.Location = new System.Drawing.Point(6, 4);
            this.buttonStopTestAt.Name = "buttonStopTestAt";
            this.buttonStopTestAt.Size = new System.Drawing.Size(147, 21);
            this.buttonStopTestAt.TabIndex = 33;
            this.buttonStopTestAt.Tag = "SensoroneStopTest";
            this.buttonStopTestAt.Text = "Ferma il Test";
            this.buttonStopTestAt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonStopTestAt.UseVisualStyleBackColor = true;
            this.buttonStopTestAt.Click += new System.EventHandler(this.buttonStopTestAt_Click);
            // 
            // dateTimePickerStop
            // 
            this.dateTimePickerStop.CustomFormat = "HH:mm dd/MM/yyyy";
            this.dateTimePickerStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStop.Location = new System.Drawing.Point(6, 26);
            this.dateTimePickerStop.Name = "dateTimePickerStop";
            this.dateTimePickerStop.Size = new System.Drawing.Size(125, 20);
            this.dateTimePickerStop.TabIndex = 28;
            // 
            // panelStartAt
            // 
            this.panelStartAt.BackColor = System.Drawing.Color.Gainsboro;
            this.panelStartAt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStartAt.Controls.Add(this.ledControlStartAt);
            this.panelStartAt.Controls.Add(this.buttonStartTestAt);
            this.panelStartAt.Controls.Add(this.dateTimePickerStart);
            this.panelStartAt.Location = new System.Drawing.Point(203, 37);
            this.panelStartAt.Name = "panelStartAt";
            this.panelStartAt.Size = new System.Drawing.Size(160, 51);
            this.panelStartAt.TabIndex = 34;
            // 
            // ledControlStartAt
            // 
            this.ledControlStartAt.BackColor = System.Drawing.Color.Transparent;
            this.ledControlStartAt.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledControlStartAt.Location = new System.Drawing.Point(137, 30);
            this.ledControlStartAt.Name = "ledControlStartAt";
            this.ledControlStartAt.Size = new System.Drawing.Size(16, 16);
            this.ledControlStartAt.TabIndex = 34;
            // 
            // buttonStartTestAt
            // 
            this.buttonStartTestAt.Location = new System.Drawing.Point(6, 4);
            this.buttonStartTestAt.Name = "buttonStartTestAt";
            this.buttonStartTestAt.Size = new System.Drawing.Size(147, 21);
            this.buttonStartTestAt.TabIndex = 33;
            this.buttonStartTestAt.Tag = "SensoroneStartTest";
            this.buttonStartTestAt.Text = "Avvia il Test";
            this.buttonStartTestAt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonStartTestAt.UseVisualStyleBackColor = true;
            this.buttonStartTestAt.Click += new System.EventHandler(this.buttonStartTestAt_Click);
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.CustomFormat = "HH:mm dd/MM/yyyy";
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Location = new System.Drawing.Point(6, 26);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(125, 20);
            this.dateTimePickerStart.TabIndex = 28;
            // 
            // panelPollingPeriod
            // 
            this.panelPollingPeriod.BackColor = System.Drawing.Color.Transparent;
            this.panelPollingPeriod.Controls.Add(this.labelPolling);
            this.panelPollingPeriod.Controls.Add(this.labelPollingPeriod);
            this.panelPollingPeriod.Location = new System.Drawing.Point(195, 2);
            this.panelPollingPeriod.Name = "panelPollingPeriod";
            this.panelPollingPeriod.Size = new System.Drawing.Size(149, 28);
            this.panelPollingPeriod.TabIndex = 27;
            // 
            // labelPolling
            // 
            this.labelPolling.AutoSize = true;
            this.labelPolling.Location = new System.Drawing.Point(103, 8);
            this.labelPolling.Name = "labelPolling";
            this.labelPolling.Size = new System.Drawing.Size(13, 13);
            this.labelPolling.TabIndex = 26;
            this.labelPolling.Text = "0";
            // 
            // labelPollingPeriod
            // 
            this.labelPollingPeriod.AutoSize = true;
            this.labelPollingPeriod.Location = new System.Drawing.Point(2, 7);
            this.labelPollingPeriod.Name = "labelPollingPeriod";
            this.labelPollingPeriod.Size = new System.Drawing.Size(102, 13);
            this.labelPollingPeriod.TabIndex = 25;
            this.labelPollingPeriod.Tag = "labelPollingPeriod";
            this.labelPollingPeriod.Text = "Periodo Polling [ms]:";
            // 
            // ledLabelPolling
            // 
            this.ledLabelPolling.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledLabelPolling.Location = new System.Drawing.Point(47, 10);
            this.ledLabelPolling.Name = "ledLabelPolling";
            this.ledLabelPolling.Size = new System.Drawing.Size(144, 16);
            this.ledLabelPolling.TabIndex = 24;
            this.ledLabelPolling.Text = " Nessun test in corso";
            // 
            // buttonStopTest
            // 
            this.buttonStopTest.Location = new System.Drawing.Point(28, 93);
            this.buttonStopTest.Name = "buttonStopTest";
            this.buttonStopTest.Size = new System.Drawing.Size(132, 50);
            this.buttonStopTest.TabIndex = 23;
            this.buttonStopTest.Tag = "SensoroneStopTest";
            this.buttonStopTest.Text = "Ferma il Test";
            this.buttonStopTest.UseVisualStyleBackColor = true;
            this.buttonStopTest.Click += new System.EventHandler(this.buttonStopTest_Click);
            // 
            // buttonStartTest
            // 
            this.buttonStartTest.Location = new System.Drawing.Point(28, 37);
            this.buttonStartTest.Name = "buttonStartTest";
            this.buttonStartTest.Size = new System.Drawing.Size(132, 51);
            this.buttonStartTest.TabIndex = 20;
            this.buttonStartTest.Tag = "SensoroneStartTest";
            this.buttonStartTest.Text = "Avvia il Test";
            this.buttonStartTest.UseVisualStyleBackColor = true;
            this.buttonStartTest.Click += new System.EventHandler(this.buttonStartTest_Click);
            // 
            // groupPlotSetup
            // 
            this.groupPlotSetup.Controls.Add(this.btnPlotHighTemp);
            this.groupPlotSetup.Controls.Add(this.chkPlotHighTemp);
            this.groupPlotSetup.Controls.Add(this.panelPlotSimpleSetup);
            this.groupPlotSetup.Controls.Add(this.btnPlotConfirmWaitSeconds);
            this.groupPlotSetup.Controls.Add(this.btnPlotSingoloIr);
            this.groupPlotSetup.Controls.Add(this.btnPlotMwCounterReset);
            this.groupPlotSetup.Controls.Add(this.btnPlotIrCounterReset);
            this.groupPlotSetup.Controls.Add(this.rbPlotOr);
            this.groupPlotSetup.Controls.Add(this.rbPlotAnd);
            this.groupPlotSetup.Controls.Add(this.btnPlotBase);
            this.groupPlotSetup.Controls.Add(this.btnPlotAdvanced);
            this.groupPlotSetup.Controls.Add(this.chkPlotSingoloIr);
            this.groupPlotSetup.Controls.Add(this.chkPlotDisabilitaMw);
            this.groupPlotSetup.Controls.Add(this.lblPlotConfirmWaitSeconds);
            this.groupPlotSetup.Controls.Add(this.lblPlotPrealarmWaitSeconds);
            this.groupPlotSetup.Controls.Add(this.numPlotPrealarmWaitSeconds);
            this.groupPlotSetup.Controls.Add(this.numPlotConfirmWaitSeconds);
            this.groupPlotSetup.Controls.Add(this.lblPlotMwCounterReset);
            this.groupPlotSetup.Controls.Add(this.lblPlotIrCounterReset);
            this.groupPlotSetup.Controls.Add(this.numPlotIrCounterReset);
            this.groupPlotSetup.Controls.Add(this.numPlotMwCounterReset);
            this.groupPlotSetup.Controls.Add(this.lblPlotMwIntegration);
            this.groupPlotSetup.Controls.Add(this.lblPlotIrIntegration);
            this.groupPlotSetup.Controls.Add(this.numPlotIrIntegration);
            this.groupPlotSetup.Controls.Add(this.numPlotMwIntegration);
            this.groupPlotSetup.Controls.Add(this.lblPlotMwThreshold);
            this.groupPlotSetup.Controls.Add(this.lblPlotIrThreshold);
            this.groupPlotSetup.Controls.Add(this.chkPlotDisorientation);
            this.groupPlotSetup.Controls.Add(this.chkPlotDazzle);
            this.groupPlotSetup.Controls.Add(this.chkPlotMask);
            this.groupPlotSetup.Controls.Add(this.chkPlotLed);
            this.groupPlotSetup.Controls.Add(this.chkPlotWalkTest);
            this.groupPlotSetup.Controls.Add(this.numPlotIrThreshold);
            this.groupPlotSetup.Controls.Add(this.numPlotMwThreshold);
            this.groupPlotSetup.Location = new System.Drawing.Point(27, 39);
            this.groupPlotSetup.Name = "groupPlotSetup";
            this.groupPlotSetup.Size = new System.Drawing.Size(440, 270);
            this.groupPlotSetup.TabIndex = 19;
            this.groupPlotSetup.TabStop = false;
            this.groupPlotSetup.Tag = "groupPlotSetup";
            this.groupPlotSetup.Text = "Setup dispositivo";
            // 
            // btnPlotHighTemp
            // 
            this.btnPlotHighTemp.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotHighTemp.Image")));
            this.btnPlotHighTemp.Location = new System.Drawing.Point(6, 234);
            this.btnPlotHighTemp.Name = "btnPlotHighTemp";
            this.btnPlotHighTemp.Size = new System.Drawing.Size(22, 22);
            this.btnPlotHighTemp.TabIndex = 47;
            this.btnPlotHighTemp.UseVisualStyleBackColor = true;
            this.btnPlotHighTemp.Visible = false;
            this.btnPlotHighTemp.Click += new System.EventHandler(this.btnPlotHighTemp_Click);
            // 
            // chkPlotHighTemp
            // 
            this.chkPlotHighTemp.Location = new System.Drawing.Point(31, 235);
            this.chkPlotHighTemp.Name = "chkPlotHighTemp";
            this.chkPlotHighTemp.Size = new System.Drawing.Size(156, 20);
            this.chkPlotHighTemp.TabIndex = 46;
            this.chkPlotHighTemp.Tag = "chkPlotHighTemp";
            this.chkPlotHighTemp.Text = "Compensa alta T° ambiente";
            this.chkPlotHighTemp.UseVisualStyleBackColor = true;
            this.chkPlotHighTemp.Visible = false;
            // 
            // panelPlotSimpleSetup
            // 
            this.panelPlotSimpleSetup.Controls.Add(this.btnPlotDefault);
            this.panelPlotSimpleSetup.Controls.Add(this.lblPlotSensibility);
            this.panelPlotSimpleSetup.Controls.Add(this.lblPlotRange);
            this.panelPlotSimpleSetup.Controls.Add(this.cmbPlotSensibility);
            this.panelPlotSimpleSetup.Controls.Add(this.cmbPlotRange);
            this.panelPlotSimpleSetup.Location = new System.Drawing.Point(197, 14);
            this.panelPlotSimpleSetup.Name = "panelPlotSimpleSetup";
            this.panelPlotSimpleSetup.Size = new System.Drawing.Size(237, 222);
            this.panelPlotSimpleSetup.TabIndex = 21;
            // 
            // btnPlotDefault
            // 
            this.btnPlotDefault.Location = new System.Drawing.Point(11, 194);
            this.btnPlotDefault.Name = "btnPlotDefault";
            this.btnPlotDefault.Size = new System.Drawing.Size(185, 23);
            this.btnPlotDefault.TabIndex = 41;
            this.btnPlotDefault.Tag = "btnPlotDefault";
            this.btnPlotDefault.Text = "Carica Default";
            this.btnPlotDefault.UseVisualStyleBackColor = true;
            this.btnPlotDefault.Click += new System.EventHandler(this.btnPlotDefault_Click);
            // 
            // lblPlotSensibility
            // 
            this.lblPlotSensibility.Location = new System.Drawing.Point(8, 69);
            this.lblPlotSensibility.Name = "lblPlotSensibility";
            this.lblPlotSensibility.Size = new System.Drawing.Size(188, 20);
            this.lblPlotSensibility.TabIndex = 3;
            this.lblPlotSensibility.Tag = "lblPlotSensibility";
            this.lblPlotSensibility.Text = "Sensibilità";
            this.lblPlotSensibility.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlotRange
            // 
            this.lblPlotRange.Location = new System.Drawing.Point(8, MAX_POLLINGSENSORNUMBER);
            this.lblPlotRange.Name = "lblPlotRange";
            this.lblPlotRange.Size = new System.Drawing.Size(188, 20);
            this.lblPlotRange.TabIndex = 2;
            this.lblPlotRange.Tag = "lblPlotRange";
            this.lblPlotRange.Text = "Portata";
            this.lblPlotRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbPlotSensibility
            // 
            this.cmbPlotSensibility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlotSensibility.FormattingEnabled = true;
            this.cmbPlotSensibility.Location = new System.Drawing.Point(11, 92);
            this.cmbPlotSensibility.Name = "cmbPlotSensibility";
            this.cmbPlotSensibility.SelectedData = null;
            this.cmbPlotSensibility.Size = new System.Drawing.Size(185, 21);
            this.cmbPlotSensibility.TabIndex = 1;
            this.cmbPlotSensibility.SelectedIndexChanged += new System.EventHandler(this.cmbPlotSensibility_SelectedIndexChanged);
            // 
            // cmbPlotRange
            // 
            this.cmbPlotRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlotRange.FormattingEnabled = true;
            this.cmbPlotRange.Location = new System.Drawing.Point(11, 35);
            this.cmbPlotRange.Name = "cmbPlotRange";
            this.cmbPlotRange.SelectedData = null;
            this.cmbPlotRange.Size = new System.Drawing.Size(185, 21);
            this.cmbPlotRange.TabIndex = 0;
            this.cmbPlotRange.SelectedIndexChanged += new System.EventHandler(this.cmbPlotRange_SelectedIndexChanged);
            // 
            // btnPlotConfirmWaitSeconds
            // 
            this.btnPlotConfirmWaitSeconds.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotConfirmWaitSeconds.Image")));
            this.btnPlotConfirmWaitSeconds.Location = new System.Drawing.Point(404, 207);
            this.btnPlotConfirmWaitSeconds.Name = "btnPlotConfirmWaitSeconds";
            this.btnPlotConfirmWaitSeconds.Size = new System.Drawing.Size(22, 22);
            this.btnPlotConfirmWaitSeconds.TabIndex = 45;
            this.btnPlotConfirmWaitSeconds.UseVisualStyleBackColor = true;
            this.btnPlotConfirmWaitSeconds.Click += new System.EventHandler(this.btnPlotConfirmWaitSeconds_Click);
            // 
            // btnPlotSingoloIr
            // 
            this.btnPlotSingoloIr.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotSingoloIr.Image")));
            this.btnPlotSingoloIr.Location = new System.Drawing.Point(5, 207);
            this.btnPlotSingoloIr.Name = "btnPlotSingoloIr";
            this.btnPlotSingoloIr.Size = new System.Drawing.Size(22, 22);
            this.btnPlotSingoloIr.TabIndex = 42;
            this.btnPlotSingoloIr.UseVisualStyleBackColor = true;
            this.btnPlotSingoloIr.Visible = false;
            this.btnPlotSingoloIr.Click += new System.EventHandler(this.btnPlotSingoloIr_Click);
            // 
            // btnPlotMwCounterReset
            // 
            this.btnPlotMwCounterReset.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotMwCounterReset.Image")));
            this.btnPlotMwCounterReset.Location = new System.Drawing.Point(404, 154);
            this.btnPlotMwCounterReset.Name = "btnPlotMwCounterReset";
            this.btnPlotMwCounterReset.Size = new System.Drawing.Size(22, 22);
            this.btnPlotMwCounterReset.TabIndex = 44;
            this.btnPlotMwCounterReset.UseVisualStyleBackColor = true;
            this.btnPlotMwCounterReset.Click += new System.EventHandler(this.btnPlotMwCounterReset_Click);
            // 
            // btnPlotIrCounterReset
            // 
            this.btnPlotIrCounterReset.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotIrCounterReset.Image")));
            this.btnPlotIrCounterReset.Location = new System.Drawing.Point(404, 129);
            this.btnPlotIrCounterReset.Name = "btnPlotIrCounterReset";
            this.btnPlotIrCounterReset.Size = new System.Drawing.Size(22, 22);
            this.btnPlotIrCounterReset.TabIndex = 43;
            this.btnPlotIrCounterReset.UseVisualStyleBackColor = true;
            this.btnPlotIrCounterReset.Click += new System.EventHandler(this.btnPlotIrCounterReset_Click);
            // 
            // rbPlotOr
            // 
            this.rbPlotOr.Location = new System.Drawing.Point(103, 26);
            this.rbPlotOr.Name = "rbPlotOr";
            this.rbPlotOr.Size = new System.Drawing.Size(66, 20);
            this.rbPlotOr.TabIndex = 42;
            this.rbPlotOr.TabStop = true;
            this.rbPlotOr.Tag = "rbPlotOr";
            this.rbPlotOr.Text = "Or";
            this.rbPlotOr.UseVisualStyleBackColor = true;
            // 
            // rbPlotAnd
            // 
            this.rbPlotAnd.Location = new System.Drawing.Point(31, 26);
            this.rbPlotAnd.Name = "rbPlotAnd";
            this.rbPlotAnd.Size = new System.Drawing.Size(66, 20);
            this.rbPlotAnd.TabIndex = 41;
            this.rbPlotAnd.TabStop = true;
            this.rbPlotAnd.Tag = "rbPlotAnd";
            this.rbPlotAnd.Text = "And";
            this.rbPlotAnd.UseVisualStyleBackColor = true;
            // 
            // btnPlotBase
            // 
            this.btnPlotBase.Location = new System.Drawing.Point(208, 238);
            this.btnPlotBase.Name = "btnPlotBase";
            this.btnPlotBase.Size = new System.Drawing.Size(185, 23);
            this.btnPlotBase.TabIndex = 40;
            this.btnPlotBase.Tag = "btnPlotBase";
            this.btnPlotBase.Text = "<< Base";
            this.btnPlotBase.UseVisualStyleBackColor = true;
            this.btnPlotBase.Visible = false;
            this.btnPlotBase.Click += new System.EventHandler(this.btnPlotBase_Click);
            // 
            // btnPlotAdvanced
            // 
            this.btnPlotAdvanced.Location = new System.Drawing.Point(208, 237);
            this.btnPlotAdvanced.Name = "btnPlotAdvanced";
            this.btnPlotAdvanced.Size = new System.Drawing.Size(185, 23);
            this.btnPlotAdvanced.TabIndex = 4;
            this.btnPlotAdvanced.Tag = "btnPlotAdvanced";
            this.btnPlotAdvanced.Text = "Avanzate >>";
            this.btnPlotAdvanced.UseVisualStyleBackColor = true;
            this.btnPlotAdvanced.Click += new System.EventHandler(this.btnPlotAdvanced_Click);
            // 
            // chkPlotSingoloIr
            // 
            this.chkPlotSingoloIr.Location = new System.Drawing.Point(31, 209);
            this.chkPlotSingoloIr.Name = "chkPlotSingoloIr";
            this.chkPlotSingoloIr.Size = new System.Drawing.Size(156, 20);
            this.chkPlotSingoloIr.TabIndex = 39;
            this.chkPlotSingoloIr.Tag = "chkPlotSingoloIr";
            this.chkPlotSingoloIr.Text = "Singolo IR dopo preall. MW";
            this.chkPlotSingoloIr.UseVisualStyleBackColor = true;
            this.chkPlotSingoloIr.Visible = false;
            // 
            // chkPlotDisabilitaMw
            // 
            this.chkPlotDisabilitaMw.Location = new System.Drawing.Point(31, 182);
            this.chkPlotDisabilitaMw.Name = "chkPlotDisabilitaMw";
            this.chkPlotDisabilitaMw.Size = new System.Drawing.Size(156, 20);
            this.chkPlotDisabilitaMw.TabIndex = 38;
            this.chkPlotDisabilitaMw.Tag = "chkPlotDisabilitaMw";
            this.chkPlotDisabilitaMw.Text = "Disabilita MW se disinserito";
            this.chkPlotDisabilitaMw.UseVisualStyleBackColor = true;
            // 
            // lblPlotConfirmWaitSeconds
            // 
            this.lblPlotConfirmWaitSeconds.Location = new System.Drawing.Point(201, 207);
            this.lblPlotConfirmWaitSeconds.Name = "lblPlotConfirmWaitSeconds";
            this.lblPlotConfirmWaitSeconds.Size = new System.Drawing.Size(144, 20);
            this.lblPlotConfirmWaitSeconds.TabIndex = 37;
            this.lblPlotConfirmWaitSeconds.Tag = "lblPlotConfirmWaitSeconds";
            this.lblPlotConfirmWaitSeconds.Text = "Attesa PIR 1 - PIR 2 (sec)";
            this.lblPlotConfirmWaitSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlotPrealarmWaitSeconds
            // 
            this.lblPlotPrealarmWaitSeconds.Location = new System.Drawing.Point(201, 181);
            this.lblPlotPrealarmWaitSeconds.Name = "lblPlotPrealarmWaitSeconds";
            this.lblPlotPrealarmWaitSeconds.Size = new System.Drawing.Size(144, 20);
            this.lblPlotPrealarmWaitSeconds.TabIndex = 36;
            this.lblPlotPrealarmWaitSeconds.Tag = "lblPlotPrealarmWaitSeconds";
            this.lblPlotPrealarmWaitSeconds.Text = "Attesa preallarmi (sec)";
            this.lblPlotPrealarmWaitSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPlotPrealarmWaitSeconds
            // 
            this.numPlotPrealarmWaitSeconds.Location = new System.Drawing.Point(351, 181);
            this.numPlotPrealarmWaitSeconds.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numPlotPrealarmWaitSeconds.Name = "numPlotPrealarmWaitSeconds";
            this.numPlotPrealarmWaitSeconds.Size = new System.Drawing.Size(49, 20);
            this.numPlotPrealarmWaitSeconds.TabIndex = 34;
            this.numPlotPrealarmWaitSeconds.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numPlotConfirmWaitSeconds
            // 
            this.numPlotConfirmWaitSeconds.Location = new System.Drawing.Point(351, 207);
            this.numPlotConfirmWaitSeconds.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numPlotConfirmWaitSeconds.Name = "numPlotConfirmWaitSeconds";
            this.numPlotConfirmWaitSeconds.Size = new System.Drawing.Size(49, 20);
            this.numPlotConfirmWaitSeconds.TabIndex = 35;
            this.numPlotConfirmWaitSeconds.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lblPlotMwCounterReset
            // 
            this.lblPlotMwCounterReset.Location = new System.Drawing.Point(201, 155);
            this.lblPlotMwCounterReset.Name = "lblPlotMwCounterReset";
            this.lblPlotMwCounterReset.Size = new System.Drawing.Size(144, 20);
            this.lblPlotMwCounterReset.TabIndex = 33;
            this.lblPlotMwCounterReset.Tag = "lblPlotMwCounterReset";
            this.lblPlotMwCounterReset.Text = "Reset conteggio MW (sec)";
            this.lblPlotMwCounterReset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlotIrCounterReset
            // 
            this.lblPlotIrCounterReset.Location = new System.Drawing.Point(201, 129);
            this.lblPlotIrCounterReset.Name = "lblPlotIrCounterReset";
            this.lblPlotIrCounterReset.Size = new System.Drawing.Size(144, 20);
            this.lblPlotIrCounterReset.TabIndex = 32;
            this.lblPlotIrCounterReset.Tag = "lblPlotIrCounterReset";
            this.lblPlotIrCounterReset.Text = "Reset conteggio IR (sec)";
            this.lblPlotIrCounterReset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPlotIrCounterReset
            // 
            this.numPlotIrCounterReset.Location = new System.Drawing.Point(351, 129);
            this.numPlotIrCounterReset.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numPlotIrCounterReset.Name = "numPlotIrCounterReset";
            this.numPlotIrCounterReset.Size = new System.Drawing.Size(49, 20);
            this.numPlotIrCounterReset.TabIndex = 30;
            this.numPlotIrCounterReset.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numPlotMwCounterReset
            // 
            this.numPlotMwCounterReset.Location = new System.Drawing.Point(351, 155);
            this.numPlotMwCounterReset.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numPlotMwCounterReset.Name = "numPlotMwCounterReset";
            this.numPlotMwCounterReset.Size = new System.Drawing.Size(49, 20);
            this.numPlotMwCounterReset.TabIndex = 31;
            this.numPlotMwCounterReset.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lblPlotMwIntegration
            // 
            this.lblPlotMwIntegration.Location = new System.Drawing.Point(201, 103);
            this.lblPlotMwIntegration.Name = "lblPlotMwIntegration";
            this.lblPlotMwIntegration.Size = new System.Drawing.Size(144, 20);
            this.lblPlotMwIntegration.TabIndex = 29;
            this.lblPlotMwIntegration.Tag = "lblPlotMwIntegration";
            this.lblPlotMwIntegration.Text = "Integrazione MW";
            this.lblPlotMwIntegration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlotIrIntegration
            // 
            this.lblPlotIrIntegration.Location = new System.Drawing.Point(201, 77);
            this.lblPlotIrIntegration.Name = "lblPlotIrIntegration";
            this.lblPlotIrIntegration.Size = new System.Drawing.Size(144, 20);
            this.lblPlotIrIntegration.TabIndex = 28;
            this.lblPlotIrIntegration.Tag = "lblPlotIrIntegration";
            this.lblPlotIrIntegration.Text = "Integrazione IR";
            this.lblPlotIrIntegration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPlotIrIntegration
            // 
            this.numPlotIrIntegration.Location = new System.Drawing.Point(351, 77);
            this.numPlotIrIntegration.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numPlotIrIntegration.Name = "numPlotIrIntegration";
            this.numPlotIrIntegration.Size = new System.Drawing.Size(49, 20);
            this.numPlotIrIntegration.TabIndex = 26;
            this.numPlotIrIntegration.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numPlotMwIntegration
            // 
            this.numPlotMwIntegration.Location = new System.Drawing.Point(351, 103);
            this.numPlotMwIntegration.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numPlotMwIntegration.Name = "numPlotMwIntegration";
            this.numPlotMwIntegration.Size = new System.Drawing.Size(49, 20);
            this.numPlotMwIntegration.TabIndex = 27;
            this.numPlotMwIntegration.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // lblPlotMwThreshold
            // 
            this.lblPlotMwThreshold.Location = new System.Drawing.Point(201, 51);
            this.lblPlotMwThreshold.Name = "lblPlotMwThreshold";
            this.lblPlotMwThreshold.Size = new System.Drawing.Size(144, 20);
            this.lblPlotMwThreshold.TabIndex = 25;
            this.lblPlotMwThreshold.Tag = "lblPlotMwThreshold";
            this.lblPlotMwThreshold.Text = "Soglie MW";
            this.lblPlotMwThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlotIrThreshold
            // 
            this.lblPlotIrThreshold.Location = new System.Drawing.Point(201, 25);
            this.lblPlotIrThreshold.Name = "lblPlotIrThreshold";
            this.lblPlotIrThreshold.Size = new System.Drawing.Size(144, 20);
            this.lblPlotIrThreshold.TabIndex = 24;
            this.lblPlotIrThreshold.Tag = "lblPlotIrThreshold";
            this.lblPlotIrThreshold.Text = "Soglie IR (a 25°C)";
            this.lblPlotIrThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkPlotDisorientation
            // 
            this.chkPlotDisorientation.Location = new System.Drawing.Point(31, 156);
            this.chkPlotDisorientation.Name = "chkPlotDisorientation";
            this.chkPlotDisorientation.Size = new System.Drawing.Size(156, 20);
            this.chkPlotDisorientation.TabIndex = 23;
            this.chkPlotDisorientation.Tag = "chkPlotDisorientation";
            this.chkPlotDisorientation.Text = "Disorientamento";
            this.chkPlotDisorientation.UseVisualStyleBackColor = true;
            // 
            // chkPlotDazzle
            // 
            this.chkPlotDazzle.Location = new System.Drawing.Point(31, 130);
            this.chkPlotDazzle.Name = "chkPlotDazzle";
            this.chkPlotDazzle.Size = new System.Drawing.Size(156, 20);
            this.chkPlotDazzle.TabIndex = 21;
            this.chkPlotDazzle.Tag = "chkPlotDazzle";
            this.chkPlotDazzle.Text = "Accecamento";
            this.chkPlotDazzle.UseVisualStyleBackColor = true;
            // 
            // chkPlotMask
            // 
            this.chkPlotMask.Location = new System.Drawing.Point(31, 104);
            this.chkPlotMask.Name = "chkPlotMask";
            this.chkPlotMask.Size = new System.Drawing.Size(156, 20);
            this.chkPlotMask.TabIndex = 20;
            this.chkPlotMask.Tag = "chkPlotMask";
            this.chkPlotMask.Text = "Mascheramento";
            this.chkPlotMask.UseVisualStyleBackColor = true;
            // 
            // chkPlotLed
            // 
            this.chkPlotLed.Location = new System.Drawing.Point(31, 78);
            this.chkPlotLed.Name = "chkPlotLed";
            this.chkPlotLed.Size = new System.Drawing.Size(156, 20);
            this.chkPlotLed.TabIndex = 19;
            this.chkPlotLed.Tag = "chkPlotLed";
            this.chkPlotLed.Text = "Led";
            this.chkPlotLed.UseVisualStyleBackColor = true;
            // 
            // chkPlotWalkTest
            // 
            this.chkPlotWalkTest.Location = new System.Drawing.Point(31, 52);
            this.chkPlotWalkTest.Name = "chkPlotWalkTest";
            this.chkPlotWalkTest.Size = new System.Drawing.Size(156, 20);
            this.chkPlotWalkTest.TabIndex = 18;
            this.chkPlotWalkTest.Tag = "chkPlotWalkTest";
            this.chkPlotWalkTest.Text = "Walk test";
            this.chkPlotWalkTest.UseVisualStyleBackColor = true;
            // 
            // numPlotIrThreshold
            // 
            this.numPlotIrThreshold.Location = new System.Drawing.Point(351, 25);
            this.numPlotIrThreshold.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numPlotIrThreshold.Name = "numPlotIrThreshold";
            this.numPlotIrThreshold.Size = new System.Drawing.Size(49, 20);
            this.numPlotIrThreshold.TabIndex = 16;
            this.numPlotIrThreshold.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numPlotMwThreshold
            // 
            this.numPlotMwThreshold.Location = new System.Drawing.Point(351, 51);
            this.numPlotMwThreshold.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numPlotMwThreshold.Name = "numPlotMwThreshold";
            this.numPlotMwThreshold.Size = new System.Drawing.Size(49, 20);
            this.numPlotMwThreshold.TabIndex = 17;
            this.numPlotMwThreshold.Value = new decimal(new int[] {
            94,
            0,
            0,
            0});
            // 
            // SensoroneTestPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SensoroneTestPage";
            this.Size = new System.Drawing.Size(1177, 710);
            this.Enter += new System.EventHandler(this.SensoroneTestPage_Enter);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxLayout.ResumeLayout(false);
            this.panelSetupControl.ResumeLayout(false);
            this.groupBoxTest.ResumeLayout(false);
            this.groupBoxTest.PerformLayout();
            this.panelOverThreshold.ResumeLayout(false);
            this.panelOverThreshold.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTh1MW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTh1IR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTh2MW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTh2IR)).EndInit();
            this.panelTestControl.ResumeLayout(false);
            this.panelStopAt.ResumeLayout(false);
            this.panelStartAt.ResumeLayout(false);
            this.panelPollingPeriod.ResumeLayout(false);
            this.panelPollingPeriod.PerformLayout();
            this.groupPlotSetup.ResumeLayout(false);
            this.panelPlotSimpleSetup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPlotPrealarmWaitSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotConfirmWaitSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotIrCounterReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotMwCounterReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotIrIntegration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotMwIntegration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotIrThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotMwThreshold)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Parameterless form used by the designer; it chains to the main constructor with no
        /// module, no image and zero zones.
        /// </summary>
        public SensoroneTestPage() : this(null, "GEN_UnknownPage", null, 0) { }

        /// <summary>
        /// Fills the preset tables, loads a default setup and wires the timers. The controls must
        /// exist before the combos are filled, which is why InitializeComponent runs first.
        /// </summary>
        public SensoroneTestPage(BrowserModule module, string key, Image image, uint zoneCount) : base(module, key, image)
        {
            this.InitializeComponent();
            // imposta le soglie mw per i vari sensori
            _mwThresholds[SensoroneType.Tres].Add(SensoronePageRange[0], 94);
            // One row of four values per type, in range order. For example, choosing 75% on this
            // type writes an MW threshold of 26.
            _mwThresholds[SensoroneType.Tres].Add(SensoronePageRange[1], 43);
            _mwThresholds[SensoroneType.Tres].Add(SensoronePageRange[2], 26);
            _mwThresholds[SensoroneType.Tres].Add(SensoronePageRange[3], 13);

            _mwThresholds[SensoroneType.Trial].Add(SensoronePageRange[0], 94);
            _mwThresholds[SensoroneType.Trial].Add(SensoronePageRange[1], 43);
            _mwThresholds[SensoroneType.Trial].Add(SensoronePageRange[2], 26);
            _mwThresholds[SensoroneType.Trial].Add(SensoronePageRange[3], 13);

            _mwThresholds[SensoroneType.Trial_V].Add(SensoronePageRange[0], 94);
            _mwThresholds[SensoroneType.Trial_V].Add(SensoronePageRange[1], 43);
            _mwThresholds[SensoroneType.Trial_V].Add(SensoronePageRange[2], 26);
            _mwThresholds[SensoroneType.Trial_V].Add(SensoronePageRange[3], 13);

            // These two types use a much smaller MW scale. For example, choosing 75% on either
            // writes an MW threshold of 7 instead of 26.
            _mwThresholds[SensoroneType.Strixo].Add(SensoronePageRange[0], 15);
            _mwThresholds[SensoroneType.Strixo].Add(SensoronePageRange[1], 9);
            _mwThresholds[SensoroneType.Strixo].Add(SensoronePageRange[2], 7);
            _mwThresholds[SensoroneType.Strixo].Add(SensoronePageRange[3], 5);

            _mwThresholds[SensoroneType.Grifox].Add(SensoronePageRange[0], 15);
            _mwThresholds[SensoroneType.Grifox].Add(SensoronePageRange[1], 9);
            _mwThresholds[SensoroneType.Grifox].Add(SensoronePageRange[2], 7);
            _mwThresholds[SensoroneType.Grifox].Add(SensoronePageRange[3], 5);
            // imposta le soglie mw per i vari sensori con l'accecamento attivo
            _maskCountingMWTh[SensoroneType.Tres].Add(SensoronePageRange[0], 90);
            // The byte stored here is the value of THRESHOLD_RATIO (80), so it follows that
            // constant.
            _maskCountingMWTh[SensoroneType.Tres].Add(SensoronePageRange[1], THRESHOLD_RATIO);
            _maskCountingMWTh[SensoroneType.Tres].Add(SensoronePageRange[2], 43);
            _maskCountingMWTh[SensoroneType.Tres].Add(SensoronePageRange[3], 43);

            _maskCountingMWTh[SensoroneType.Trial].Add(SensoronePageRange[0], 90);
            _maskCountingMWTh[SensoroneType.Trial].Add(SensoronePageRange[1], THRESHOLD_RATIO);
            _maskCountingMWTh[SensoroneType.Trial].Add(SensoronePageRange[2], 43);
            _maskCountingMWTh[SensoroneType.Trial].Add(SensoronePageRange[3], 43);

            _maskCountingMWTh[SensoroneType.Trial_V].Add(SensoronePageRange[0], 90);
            _maskCountingMWTh[SensoroneType.Trial_V].Add(SensoronePageRange[1], THRESHOLD_RATIO);
            _maskCountingMWTh[SensoroneType.Trial_V].Add(SensoronePageRange[2], 43);
            _maskCountingMWTh[SensoroneType.Trial_V].Add(SensoronePageRange[3], 43);

            _maskCountingMWTh[SensoroneType.Strixo].Add(SensoronePageRange[0], 43);
            _maskCountingMWTh[SensoroneType.Strixo].Add(SensoronePageRange[1], 43);
            _maskCountingMWTh[SensoroneType.Strixo].Add(SensoronePageRange[2], 43);
            _maskCountingMWTh[SensoroneType.Strixo].Add(SensoronePageRange[3], 43);

            _maskCountingMWTh[SensoroneType.Grifox].Add(SensoronePageRange[0], 43);
            _maskCountingMWTh[SensoroneType.Grifox].Add(SensoronePageRange[1], 43);
            _maskCountingMWTh[SensoroneType.Grifox].Add(SensoronePageRange[2], 43);
            _maskCountingMWTh[SensoroneType.Grifox].Add(SensoronePageRange[3], 43);
            // imposta le soglie ir per i vari sensori
            _irThresholds[SensoroneType.Tres].Add(SensoronePageRange[0], 2);
            // IR is 0 for every range except 25% on these types, so 50%, 75% and 100% are told
            // apart by the MW value alone.
            _irThresholds[SensoroneType.Tres].Add(SensoronePageRange[1], 0);
            _irThresholds[SensoroneType.Tres].Add(SensoronePageRange[2], 0);
            _irThresholds[SensoroneType.Tres].Add(SensoronePageRange[3], 0);

            _irThresholds[SensoroneType.Trial].Add(SensoronePageRange[0], 2);
            _irThresholds[SensoroneType.Trial].Add(SensoronePageRange[1], 0);
            _irThresholds[SensoroneType.Trial].Add(SensoronePageRange[2], 0);
            _irThresholds[SensoroneType.Trial].Add(SensoronePageRange[3], 0);

            _irThresholds[SensoroneType.Trial_V].Add(SensoronePageRange[0], 2);
            _irThresholds[SensoroneType.Trial_V].Add(SensoronePageRange[1], 0);
            _irThresholds[SensoroneType.Trial_V].Add(SensoronePageRange[2], 0);
            _irThresholds[SensoroneType.Trial_V].Add(SensoronePageRange[3], 0);

            _irThresholds[SensoroneType.Strixo].Add(SensoronePageRange[0], 50);
            _irThresholds[SensoroneType.Strixo].Add(SensoronePageRange[1], 35);
            _irThresholds[SensoroneType.Strixo].Add(SensoronePageRange[2], 10);
            _irThresholds[SensoroneType.Strixo].Add(SensoronePageRange[3], 1);

            // All four ranges share IR 1 on this type, so the IR check in
            // UpdateSimpleConfiguration never separates its ranges.
            _irThresholds[SensoroneType.Grifox].Add(SensoronePageRange[0], 1);
            _irThresholds[SensoroneType.Grifox].Add(SensoronePageRange[1], 1);
            _irThresholds[SensoroneType.Grifox].Add(SensoronePageRange[2], 1);
            _irThresholds[SensoroneType.Grifox].Add(SensoronePageRange[3], 1);
            // imposta l'integrazione MW per i vari sensori
            _mwIntegration[SensoroneType.Tres].Add(SensoronePageSensibility[0], 8);
            // Index 0 is the low-sensitivity item and index 1 the high one; a higher sensitivity
            // gets a smaller integration count (8 versus 4 here).
            _mwIntegration[SensoroneType.Tres].Add(SensoronePageSensibility[1], 4);

            _mwIntegration[SensoroneType.Trial].Add(SensoronePageSensibility[0], 8);
            _mwIntegration[SensoroneType.Trial].Add(SensoronePageSensibility[1], 4);

            _mwIntegration[SensoroneType.Trial_V].Add(SensoronePageSensibility[0], 8);
            _mwIntegration[SensoroneType.Trial_V].Add(SensoronePageSensibility[1], 4);

            _mwIntegration[SensoroneType.Strixo].Add(SensoronePageSensibility[0], 4);
            _mwIntegration[SensoroneType.Strixo].Add(SensoronePageSensibility[1], 2);

            _mwIntegration[SensoroneType.Grifox].Add(SensoronePageSensibility[0], 8);
            _mwIntegration[SensoroneType.Grifox].Add(SensoronePageSensibility[1], 4);
            // imposta l'integrazione IR per i vari sensori
            _irIntegration[SensoroneType.Tres].Add(SensoronePageSensibility[0], 3);
            _irIntegration[SensoroneType.Tres].Add(SensoronePageSensibility[1], 2);

            _irIntegration[SensoroneType.Trial].Add(SensoronePageSensibility[0], 3);
            _irIntegration[SensoroneType.Trial].Add(SensoronePageSensibility[1], 2);

            _irIntegration[SensoroneType.Trial_V].Add(SensoronePageSensibility[0], 3);
            _irIntegration[SensoroneType.Trial_V].Add(SensoronePageSensibility[1], 2);

            _irIntegration[SensoroneType.Strixo].Add(SensoronePageSensibility[0], 2);
            _irIntegration[SensoroneType.Strixo].Add(SensoronePageSensibility[1], 1);

            _irIntegration[SensoroneType.Grifox].Add(SensoronePageSensibility[0], 3);
            _irIntegration[SensoroneType.Grifox].Add(SensoronePageSensibility[1], 2);

            // The combos start with only the preset items. SensoronePageCustom is added later by
            // UpdateSimpleConfiguration when it is needed.
            this.cmbPlotRange.Items.AddRange(SensoronePageRange);
            this.cmbPlotSensibility.Items.AddRange(SensoronePageSensibility);

            // Both setups start from the configured defaults for one product name. Setup is
            // assigned second so that its setter runs LoadData and selects matching combo items.
            // _setup is still null then, so no family or type is carried over.
            _defaultSetup = new Device485Setup.SensoroneSetup(Browsers.Config.Settings.Default.Device485Setups.GetDefaultSetupByProductName("Tres"));
            Setup = new Device485Setup.SensoroneSetup(Browsers.Config.Settings.Default.Device485Setups.GetDefaultSetupByProductName("Tres"));
            // The start and stop timers get their Interval only when a time is scheduled; the log
            // and status timers have fixed intervals set here.
            _startTestTimer.Tick += this.StartTestTimer_Tick;
            _stopTestTimer.Tick += this.StopTestTimer_Tick;
            _logTimer.Tick += this.LogTimer_Tick;
            _logTimer.Interval = LOG_TIMER_INTERVAL;
            _statusTimer.Tick += this.StatusTimer_Tick;
            // Only the first status read comes after 3 s; StatusTimer_Tick raises the interval to
            // 60 s.
            _statusTimer.Interval = 3000;
            // Setuppa la combobox del layout
            StringItem[] layoutItems = {
                                            new StringItem(BSLocalization.getInstance().StringManager, "TresLAYOUT_2x2", TresTestLayout.LAYOUT_2x2),
                                            new StringItem(BSLocalization.getInstance().StringManager, "TresLAYOUT_4x2", TresTestLayout.LAYOUT_4x2),
                                            new StringItem(BSLocalization.getInstance().StringManager, "TresLAYOUT_4x4", TresTestLayout.LAYOUT_4x4),
                                            new StringItem(BSLocalization.getInstance().StringManager, "TresLAYOUT_8x2", TresTestLayout.LAYOUT_8x2),
                                            new StringItem(BSLocalization.getInstance().StringManager, "TresLAYOUT_DEFAULT_1", TresTestLayout.DEFAULT_1),
                                            new StringItem(BSLocalization.getInstance().StringManager, "TresLAYOUT_DEFAULT_2", TresTestLayout.DEFAULT_1),
                                            new StringItem(BSLocalization.getInstance().StringManager, "TresLAYOUT_DEFAULT_3", TresTestLayout.DEFAULT_1),
                                            new StringItem(BSLocalization.getInstance().StringManager, "TresLAYOUT_CUSTOM", TresTestLayout.CUSTOM)
                                        };
            // SetUserControlLayouts uses the enum value directly as the combo index, so the order
            // of this array decides which entry each layout value selects.
            comboBoxLayout.Items.AddRange(layoutItems);
            // Registra l'evento di CheckVersionComplete
            CheckVersionComplete += new SensoroneVersionEventHandler(SensoroneTestPage_CheckVersionComplete);
        }

        /// <summary>
        /// Raised at the end of a version check, both after a normal walk and after an early stop
        /// on a mismatch. It is not raised by AbortCheckVersion.
        /// </summary>
        private event SensoroneVersionEventHandler CheckVersionComplete;


        /// <summary>
        /// Defines the result grid. The column Name values are the keys that every other method in
        /// the class uses to address cells, so renaming one breaks those lookups.
        /// </summary>
        protected override void AddColumns()
        {
            base.AddColumns();

            DataGridViewColumn col = null;

            // The header argument is a localisation key; the Name assigned on the next line is the
            // key used by the rest of the class.
            col = grids[0].AddTextBoxColumn("lblZoneName");
            col.Name = "Name";
            col.ReadOnly = true;
            col.FillWeight = 120;
            col = grids[0].AddTextBoxColumn("lblZoneType");
            col.Name = "Type";
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col.ReadOnly = true;
            col.FillWeight = 140;
            col = grids[0].AddCheckBoxColumn("chkZoneConnected");
            col.ReadOnly = true;
            col.Name = "Connected";
            col = grids[0].AddTextBoxColumn("lblMaxIR1");
            col.Name = "MaxIR1";
            col.ReadOnly = true;
            col.FillWeight = 140;
            col = grids[0].AddTextBoxColumn("lblMaxIR2");
            col.Name = "MaxIR2";
            col.ReadOnly = true;
            col.FillWeight = 140;

            col = grids[0].AddTextBoxColumn("lblMaxMW");
            col.Name = "MaxMW";
            col.ReadOnly = true;
            col.FillWeight = 140;

            // Counts rising edges of the PIR prealarm, where an alarm also counts as a prealarm.
            // Compared with numericUpDownTh1IR.
            col = grids[0].AddTextBoxColumn("lblPrealarmPIRTimes");
            col.Name = "OverTh1IR1IR2Times";
            col.ReadOnly = true;
            col.FillWeight = 140;

            col = grids[0].AddTextBoxColumn("lblPrealarmMWTimes");
            col.Name = "OverTh1MWTimes";
            col.ReadOnly = true;
            col.FillWeight = 140;
            // Counts rising crossings of the reduced IR threshold on IR1. IR2 and MW have their
            // own columns below.
            col = grids[0].AddTextBoxColumn("lblOverTh2IR1Times");
            col.Name = "OverTh2IR1Times";
            col.ReadOnly = true;
            col.FillWeight = 140;
            col = grids[0].AddTextBoxColumn("lblOverTh2IR2Times");
            col.Name = "OverTh2IR2Times";
            col.ReadOnly = true;
            col.FillWeight = 140;
            col = grids[0].AddTextBoxColumn("lblOverTh2MWTimes");
            col.Name = "OverTh2MWTimes";
            col.ReadOnly = true;
            col.FillWeight = 140;
            // Written only when an input fails during the test; inputs that pass get their OK text
            // at stop time.
            col = grids[0].AddTextBoxColumn("lblTestResult");
            col.Name = "TestResult";
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col.DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
            col.ReadOnly = true;
            col.FillWeight = 140;

            // buttonReadSetup reads SelectedRows[0] as the target device, so only one row may be
            // selected.
            grids[0].MultiSelect = false;
        }

        /// <summary>
        /// Creates the bindings only once. The Setup setter calls this on every setup change, and
        /// adding the bindings again would throw for an already bound property.
        /// </summary>
        public override void LoadData()
        {
            base.LoadData();

            if (_propertiesBindingSource == null)
            {
                _propertiesBindingSource = new Browsers.Devices.Bindings.SensoronePropertiesBindingSource(this);
                // Bound values that fail to convert are reverted in the BindingComplete handler
                // instead of being left in the control.
                _propertiesBindingSource.BindingComplete += _propertiesBindingSource_BindingComplete;

                // OnPropertyChanged pushes every click or spin into the setup at once, which fires
                // Setup.OnChanged and re-derives the preset combos.
                chkPlotWalkTest.DataBindings.Add("Checked", _propertiesBindingSource, "WalkTest", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPlotLed.DataBindings.Add("Checked", _propertiesBindingSource, "Led", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPlotMask.DataBindings.Add("Checked", _propertiesBindingSource, "Mascheramento", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPlotDazzle.DataBindings.Add("Checked", _propertiesBindingSource, "Accecamento", true, DataSourceUpdateMode.OnPropertyChanged);
                rbPlotAnd.DataBindings.Add("Checked", _propertiesBindingSource, "And", true, DataSourceUpdateMode.OnPropertyChanged);
                rbPlotOr.DataBindings.Add("Checked", _propertiesBindingSource, "Or", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPlotDisorientation.DataBindings.Add("Checked", _propertiesBindingSource, "Disorientamento", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPlotDisabilitaMw.DataBindings.Add("Checked", _propertiesBindingSource, "DisabilitaMw", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPlotSingoloIr.DataBindings.Add("Checked", _propertiesBindingSource, "SingoloIr", true, DataSourceUpdateMode.OnPropertyChanged);
                chkPlotHighTemp.DataBindings.Add("Checked", _propertiesBindingSource, "CompensAltaTemperatura", true, DataSourceUpdateMode.OnPropertyChanged);
                numPlotIrThreshold.DataBindings.Add("Value", _propertiesBindingSource, "IrThreshold", true, DataSourceUpdateMode.OnPropertyChanged);
                numPlotMwThreshold.DataBindings.Add("Value", _propertiesBindingSource, "MwThreshold", true, DataSourceUpdateMode.OnPropertyChanged);
                numPlotIrIntegration.DataBindings.Add("Value", _propertiesBindingSource, "IrIntegration", true, DataSourceUpdateMode.OnPropertyChanged);
                numPlotMwIntegration.DataBindings.Add("Value", _propertiesBindingSource, "MwIntegration", true, DataSourceUpdateMode.OnPropertyChanged);
                numPlotIrCounterReset.DataBindings.Add("Value", _propertiesBindingSource, "IrCounterReset", true, DataSourceUpdateMode.OnPropertyChanged);
                numPlotMwCounterReset.DataBindings.Add("Value", _propertiesBindingSource, "MwCounterReset", true, DataSourceUpdateMode.OnPropertyChanged);
                numPlotPrealarmWaitSeconds.DataBindings.Add("Value", _propertiesBindingSource, "PrealarmWaitSeconds", true, DataSourceUpdateMode.OnPropertyChanged);
                numPlotConfirmWaitSeconds.DataBindings.Add("Value", _propertiesBindingSource, "ConfirmWaitSeconds", true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }
        /// <summary>
        /// Restituisce il nome del file comprendente il path nel quale viene salvato il testo del test corrente
        /// Il file deve prima essere completato con la proprietà Extension con i valori .log per il file di testo oppure
        /// .stp per il file di configurazione
        /// </summary>
        private string FileName
        {
            // Creates the log folder if it is missing, as a side effect. The name has no extension
            // and depends only on _testingStartTimestamp, so the .stp and .log files of one test
            // share a base name and each periodic log save overwrites the same file.
            get
            {
                String tablesDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                String fullDirName = Path.Combine(tablesDir, LOG_DIR);
                if (!Directory.Exists(fullDirName))
                {
                    Directory.CreateDirectory(fullDirName);
                }
                String fname = this._testingStartTimestamp.ToString("yyyyMMdd_HH.mm.ss") + "_TestSensori485";
                String fullFilename = Path.Combine(fullDirName, fname);
                return fullFilename;
            }
        }

        /// <summary>
        /// Not validated here; CheckPollingSensorNumber rejects values above 12 when a test is
        /// started.
        /// </summary>
        public void SetPollingSensorNumber(int value)
        {
            _pollingSensorNumber = value;
        }

        /// <summary>
        /// Set by the owner of the page. It is checked before a test starts, when a scheduled start
        /// fires, at the end of every polling cycle and when the page is entered.
        /// </summary>
        public bool Connected { get; set; }

        /// <summary>
        /// The setter keeps only configured devices with the expected product name. It refills the
        /// same list instance, so references already taken by other code stay valid, and a null
        /// value leaves the list unchanged.
        /// </summary>
        public IList<Device485Item> Devices
        {
            get { return _tresDevices; }
            set
            {
                if (value == null) return;
                _tresDevices.Clear();
                foreach (Device485Item dev in value)
                {
                    if (dev.Device.ProductName == "Tres" && dev.IsConfigured) _tresDevices.Add(dev);
                }
            }
        }

        /// <summary>
        /// Exposes the live list; AddNextToPoll and StartTestControlsManagement change it in place.
        /// </summary>
        public IList<Device485Item> DevicesToPoll
        {
            get { return _tresDevicesToPoll; }
        }

        /// <summary>
        /// Ignores re-assignment of the same object. When replacing a setup, it first copies the
        /// old setup's family and type onto the new one, so the preset tables keep indexing the
        /// same sensor type. It then binds, refreshes the combos and raises SetupChanged.
        /// </summary>
        public Device485Setup.SensoroneSetup Setup
        {
            get { return _setup; }
            set
            {
                if (_setup == value) return;
                if (_setup != null)
                {
                    // Here value must not be null, because the old setup already exists.
                    value.SetFamilyAndType(_setup.ProductVersion.ProductFamily, _setup.ProductVersion.ProductType);
                }
                _setup = value;
                _setup.OnChanged += _setup_OnChanged;
                LoadData();
                this.UpdateSimpleConfiguration();
                if (_setupChanged != null)
                    _setupChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Rows are created only when the grid is empty, one per zone name. Row i stands for device
        /// address i + 1. Later calls overwrite the cells without adding rows, so the three lists
        /// must be at least as long as the existing zone list.
        /// </summary>
        public void UpdateSetupData(List<string> zonesNames, List<string> zonesTypes, List<bool> connected)
        {
            if (grids[0].Rows.Count == 0)
                grids[0].Rows.Add(zonesNames.Count);
            for (int i = 0; i < zonesNames.Count; i++)
            {
                grids[0].Rows[i].Cells["Name"].Value = zonesNames[i];
                grids[0].Rows[i].Cells["Type"].Value = zonesTypes[i];
                grids[0].Rows[i].Cells["Connected"].Value = connected[i];
                // Connected zones get a grey name cell; SensoroneTestPage_Enter reads this
                // Connected value to decide whether to read the first device.
                if (connected[i])
                {
                    grids[0].Rows[i].Cells["Name"].Style.BackColor = Color.LightGray;
                }
                else
                {
                    grids[0].Rows[i].Cells["Name"].Style.BackColor = Color.White;
                }

            }

        }

        /// <summary>
        /// Uses the enum value as the item index, which relies on the item order set in the
        /// constructor.
        /// </summary>
        public void SetUserControlLayouts(TresTestLayout layout)
        {
            this.comboBoxLayout.SelectedIndex = (int)layout;
        }

        public int GetUserControlLayout()
        {
            return this.comboBoxLayout.SelectedIndex;
        }

        /// <summary>
        /// Any byte change in the setup re-derives the range and sensitivity items, whether it
        /// comes from a binding, a preset or a device read.
        /// </summary>
        private void _setup_OnChanged(uint offset, uint length, bool oldFlag, bool undoAction)
        {
            this.UpdateSimpleConfiguration();
        }

        /// <summary>
        /// On a conversion exception the control is reloaded from the source and the change is
        /// cancelled. Numeric boxes revert silently; checkbox and radio bindings also report the
        /// error through OnDataError.
        /// </summary>
        private void _propertiesBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteState == BindingCompleteState.Exception)
            {
                e.Binding.ReadValue();
                e.Cancel = true;
                if (e.Binding.Control.Name == "numPlotIrThreshold" ||
                    e.Binding.Control.Name == "numPlotMwThreshold" ||
                    e.Binding.Control.Name == "numPlotIrIntegration" ||
                    e.Binding.Control.Name == "numPlotMwIntegration" ||
                    e.Binding.Control.Name == "numPlotIrCounterReset" ||
                    e.Binding.Control.Name == "numPlotMwCounterReset" ||
                    e.Binding.Control.Name == "numPlotPrealarmWaitSeconds" ||
                    e.Binding.Control.Name == "numPlotConfirmWaitSeconds")
                    return;

                OnDataError(e.Exception);
            }
        }

        /// <summary>
        /// Loading defaults also runs the full version check first, so the defaults applied are
        /// those of the family and type of the first connected device.
        /// </summary>
        private void btnPlotDefault_Click(object sender, EventArgs e)
        {
            _currentAction = CurrentAction.LoadDefault;
            PerformAction();
        }

        /// <summary>
        /// Runs the stored action only when all checks pass. The order is: brand error aborts,
        /// brand warning only informs, a family/type or version mismatch between devices aborts,
        /// and a family different from the setup aborts.
        /// </summary>
        private void SensoroneTestPage_CheckVersionComplete(object sender, SensoroneVersionEventArgs e)
        {
            if (_checkBrandState == CheckBrandState.Error)
            {
                MessageBox.Show("Presenti dispositivi di marche diverse.", StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (_checkBrandState == CheckBrandState.Warning)
            {
                MessageBox.Show("Impossibile recuperare la marca per tutti i dispositivi connessi.", StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Set only when Check_ReadFwVersionCompleted stopped early. CheckVersionNextDevice
            // clears it before raising the event after a full walk.
            if (_checkDeviceFailure == CheckDeviceFailureEnum.FamilyOrTypeMismatch)
            {
                MessageBox.Show(StringManager.GetString("TresCheckFamilyOrTypeMismatchError"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                _checkDeviceFailure = CheckDeviceFailureEnum.NoFailure;
                return;
            }
            else if (_checkDeviceFailure == CheckDeviceFailureEnum.VersionMismatch)
            {
                MessageBox.Show(StringManager.GetString("TresCheckVersionMismatchError"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                _checkDeviceFailure = CheckDeviceFailureEnum.NoFailure;
                return;
            }

            // The first device is the reference for family and type. With no devices the handler
            // returns and the stored action is not run.
            Device485Item item = null;
            if (this.Devices.Count > 0)
                item = this.Devices[0];

            if (item == null) return;

            // Check delle Versioni
            if (Setup.ProductVersion.ProductFamily != ((Tres) item.Device).ProductFamily)
            {
                MessageBox.Show(StringManager.GetString("TresCheckVersionFamiliyError",
                                                        ((Tres) item.Device).ProductFamily,
                                                        Setup.ProductVersion.ProductFamily),
                                StringManager.GetString("SensoroneFormPanel"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }
            // e.Version is the version of the last device checked. After a full walk without
            // mismatch, every device reported that same version.
            SetLayoutFromDevice((Tres)item.Device, _versionDescription, e.Version);

            // When the setup type differs from the device type, three values are moved between the
            // main registers and TrialCustom. A setup of the first type saves its SingoloIr flag,
            // high-temperature flag and confirm wait into TrialCustom. A setup of the Trial types
            // restores them from TrialCustom.
            if (Setup.ProductVersion.ProductType != ((Tres) item.Device).ProductType)
            {
                SensoroneType sensoneType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);

                if (sensoneType == SensoroneType.Tres)
                {
                    Setup.TrialCustom.SingoloIr = Setup.Flags[SensoroneFlags.SingoloIr];
                    Setup.TrialCustom.CompensAltaTemperatura = Setup.Flags2[SensoroneFlags2.CompensAltaTemperatura];
                    Setup.TrialCustom.Confirm = Setup.WaitSeconds.Confirm;
                }
                if (sensoneType == SensoroneType.Trial ||
                    sensoneType == SensoroneType.Trial_V)
                {
                    Setup.Flags[SensoroneFlags.SingoloIr] = Setup.TrialCustom.SingoloIr;
                    Setup.Flags2[SensoroneFlags2.CompensAltaTemperatura] = Setup.TrialCustom.CompensAltaTemperatura;
                    Setup.WaitSeconds.Confirm = Setup.TrialCustom.Confirm;
                }
            }

            // Adopt the device's family and type only after the copy above, because the copy
            // branches on the old type.
            Setup.SetFamilyAndType(((Tres)item.Device).ProductFamily, ((Tres)item.Device).ProductType);

            // Snapshot for the log. The check fields are reset as soon as this handler returns.
            _logBrand = _checkedBrand;
            _logVersion = _checkedVersion;

            switch (_currentAction)
            {
                case CurrentAction.LoadDefault:
                    Setup.SetDefaultSetup(((Tres)item.Device).ProductFamily, ((Tres)item.Device).ProductType);
                    break;
                case CurrentAction.WriteSelected:
                    // CheckUserSetup can veto writing or testing; the message it shows explains
                    // the reason.
                    if (!CheckUserSetup((Tres)item.Device)) return;
                    // PerformWriteSetup stops WaitThread after the last device, or on the first
                    // write error.
                    WaitThread.Start();
                    PerformWriteSetup();
                    break;
                case CurrentAction.StartTest:
                    if (!CheckUserSetup((Tres)item.Device)) return;
                    StartTest();
                    break;
                case CurrentAction.StartTestAt:
                    if (!CheckUserSetup((Tres)item.Device)) return;
                    StartTestAt();
                    break;
            }
            // Only reached when no branch above returned early.
            _currentAction = CurrentAction.Nothing;
        }

        /// <summary>
        /// Titles the setup group with the localised product name, the firmware description and the
        /// version. For three of the types it disables the walk-test and confirm-wait controls;
        /// every other type re-enables them.
        /// </summary>
        private void SetLayoutFromDevice(Tres device, string versionDescription, SensoroneVersion version)
        {
            groupPlotSetup.Text = StringManager.GetString("groupPlotSetup") +
                " " +
                Devices485Manager.LocalizeProductName(device.ProductName, device.ProductFamily, device.ProductType) +
                " ( " + versionDescription + " v" + version.ToString() + " )";

            SensoroneType sensoneType = SensoroneSetup.GetSensoroneType(device.ProductFamily, device.ProductType);
            switch (sensoneType)
            {
                case SensoroneType.Trial_V:
                case SensoroneType.Grifox:
                case SensoroneType.Strixo:
                    chkPlotWalkTest.Enabled = false;
                    lblPlotConfirmWaitSeconds.Enabled = false;
                    numPlotConfirmWaitSeconds.Enabled = false;
                    btnPlotConfirmWaitSeconds.Enabled = false;
                    break;
                default:
                    chkPlotWalkTest.Enabled = true;
                    lblPlotConfirmWaitSeconds.Enabled = true;
                    numPlotConfirmWaitSeconds.Enabled = true;
                    btnPlotConfirmWaitSeconds.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Shows the advanced-only checkboxes and their info buttons in place of the simple preset
        /// panel; btnPlotBase reverses it.
        /// </summary>
        private void btnPlotAdvanced_Click(object sender, EventArgs e)
        {
            panelPlotSimpleSetup.Visible = false;
            chkPlotSingoloIr.Visible = true;
            btnPlotSingoloIr.Visible = true;
            chkPlotHighTemp.Visible = true;
            btnPlotHighTemp.Visible = true;
            btnPlotAdvanced.Visible = false;
            btnPlotBase.Visible = true;
        }

        private void btnPlotBase_Click(object sender, EventArgs e)
        {
            panelPlotSimpleSetup.Visible = true;
            chkPlotSingoloIr.Visible = false;
            btnPlotSingoloIr.Visible = false;
            chkPlotHighTemp.Visible = false;
            btnPlotHighTemp.Visible = false;
            btnPlotAdvanced.Visible = true;
            btnPlotBase.Visible = false;
        }

        /// <summary>
        /// Writes the MW threshold, the mask-counting MW value and the IR threshold of the chosen
        /// range for the current type. For example, 50% on the first type writes 43, 80 and 0. Each
        /// write fires Setup.OnChanged, and UpdateSimpleConfiguration then reselects the same item.
        /// </summary>
        private void cmbPlotRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            StringItem range = (StringItem)cmbPlotRange.SelectedItem;
            // Mono also raises this event, with no item selected, when the selected custom item
            // is removed.
            if (range == null || range.Equals(SensoronePageCustom)) { return; }

            SensoroneType type = Device485Setup.SensoroneSetup.GetSensoroneType(this.Setup.ProductVersion.ProductFamily, this.Setup.ProductVersion.ProductType);
            Setup.MwThreshold.Value = _mwThresholds[type][range];
            Setup.MaskCountingMWTh.Value = _maskCountingMWTh[type][range];
            Setup.IrThreshold.Value = _irThresholds[type][range];
        }

        /// <summary>
        /// Applies the two integration values of the chosen sensitivity and resets the counter
        /// resets, wait seconds, SingoloIr, high-temperature flag and TrialCustom to the type
        /// defaults. Any advanced tweak is discarded. For example, high sensitivity on Strixo gives
        /// MW integration 2 and IR integration 1.
        /// </summary>
        private void cmbPlotSensibility_SelectedIndexChanged(object sender, EventArgs e)
        {
            StringItem sensitivity = (StringItem)cmbPlotSensibility.SelectedItem;
            if (sensitivity == null || sensitivity.Equals(SensoronePageCustom)) { return; }
            _defaultSetup.SetDefaultSetup(this.Setup.ProductVersion.ProductFamily, this.Setup.ProductVersion.ProductType);
            //
            SensoroneType type = Device485Setup.SensoroneSetup.GetSensoroneType(this.Setup.ProductVersion.ProductFamily, this.Setup.ProductVersion.ProductType);
            //
            foreach (KeyValuePair<StringItem, byte> kvp in _mwIntegration[type])
            {
                if (kvp.Key.Equals(sensitivity))
                {
                    Setup.Integration[0] = kvp.Value;
                    break;
                }
            }
            foreach (KeyValuePair<StringItem, byte> kvp in _irIntegration[type])
            {
                if (kvp.Key.Equals(sensitivity))
                {
                    Setup.Integration[1] = kvp.Value;
                    break;
                }
            }
            Setup.CounterReset[0] = _defaultSetup.CounterReset[0];
            Setup.CounterReset[1] = _defaultSetup.CounterReset[1];
            Setup.WaitSeconds.Value = _defaultSetup.WaitSeconds.Value;
            Setup.Flags[SensoroneFlags.SingoloIr] = _defaultSetup.Flags[SensoroneFlags.SingoloIr];
            Setup.Flags2[SensoroneFlags2.CompensAltaTemperatura] = _defaultSetup.Flags2[SensoroneFlags2.CompensAltaTemperatura];
            //
            Setup.TrialCustom.Value = _defaultSetup.TrialCustom.Value;
        }

        /// <summary>
        /// The info buttons below only show a localised explanation; none of them changes any
        /// state.
        /// </summary>
        private void btnPlotSingoloIr_Click(object sender, EventArgs e)
        {
            MessageBox.Show(StringManager.GetString("SensoronePageSingoloIrInfo"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnPlotIrCounterReset_Click(object sender, EventArgs e)
        {
            MessageBox.Show(StringManager.GetString("SensoronePageIrCounterInfo"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnPlotMwCounterReset_Click(object sender, EventArgs e)
        {
            MessageBox.Show(StringManager.GetString("SensoronePageMwCounterInfo"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnPlotConfirmWaitSeconds_Click(object sender, EventArgs e)
        {
            MessageBox.Show(StringManager.GetString("SensoronePageConfirmWaitInfo"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnPlotHighTemp_Click(object sender, EventArgs e)
        {
            MessageBox.Show(StringManager.GetString("SensoronePageHighTempInfo"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Starting a test also goes through the version check; StartTest runs from the
        /// CheckVersionComplete handler.
        /// </summary>
        private void buttonStartTest_Click(object sender, EventArgs e)
        {
            _currentAction = CurrentAction.StartTest;
            PerformAction();
        }

        /// <summary>
        /// Completes the first step of a test: the first device's EEPROM is loaded into Setup so
        /// the test runs on the device's real configuration. A read error only raises the sensor
        /// warning, and polling starts either way after a one-second pause.
        /// </summary>
        private void Device_EPROMReadPretestCompleted(object sender, CommunicationEventArgs e)
        {
            MultiDRX.Devices485.Device485 device = (MultiDRX.Devices485.Device485)sender;

            if (e.ErrorCode == CommunicationErrors.Ok)
            {
                this.Setup.SetBytes(0, device.EPROM);
            }
            else
            {
                labelWarningSensor.Visible = true;
                _warningSensorTimeStamp = DateTime.Now;
            }

            // The handler is removed through the list item found by name and address, because that
            // is the object it was added on.
            Device485Item di = FindItem(device.ProductName, device.Address);
            di.Device.EPROMReadCompleted -= this.Device_EPROMReadPretestCompleted;

            System.Threading.Thread.Sleep(1000);
            WaitThread.Stop();

            this.PerformPolling();
        }

        /// <summary>
        /// Stops the test at once: the controls are re-enabled, the timers stop and the log is
        /// saved. The outstanding reads of the current cycle still complete, and the next
        /// PerformPolling sees _testing false and calls StopTestControlsManagement again.
        /// </summary>
        private void buttonStopTest_Click(object sender, EventArgs e)
        {
            _testing = false;
            StopTestControlsManagement();
            //
            if (_startTestTimer.Enabled == true)
            {
                _startTestTimer.Stop();
                buttonStartTest.Enabled = true;
                buttonStartTestAt.Enabled = true;
                ledControlStartAt.Color = Browsers.Forms.LedColor.OFF;
            }
        }

        /// <summary>
        /// For example, with 13 sensors per cycle a warning is shown and the test does not start;
        /// 12 or fewer is accepted.
        /// </summary>
        private bool CheckPollingSensorNumber()
        {
            if (_pollingSensorNumber > MAX_POLLINGSENSORNUMBER)
            {
                MessageBox.Show(StringManager.GetString("SensoronePollingNumber"), StringManager.GetString("GNR_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void buttonWriteSetup_Click(object sender, EventArgs e)
        {
            _currentAction = CurrentAction.WriteSelected;
            PerformAction();
        }

        /// <summary>
        /// Writes continue device by device only on success. On the first error the remaining
        /// devices are not written, and clearing _setupEnumerator allows a new write to start.
        /// </summary>
        private void Device_EPROMWriteCompleted(object sender, CommunicationEventArgs e)
        {
            MultiDRX.Devices485.Device485 device = (MultiDRX.Devices485.Device485)sender;
            Device485Item di = FindItem(device.ProductName, device.Address);
            di.Device.EPROMWriteCompleted -= this.Device_EPROMWriteCompleted;
            //
            if (e.ErrorCode == CommunicationErrors.Ok)
            {
                // Scrive il dispositivo seguente
                WriteSetupNextDevice();
            }
            else
            {
                MessageBox.Show(StringManager.GetString("SensoroneWriteSetupError"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                WaitThread.Stop();
                _setupEnumerator = null;
            }
        }

        /// <summary>
        /// Row index i maps to address i + 1. FindItem returns null for a row without a matching
        /// device, and PerformReadSetup then shows a warning.
        /// </summary>
        private void buttonReadSetup_Click(object sender, EventArgs e)
        {
            uint addr = (uint)(grids[0].SelectedRows[0].Index + 1);
            Device485Item item = FindItem("Tres", addr);
            PerformReadSetup(item);
        }

        /// <summary>
        /// Sends two requests back to back: brand and description first, then the firmware version.
        /// The second handler uses the _versionDescription stored by the first handler to title the
        /// group, and then reads the EEPROM.
        /// </summary>
        private void PerformReadSetup(Device485Item item)
        {
            Module.Update485Configuration();
            if (item != null && item.IsConfigured)
            {
                WaitThread.Start();
                _checkedVersionDevice = item;
                // leggo versione del fw
                _checkedVersionDevice.Device.ReadFirmwareVersionCompleted += new System.EventHandler<MultiDRX.Devices485.Commands.FirmwareVersionEventArgs>(Device_ReadFirmwareVersionCompleted);
                _checkedVersionDevice.Device.ReadFirmwareVersion();

                // leggo la versione del firmware
                ((Tres)(_checkedVersionDevice.Device)).ReadFwVersionCompleted += this.SensoroneTestPage_ReadFwVersionForReadActionCompleted;
                ((Tres)(_checkedVersionDevice.Device)).ReadFwVersion();
            }
            else
            {
                MessageBox.Show(StringManager.GetString("SensoroneReadSetupWarning"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Brand codes 0–2 set lblMarca; any other code only shows a message. A failed read resets
        /// the label and clears the description, so the title shows an empty description.
        /// </summary>
        private void Device_ReadFirmwareVersionCompleted(object sender, MultiDRX.Devices485.Commands.FirmwareVersionEventArgs e)
        {
            MultiDRX.Devices485.Device485 device = (MultiDRX.Devices485.Device485)sender;
            device.ReadFirmwareVersionCompleted -= new System.EventHandler<MultiDRX.Devices485.Commands.FirmwareVersionEventArgs>(Device_ReadFirmwareVersionCompleted);

            if (e.IsSuccessful)
            {
                switch (e.Brand)
                {
                    case 0:
                        lblMarca.Text = BRAND_UNKNOWN;
                        break;
                    case 1:
                        lblMarca.Text = BRAND_GALLEREX;
                        break;
                    case 2 :
                        lblMarca.Text = BRAND_SELRIVEL;
                        break;
                    default:
                        MessageBox.Show("Marca dispositivo non gestita: " + e.Brand);
                        break;
                }
                _versionDescription = e.Description;
            }
            else
            {
                lblMarca.Text = BRAND_UNKNOWN;
                _versionDescription = string.Empty;
            }
        }

        /// <summary>
        /// On success it adopts the device's family and type before reading the EEPROM, so the
        /// bytes loaded next are interpreted with the right type. The check-state fields are reset
        /// in both branches.
        /// </summary>
        private void SensoroneTestPage_ReadFwVersionForReadActionCompleted(VersionEventArgs args)
        {
            ((Tres)(_checkedVersionDevice.Device)).ReadFwVersionCompleted -= this.SensoroneTestPage_ReadFwVersionForReadActionCompleted;

            if (args.ErrorCode != CommunicationErrors.Ok)
            {
                System.Threading.Thread.Sleep(1000);
                WaitThread.Stop();
                MessageBox.Show(StringManager.GetString("SensoroneReadSetupWarning"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                Setup.SetFamilyAndType(((MultiDRX.Devices485.Devices.Tres)(_checkedVersionDevice.Device)).ProductFamily, ((MultiDRX.Devices485.Devices.Tres)(_checkedVersionDevice.Device)).ProductType);
                SetLayoutFromDevice((Tres)_checkedVersionDevice.Device, _versionDescription, new SensoroneVersion(args.Major, args.Minor, args.Revision, args.Build));
                _checkedVersionDevice.Device.EPROMReadCompleted += this.Device_EPROMReadCompleted;
                _checkedVersionDevice.Device.ReadEprom();
            }

            _checkedVersionDevice = null;
            _checkedVersion = null;
            _checkedBrand = TestSensorBrand.Undef;
            _checkBrandState = CheckBrandState.Ok;
        }

        /// <summary>
        /// Loads the EEPROM read for the Read button. The last byte of the copy is replaced with
        /// the product-version code of the device's type before loading, so Setup keeps the type
        /// detected from the firmware.
        /// </summary>
        private void Device_EPROMReadCompleted(object sender, CommunicationEventArgs e)
        {
            MultiDRX.Devices485.Device485 device = (MultiDRX.Devices485.Device485)sender;
            device.EPROMReadCompleted -= this.Device_EPROMReadCompleted;
            System.Threading.Thread.Sleep(1000);
            WaitThread.Stop();

            if (e.ErrorCode == CommunicationErrors.Ok)
            {
                List<byte> ep = new List<byte>();
                ep.AddRange(device.EPROM);
                ep[device.EPROM.Length - 1] = Browsers.Devices.Device485Setup.SensoroneSetup.GetSensoroneProductVersion(SensoroneSetup.GetSensoroneType(((Tres)device).ProductFamily, ((Tres)device).ProductType));
                this.Setup.SetBytes(0, ep.ToArray());
            }
            else
            {
                MessageBox.Show(StringManager.GetString("SensoroneReadSetupWarning"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles one waveform reply during a test. A failed read or a clear flag bit drops the
        /// device from the rotation, a short reply is polled again, and a good reply is parsed
        /// after the next poll has already been issued.
        /// </summary>
        private void SensoroneTestPage_ReadWaveFormsCompleted(DataEventArgs args)
        {
            ((Tres)_device.Device).ReadWaveFormsCompleted -= this.SensoroneTestPage_ReadWaveFormsCompleted;

            try
            {
                if (!args.IsSuccessful)
                {
                    labelWarningSensor.Visible = true;
                    _warningSensorTimeStamp = DateTime.Now;
                    AddNextToPoll(true);
                    _pollIndex++;
                    PollNextDevice();
                }
                else if (args.Data != null && args.Data.Length > 7)
                {
                    // Bit 2 (mask 4) of the second-to-last byte decides whether the frame is
                    // parsed. When the bit is clear, the device is treated like a failed read.
                    int version = args.Data[args.Data.Length - 2] & 4;

                    if (version == 0)
                    {
                        AddNextToPoll(true);
                        _pollIndex++;
                        PollNextDevice();
                        return;
                    }
                    else
                    {
                        // The next read is sent before this frame is parsed, so the bus keeps
                        // working while the samples are processed. itemPolling keeps the device,
                        // because _device changes on the next line.
                        AddNextToPoll(false);
                        Device485Item itemPolling = _device;
                        _pollIndex++;
                        PollNextDevice();

                        // Data[0] is the sample byte count and must equal the frame length − 4.
                        // For example, a 16-byte frame must start with 12, which gives 4 triples
                        // of IR1, IR2 and MW in bytes 1–12.
                        int length = args.Data[0];
                        if (length != (args.Data.Length - 4))   // DEVICE_DATA_OFFSET (485 response first byte) + 2 checksum + 1(only last index contined) 
                            throw new ArgumentOutOfRangeException("Lunghezza dei dati inattesa: num = " + length + "length effettiva = " + args.Data.Length);
                        double[] tmp1 = new double[length / 3];
                        double[] tmp2 = new double[length / 3];
                        double[] data3 = new double[length / 3];
                        for (int i = 0; i < length / 3; i++)
                        {
                            tmp1[i] = args.Data[i * 3 + 1];
                            tmp2[i] = args.Data[i * 3 + 2];
                            data3[i] = args.Data[i * 3 + 3];
                        }
                        
                        // Status bits of the byte three from the end (Data[13] in the 16-byte
                        // example): 0x40 alarm, 0x80 MW prealarm, 0x01 PIR prealarm.
                        bool allarme = (args.Data[args.Data.Length - 3] & 0x40) == 0x40 ? true : false;
                        bool preallarmeMW = (args.Data[args.Data.Length - 3] & 0x80) == 0x80 ? true : false;
                        bool preallarmePIR = (args.Data[args.Data.Length - 3] & 0x01) == 0x01 ? true : false;

                        // Samples from the first 2 seconds after the test start are dropped.
                        TimeSpan pollingTime = new TimeSpan(DateTime.Now.Ticks - _testingStartTimestamp.Ticks);
                        if (pollingTime.TotalMilliseconds > 2000)
                        {
                            UpdateSamplesData(allarme, preallarmePIR, preallarmeMW, tmp1, tmp2, data3, itemPolling);
                        }
                    }
                }
                else
                {
                    // A null or short reply is neither parsed nor skipped: _pollIndex is
                    // unchanged, so the same position is polled again.
                    AddNextToPoll(false);
                    PollNextDevice();
                }

            }
            catch (Exception e)
            {
                // The length check throws only after the next poll was issued, so a bad frame is
                // logged and skipped while polling continues.
                ErrorLogManager.LogError(e, "[SensoroneTestPage_ReadWaveFormsCompleted] catch (Exception e) ");
            }
        }

        /// <summary>
        /// Rotates devices through DevicesToPoll. With skip set, the current device is removed and
        /// the search starts after it. If the list is not full, the first device in Devices order,
        /// starting at index and wrapping around, that is not yet in the list is added. For
        /// example, with Devices A, B, C, a limit of 2 and list [A], polling A adds B and polling B
        /// adds nothing.
        /// </summary>
        private void AddNextToPoll(bool skip)
        {
            int index = this.Devices.IndexOf(_device);
            if (skip)
            {
                this.DevicesToPoll.Remove(_device);
                index += 1;
                //
                if (_pollIndex >= _pollingSensorNumber - 1)
                    _pollIndex += 1;
            }
            //
            if (_pollingSensorNumber > 1)
            {
                // This cap applies only when more than one sensor per cycle is configured; with a
                // value of 1 or less, each call may add another device.
                if (DevicesToPoll.Count >= _pollingSensorNumber)
                    return;
                if (DevicesToPoll.Count >= MAX_POLLINGSENSORNUMBER)
                    return;
            }
            //
            for (int i = 0; i < this.Devices.Count; i++)
            {
                int dev = (index + i) % this.Devices.Count;
                //
                if (!(DevicesToPoll.Contains(this.Devices[dev])))
                {
                    DevicesToPoll.Add(this.Devices[dev]);
                    break;
                }
            }
        }

        private void buttonStartTestAt_Click(object sender, EventArgs e)
        {
            _currentAction = CurrentAction.StartTestAt;
            PerformAction();
        }

        /// <summary>
        /// The picked time is truncated to the minute and the milliseconds until then become a
        /// one-shot interval. For example, picking 10:30 at 10:29:15 gives 45000 ms. A time already
        /// past is rejected.
        /// </summary>
        private void buttonStopTestAt_Click(object sender, EventArgs e)
        {
            DateTime dt1 = dateTimePickerStop.Value;
            DateTime dt2 = new DateTime(dt1.Year, dateTimePickerStop.Value.Month, dateTimePickerStop.Value.Day, dateTimePickerStop.Value.Hour, dateTimePickerStop.Value.Minute, 0);
            long l1 = dt2.Ticks / TimeSpan.TicksPerMillisecond;
            long l2 = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            long elapsedTime = l1 - l2;
            if (elapsedTime < 0)
            {
                MessageBox.Show("Invalid interval", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            buttonStopTestAt.Enabled = false;
            ledControlStopAt.Color = Browsers.Forms.LedColor.REDBLINKING;
            _stopTestTimer.Interval = (int)elapsedTime;
            _stopTestTimer.Start();
        }

        /// <summary>
        /// Fires once at the scheduled time. It calls StartTest directly, because the version check
        /// already ran when the start was scheduled, but it checks the connection again first.
        /// </summary>
        private void StartTestTimer_Tick(object sender, EventArgs e)
        {
            _startTestTimer.Stop();
            if (this.Connected == false)
            {
                MessageBox.Show(StringManager.GetString("SensoronePanelNotConnected"),
                    StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                buttonStartTest.Enabled = true;
                buttonStartTestAt.Enabled = true;
                ledControlStartAt.Color = Browsers.Forms.LedColor.OFF;
                return;
            }
            ledControlStartAt.Color = Browsers.Forms.LedColor.OFF;
            StartTest();
        }

        /// <summary>
        /// Stops exactly as the Stop button does.
        /// </summary>
        private void StopTestTimer_Tick(object sender, EventArgs e)
        {
            _stopTestTimer.Stop();
            ledControlStopAt.Color = Browsers.Forms.LedColor.OFF;
            buttonStopTest_Click(sender, e);
        }

        private void LogTimer_Tick(object sender, EventArgs e)
        {
            SaveLogFile();
        }

        /// <summary>
        /// Only raises a request; the bitmap is read at the start of the next polling cycle so it
        /// does not overlap a sensor read.
        /// </summary>
        private void StatusTimer_Tick(object sender, EventArgs e)
        {
            _statusTimer.Interval = 60000;
            _readStatusRequest = true;
        }

        /// <summary>
        /// Subscriber errors are shown to the user so that a bad layout choice does not escape the
        /// combo's event.
        /// </summary>
        private void SelectedIndexChanged_LayoutChanged(object sender, EventArgs e)
        {
            if (_layoutChanged != null)
            {
                try
                {
                    _layoutChanged(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonLayoutInfo_Click(object sender, EventArgs e)
        {
            if (_infoLayout != null)
            {
                _infoLayout(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Checks that no test is running, that the panel is connected and that there is at least
        /// one device with an allowed per-cycle count. It then resets the results and saves the
        /// .stp file. Polling starts only after the first device's EEPROM read completes.
        /// </summary>
        private void StartTest()
        {
            if (_testing) return;
            if (this.Connected == false)
            {
                MessageBox.Show(StringManager.GetString("SensoronePanelNotConnected"),
                    StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Module.Update485Configuration();
            // Se non ho nessun dispositivo da pollare non inizio nemmeno il test
            if (!IsAtLeastOneToPoll()) return;
            // Verifica che il numero dei sensori per ciclo di pooling sia consentito
            if (!CheckPollingSensorNumber()) return;
            //
            _testing = true;
            buttonStartTest.Enabled = false;
            buttonStartTestAt.Enabled = false;
            StartTestControlsManagement();
            // Effettuo la lettura del setup dal dispositivo connesso 
            Device485Item item = this.Devices[0];
            // The else branch rolls back: it clears _testing and restores the controls, which also
            // saves a log.
            if (item != null && item.IsConfigured)
            {
                WaitThread.Start();
                item.Device.EPROMReadCompleted += this.Device_EPROMReadPretestCompleted;
                item.Device.ReadEprom();
            }
            else
            {
                // blocco di test
                _testing = false;
                StopTestControlsManagement();
                WaitThread.Stop();
            }
        }

        /// <summary>
        /// Runs the same device checks as StartTest but not the connection check, which runs when
        /// _startTestTimer fires. The delay is computed the same way as for a scheduled stop.
        /// </summary>
        private void StartTestAt()
        {
            if (_testing) return;
            // Se non ho nessun dispositivo da pollare non inizio nemmeno il test
            if (!IsAtLeastOneToPoll()) return;
            // Verifica che il numero dei sensori per ciclo di pooling sia consentito
            if (!CheckPollingSensorNumber()) return;

            DateTime dt1 = dateTimePickerStart.Value;
            DateTime dt2 = new DateTime(dt1.Year, dateTimePickerStart.Value.Month, dateTimePickerStart.Value.Day, dateTimePickerStart.Value.Hour, dateTimePickerStart.Value.Minute, 0);
            long l1 = dt2.Ticks / TimeSpan.TicksPerMillisecond;
            long l2 = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            long elapsedTime = l1 - l2;
            if (elapsedTime < 0)
            {
                MessageBox.Show("Invalid interval", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            buttonStartTest.Enabled = false;
            buttonStartTestAt.Enabled = false;
            ledControlStartAt.Color = Browsers.Forms.LedColor.REDBLINKING;
            _startTestTimer.Interval = (int)elapsedTime;
            _startTestTimer.Start();
        }

        /// <summary>
        /// Imposta i valori della configurazione semplificata in base alla configurazione dispositivo attuale
        /// </summary>
        private void UpdateSimpleConfiguration()
        {
            StringItem range = SensoronePageCustom;
            StringItem sensitivity = SensoronePageCustom;
            //
            SensoroneType type = Device485Setup.SensoroneSetup.GetSensoroneType(this.Setup.ProductVersion.ProductFamily, this.Setup.ProductVersion.ProductType);
            //
            foreach (KeyValuePair<StringItem, byte> kvp in _mwThresholds[type])
            {
                if (Setup.MwThreshold.Value == kvp.Value)
                {
                    range = kvp.Key;
                    break;
                }
            }
            // When no MW value matched, range is already Custom, ContainsKey is false and Custom
            // is kept.
            if ((_irThresholds[type].ContainsKey(range)) && (Setup.IrThreshold.Value != _irThresholds[type][range]))
                range = SensoronePageCustom;

            // Update the register value if needed
            if (range.Equals(SensoronePageCustom))
            {
                if (!this.cmbPlotRange.Items.Contains(SensoronePageCustom))
                {
                    this.cmbPlotRange.Items.Add(SensoronePageCustom);
                }
            }
            else
            {
                if (this.cmbPlotRange.Items.Contains(SensoronePageCustom))
                {
                    this.cmbPlotRange.Items.Remove(SensoronePageCustom);
                }
            }

            // Setting the item raises SelectedIndexChanged. The handler ignores Custom and, for a
            // preset, writes values that are already in place.
            this.cmbPlotRange.SelectedItem = range;
            //
            foreach (KeyValuePair<StringItem, byte> kvp in _mwIntegration[type])
            {
                if (Setup.Integration[0] == kvp.Value)
                {
                    sensitivity = kvp.Key;
                    break;
                }
            }
            if ((_irIntegration[type].ContainsKey(sensitivity)) && (Setup.Integration[1] != _irIntegration[type][sensitivity]))
                sensitivity = SensoronePageCustom;
            //
            _defaultSetup.SetDefaultSetup(this.Setup.ProductVersion.ProductFamily, this.Setup.ProductVersion.ProductType);
            // Any advanced setting that differs from the factory default means the setup is not a
            // pure preset, so sensitivity shows Custom.
            if (Setup.CounterReset[0] != _defaultSetup.CounterReset[0])
                sensitivity = SensoronePageCustom;
            else if (Setup.CounterReset[1] != _defaultSetup.CounterReset[1])
                sensitivity = SensoronePageCustom;
            else if (Setup.WaitSeconds.Value != _defaultSetup.WaitSeconds.Value)
                sensitivity = SensoronePageCustom;
            else if (Setup.Flags[SensoroneFlags.SingoloIr] != _defaultSetup.Flags[SensoroneFlags.SingoloIr])
                sensitivity = SensoronePageCustom;
            else if (Setup.Flags2[SensoroneFlags2.CompensAltaTemperatura] != _defaultSetup.Flags2[SensoroneFlags2.CompensAltaTemperatura])
                sensitivity = SensoronePageCustom;
            else if (Setup.Flags2[SensoroneFlags2.AccecamentoSuAllarme] != _defaultSetup.Flags2[SensoroneFlags2.AccecamentoSuAllarme])
                sensitivity = SensoronePageCustom;
            else if (Setup.Flags2[SensoroneFlags2.AccecamentoSuManomissione] != _defaultSetup.Flags2[SensoroneFlags2.AccecamentoSuManomissione])
                sensitivity = SensoronePageCustom;
            else
            {
                // The Trial types also keep values in TrialCustom, which must match the defaults
                // as well.
                type = Device485Setup.SensoroneSetup.GetSensoroneType(this.Setup.ProductVersion.ProductFamily, this.Setup.ProductVersion.ProductType);
                if (type == SensoroneType.Trial ||
                    type == SensoroneType.Trial_V)
                {
                    if (Setup.TrialCustom.Value != _defaultSetup.TrialCustom.Value)
                        sensitivity = SensoronePageCustom;
                }
            }

            // Update the register value if needed
            if (sensitivity.Equals(SensoronePageCustom))
            {
                if (!this.cmbPlotSensibility.Items.Contains(SensoronePageCustom))
                {
                    this.cmbPlotSensibility.Items.Add(SensoronePageCustom);
                }
            }
            else
            {
                if (this.cmbPlotSensibility.Items.Contains(SensoronePageCustom))
                {
                    this.cmbPlotSensibility.Items.Remove(SensoronePageCustom);
                }
            }

            // As with the range, the selection handler ignores Custom and rewrites a preset whose
            // values already match.
            this.cmbPlotSensibility.SelectedItem = sensitivity;
        }


        /// <summary>
        /// Updates one input's row and TresAlert from one batch of samples. Counts increase only on
        /// an IDLE-to-ALERT transition, so a condition lasting over several samples or polls counts
        /// once. Once an input fails it stays failed for the rest of the test.
        /// </summary>
        private void UpdateSamplesData(bool allarme, bool preallarmePIR, bool preallarmeMW, double[] data1, double[] data2, double[] data3, Device485Item device)
        {
            // evita l'utilizzo dei campioni ricevuti al primo polling perchè non verrebbero raffrontati con l'effettivo stato di allarme
            if (grids[0].Rows.Count == 0) return;

            // se non ci sono dati corretti, non prosegue con le elaborazioni
            if (data1.Length == 0 || data2.Length == 0 || data3.Length == 0)
                return;

            // Row and alert index come from the device address, so address n must have a row n − 1
            // in both the grid and _alertList.
            int index = (int)(device.Device.Address - 1);
            TresTestResult result = TresTestResult.OK;

            // prendo i valori correnti della massima lettura
            int valueIR1 = grids[0].Rows[index].Cells["MaxIR1"].Value != null ? (int)grids[0].Rows[index].Cells["MaxIR1"].Value : 0;
            // The maxima start from the grid cells, which hold the previous maxima or null after a
            // reset.
            int valueIR2 = grids[0].Rows[index].Cells["MaxIR2"].Value != null ? (int)grids[0].Rows[index].Cells["MaxIR2"].Value : 0;
            int valueMW = grids[0].Rows[index].Cells["MaxMW"].Value != null ? (int)grids[0].Rows[index].Cells["MaxMW"].Value : 0;
            
            // inizializzo a 0 la sommatoria eventi
            if (grids[0].Rows[index].Cells["OverTh1IR1IR2Times"].Value == null)
                grids[0].Rows[index].Cells["OverTh1IR1IR2Times"].Value = 0;
            // The counters are initialised lazily, because StartTestControlsManagement nulls the
            // cells at every test start.
            if (grids[0].Rows[index].Cells["OverTh1MWTimes"].Value == null)
                grids[0].Rows[index].Cells["OverTh1MWTimes"].Value = 0;
            if (grids[0].Rows[index].Cells["OverTh2IR1Times"].Value == null)
                grids[0].Rows[index].Cells["OverTh2IR1Times"].Value = 0;
            if (grids[0].Rows[index].Cells["OverTh2IR2Times"].Value == null)
                grids[0].Rows[index].Cells["OverTh2IR2Times"].Value = 0;
            if (grids[0].Rows[index].Cells["OverTh2MWTimes"].Value == null)
                grids[0].Rows[index].Cells["OverTh2MWTimes"].Value = 0;

            // An alarm also counts as a PIR prealarm edge.
            if (allarme || preallarmePIR)
            {
                if (_alertList[index].StatusPrealarmPIR == TresAlertStatus.IDLE)
                {
                    grids[0].Rows[index].Cells["OverTh1IR1IR2Times"].Value = (int)grids[0].Rows[index].Cells["OverTh1IR1IR2Times"].Value + 1;
                    _alertList[index].SetPrealarmPIR(0);
                    _alertList[index].StatusPrealarmPIR = TresAlertStatus.ALERT;
                }
            }
            else
            {
                _alertList[index].StatusPrealarmPIR = TresAlertStatus.IDLE;
            }

            // With MW ignored, the MW prealarm state is left unchanged, so its edge detection
            // resumes from the old state if the box is unchecked later.
            if (!checkBoxDisableMw.Checked)
            {
                if (allarme || preallarmeMW)
                {
                    if (_alertList[index].StatusPrealarmMW == TresAlertStatus.IDLE)
                    {
                        grids[0].Rows[index].Cells["OverTh1MWTimes"].Value = (int)grids[0].Rows[index].Cells["OverTh1MWTimes"].Value + 1;
                        _alertList[index].SetPrealarmMW(0);
                        _alertList[index].StatusPrealarmMW = TresAlertStatus.ALERT;
                    }
                }
                else
                {
                    _alertList[index].StatusPrealarmMW = TresAlertStatus.IDLE;
                }
            }

            int v1 = 0;
            int v2 = 0;
            int v3 = 0;

            for (int i = 0; i < data1.Length; i++)
            {
                // Deviation from the centre value; for example, raw samples 120 and 134 both give
                // 7.
                v1 = (int)Math.Abs(data1[i] - ZERO_OFFSET_IR);
                v2 = (int)Math.Abs(data2[i] - ZERO_OFFSET_IR);
                v3 = (int)Math.Abs(data3[i] - ZERO_OFFSET_MW);

                // 1.25 = 100/80
                if (v1 > (int)((double)(double)this.numPlotIrThreshold.Value / 1.25))
                {
                    if (_alertList[index].StatusPIR1Threshold2 == TresAlertStatus.IDLE)
                    {
                        grids[0].Rows[index].Cells["OverTh2IR1Times"].Value = (int)grids[0].Rows[index].Cells["OverTh2IR1Times"].Value + 1;
                        _alertList[index].SetOverTh2IR1(v1);
                        _alertList[index].StatusPIR1Threshold2 = TresAlertStatus.ALERT;
                    }
                }
                else
                {
                    _alertList[index].StatusPIR1Threshold2 = TresAlertStatus.IDLE;
                }

                // The limit is 80% of the configured threshold, truncated: with threshold 5, 5 /
                // 1.25 = 4, so a deviation of 5 counts and 4 does not. IR1 and IR2 keep separate
                // edge states.
                if (v2 > (int)((double)(double)this.numPlotIrThreshold.Value / 1.25))
                {
                    if (_alertList[index].StatusPIR2Threshold2 == TresAlertStatus.IDLE)
                    {
                        grids[0].Rows[index].Cells["OverTh2IR2Times"].Value = (int)grids[0].Rows[index].Cells["OverTh2IR2Times"].Value + 1;
                        _alertList[index].SetOverTh2IR2(v2);
                        _alertList[index].StatusPIR2Threshold2 = TresAlertStatus.ALERT;
                    }
                }
                else
                {
                    _alertList[index].StatusPIR2Threshold2 = TresAlertStatus.IDLE;
                }

                if (!checkBoxDisableMw.Checked)
                {
                    // For example, with MW threshold 94, 94 / 1.25 = 75.2, truncated to 75, so a
                    // deviation of 76 counts.
                    if (v3 > (int)((double)(double)this.numPlotMwThreshold.Value / 1.25))
                    {
                        if (_alertList[index].StatusMWThreshold2 == TresAlertStatus.IDLE)
                        {
                            grids[0].Rows[index].Cells["OverTh2MWTimes"].Value = (int)grids[0].Rows[index].Cells["OverTh2MWTimes"].Value + 1;
                            _alertList[index].SetOverTh2MW(v3);
                            _alertList[index].StatusMWThreshold2 = TresAlertStatus.ALERT;
                        }
                    }
                    else
                    {
                        _alertList[index].StatusMWThreshold2 = TresAlertStatus.IDLE;
                    }
                }

                // Running maxima over this batch and all earlier ones.
                if (valueIR1 < v1) valueIR1 = v1;
                if (valueIR2 < v2) valueIR2 = v2;
                if (valueMW < v3) valueMW = v3;
            }

            // Verifico se il test  risultato positivo o negativo
            if (_alertList[index].PrealarmPIRCount > this.numericUpDownTh1IR.Value)
            {
                result = TresTestResult.FAILED;
            }
            if (!checkBoxDisableMw.Checked && _alertList[index].PrealarmMwCount > this.numericUpDownTh1MW.Value)
            {
                result = TresTestResult.FAILED;
            }
            // Counts must exceed the limit, not just reach it: with a limit of 20, the 21st
            // crossing fails the input.
            if (_alertList[index].OverTh2Ir1Count > this.numericUpDownTh2IR.Value)
            {
                result = TresTestResult.FAILED;
            }
            if (_alertList[index].OverTh2Ir2Count > this.numericUpDownTh2IR.Value)
            {
                result = TresTestResult.FAILED;
            }
            if (!checkBoxDisableMw.Checked && _alertList[index].OverTh2MwCount > this.numericUpDownTh2MW.Value)
            {
                result = TresTestResult.FAILED;
            }

            // imposto i nuovi valori dell'aree
            grids[0].Rows[index].Cells["MaxIR1"].Value = valueIR1;
            // The maxima are also kept in the alert so SaveLogFile can print them.
            grids[0].Rows[index].Cells["MaxIR2"].Value = valueIR2;
            grids[0].Rows[index].Cells["MaxMW"].Value = valueMW;

            _alertList[index].MaxIr1 = valueIR1;
            _alertList[index].MaxIr2 = valueIR2;
            _alertList[index].MaxMw = valueMW;

            // imposto l'esito del test
            if (result == TresTestResult.FAILED)
            {
                _alertList[index].TestResult = TresTestResult.FAILED;
                grids[0].Rows[index].Cells["TestResult"].Value = _alertList[index].TestResult.ToString();
                grids[0].Rows[index].Cells["TestResult"].Style.BackColor = Color.DarkRed;
                grids[0].Rows[index].Cells["TestResult"].Style.ForeColor = Color.White;
            }
            // An OK result is never written to the grid here; StopTestControlsManagement paints it
            // green at the end.
            if (_alertList[index].TestResult == TresTestResult.OK)
            {
                _alertList[index].TestResult = TresTestResult.OK;
            }
        }

        /// <summary>
        /// Linear search by product name and address; returns null when nothing matches.
        /// </summary>
        private Device485Item FindItem(string productName, uint address)
        {
            foreach (Device485Item item in this.Devices)
            {
                if (item.Device.ProductName == productName)
                {
                    if (item.Device.Address == address)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        #region Check & Write processing

        /// <summary>
        /// Starts the asynchronous version and brand check over all devices. Each reply handler
        /// moves the walk forward, and CheckVersionComplete finally runs _currentAction.
        /// </summary>
        private void PerformAction()
        {
            if (_checkVersionEnumerator != null) { throw new InvalidOperationException("Un'altra operazione di lettura versione dispositivi 485 è già in corso"); }

            // Inizializzo il processo di scrittura della configurazione
            WaitThread.Start();
            Module.Update485Configuration();
            _checkVersionEnumerator = this.Devices.GetEnumerator();
            CheckVersionNextDevice();
        }

        /// <summary>
        /// Skips devices with another product name or not configured by recursing. After the last
        /// device it clears the walk state and stops WaitThread. It then raises
        /// CheckVersionComplete with NoFailure, and only after that resets the brand fields. With
        /// no devices the event fires at once.
        /// </summary>
        private void CheckVersionNextDevice()
        {
            if (_checkVersionEnumerator != null)
            {
                if (_checkVersionEnumerator.MoveNext())
                {
                    Device485Item di = _checkVersionEnumerator.Current;
                    if (di.Device.ProductName == "Tres" && di.IsConfigured)
                    {
                        ((Tres)(di.Device)).ReadFirmwareVersionCompleted += Check_ReadFirmwareVersionCompleted;
                        ((Tres)(di.Device)).ReadFirmwareVersion();
                    }
                    else
                    {
                        this.CheckVersionNextDevice();
                    }
                }
                else
                {
                    _checkVersionEnumerator = null;
                    _checkedVersionDevice = null;
                    System.Threading.Thread.Sleep(500);
                    WaitThread.Stop();
                    _checkDeviceFailure = CheckDeviceFailureEnum.NoFailure;
                    if (CheckVersionComplete != null)
                        CheckVersionComplete(this, new SensoroneVersionEventArgs(_checkedVersion));
                    _checkedVersion = null;
                    _checkedBrand = TestSensorBrand.Undef;
                    _checkBrandState = CheckBrandState.Ok;
                }
            }
        }

        /// <summary>
        /// Folds each device's brand into _checkBrandState. For example, brands 0, 1, 2 give
        /// NoBrand, then Warning when 1 follows a missing brand, then Error because 2 differs from
        /// 1. Each device is compared only with the brand of the device before it.
        /// </summary>
        private void Check_ReadFirmwareVersionCompleted(object sender, MultiDRX.Devices485.Commands.FirmwareVersionEventArgs e)
        {
            MultiDRX.Devices485.Device485 device = (MultiDRX.Devices485.Device485)sender;
            device.ReadFirmwareVersionCompleted -= new System.EventHandler<MultiDRX.Devices485.Commands.FirmwareVersionEventArgs>(Check_ReadFirmwareVersionCompleted);

            Device485Item item = _checkVersionEnumerator.Current;

            if (e.IsSuccessful)
            {
                switch (_checkedBrand)
                {
                    case TestSensorBrand.NoBrand:
                        if (_checkBrandState == CheckBrandState.Error)
                            // _checkBrandState già in Error non variato
                            break;
                        else
                            _checkBrandState = CheckBrandState.Warning;
                        break;
                    case TestSensorBrand.Undef:
                        break;
                    default:
                        if ((int)_checkedBrand != e.Brand)
                            _checkBrandState = CheckBrandState.Error;
                        break;
                }
                // The reply code is cast straight to the enum, so brand codes must match its
                // numeric values.
                _checkedBrand = (TestSensorBrand)e.Brand;

                ((Tres)(item.Device)).ReadFwVersionCompleted += Check_ReadFwVersionCompleted;
                ((Tres)(item.Device)).ReadFwVersion();
            }
            else
            {
                // BadLen or Nak counts as a device without a brand; its firmware version is still
                // read. Any other error aborts the whole check.
                if ((e.ErrorCode == CommunicationErrors.BadLen) || (e.ErrorCode == CommunicationErrors.Nak))
                {
                    // sui dispositivi precedenti alla versione BRAND i due casi si verificano quando non esistono i comandi per ottenere la versione del produttore e del dispositivo
                    // quindi si considerano versioni corrette che non hanno la presenza della specifica marca, dai filtri della set command si evince che il fw è di qualità bassa
                    // e pertanto ininfluente per il test
                    switch (_checkedBrand)
                    {
                        case TestSensorBrand.Undef:
                            _checkedBrand = TestSensorBrand.NoBrand;
                            break;
                        case TestSensorBrand.NoBrand:
                            break;
                        default:
                            if (_checkBrandState != CheckBrandState.Error)
                                // _checkBrandState non in Error => _checkBrandState = Warning
                                _checkBrandState = CheckBrandState.Warning;
                            break;

                    }

                    ((Tres)(item.Device)).ReadFwVersionCompleted += Check_ReadFwVersionCompleted;
                    ((Tres)(item.Device)).ReadFwVersion();
                    
                    return;
                }
                else
                {
                    AbortCheckVersion();
                }
            }
        }

        /// <summary>
        /// Compares each device's family, type and version with the device checked before it. On
        /// the first mismatch, or once the brands are in Error, it ends the walk early and raises
        /// CheckVersionComplete with the failure recorded.
        /// </summary>
        private void Check_ReadFwVersionCompleted(VersionEventArgs args)
        {
            Device485Item item = _checkVersionEnumerator.Current;
            ((Tres)(item.Device)).ReadFwVersionCompleted -= Check_ReadFwVersionCompleted;

            if (args.ErrorCode == CommunicationErrors.Ok)
            {
                if (_checkedVersionDevice == null)
                {
                    _checkedVersionDevice = item;
                    _checkedVersion = new SensoroneVersion(args.Major, args.Minor, args.Revision, args.Build);
                    this.CheckVersionNextDevice();
                }
                else
                {
                    bool keepChecking = true;
                    if (((Tres)_checkedVersionDevice.Device).ProductFamily != ((Tres)item.Device).ProductFamily)
                    {
                        _checkDeviceFailure = CheckDeviceFailureEnum.FamilyOrTypeMismatch;
                        keepChecking = false;
                    }
                    else if (((Tres)_checkedVersionDevice.Device).ProductType != ((Tres)item.Device).ProductType)
                    {
                        _checkDeviceFailure = CheckDeviceFailureEnum.FamilyOrTypeMismatch;
                        keepChecking = false;
                    }
                    else if (_checkedVersion.CompareTo(new SensoroneVersion(args.Major, args.Minor, args.Revision, args.Build)) != 0)
                    {
                        _checkDeviceFailure = CheckDeviceFailureEnum.VersionMismatch;
                        keepChecking = false;
                    }

                    if (keepChecking == false || _checkBrandState == CheckBrandState.Error)
                    {
                        _checkVersionEnumerator = null;
                        _checkedVersionDevice = null;
                        System.Threading.Thread.Sleep(500);
                        WaitThread.Stop();
                        if (CheckVersionComplete != null)
                            CheckVersionComplete(this, new SensoroneVersionEventArgs(_checkedVersion));
                        _checkedVersion = null;
                        _checkedBrand = TestSensorBrand.Undef;
                        _checkBrandState = CheckBrandState.Ok;
                    }
                    else
                    {
                        _checkedVersionDevice = item;
                        _checkedVersion = new SensoroneVersion(args.Major, args.Minor, args.Revision, args.Build);
                        this.CheckVersionNextDevice();
                    }
                }
            }
            else
            {
                AbortCheckVersion();
            }
        }

        /// <summary>
        /// Clears all check state and the stored action. No CheckVersionComplete is raised, so the
        /// requested action is dropped after the message is shown.
        /// </summary>
        private void AbortCheckVersion()
        {
            _checkVersionEnumerator = null;
            _checkedVersionDevice = null;
            _checkedVersion = null;
            _checkedBrand = TestSensorBrand.Undef;
            _checkBrandState = CheckBrandState.Ok;
            _checkDeviceFailure = CheckDeviceFailureEnum.NoFailure;
            _currentAction = CurrentAction.Nothing;
            System.Threading.Thread.Sleep(500);
            WaitThread.Stop();
            MessageBox.Show(StringManager.GetString("SensoroneReadSetupWarning"), StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Vetoes writing or testing for three types when certain values equal the defaults
        /// compared here. For the first type these are the high-temperature flag and the confirm
        /// wait. For Trial they are the same two values, with the roles of TrialCustom and the main
        /// registers swapped, and for Trial_V only the flag. The message lists the settings
        /// involved. All other types pass.
        /// </summary>
        private bool CheckUserSetup(Tres device)
        {
            SensoroneType type = Device485Setup.SensoroneSetup.GetSensoroneType(device.ProductFamily, device.ProductType);
            _defaultSetup.SetDefaultSetup(device.ProductFamily, device.ProductType);
            if (type == SensoroneType.Tres)
            {
                if (Setup.Flags2[SensoroneFlags2.CompensAltaTemperatura] == _defaultSetup.TrialCustom.CompensAltaTemperatura &&
                    Setup.WaitSeconds.Confirm == _defaultSetup.TrialCustom.Confirm)
                {
                    string message = StringManager.GetString("TresCheckUserSetup1") + " " + Devices485Manager.LocalizeProductName(device.ProductName, device.ProductFamily, (uint)SensoroneType.Tres) + "." + Environment.NewLine;
                    message += StringManager.GetString("TresCheckUserSetup2") + " " + Devices485Manager.LocalizeProductName(device.ProductName, device.ProductFamily, (uint)SensoroneType.Trial) + ": " + Environment.NewLine;
                    message += " - " + StringManager.GetString("chkPlotHighTemp") + Environment.NewLine;
                    message += " - " + StringManager.GetString("lblPlotConfirmWaitSeconds") + Environment.NewLine;
                    message += Environment.NewLine;
                    message += StringManager.GetString("TresCheckUserSetup4");
                    MessageBox.Show(message,
                        StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else if (type == SensoroneType.Trial)
            {
                if (_defaultSetup.Flags2[SensoroneFlags2.CompensAltaTemperatura] == Setup.TrialCustom.CompensAltaTemperatura &&
                    _defaultSetup.WaitSeconds.Confirm == Setup.TrialCustom.Confirm)
                {
                    string message = StringManager.GetString("TresCheckUserSetup1") + " " + Devices485Manager.LocalizeProductName(device.ProductName, device.ProductFamily, (uint)SensoroneType.Trial) + "." + Environment.NewLine;
                    message += StringManager.GetString("TresCheckUserSetup2") + " " + Devices485Manager.LocalizeProductName(device.ProductName, device.ProductFamily, (uint)SensoroneType.Tres) + ": " + Environment.NewLine;
                    message += " - " + StringManager.GetString("chkPlotHighTemp") + Environment.NewLine;
                    message += " - " + StringManager.GetString("lblPlotConfirmWaitSeconds") + Environment.NewLine;
                    message += Environment.NewLine;
                    message += StringManager.GetString("TresCheckUserSetup4");
                    MessageBox.Show(message,
                        StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else if (type == SensoroneType.Trial_V)
            {
                if (_defaultSetup.Flags2[SensoroneFlags2.CompensAltaTemperatura] == Setup.TrialCustom.CompensAltaTemperatura)
                {
                    string message = StringManager.GetString("TresCheckUserSetup1") + " " + Devices485Manager.LocalizeProductName(device.ProductName, device.ProductFamily, (uint)SensoroneType.Trial_V) + "." + Environment.NewLine;
                    message += StringManager.GetString("TresCheckUserSetup2") + " " + Devices485Manager.LocalizeProductName(device.ProductName, device.ProductFamily, (uint)SensoroneType.Tres) + ": " + Environment.NewLine;
                    message += " - " + StringManager.GetString("chkPlotHighTemp") + Environment.NewLine;
                    message += Environment.NewLine;
                    message += StringManager.GetString("TresCheckUserSetup4");
                    MessageBox.Show(message,
                        StringManager.GetString("SensoroneFormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the same Setup bytes to every configured device in Devices order, one at a time.
        /// Each completion handler starts the next write.
        /// </summary>
        private void PerformWriteSetup()
        {
            if (_setupEnumerator != null) { throw new InvalidOperationException("Un'altra operazione di scrittura dispositivi 485 è già in corso"); }

            // Inizializzo il processo di scrittura della configurazione
            Module.Update485Configuration();
            _setupEnumerator = this.Devices.GetEnumerator();
            // Lancio l'operazione di scrittura del dispositivo
            this.WriteSetupNextDevice();
        }

        /// <summary>
        /// Non-matching devices are skipped by recursion. After the last device the enumerator is
        /// cleared and WaitThread is stopped after one second.
        /// </summary>
        private void WriteSetupNextDevice()
        {
            if (_setupEnumerator != null)
            {
                if (_setupEnumerator.MoveNext())
                {
                    Device485Item di = _setupEnumerator.Current;
                    if (di.Device.ProductName == "Tres" && di.IsConfigured)
                    {
                        di.Device.EPROMWriteCompleted += this.Device_EPROMWriteCompleted;
                        di.Device.WriteEprom(this.Setup.Data);
                    }
                    else
                    {
                        this.WriteSetupNextDevice();
                    }
                }
                else
                {
                    _setupEnumerator = null;
                    System.Threading.Thread.Sleep(1000);
                    WaitThread.Stop();
                }
            }
        }

        #endregion Write processing

        /// <summary>
        /// Starts one polling cycle. A pending status request is served first, and
        /// Status_OnReadBitmap then starts the sensor reads. A communication error on that request
        /// ends the test.
        /// </summary>
        private void PerformPolling()
        {
            if (!_testing)
            {
                StopTestControlsManagement();
                return;
            }
            _pollIndex = 0;
            _pollingStartedTime = DateTime.Now.Ticks;
            if (this._readStatusRequest)
            {
                Module.Session.Status.OnReadBitmap += this.Status_OnReadBitmap;
                try
                {
                    Module.Session.Status.ReadBitmap(BitmapType.Panel);
                }
                catch (CommunicationException)
                {
                    Module.Session.Status.OnReadBitmap -= this.Status_OnReadBitmap;
                    _testing = false;
                    StopTestControlsManagement();
                }
            }
            else
            {
                this.PollNextDevice();
            }
        }

        /// <summary>
        /// Reads nine section counts from bytes 0–8. The area byte pair follows the first five
        /// sections, for example counts 2, 1, 0, 0, 1 give offset 9 + 4 = 13. Each nibble is one
        /// area. The warning is raised only when more than one area is armed on two status reads in
        /// a row.
        /// </summary>
        private void Status_OnReadBitmap(BitmapEventArgs e)
        {
            Module.Session.Status.OnReadBitmap -= this.Status_OnReadBitmap;
            _readStatusRequest = false;

            if (e.ErrorCode == CommunicationErrors.Ok && e.Data != null)
            {
                int pir = e.Data[0];
                int gen = e.Data[1];
                int ted = e.Data[2];
                int tec = e.Data[3];
                int ext = e.Data[4];
                int man = e.Data[5];
                int opt = e.Data[6];
                int mag = e.Data[7];
                int res = e.Data[8];
                int nextIndex = 9 + pir + gen + ted + tec + ext;
                byte area1state = (byte)((e.Data[nextIndex] & 0xF0) >> 4);
                byte area2state = (byte)((e.Data[nextIndex] & 0x0F) >> 0);
                byte area3state = (byte)((e.Data[nextIndex + 1] & 0xF0) >> 4);
                byte area4state = (byte)((e.Data[nextIndex + 1] & 0x0F) >> 0);
                //
                bool isPreviouslyMoreThanOne = false;
                if (_numAreeInserite > 1)
                {
                    isPreviouslyMoreThanOne = true;
                }
                // azzerare il numero di aree inserite
                _numAreeInserite = 0;
                if (area1state > 0) _numAreeInserite++;
                if (area2state > 0) _numAreeInserite++;
                if (area3state > 0) _numAreeInserite++;
                if (area4state > 0) _numAreeInserite++;

                if (isPreviouslyMoreThanOne && _numAreeInserite > 1)
                {
                    _warningNumeroAreeInserite = true;
                }

            }

            // The flag stays set until the next test starts; every later status read refreshes the
            // timestamp written to the log.
            if (_warningNumeroAreeInserite)
            {
                labelWarningAree.Text = StringManager.GetString("SensoroneTooMuchArea");
                _warningNumeroAreeInseriteTimeStamp = DateTime.Now;
                labelWarningAree.Visible = true;
            }
            // The status timer is restarted here, so the next read comes one interval after this
            // one completes.
            _statusTimer.Start();
            this.PollNextDevice();
        }

        /// <summary>
        /// Issues the next waveform read or, after the last device, closes the cycle. The cycle
        /// length is shown, and anything over 2000 ms raises the long-period warning. A cycle under
        /// 10 ms, such as one with an empty DevicesToPoll, or a lost connection ends the test.
        /// Otherwise the next cycle starts.
        /// </summary>
        private void PollNextDevice()
        {
            if (_pollIndex < DevicesToPoll.Count)
            {
                _device = DevicesToPoll[_pollIndex];
                ((Tres)_device.Device).ReadWaveFormsCompleted += SensoroneTestPage_ReadWaveFormsCompleted;
                ((Tres)_device.Device).ReadWaveForms();
            }
            else
            {
                _pollIndex = 0;
                TimeSpan pollingtime = new TimeSpan(DateTime.Now.Ticks - _pollingStartedTime);
                labelPolling.Text = ((int)pollingtime.TotalMilliseconds).ToString();
                if (pollingtime.TotalMilliseconds > 2000)
                {
                    labelPolling.ForeColor = Color.Red;
                    labelPollingWarining.Visible = true;
                }
                else
                {
                    labelPolling.ForeColor = Color.Black;
                    labelPollingWarining.Visible = false;
                }

                if (pollingtime.TotalMilliseconds < 10)
                {
                    _testing = false;
                }

                if (this.Connected == false)
                {
                    _testing = false;
                }

                this.PerformPolling();
            }
        }

        /// <summary>
        /// Locks the setup controls and resets every result cell. It creates one TresAlert per grid
        /// row numbered from 1, records the start time, and starts the log and status timers.
        /// Polling begins with only the first device. The print tables and the .stp file are saved
        /// before any sample arrives.
        /// </summary>
        private void StartTestControlsManagement()
        {
            // Led Panel label
            ledLabelPolling.Color = Browsers.Forms.LedColor.YELLOWBLINKING;
            ledLabelPolling.Text = StringManager.GetString("ledLabelPollingTesting");

            panelSetupControl.Enabled = false;
            buttonStartTest.Enabled = false;
            labelPolling.Text = "0";

            panelOverThreshold.Enabled = false;
            groupPlotSetup.Enabled = false;

            // Inizializza l'oggetto che raccog i dati di test ricevuti dal dispositivo
            _alertList = new List<TresAlert>();

            _warningNumeroAreeInserite = false;
            _warningNumeroAreeInseriteTimeStamp = DateTime.MinValue;
            _numAreeInserite = 0;

            // Resetta lo stato di test: ad ogni colonna di stato di test fascia di sensori il valore della singola cella
            labelWarningAree.Visible = false;
            labelWarningSensor.Visible = false;
            _warningSensorTimeStamp = DateTime.MinValue;
            groupBoxLayout.Enabled = false;
            checkBoxDisableMw.Enabled = false;
            for (int i = 0; i < grids[0].Rows.Count; i++)
            {
                grids[0].Rows[i].Cells["MaxIR1"].Value = null;
                grids[0].Rows[i].Cells["MaxIR2"].Value = null;
                grids[0].Rows[i].Cells["MaxMW"].Value = null;
                grids[0].Rows[i].Cells["OverTh1IR1IR2Times"].Value = null;
                grids[0].Rows[i].Cells["OverTh1MWTimes"].Value = null;
                grids[0].Rows[i].Cells["OverTh2IR1Times"].Value = null;
                grids[0].Rows[i].Cells["OverTh2IR2Times"].Value = null;
                grids[0].Rows[i].Cells["OverTh2MWTimes"].Value = null;
                grids[0].Rows[i].Cells["TestResult"].Value = null;
                grids[0].Rows[i].Cells["TestResult"].Style.BackColor = Color.White;
                grids[0].Rows[i].Cells["TestResult"].Style.ForeColor = Color.Black;

                _alertList.Add(new TresAlert(i + 1));
            }

            // Avvia il lettore di log
            this._testingStartTimestamp = DateTime.Now;
            _logTimer.Start();
            _statusTimer.Interval = 3000;
            _statusTimer.Start();
            _readStatusRequest = true;

            // Da questo momento il dispositivo viene marcato come sotto test
            DevicesToPoll.Clear();
            // Only the first device is polled at first; AddNextToPoll adds the others one per
            // reply until the per-cycle count is reached.
            DevicesToPoll.Add(Devices[0]);
            //
            _sectionZone = Module.BuildPrintTable(0, 0);
            _sectionArea = Module.BuildPrintTable(0, 1);
            _sectionProgram = Module.BuildPrintTable(9, 0);
            Module.SaveSetup(this.FileName + ".stp");
        }

        /// <summary>
        /// Unlocks the controls and stops all four timers. It marks in green every device whose
        /// alert is still OK and saves the final log. It may run more than once per test, because
        /// PerformPolling calls it again when it sees _testing false.
        /// </summary>
        private void StopTestControlsManagement()
        {
            // Led Panel label
            ledLabelPolling.Color = Browsers.Forms.LedColor.OFF;
            ledLabelPolling.Text = StringManager.GetString("ledLabelPollingNotTest");

            panelSetupControl.Enabled = true;
            panelOverThreshold.Enabled = true;
            groupPlotSetup.Enabled = true;
            buttonStartTest.Enabled = true;
            buttonStartTestAt.Enabled = true;
            buttonStopTestAt.Enabled = true;
            ledControlStartAt.Color = Browsers.Forms.LedColor.OFF;
            ledControlStopAt.Color = Browsers.Forms.LedColor.OFF;
            groupBoxLayout.Enabled = true;
            checkBoxDisableMw.Enabled = true;
            _stopTestTimer.Stop();
            _startTestTimer.Stop();
            _logTimer.Stop();
            _statusTimer.Stop();

            // Al termine del test verifica i risultati ottenuti per tutti i dispositivi presenti
            for (int i = 0; i < this.Devices.Count; i++)
            {
                // Address n maps to alert and row n − 1, the same mapping as in UpdateSamplesData.
                int index = ((int)this.Devices[i].Device.Address - 1);
                if (_alertList != null)
                {
                    if (_alertList[index].TestResult == TresTestResult.OK)
                    {
                        grids[0].Rows[index].Cells["TestResult"].Style.BackColor = Color.Green;
                        grids[0].Rows[index].Cells["TestResult"].Style.ForeColor = Color.White;
                        grids[0].Rows[index].Cells["TestResult"].Value = TresTestResult.OK.ToString();
                    }
                }
            }
            SaveLogFile();
        }

        /// <summary>
        /// Determina se c' almeno un dispositivo per il quale devono essere fatti i poll
        /// </summary>
        /// <returns></returns>
        private bool IsAtLeastOneToPoll()
        {
            if (this.Devices.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the whole log text and overwrites the test's .log file, after copying the
        /// previous file to .bak. It runs every ten minutes and at stop. Before any test, it writes
        /// a one-line note under a name based on the current time.
        /// </summary>
        private void SaveLogFile()
        {
            string sFileName = this.FileName + ".log";
            StringBuilder sb = new StringBuilder();

            if (_alertList == null)
            {
                sFileName = Path.Combine(Path.GetDirectoryName(this.FileName), DateTime.Now.ToString("yyyMMdd_HH.mm.ss") + "_TestSensori485.log");
                sb.AppendLine("Test was not performed.");
            }
            else
            {
                // rinomino l'ultimo file cosi da mantenere uno storico perchè il log di solito si salva alla fine del test
                try
                {
                    File.Copy(sFileName, sFileName + ".bak", true);
                }
                catch (FileNotFoundException)
                { }

                DateTime dt = DateTime.Now;
                TimeSpan deltaT = dt.Subtract(_testingStartTimestamp);
                int elapsedHours = deltaT.Days * 24 + deltaT.Hours;
                Device485Item di = null;
                if (this.Devices.Count > 0)
                    di = this.Devices[0];

                // With no devices nothing is written at all, not even the header.
                if (di == null) return;

                sb.AppendLine("TEST ON DEVICE TYPE = " + Devices485Manager.LocalizeProductName(((Tres)di.Device).ProductName, ((Tres)di.Device).ProductFamily, ((Tres)di.Device).ProductType));
                sb.AppendLine("TEST ON DEVICE BRAND = " + _logBrand);
                sb.AppendLine("TEST ON DEVICE FW = " + _logVersion.ToString());
                sb.AppendLine("START AT: " + _testingStartTimestamp.ToString("HH.mm dd/MM/yyyy"));
                sb.AppendLine("STOP AT:  " + DateTime.Now.ToString("HH.mm dd/MM/yyyy"));
                sb.AppendLine("TEST IN PROGRESS FOR: " + elapsedHours + "h " + deltaT.Minutes + "m " + deltaT.Seconds + "s");
                sb.AppendLine("-> Test IR threshold: " + this.numPlotIrThreshold.Value);
                sb.AppendLine("-> Test MW threshold: " + this.numPlotMwThreshold.Value);
                sb.AppendLine("-> Number max times over" + THRESHOLD_RATIO + "% threashold IR: " + this.numericUpDownTh2IR.Value);
                sb.AppendLine("-> Number max times over" + THRESHOLD_RATIO + "% threashold MW: " + this.numericUpDownTh2MW.Value);
                sb.AppendLine("-> Number max times prealarm IR: " + this.numericUpDownTh1IR.Value);
                sb.AppendLine("-> Number max times prealarm MW: " + this.numericUpDownTh1MW.Value);
                sb.AppendLine("-> Layout: " + this.comboBoxLayout.Text);
                sb.AppendLine("-> Ignore MW for test result: " + this.checkBoxDisableMw.Checked);
                if (_warningNumeroAreeInserite)
                {
                    sb.AppendLine();
                    sb.AppendLine("[" + _warningNumeroAreeInseriteTimeStamp + "] " + StringManager.GetString("SensoroneTooMuchArea"));
                    sb.AppendLine();
                } 
                if (labelWarningSensor.Visible == true)
                {
                    sb.AppendLine();
                    sb.AppendLine("[" + _warningSensorTimeStamp + "] " + StringManager.GetString("SensoroneUnresponsiveSensor"));
                    sb.AppendLine();
                }
                // Inputs that received no samples are written as NOT TESTED; every other input
                // gets a detailed block.
                for (int index = 0; index < _alertList.Count; index++)
                {
                    sb.AppendLine();
                    sb.AppendLine();
                    if (grids[0].Rows[index].Cells["MaxIR1"].Value == null)
                    {
                        sb.AppendLine("Input " + _alertList[index].Index + ": NOT TESTED");
                    }
                    else
                    {
                        sb.AppendLine("Input " + _alertList[index].Index);
                        sb.AppendLine("---------");
                        sb.AppendLine("TEST RESULT: " + this.GetResultLogString(index));
                        sb.AppendLine("Max PIR 1: " + _alertList[index].MaxIr1);
                        sb.AppendLine("Max PIR 2: " + _alertList[index].MaxIr2);
                        sb.AppendLine("Max MW: " + _alertList[index].MaxMw);
                        sb.AppendLine("Number of preallarm (PIR 1 + PIR2): " + _alertList[index].PrealarmPIRCount);
                        sb.AppendLine("Number of preallarm (MW): " + _alertList[index].PrealarmMwCount);
                        sb.AppendLine("Number over " + THRESHOLD_RATIO + "% threshold PIR 1: " + _alertList[index].OverTh2Ir1Count);
                        sb.AppendLine("Number over " + THRESHOLD_RATIO + "% threshold PIR 2: " + _alertList[index].OverTh2Ir2Count);
                        sb.AppendLine("Number over " + THRESHOLD_RATIO + "% threshold MW: " + _alertList[index].OverTh2MwCount);

                        // For a failed input, collects the recorded events of each exceeded limit.
                        // The over-threshold lists are capped at TEST_FAILURE_MAXCOUNTER entries,
                        // so a limit of 20 lists at most 10. The prealarm lists take as many
                        // entries as their limit.
                        if (_alertList[index].TestResult == TresTestResult.FAILED)
                        {
                            System.Collections.ArrayList pcList = new System.Collections.ArrayList();

                            if (this._alertList[index].OverTh2Ir1Count > this.numericUpDownTh2IR.Value)
                            {
                                for (int i = 0; i < this.numericUpDownTh2IR.Value && i < TEST_FAILURE_MAXCOUNTER; i++)
                                {
                                    pcList.Add(this._alertList[index].GetOverTh2IR1(i));
                                }
                            }
                            if (this._alertList[index].OverTh2Ir2Count > this.numericUpDownTh2IR.Value)
                            {
                                for (int i = 0; i < this.numericUpDownTh2IR.Value && i < TEST_FAILURE_MAXCOUNTER; i++)
                                {
                                    pcList.Add(this._alertList[index].GetOverTh2IR2(i));
                                }
                            }
                            if (!checkBoxDisableMw.Checked && this._alertList[index].OverTh2MwCount > this.numericUpDownTh2MW.Value)
                            {
                                for (int i = 0; i < this.numericUpDownTh2MW.Value && i < TEST_FAILURE_MAXCOUNTER; i++)
                                {
                                    pcList.Add(this._alertList[index].GetOverTh2MW(i));
                                }
                            }
                            if (this._alertList[index].PrealarmPIRCount > this.numericUpDownTh1IR.Value)
                            {
                                for (int i = 0; i < (int)this.numericUpDownTh1IR.Value; i++)
                                {
                                    pcList.Add(this._alertList[index].GetPrealarmPIR(i));
                                }
                            }
                            if (!checkBoxDisableMw.Checked && this._alertList[index].PrealarmMwCount > this.numericUpDownTh1MW.Value)
                            {
                                for (int i = 0; i < (int)this.numericUpDownTh1MW.Value; i++)
                                {
                                    pcList.Add(this._alertList[index].GetPrealarmMW(i));
                                }
                            }
                            // ArrayList.Sort relies on the elements' own comparison, so the
                            // printed order comes from TresAlertValue.
                            pcList.Sort();
                            foreach (TresAlertValue pc in pcList)
                            {
                                switch (pc.Type)
                                {
                                    case TresAlertType.PrealarmPIR:
                                        sb.AppendLine("[" + pc.Timestamp.ToString("HH:mm:ss dd/MM/yyyy") + "] Prealarm PIR");
                                        break;
                                    case TresAlertType.PrealarmMW:
                                        sb.AppendLine("[" + pc.Timestamp.ToString("HH:mm:ss dd/MM/yyyy") + "] Prealarm MW");
                                        break;
                                    case TresAlertType.OverTh2Ir1:
                                        sb.AppendLine("[" + pc.Timestamp.ToString("HH:mm:ss dd/MM/yyyy") + "] Value over " + THRESHOLD_RATIO + "% Threshold PIR 1: " + pc.Value);
                                        break;
                                    case TresAlertType.OverTh2Ir2:
                                        sb.AppendLine("[" + pc.Timestamp.ToString("HH:mm:ss dd/MM/yyyy") + "] Value over " + THRESHOLD_RATIO + "% Threshold PIR 2: " + pc.Value);
                                        break;
                                    case TresAlertType.OverTh2Mw:
                                        sb.AppendLine("[" + pc.Timestamp.ToString("HH:mm:ss dd/MM/yyyy") + "] Value over " + THRESHOLD_RATIO + "% Threshold Mw: " + pc.Value);
                                        break;
                                }
                            }
                        }
                    }
                }

                sb.AppendLine();
                sb.AppendLine();
                sb.AppendLine("=================================================================");
                sb.AppendLine("======================== CONFIGURATION ==========================");
                sb.AppendLine("=================================================================");
                sb.AppendLine();
                this.PrintPage(_sectionZone, sb);
                this.PrintPage(_sectionArea, sb);
                this.PrintPage(_sectionProgram, sb);
            }

            // Crea il file di log del test
            using (StreamWriter writeFile = new StreamWriter(sFileName))
            {
                writeFile.Write(sb.ToString());
            }
        }

        /// <summary>
        /// Prints a table as fixed 25-character columns. For example, a 6-character header gets 19
        /// spaces. Text of 25 characters or more gets no padding, so the following columns shift
        /// right.
        /// </summary>
        private void PrintPage(ModulePagePrintTableSection pageSection, StringBuilder sb)
        {
            if (pageSection == null)
            {
                return;
            }
            if (sb == null)
            {
                return;
            }
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("=================================================================");

            for (int header = 0; header < pageSection.HeaderCount; header++)
            {
                sb.Append(pageSection.Headers[header].Name);
                for (int count = 0; count < (25 - pageSection.Headers[header].Name.Length); count++)
                {
                    sb.Append(" ");
                }
            }
            sb.AppendLine();

            for (int item = 0; item < pageSection.ItemCount; item++)
            {
                for (int subitem = 0; subitem < pageSection.HeaderCount; subitem++)
                {
                    PrintTableItem tableItem = (PrintTableItem)pageSection.Items[item];
                    sb.Append(tableItem.SubItems[subitem].Text);
                    for (int count = 0; count < (25 - tableItem.SubItems[subitem].Text.Length); count++)
                    {
                        sb.Append(" ");
                    }
                }
                sb.AppendLine();
            }
            sb.AppendLine();
            sb.AppendLine("=================================================================");
            sb.AppendLine();
            sb.AppendLine();
        }

        /// <summary>
        /// Returns "--" for any result other than FAILED or OK.
        /// </summary>
        private string GetResultLogString(int index)
        {
            string res = string.Empty;

            if (_alertList[index].TestResult == TresTestResult.FAILED)
            {
                res = TresTestResult.FAILED.ToString();
            }
            else if (_alertList[index].TestResult == TresTestResult.OK)
            {
                res = TresTestResult.OK.ToString();
            }
            else
            {
                res = "--";
            }

            return res;
        }

        /// <summary>
        /// When the panel is connected and no test runs, entering the page reads the first device's
        /// setup and selects its row. The row's Connected cell must already hold a bool set by
        /// UpdateSetupData.
        /// </summary>
        private void SensoroneTestPage_Enter(object sender, EventArgs e)
        {
            if (this.Connected == false ) return;
            if (_testing) return;

            lblMarca.Text = BRAND_UNKNOWN;
            // Effettua la lettura del dispositivo
            Module.Update485Configuration();
            if (this.Devices != null && this.Devices.Count > 0)
            {
                Device485Item item = this.Devices[0];
                if (item != null && (bool)grids[0].Rows[((int)item.Device.Address - 1)].Cells["Connected"].Value == true)
                {
                    PerformReadSetup(item);
                    int index = ((int)item.Device.Address - 1);
                    grids[0].CurrentCell = grids[0].Rows[index].Cells[0];
                    grids[0].CurrentRow.Selected = true;
                    grids[0].Rows[index].Selected = true;
                }
            }
        }


        /// <summary>
        /// All user-facing texts come from this shared localisation manager.
        /// </summary>
        public StringManager StringManager
        {
            get
            {
                return BSLocalization.getInstance().StringManager;
            }
        }

        /// <summary>
        /// Combined brand result of a version check: Ok, Warning or Error.
        /// </summary>
        private enum CheckBrandState
        {
            Ok,
            Warning,
            Error
        }
        private enum CheckDeviceFailureEnum
        {
            NoFailure,
            FamilyOrTypeMismatch,
            VersionMismatch
        }
        private enum CurrentAction
        {
            Nothing,
            StartTest,
            StartTestAt,
            WriteSelected,
            LoadDefault
        }
        /// <summary>
        /// The numeric values equal the brand codes of the firmware-version reply, which
        /// Check_ReadFirmwareVersionCompleted casts directly; Undef marks that no device has been
        /// checked yet.
        /// </summary>
        private enum TestSensorBrand
        {
            Undef = -1,
            NoBrand = 0,
            Gallerex = 1,
            Selrivel = 2
        }
    }
}
