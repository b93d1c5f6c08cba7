/*
 * Builds a WinForms page that sets up detectors of the Sensorone family and plots their live
 * samples. The constructor first fills lookup tables for each product type. Each table maps a
 * plot-range label (25% to 100%) or a sensibility label to a byte preset. It then prepares NPlot
 * line plots for three channels, for the IR and MW threshold lines and for two grid arrays, and
 * starts plotting in Live status. LoadData later binds each settings control to a
 * SensoronePropertiesBindingSource once, and Properties reads the bound object back. Once the
 * constructor has run, OnSizeChanged keeps the page at the size it had after InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MultiDRX;

using DDE = NDde.Client;
using GalleRex.Browsers;
using GalleRex.Browsers.Config;
using GalleRex.Browsers.Forms;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Bindings;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Localization;

using NAudio;

namespace GalleRex.Browsers.Modules.Pages {
	public partial class SensoronePage : ModulePage, ISensoroneSetupItem {
		#region stringhe non ricavabili dal StringManager
		/// <summary>
		/// These labels are plain text and are not localized. The same instances are used as keys
		/// of the range-based threshold tables and as the items of cmbPlotRange. Index 0 is 25% and
		/// index 3 is 100%.
		/// </summary>
		GalleRex.Localization.StringItem[] SensoronePageRange = new StringItem[]{
			new StringItem("25%"),			
			new StringItem("50%"),			
			new StringItem("75%"),			
			new StringItem("100%")		
		};

		/// <summary>
		/// These are localized labels: index 0 is low sensibility and index 1 is high. The same
		/// instances are the keys of the integration tables and the items of cmbPlotSensibility.
		/// </summary>
		GalleRex.Localization.StringItem[] SensoronePageSensibility = new StringItem[]{
																						new StringItem(BSLocalization.getInstance().StringManager,"SensoronePageLowSensibility"),			
																						new StringItem( BSLocalization.getInstance().StringManager,"SensoronePageHighSensibility")			
																					};
		GalleRex.Localization.StringItem SensoronePageCustom = new StringItem(BSLocalization.getInstance().StringManager, "SensoronePageCustom");
		#endregion

		/// <summary>
		/// This sets the length of both _yGridH and _yGridL.
		/// </summary>
		const int NUM_POINTS = 256;
		/// <summary>
		/// A size of (0,0) means the page is not locked yet. OnSizeChanged ignores size changes
		/// until the constructor copies the designer size in here, so InitializeComponent can
		/// resize the page freely.
		/// </summary>
		Size _fixedSize = new Size(0, 0);

		/// <summary>
		/// A System.Windows.Forms.Timer raises Tick on the UI thread. The constructor sets its
		/// interval to 45 ms.
		/// </summary>
		System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
		
		NPlot.Grid _grid = new NPlot.Grid();
		NPlot.LinePlot _plotLineCh1 = new NPlot.LinePlot();
		NPlot.LinePlot _plotLineCh2 = new NPlot.LinePlot();
		NPlot.LinePlot _plotLineCh3 = new NPlot.LinePlot();

		/// <summary>
		/// These are the upper and lower threshold lines for IR and for MW.
		/// </summary>
		NPlot.LinePlot _irThresholdH = new NPlot.LinePlot();
		NPlot.LinePlot _irThresholdL = new NPlot.LinePlot();
		NPlot.LinePlot _mwThresholdH = new NPlot.LinePlot();
		NPlot.LinePlot _mwThresholdL = new NPlot.LinePlot();

		/// <summary>
		/// Entries stay null until the constructor creates each LinePlot and gives it empty
		/// abscissa and ordinate lists.
		/// </summary>
		NPlot.LinePlot[] _yGridH = new NPlot.LinePlot[NUM_POINTS];
		NPlot.LinePlot[] _yGridL = new NPlot.LinePlot[NUM_POINTS];

		
		
		List<double> _dataCh1 = new List<double>();
		List<double> _dataCh2 = new List<double>();
		List<double> _dataCh3 = new List<double>();

		/// <summary>
		/// The outer key is the product type, the inner key is a range label and the value is a
		/// byte preset. Only Strixo and Grifox have inner tables here, so indexing this table with
		/// Tres, Trial or Trial_V throws KeyNotFoundException.
		/// </summary>
		Dictionary<SensoroneType, Dictionary<StringItem, byte>> _mwMaskThresholds = new Dictionary<SensoroneType, Dictionary<StringItem, byte>>() {
			{SensoroneType.Strixo, new Dictionary<StringItem, byte>()},
			{SensoroneType.Grifox, new Dictionary<StringItem, byte>()}
		};
		/// <summary>
		/// This table and the ones after it have an inner table for all five product types, so the
		/// constructor can index any of them.
		/// </summary>
		Dictionary<SensoroneType, Dictionary<StringItem, byte>> _mwThresholds = new Dictionary<SensoroneType, Dictionary<StringItem, byte>>() {
			{SensoroneType.Tres, new Dictionary<StringItem, byte>()},
			{SensoroneType.Trial, new Dictionary<StringItem, byte>()},
			{SensoroneType.Trial_V, new Dictionary<StringItem, byte>()},
			{SensoroneType.Grifox, new Dictionary<StringItem, byte>()},
			{SensoroneType.Strixo, new Dictionary<StringItem, byte>()}
		};

		Dictionary<SensoroneType, Dictionary<StringItem, byte>> _maskCountingMWTh = new Dictionary<SensoroneType, Dictionary<StringItem, byte>>() {
			{SensoroneType.Tres, new Dictionary<StringItem, byte>()},
			{SensoroneType.Trial, new Dictionary<StringItem, byte>()},
			{SensoroneType.Trial_V, new Dictionary<StringItem, byte>()},
			{SensoroneType.Grifox, new Dictionary<StringItem, byte>()},
			{SensoroneType.Strixo, new Dictionary<StringItem, byte>()}
		};

		Dictionary<SensoroneType, Dictionary<StringItem, byte>> _irThresholds = new Dictionary<SensoroneType, Dictionary<StringItem, byte>>() {
			{SensoroneType.Tres, new Dictionary<StringItem, byte>()},
			{SensoroneType.Trial, new Dictionary<StringItem, byte>()},
			{SensoroneType.Trial_V, new Dictionary<StringItem, byte>()},
			{SensoroneType.Grifox, new Dictionary<StringItem, byte>()},
			{SensoroneType.Strixo, new Dictionary<StringItem, byte>()}
		};
		/// <summary>
		/// The integration tables are keyed by the two sensibility labels rather than by the range
		/// labels.
		/// </summary>
		Dictionary<SensoroneType, Dictionary<StringItem, byte>> _mwIntegration = new Dictionary<SensoroneType, Dictionary<StringItem, byte>>() {
			{SensoroneType.Tres, new Dictionary<StringItem, byte>()},
			{SensoroneType.Trial, new Dictionary<StringItem, byte>()},
			{SensoroneType.Trial_V, new Dictionary<StringItem, byte>()},
			{SensoroneType.Grifox, new Dictionary<StringItem, byte>()},
			{SensoroneType.Strixo, new Dictionary<StringItem, byte>()}
		};
		Dictionary<SensoroneType, Dictionary<StringItem, byte>> _irIntegration = new Dictionary<SensoroneType, Dictionary<StringItem, byte>>() {
			{SensoroneType.Tres, new Dictionary<StringItem, byte>()},
			{SensoroneType.Trial, new Dictionary<StringItem, byte>()},
			{SensoroneType.Trial_V, new Dictionary<StringItem, byte>()},
			{SensoroneType.Grifox, new Dictionary<StringItem, byte>()},
			{SensoroneType.Strixo, new Dictionary<StringItem, byte>()}
		};

		/// <summary>
		/// Both values start at -1.
		/// </summary>
		int _autocalibratingMaxIr = -1;
		int _autocalibratingMaxMw = - 1;

		SampleRecorderStatus _status = SampleRecorderStatus.Live;
		byte _tresProductType = 255;
		SensoroneVersion _version = new SensoroneVersion(99, 99);



		public SensoronePage(BrowserModule module, string key, Image image)
			: base(module, key, image) {
			// InitializeComponent must run first. It creates cmbPlotRange, cmbPlotSensibility and
			// the other controls used below, and it sets the Size that is captured into
			// _fixedSize.
			InitializeComponent();

			// Dictionary.Add throws ArgumentException on a duplicate key, so each product and
			// label pair can be added only once. The indexer also needs the product's inner table
			// to exist already from the field initializer. Strixo gets 30 for 25% to 75% and 15 at
			// 100%; Grifox gets 15 at every range.
			_mwMaskThresholds[SensoroneType.Strixo].Add(SensoronePageRange[0], 30);
			_mwMaskThresholds[SensoroneType.Strixo].Add(SensoronePageRange[1], 30);
			_mwMaskThresholds[SensoroneType.Strixo].Add(SensoronePageRange[2], 30);
			_mwMaskThresholds[SensoroneType.Strixo].Add(SensoronePageRange[3], 15);
			_mwMaskThresholds[SensoroneType.Grifox].Add(SensoronePageRange[0], 15);
			_mwMaskThresholds[SensoroneType.Grifox].Add(SensoronePageRange[1], 15);
			_mwMaskThresholds[SensoroneType.Grifox].Add(SensoronePageRange[2], 15);
			_mwMaskThresholds[SensoroneType.Grifox].Add(SensoronePageRange[3], 15);

			// Tres, Trial and Trial_V share one set, falling from 94 at 25% to 13 at 100% (94, 43,
			// 26, 13). Strixo and Grifox share a smaller set (15, 9, 7, 5).
			_mwThresholds[SensoroneType.Tres].Add(SensoronePageRange[0], 94);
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
			_mwThresholds[SensoroneType.Strixo].Add(SensoronePageRange[0], 15);
			_mwThresholds[SensoroneType.Strixo].Add(SensoronePageRange[1], 9);
			_mwThresholds[SensoroneType.Strixo].Add(SensoronePageRange[2], 7);
			_mwThresholds[SensoroneType.Strixo].Add(SensoronePageRange[3], 5);
			_mwThresholds[SensoroneType.Grifox].Add(SensoronePageRange[0], 15);
			_mwThresholds[SensoroneType.Grifox].Add(SensoronePageRange[1], 9);
			_mwThresholds[SensoroneType.Grifox].Add(SensoronePageRange[2], 7);
			_mwThresholds[SensoroneType.Grifox].Add(SensoronePageRange[3], 5);

			// The Tres family gets 90, 80, 43 and 43 from 25% to 100%. Strixo and Grifox use 43 at
			// every range.
			_maskCountingMWTh[SensoroneType.Tres].Add(SensoronePageRange[0], 90);
			_maskCountingMWTh[SensoroneType.Tres].Add(SensoronePageRange[1], 80);
			_maskCountingMWTh[SensoroneType.Tres].Add(SensoronePageRange[2], 43);
			_maskCountingMWTh[SensoroneType.Tres].Add(SensoronePageRange[3], 43);
			_maskCountingMWTh[SensoroneType.Trial].Add(SensoronePageRange[0], 90);
			_maskCountingMWTh[SensoroneType.Trial].Add(SensoronePageRange[1], 80);
			_maskCountingMWTh[SensoroneType.Trial].Add(SensoronePageRange[2], 43);
			_maskCountingMWTh[SensoroneType.Trial].Add(SensoronePageRange[3], 43);
			_maskCountingMWTh[SensoroneType.Trial_V].Add(SensoronePageRange[0], 90);
			_maskCountingMWTh[SensoroneType.Trial_V].Add(SensoronePageRange[1], 80);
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

			// The Tres family has 2 at 25% and 0 above it. Strixo falls 50, 35, 10, 1 from 25% to
			// 100%. Grifox stays at 1 for all four ranges.
			_irThresholds[SensoroneType.Tres].Add(SensoronePageRange[0], 2);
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
			_irThresholds[SensoroneType.Grifox].Add(SensoronePageRange[0], 1);
			_irThresholds[SensoroneType.Grifox].Add(SensoronePageRange[1], 1);
			_irThresholds[SensoroneType.Grifox].Add(SensoronePageRange[2], 1);
			_irThresholds[SensoroneType.Grifox].Add(SensoronePageRange[3], 1);

			// For every product the low-sensibility value is twice the high one. For example, Tres
			// has 8 against 4 and Strixo has 4 against 2.
			_mwIntegration[SensoroneType.Tres].Add(SensoronePageSensibility[0], 8);
			_mwIntegration[SensoroneType.Tres].Add(SensoronePageSensibility[1], 4);
			_mwIntegration[SensoroneType.Trial].Add(SensoronePageSensibility[0], 8);
			_mwIntegration[SensoroneType.Trial].Add(SensoronePageSensibility[1], 4);
			_mwIntegration[SensoroneType.Trial_V].Add(SensoronePageSensibility[0], 8);
			_mwIntegration[SensoroneType.Trial_V].Add(SensoronePageSensibility[1], 4);
			_mwIntegration[SensoroneType.Strixo].Add(SensoronePageSensibility[0], 4);
			_mwIntegration[SensoroneType.Strixo].Add(SensoronePageSensibility[1], 2);
			_mwIntegration[SensoroneType.Grifox].Add(SensoronePageSensibility[0], 8);
			_mwIntegration[SensoroneType.Grifox].Add(SensoronePageSensibility[1], 4);

			// For IR integration, the Tres family and Grifox use 3 for low and 2 for high, while
			// Strixo uses 2 and 1.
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



			// These are the same label instances added to the dictionaries above, so an item
			// selected in a combo box is one of the key objects.
			cmbPlotRange.Items.AddRange(SensoronePageRange);
			cmbPlotSensibility.Items.AddRange(SensoronePageSensibility);

			// From here on the page is locked. Any later change to Size, including one made by
			// SetPlotSurfaceSize on the next line, is undone by OnSizeChanged.
			_fixedSize = Size;
			SetPlotSurfaceSize(PlotSurfaceSize.Normal);

			// Both grid arrays are filled in one pass. This works because both have length
			// NUM_POINTS, and it leaves no null entry before InitPlotSurface runs.
			for (int i = 0; i < _yGridH.Length; i++) {
				_yGridH[i] = new NPlot.LinePlot();
				_yGridH[i].AbscissaData = new List<double>();
				_yGridH[i].OrdinateData = new List<double>();
				_yGridL[i] = new NPlot.LinePlot();
				_yGridL[i].AbscissaData = new List<double>();
				_yGridL[i].OrdinateData = new List<double>();
			}

			InitPlotSurface();

			// Two separate SensoroneSetup objects are built from the "Tres" default setup. One is
			// kept as _defaultSetup and the other is assigned through the Setup property.
			_defaultSetup = new SensoroneSetup(Settings.Default.Device485Setups.GetDefaultSetupByProductName("Tres"));
			Setup = new SensoroneSetup(Settings.Default.Device485Setups.GetDefaultSetupByProductName("Tres"));

			// The 45 ms interval is set before StartPlotting is called.
			_timer.Interval = 45;

			StartPlotting();
			// The page starts in Live status with the recorded-sample and playback counters both
			// at zero.
			Status = SampleRecorderStatus.Live;
			TotalRecordedSample = 0;
			PlayingSampleCounter = 0;
		}


		/// <summary>
		/// The base LoadData runs first, and the control bindings are added after it.
		/// </summary>
		public override void LoadData() {
			base.LoadData();

      // This check makes the bindings be added only the first time LoadData runs. WinForms throws
      // ArgumentException when a second binding is added for the same control property, so a
      // repeated LoadData call depends on this null test.
      if (_propertiesBindingSource == null) {
        _propertiesBindingSource = new SensoronePropertiesBindingSource(this);
        _propertiesBindingSource.BindingComplete += new BindingCompleteEventHandler(_propertiesBindingSource_BindingComplete);

        // Tab impostazioni
        chkPlotWalkTest.DataBindings.Add("Checked", _propertiesBindingSource, "WalkTest", true, DataSourceUpdateMode.OnPropertyChanged);
        // Passing true for formattingEnabled lets each Binding convert between the control's type
        // and the property's type. OnPropertyChanged pushes every change to the source at once
        // instead of waiting for validation.
        chkPlotLed.DataBindings.Add("Checked", _propertiesBindingSource, "Led", true, DataSourceUpdateMode.OnPropertyChanged);
        chkPlotMask.DataBindings.Add("Checked", _propertiesBindingSource, "Mascheramento", true, DataSourceUpdateMode.OnPropertyChanged);
        chkPlotDazzle.DataBindings.Add("Checked", _propertiesBindingSource, "Accecamento", true, DataSourceUpdateMode.OnPropertyChanged);
        // Each radio button is bound to its own property, "And" or "Or", so the two values are
        // carried through the binding separately.
        rbPlotAnd.DataBindings.Add("Checked", _propertiesBindingSource, "And", true, DataSourceUpdateMode.OnPropertyChanged);
        rbPlotOr.DataBindings.Add("Checked", _propertiesBindingSource, "Or", true, DataSourceUpdateMode.OnPropertyChanged);
        chkPlotDisorientation.DataBindings.Add("Checked", _propertiesBindingSource, "Disorientamento", true, DataSourceUpdateMode.OnPropertyChanged);
        chkPlotDisabilitaMw.DataBindings.Add("Checked", _propertiesBindingSource, "DisabilitaMw", true, DataSourceUpdateMode.OnPropertyChanged);
        chkPlotSingoloIr.DataBindings.Add("Checked", _propertiesBindingSource, "SingoloIr", true, DataSourceUpdateMode.OnPropertyChanged);
        chkPlotHighTemp.DataBindings.Add("Checked", _propertiesBindingSource, "CompensAltaTemperatura", true, DataSourceUpdateMode.OnPropertyChanged);
        chkPlotDazzleAlarm.DataBindings.Add("Checked", _propertiesBindingSource, "AccecamentoSuAllarme", true, DataSourceUpdateMode.OnPropertyChanged);
        chkPlotDazzleTamper.DataBindings.Add("Checked", _propertiesBindingSource, "AccecamentoSuManomissione", true, DataSourceUpdateMode.OnPropertyChanged);
        // The numeric controls bind their Value property to the threshold, integration,
        // counter-reset and wait-time properties named in the third argument.
        numPlotIrThreshold.DataBindings.Add("Value", _propertiesBindingSource, "IrThreshold", true, DataSourceUpdateMode.OnPropertyChanged);
        numPlotMwThreshold.DataBindings.Add("Value", _propertiesBindingSource, "MwThreshold", true, DataSourceUpdateMode.OnPropertyChanged);
        numPlotIrIntegration.DataBindings.Add("Value", _propertiesBindingSource, "IrIntegration", true, DataSourceUpdateMode.OnPropertyChanged);
        numPlotMwIntegration.DataBindings.Add("Value", _propertiesBindingSource, "MwIntegration", true, DataSourceUpdateMode.OnPropertyChanged);
        numPlotIrCounterReset.DataBindings.Add("Value", _propertiesBindingSource, "IrCounterReset", true, DataSourceUpdateMode.OnPropertyChanged);
        numPlotMwCounterReset.DataBindings.Add("Value", _propertiesBindingSource, "MwCounterReset", true, DataSourceUpdateMode.OnPropertyChanged);
        numPlotPrealarmWaitSeconds.DataBindings.Add("Value", _propertiesBindingSource, "PrealarmWaitSeconds", true, DataSourceUpdateMode.OnPropertyChanged);
        numPlotConfirmWaitSeconds.DataBindings.Add("Value", _propertiesBindingSource, "ConfirmWaitSeconds", true, DataSourceUpdateMode.OnPropertyChanged);
        chkPlotMaskCounting.DataBindings.Add("Checked", _propertiesBindingSource, "MaskCounting", true, DataSourceUpdateMode.OnPropertyChanged);
        cbMaskTriggerIR.DataBindings.Add("Checked", _propertiesBindingSource, "MaskTriggerIR", true, DataSourceUpdateMode.OnPropertyChanged);
        nudMaskMWTh.DataBindings.Add("Value", _propertiesBindingSource, "MaskMWTh", true, DataSourceUpdateMode.OnPropertyChanged);
        nudMaskCoutingImpulseNumber.DataBindings.Add("Value", _propertiesBindingSource, "MaskCountingImpulseNumber", true, DataSourceUpdateMode.OnPropertyChanged);
        nudMaskCountingMWTh.DataBindings.Add("Value", _propertiesBindingSource, "MaskCountingMWTh", true, DataSourceUpdateMode.OnPropertyChanged);
        // The label's Visible property is bound, so the label shows or hides whenever
        // IsDefaultSetup changes.
        lblDefaultSetup.DataBindings.Add("Visible", this._propertiesBindingSource, "IsDefaultSetup", true, DataSourceUpdateMode.OnPropertyChanged);
        chkArmingFeedback.DataBindings.Add("Checked", this._propertiesBindingSource, "ArmingFeedback", true, DataSourceUpdateMode.OnPropertyChanged);
      }
		}

		/// <summary>
		/// This casts the binding source's DataSource. It throws NullReferenceException if
		/// _propertiesBindingSource is still null, as it is before LoadData creates it, and
		/// InvalidCastException if the DataSource is not a SensoroneProperties.
		/// </summary>
		private SensoroneProperties Properties {
			get { return (SensoroneProperties)_propertiesBindingSource.DataSource; }
		}

    /// <summary>
    /// The base handler runs first, so the SizeChanged event is raised before the size is reset.
    /// </summary>
    protected override void OnSizeChanged(EventArgs e) {
      base.OnSizeChanged(e);

      // A size of (0,0) still means unlocked, so resizes during InitializeComponent pass through
      // untouched.
      if (!_fixedSize.Equals(new Size(0, 0))) {
        if (!Size.Equals(_fixedSize)) {
          // Assigning Size raises SizeChanged again. On that second call the sizes already match,
          // so the inner check stops the recursion after one extra pass.
          this.Size = _fixedSize;
        }
      }
    }
	}
}
