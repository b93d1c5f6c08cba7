/*
 * Shows the setup and live status of a single Power485 device in a Windows Forms page. Init copies
 * the device's setup bytes into Setup, labels the technological switch LED and fills the
 * tamper-type combo. LoadData and LoadStatusData each create their binding source once and bind
 * the page's controls to setup and status properties. Properties reads the status binding source,
 * so LoadStatusData must run before any battery-current averaging. The step-response helpers
 * smooth battery current with a moving average and turn raw output readings into voltages by
 * subtracting a logarithmic diode drop.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using MultiDRX.Devices485.Devices;

using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Forms;
using GalleRex.Localization;
using GalleRex.Browsers.Devices.Bindings;



namespace GalleRex.Browsers.Modules.Pages
{
	/// <summary>
	/// Summary description for Power485Page.
	/// </summary>
	public partial class Power485Page : ModulePage, IPower485SetupItem
	{
        #region Events...
        /// <summary>
        /// All of these events use plain EventHandler, so subscribers get only sender and
        /// EventArgs. ResetOutEvent is the only one declared with its own delegate type,
        /// Power485ResetOutEventHandler.
        /// </summary>
        public event EventHandler   DeleteHistoryRequest;
        public event EventHandler   TestBatteryRequest;

        public event EventHandler   ReadSetupRequest;
        public event EventHandler   WriteSetupRequest;
        public event EventHandler   SetupChanged;

        public event EventHandler   StatusChanged;
        public event EventHandler   CopySetup;
        public event EventHandler   PasteSetup;
        public event Power485ResetOutEventHandler   ResetOutEvent;
        #endregion

        /// <summary>
        /// Gives the page the parameterless constructor that the Windows Forms designer needs. It
        /// passes a null module, a null image and a placeholder key through to the main
        /// constructor.
        /// </summary>
        public Power485Page() : this(null, "GEN_UnknownPage", null)
		{
		}

        #region Step Response Test : Add variables
        /// <summary>
        /// Non-generic queues of boxed samples, one per output, in the same style as the
        /// battery-current queue below.
        /// </summary>
        Queue _qTensionePtcOut1 = new Queue();
        Queue _qTensionePtcOut2 = new Queue();
        Queue _qTensionePtcOut3 = new Queue();
        Queue _qTensionePtcOut4 = new Queue();
        Queue _qTensionePtcOut5 = new Queue();
        /// <summary>
        /// Holds at most MOVING_AVERAGE_SIZE recent battery-current samples, oldest first, for
        /// GetAvarageBatteryCurrent; the samples persist across calls for the life of the page.
        /// </summary>
        Queue _qCorrenteBatteria = new Queue();
        #endregion

        /// <summary>
        /// Each StringItem pairs a localized string key with a Power485TamperType value (NC,
        /// Balance, Double); Init loads these three entries into cmbTamperType. Because this is an
        /// instance field, every page builds its own array when it is constructed.
        /// </summary>
        public StringItem[]   TamperTypeStrings = new StringItem[]
        {
            new StringItem(BSLocalization.getInstance().StringManager, "Power485TamperTypeNC", GalleRex.Browsers.Devices.Device485Setup.Power485TamperType.NC),
            new StringItem(BSLocalization.getInstance().StringManager, "Power485TamperTypeBalance", GalleRex.Browsers.Devices.Device485Setup.Power485TamperType.Balance),
            new StringItem(BSLocalization.getInstance().StringManager, "Power485TamperTypeDouble", GalleRex.Browsers.Devices.Device485Setup.Power485TamperType.Double)
        };

        /// <summary>
        /// InitializeComponent creates every control this class touches, so it must finish before
        /// Init, LoadData or LoadStatusData run.
        /// </summary>
        public Power485Page(BrowserModule module, string key, Image image) : base(module, key, image)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Convenience overload that passes no panel output name, so the switch LED shows only its
        /// localized text.
        /// </summary>
        public void Init(Device485Item item)
        {
            Init(item, string.Empty);
        }

        /// <summary>
        /// Prepares the page for one device item; call it before the binding methods so that Setup
        /// already holds the device's configuration.
        /// </summary>
        public void Init(Device485Item item, string panelOutput)
        {
            // This cast throws InvalidCastException when the item's device is not a Power485.
            Power485 power485 = (Power485)item.Device;
            
            // A missing Device is rejected with ArgumentException before any control is changed.
            if(item == null || item.Device == null)
            {
                throw new ArgumentException("Device Power485 can not be null");
            }
            
            // The page works on its own Setup object built from item.Setup.GetBytes over the full
            // length, starting at offset 0.
            Setup = new Power485Setup(item.Setup.GetBytes(0, item.Setup.Length));
            // devo settare qui il testo dell'etichetta switch tecnologico sia di setup che di stato per includere il nome dell'uscita in cui è interconnesso
            // perchè possono cambiarlo a piacimento
            ledStatusSwitchTecnologico.Text = this.StringManager.GetString("ledStatusSwitchTecnologico"); //setup

            // The suffix is added only when a name is given. For example, passing "OUT3" turns the
            // label into the localized text followed by " (OUT3)". Because the text is first reset
            // from the string manager, calling Init again does not stack suffixes.
            if (panelOutput != string.Empty)
                ledStatusSwitchTecnologico.Text += " (" + panelOutput + ")";
            
            // Clearing the items first keeps a repeated Init from leaving six or more tamper
            // entries in the combo.
            cmbTamperType.Items.Clear();
            cmbTamperType.Items.AddRange(TamperTypeStrings);
            
            // Test mancata interrogazione
            this.ledMancataInterrogazione485.Text = this.StringManager.GetString("ledMancataInterrogazione485", System.Environment.NewLine);
        }

        #region DataBinding...
        /// <summary>
        /// base.LoadData runs first, then the setup bindings are created only on the first call. A
        /// second DataBindings.Add for the same control property would throw ArgumentException, so
        /// the null check on the binding source is what makes LoadData safe to call more than once.
        /// </summary>
        public override void LoadData()
        {
            base.LoadData();
            
            // setup
            if(_propertiesSetupBindingSource == null)
            {
                // The binding source is given this page; its data is the setup properties object
                // that the bindings below read and write.
                _propertiesSetupBindingSource = new Power485SetupPropertiesBindingSource(this);
                // Subscribed only once, together with the creation of the source, so the
                // completion handler never fires twice per binding.
                _propertiesSetupBindingSource.BindingComplete += new BindingCompleteEventHandler(_propertiesBindingSource_BindingComplete);

                // In every Binding here, the fourth argument turns on formatting, which lets the
                // source value be converted to the control property's type. OnPropertyChanged
                // pushes a control edit to the source as soon as the control property changes, not
                // when the control is validated.
                lblAddress.DataBindings.Add(new Binding("Text", _propertiesSetupBindingSource, "StringAddress", true, DataSourceUpdateMode.OnPropertyChanged));
                nudPowerAlarmDelay.DataBindings.Add(new Binding("Value", _propertiesSetupBindingSource, "PowerAlarmDelay", true, DataSourceUpdateMode.OnPropertyChanged));
                nudPowerResetDelay.DataBindings.Add(new Binding("Value", _propertiesSetupBindingSource, "PowerResetDelay", true, DataSourceUpdateMode.OnPropertyChanged));
                nudBatteryCurrent.DataBindings.Add(new Binding("Value", _propertiesSetupBindingSource, "BatteryCurrent", true, DataSourceUpdateMode.OnPropertyChanged));
                nudTamperInterval.DataBindings.Add(new Binding("Value", _propertiesSetupBindingSource, "TamperInterval", true, DataSourceUpdateMode.OnPropertyChanged));
                // SelectedData is the combo property that carries the chosen TamperType value,
                // among the StringItem entries that Init loads.
                cmbTamperType.DataBindings.Add(new Binding("SelectedData", _propertiesSetupBindingSource, "TamperType", true, DataSourceUpdateMode.OnPropertyChanged));
            }
        }

        /// <summary>
        /// Builds the status bindings with the same create-once guard as LoadData. Until it has
        /// run, _propertiesStatusBindingSource is null and Properties cannot be read.
        /// </summary>
        private void LoadStatusData()
        {
            // status
            if (_propertiesStatusBindingSource == null)
            {
                _propertiesStatusBindingSource = new Power485StatusPropertiesBindingSource(this);
                // The status source has its own BindingComplete handler, separate from the one
                // used for setup.
                _propertiesStatusBindingSource.BindingComplete += new BindingCompleteEventHandler(_propertiesStatusBindingSource_BindingComplete);

                // Ritardo mancata interrogazione
                this.ledMancataInterrogazione485.DataBindings.Add(new Binding("Color", this._propertiesStatusBindingSource, "MancataInterrogazione485", true, DataSourceUpdateMode.OnPropertyChanged));

                // Each LED's Color property follows one status flag of the source. A control can
                // carry several bindings as long as each targets a different property, which is
                // how several controls below bind both Text and ForeColor.
                ledGuastoUsciteAlimentazione.DataBindings.Add(               new Binding("Color", _propertiesStatusBindingSource, "GuastoUsciteAlimentazione", true, DataSourceUpdateMode.OnPropertyChanged));
                ledGuastoIngressiAlimentazione.DataBindings.Add(             new Binding("Color", _propertiesStatusBindingSource, "GuastoIngressiAlimentazione", true, DataSourceUpdateMode.OnPropertyChanged));
                ledGaustoReteRitardato.DataBindings.Add(                    new Binding("Color", _propertiesStatusBindingSource, "GaustoReteRitardato", true, DataSourceUpdateMode.OnPropertyChanged));
                ledGuastoBatteria.DataBindings.Add(                         new Binding("Color", _propertiesStatusBindingSource, "GuastoBatteria", true, DataSourceUpdateMode.OnPropertyChanged));
                ledAnomaliaTemperatura.DataBindings.Add(                    new Binding("Color", _propertiesStatusBindingSource, "AnomaliaTemperatura", true, DataSourceUpdateMode.OnPropertyChanged));
                ledTestBatteriaInCorso.DataBindings.Add(                    new Binding("Color", _propertiesStatusBindingSource, "TestBatteriaInCorso", true, DataSourceUpdateMode.OnPropertyChanged));
                ledRipristinoUscita.DataBindings.Add(                       new Binding("Color", _propertiesStatusBindingSource, "RipristinoUscita", true, DataSourceUpdateMode.OnPropertyChanged));
                ledEsclusioneIngressoNoRete.DataBindings.Add(               new Binding("Color", _propertiesStatusBindingSource, "EsclusioneIngressoNoRete", true, DataSourceUpdateMode.OnPropertyChanged));
                ledBloccoImpianto.DataBindings.Add(                         new Binding("Color", _propertiesStatusBindingSource, "BloccoImpianto", true, DataSourceUpdateMode.OnPropertyChanged));
                ledStatusOperationMode.DataBindings.Add(                    new Binding("Color", _propertiesStatusBindingSource, "StatusOperationMode", true, DataSourceUpdateMode.OnPropertyChanged));
                
                // Bug 6845
                ledStatusOperationMode.DataBindings.Add(                    new Binding("Text", _propertiesStatusBindingSource, "StatusOperationModeString", true, DataSourceUpdateMode.OnPropertyChanged));
                
                // version 2.1
                tbPower485Out1.DataBindings.Add(                    new Binding("Text", _propertiesStatusBindingSource, "StatusOut1", true, DataSourceUpdateMode.OnPropertyChanged));
                // Each output text box shows its StatusOutN text. Its ForeColor binding further
                // down uses the matching StatusColorOutN property.
                tbPower485Out2.DataBindings.Add(                    new Binding("Text", _propertiesStatusBindingSource, "StatusOut2", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485Out3.DataBindings.Add(                    new Binding("Text", _propertiesStatusBindingSource, "StatusOut3", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485Out4.DataBindings.Add(                    new Binding("Text", _propertiesStatusBindingSource, "StatusOut4", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485Out5.DataBindings.Add(                    new Binding("Text", _propertiesStatusBindingSource, "StatusOut5", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485OutSiren.DataBindings.Add(                    new Binding("Text", _propertiesStatusBindingSource, "StatusOutSiren", true, DataSourceUpdateMode.OnPropertyChanged));
                // tb2Power485OutSiren mirrors tbPower485OutSiren. Both bind to StatusOutSiren, so
                // they always show the same siren status.
                tb2Power485OutSiren.DataBindings.Add(                    new Binding("Text", _propertiesStatusBindingSource, "StatusOutSiren", true, DataSourceUpdateMode.OnPropertyChanged));
                
                // Set color of textbox out
                tbPower485Out1.DataBindings.Add(new Binding("ForeColor", _propertiesStatusBindingSource, "StatusColorOut1", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485Out2.DataBindings.Add(new Binding("ForeColor", _propertiesStatusBindingSource, "StatusColorOut2", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485Out3.DataBindings.Add(new Binding("ForeColor", _propertiesStatusBindingSource, "StatusColorOut3", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485Out4.DataBindings.Add(new Binding("ForeColor", _propertiesStatusBindingSource, "StatusColorOut4", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485Out5.DataBindings.Add(new Binding("ForeColor", _propertiesStatusBindingSource, "StatusColorOut5", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485OutSiren.DataBindings.Add(new Binding("ForeColor", _propertiesStatusBindingSource, "StatusColorOutSiren", true, DataSourceUpdateMode.OnPropertyChanged));
                tb2Power485OutSiren.DataBindings.Add(new Binding("ForeColor", _propertiesStatusBindingSource, "StatusColorOutSiren", true, DataSourceUpdateMode.OnPropertyChanged));

                // Set enabled state of button
                btnPower485ResetOut1.DataBindings.Add(new Binding("Enabled", _propertiesStatusBindingSource, "IsStatusOut1CC", true, DataSourceUpdateMode.OnPropertyChanged));
                // Each reset button's Enabled state follows its IsStatusOutNCC flag, so that
                // output can be reset only while the flag is true.
                btnPower485ResetOut2.DataBindings.Add(new Binding("Enabled", _propertiesStatusBindingSource, "IsStatusOut2CC", true, DataSourceUpdateMode.OnPropertyChanged));
                btnPower485ResetOut3.DataBindings.Add(new Binding("Enabled", _propertiesStatusBindingSource, "IsStatusOut3CC", true, DataSourceUpdateMode.OnPropertyChanged));
                btnPower485ResetOut4.DataBindings.Add(new Binding("Enabled", _propertiesStatusBindingSource, "IsStatusOut4CC", true, DataSourceUpdateMode.OnPropertyChanged));
                btnPower485ResetOut5.DataBindings.Add(new Binding("Enabled", _propertiesStatusBindingSource, "IsStatusOut5CC", true, DataSourceUpdateMode.OnPropertyChanged));
                
                // The tamper, external power, power, battery, last battery test and temperature
                // text boxes each take their text and their fore color from a pair of status
                // properties.
                tbPower485Tamper.DataBindings.Add(new Binding("Text", _propertiesStatusBindingSource, "StatusTamper", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485Tamper.DataBindings.Add(new Binding("ForeColor", _propertiesStatusBindingSource, "StatusTamperColor", true, DataSourceUpdateMode.OnPropertyChanged));
                
                tbPower485AlimExt.DataBindings.Add(new Binding("Text", _propertiesStatusBindingSource, "StatusAlimExt", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485AlimExt.DataBindings.Add(new Binding("ForeColor", _propertiesStatusBindingSource, "StatusAlimExtColor", true, DataSourceUpdateMode.OnPropertyChanged));
                
                tbPower485Power.DataBindings.Add(new Binding("Text", _propertiesStatusBindingSource, "StatusPower", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485Power.DataBindings.Add(new Binding("ForeColor", _propertiesStatusBindingSource, "StatusPowerColor", true, DataSourceUpdateMode.OnPropertyChanged));
                
                tbPower485Battery.DataBindings.Add(                    new Binding("Text", _propertiesStatusBindingSource, "StatusBattery", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485Battery.DataBindings.Add(new Binding("ForeColor", _propertiesStatusBindingSource, "StatusBatteryColor", true, DataSourceUpdateMode.OnPropertyChanged));

                tbPower485LastTestBattery.DataBindings.Add(new Binding("Text", _propertiesStatusBindingSource, "StatusLastTestBattery", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485LastTestBattery.DataBindings.Add(new Binding("ForeColor", _propertiesStatusBindingSource, "StatusLastTestBatteryColor", true, DataSourceUpdateMode.OnPropertyChanged));

                // Version 2.3
                tb2Power485Battery.DataBindings.Add(    new Binding("Text", _propertiesStatusBindingSource, "StatusBattery", true, DataSourceUpdateMode.OnPropertyChanged));
                // The tb2 battery boxes duplicate the tbPower485Battery and
                // tbPower485LastTestBattery bindings, using the same source properties.
                tb2Power485Battery.DataBindings.Add(    new Binding("ForeColor", _propertiesStatusBindingSource, "StatusBatteryColor", true, DataSourceUpdateMode.OnPropertyChanged));

                tb2Power485LastTestBattery.DataBindings.Add(new Binding("Text", _propertiesStatusBindingSource, "StatusLastTestBattery", true, DataSourceUpdateMode.OnPropertyChanged));
                tb2Power485LastTestBattery.DataBindings.Add(new Binding("ForeColor", _propertiesStatusBindingSource, "StatusLastTestBatteryColor", true, DataSourceUpdateMode.OnPropertyChanged));

                // The two mains LEDs use separate properties, Power485AssenzaReteIstantanea and
                // Power485AssenzaReteRitardata.
                ledAssenzaReteIstantanea.DataBindings.Add(new Binding("Color", _propertiesStatusBindingSource, "Power485AssenzaReteIstantanea", true, DataSourceUpdateMode.OnPropertyChanged));
                ledAssenzaReteRitardata.DataBindings.Add(new Binding("Color", _propertiesStatusBindingSource, "Power485AssenzaReteRitardata", true, DataSourceUpdateMode.OnPropertyChanged));

                // The over-voltage, under-voltage and missing-supply LEDs come in one group of
                // three for input 1 and another for input 2.
                ledSovratensioneIn1.DataBindings.Add(new Binding("Color", this._propertiesStatusBindingSource, "Power485SovratensioneIn1", true, DataSourceUpdateMode.OnPropertyChanged));
                ledSottotensioneIn1.DataBindings.Add(new Binding("Color", this._propertiesStatusBindingSource, "Power485SottotensioneIn1", true, DataSourceUpdateMode.OnPropertyChanged));
                ledMancancaAlimIn1.DataBindings.Add(new Binding("Color", this._propertiesStatusBindingSource, "Power485MancancaAlimIn1", true, DataSourceUpdateMode.OnPropertyChanged));
                
                ledSovratensioneIn2.DataBindings.Add(new Binding("Color", this._propertiesStatusBindingSource, "Power485SovratensioneIn2", true, DataSourceUpdateMode.OnPropertyChanged));
                ledSottotensioneIn2.DataBindings.Add(new Binding("Color", this._propertiesStatusBindingSource, "Power485SottotensioneIn2", true, DataSourceUpdateMode.OnPropertyChanged));
                ledMancancaAlimIn2.DataBindings.Add(new Binding("Color", this._propertiesStatusBindingSource, "Power485MancancaAlimIn2", true, DataSourceUpdateMode.OnPropertyChanged));

                tbPower485Temperature.DataBindings.Add(new Binding("Text", _propertiesStatusBindingSource, "StatusTemperature", true, DataSourceUpdateMode.OnPropertyChanged));
                tbPower485Temperature.DataBindings.Add(new Binding("ForeColor", _propertiesStatusBindingSource, "StatusTemperatureColor", true, DataSourceUpdateMode.OnPropertyChanged));

                // Only the text of the temperature value is bound; it has no color binding.
                tbPower485TemperatureValue.DataBindings.Add(new Binding("Text", _propertiesStatusBindingSource, "StatusTemperatureValue", true, DataSourceUpdateMode.OnPropertyChanged));

                ledStatusSwitchAllarme.DataBindings.Add(new Binding("Color", this._propertiesStatusBindingSource, "StatusSwitchAllarme", true, DataSourceUpdateMode.OnPropertyChanged));
                ledStatusSwitchTecnologico.DataBindings.Add(new Binding("Color", this._propertiesStatusBindingSource, "StatusSwitchTecnologico", true, DataSourceUpdateMode.OnPropertyChanged));
                ledStatusSwitchSirena.DataBindings.Add(new Binding("Color", this._propertiesStatusBindingSource, "StatusSwitchSirena", true, DataSourceUpdateMode.OnPropertyChanged));
                // led2StatusSwitchSirena mirrors ledStatusSwitchSirena from the same
                // StatusSwitchSirena flag.
                led2StatusSwitchSirena.DataBindings.Add(new Binding("Color", this._propertiesStatusBindingSource, "StatusSwitchSirena", true, DataSourceUpdateMode.OnPropertyChanged));
                ledStatusSwitchTamper.DataBindings.Add(new Binding("Color", this._propertiesStatusBindingSource, "StatusSwitchTamper", true, DataSourceUpdateMode.OnPropertyChanged));

                // Version 34
                vmPower485Alim1.DataBindings.Add(                                 new Binding("Value", _propertiesStatusBindingSource, "Power485Alim1", true, DataSourceUpdateMode.OnPropertyChanged));
                // These meters take their Value straight from the status properties. The output
                // voltages and the battery current are instead set in code by the step-response
                // helpers below.
                vmPower485Alim2.DataBindings.Add(                                 new Binding("Value", _propertiesStatusBindingSource, "Power485Alim2", true, DataSourceUpdateMode.OnPropertyChanged));
                vmPower485OutputCurrent.DataBindings.Add(                         new Binding("Value", _propertiesStatusBindingSource, "Power485OutputCurrent", true, DataSourceUpdateMode.OnPropertyChanged));
                vmPower485ChargeBatteryVoltage.DataBindings.Add(                  new Binding("Value", _propertiesStatusBindingSource, "Power485ChargeBatteryVoltage", true, DataSourceUpdateMode.OnPropertyChanged));
                vmPower485BatteryVoltage.DataBindings.Add(                        new Binding("Value", _propertiesStatusBindingSource, "Power485BatteryVoltage", true, DataSourceUpdateMode.OnPropertyChanged));
                
                // History
                this.ledPower485HistoryResetOut1.DataBindings.Add       (       new Binding("Color", this._propertiesStatusBindingSource, "Power485HistoryResetOut1", true, DataSourceUpdateMode.OnPropertyChanged));
                // The history LEDs follow the Power485History and event flags of the status
                // properties.
                this.ledPower485HistoryResetOut2.DataBindings.Add       (       new Binding("Color", this._propertiesStatusBindingSource, "Power485HistoryResetOut2", true, DataSourceUpdateMode.OnPropertyChanged));
                this.ledPower485HistoryResetOut3.DataBindings.Add       (       new Binding("Color", this._propertiesStatusBindingSource, "Power485HistoryResetOut3", true, DataSourceUpdateMode.OnPropertyChanged));
                this.ledPower485HistoryResetOut4.DataBindings.Add       (       new Binding("Color", this._propertiesStatusBindingSource, "Power485HistoryResetOut4", true, DataSourceUpdateMode.OnPropertyChanged));
                this.ledPower485HistoryResetOut5.DataBindings.Add(              new Binding("Color", this._propertiesStatusBindingSource, "Power485HistoryResetOut5", true, DataSourceUpdateMode.OnPropertyChanged));
                this.ledPower485StaccoBatteria.DataBindings.Add(                new Binding("Color", this._propertiesStatusBindingSource, "Power485StaccoBatteria", true, DataSourceUpdateMode.OnPropertyChanged));
                this.ledPower485ResetHardware.DataBindings.Add(                 new Binding("Color", this._propertiesStatusBindingSource, "Power485ResetHardware", true, DataSourceUpdateMode.OnPropertyChanged));
                this.ledPower485SgancioTemperatura.DataBindings.Add(            new Binding("Color", this._propertiesStatusBindingSource, "Power485SgancioTemperatura", true, DataSourceUpdateMode.OnPropertyChanged));
                // The siren voltage meter is bound to the property named Power485OutputSiren.
                this.vmPower485SirenVoltage.DataBindings.Add(                   new Binding("Value", this._propertiesStatusBindingSource, "Power485OutputSiren", true, DataSourceUpdateMode.OnPropertyChanged));

                // Bug 15139 - stato uscita 4A sirena
                this.ledFaultUscita14Sir.DataBindings.Add(new Binding("Color", _propertiesStatusBindingSource, "FaultUscita14Sir", true, DataSourceUpdateMode.OnPropertyChanged));
                // led2FaultUscita14Sir mirrors ledFaultUscita14Sir.
                this.led2FaultUscita14Sir.DataBindings.Add(new Binding("Color", _propertiesStatusBindingSource, "FaultUscita14Sir", true, DataSourceUpdateMode.OnPropertyChanged));
            }
        }

        /// <summary>
        /// Returns the status binding source's DataSource cast to Power485StatusProperties. It
        /// throws NullReferenceException before LoadStatusData has created the source, and
        /// InvalidCastException if the DataSource is of another type.
        /// </summary>
        private Power485StatusProperties Properties
        {
            get
            {
                return (Power485StatusProperties)_propertiesStatusBindingSource.DataSource;
            }
        }
        #endregion

        #region Step Response Test...
        private void EstimateBatteryCurrent()
        {
            // Every call adds one sample to the average, then rounds it to one decimal with
            // Math.Round's default to-even rule. For example, an average of 1.26 shows as 1.3 and
            // 1.25 shows as 1.2.
            vmPower485BatteryCurrent.Value = (float)Math.Round(this.GetAvarageBatteryCurrent(), 1);
        }

        /// <summary>
        /// Returns the mean of the most recent battery-current samples, including the one added by
        /// this call.
        /// </summary>
        private float GetAvarageBatteryCurrent()
        {
            // Accumulates the sum of the samples in the queue.
            float batteryCurrent = 0;

            //Enqueue istantaneous voltage value
            _qCorrenteBatteria.Enqueue(this.Properties.Power485BatteryCurrent);

            //Check if the number of enqueued item is greater then the amount of values within the moving average
            if (_qCorrenteBatteria.Count > MOVING_AVERAGE_SIZE)
            {
                //Dequeue the first enqueued item
                _qCorrenteBatteria.Dequeue();
            }

            //Execute the average of the enqueued items    
            for (int i = 0; i < _qCorrenteBatteria.Count; i++)
            {
                // ToArray lists the samples from oldest to newest. Order does not matter for the
                // sum, but each element must unbox as float.
                batteryCurrent += (float)_qCorrenteBatteria.ToArray()[i];
            }

            // The count is at least 1 after the Enqueue, so there is no division by zero. Early
            // calls average fewer samples: after samples 1.0 and 2.0 the result is 1.5.
            // Multiplying by 1d makes the division run in double.
            return (float)((batteryCurrent * 1d) / _qCorrenteBatteria.Count);
        }

        /// <summary>
        /// For each output, the raw TensioneOutN value is scaled by 1/100. The code then subtracts
        /// the diode drop for the current derived from that output's byte, adds 0.077 and rounds to
        /// one decimal. For example, 1380 with a drop of 0.30 gives 13.80 - 0.30 + 0.077 = 13.577,
        /// which shows as 13.6.
        /// </summary>
        private void EstimateVoltageOuputs(byte ptcOut1, byte ptcOut2, byte ptcOut3, byte ptcOut4, byte ptcOut5)
        {

            float out1 = (float)Math.Round((double)(Status.TensioneOut1.Value / 100.0f - this.GetTensioneDiodo(this.GetCorrenteDiodo(ptcOut1)) + 0.077f), 1);
            float out2 = (float)Math.Round((double)(Status.TensioneOut2.Value / 100.0f - this.GetTensioneDiodo(this.GetCorrenteDiodo(ptcOut2)) + 0.077f), 1);
            float out3 = (float)Math.Round((double)(Status.TensioneOut3.Value / 100.0f - this.GetTensioneDiodo(this.GetCorrenteDiodo(ptcOut3)) + 0.077f), 1);
            float out4 = (float)Math.Round((double)(Status.TensioneOut4.Value / 100.0f - this.GetTensioneDiodo(this.GetCorrenteDiodo(ptcOut4)) + 0.077f), 1);
            float out5 = (float)Math.Round((double)(Status.TensioneOut5.Value / 100.0f - this.GetTensioneDiodo(this.GetCorrenteDiodo(ptcOut5)) + 0.077f), 1);

            // Negative estimates, which a drop larger than the scaled reading can produce, are
            // clamped to 0 so the meters never show below zero.
            this.vmPower485Output1.Value = (out1 < 0.0f) ? 0 : out1;
            this.vmPower485Output2.Value = (out2 < 0.0f) ? 0 : out2;
            this.vmPower485Output3.Value = (out3 < 0.0f) ? 0 : out3;
            this.vmPower485Output4.Value = (out4 < 0.0f) ? 0 : out4;
            this.vmPower485Output5.Value = (out5 < 0.0f) ? 0 : out5;
        }

        /// <summary>
        /// Gives the diode drop to subtract for a diode current, using a logarithmic model.
        /// </summary>
        private float GetTensioneDiodo(double Idiodo)
        {
            // When Status.Temperature.Value, truncated to int, equals 3, no drop is subtracted at
            // all.
            if ((int)(Status.Temperature.Value) == 3)
            {
                return 0.0f;
            }
            
            // A zero or negative current returns 0. This also keeps Math.Log away from zero, which
            // would give negative infinity, and from negative values, which would give NaN.
            if (Idiodo <= 0)
            {
                return 0.0f;
            }
            
            // Computes 0.0266·ln(I) + 0.3521. For I = 1, ln is 0 and the drop is 0.3521. For I =
            // 0.5, ln is -0.6931 and the drop is about 0.3337. Below about 1.8e-6 the result turns
            // negative, so the estimated voltage rises instead of falling.
            double ret = (0.0266 * (Math.Log(Idiodo)) + 0.3521);

            return (float)ret;
        }
        #endregion
	}
}
