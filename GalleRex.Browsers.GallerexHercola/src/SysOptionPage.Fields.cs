/*
 * Connects the system option page's controls to a SysOptionProperties object and to the Hercola V8
 * setup. The first LoadData call creates the binding source from Module and binds the controls.
 * Flag check boxes are found by names built from enum values; combo boxes, up-downs and text boxes
 * are bound by explicit property names; scenario names and area sector lists are bound to the
 * elements of a scenario list. A few values are not bound: the custom URL and the server port are
 * copied in and written back on LostFocus, the sectors-per-area choice goes straight to the setup
 * when it changes, and the installer code comes from a dialog. SysOptions,
 * IsBaseOperationModeCompatible and the handlers that use them need LoadData to have created the
 * binding source first.
 */
using System;
using System.Windows.Forms;
using GalleRex.Browsers.GallerexHercola.Bindings;
using GalleRex.Browsers.Forms;
using GalleRex.Localization;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// The members of the system options page that SysOptionPage.Designer.cs and SysOptionPage.2.cs
    /// use and do not hold: the controls, the bindings to SysOptionProperties and the handlers.
    /// (SysOptionPage.cs is a copy of this page written for another browser framework and stays out
    /// of the build.) The options' check boxes are named after the bit they set: chkSysOptFlagN,
    /// chkSysOptFlag2_N, chkSysOptEnN and chkSysOptIpFlagN are bit N of SystemFlag, SystemFlag2,
    /// EN50131Flag and IpConnectionFlag, and each binds to the SysOptionProperties property of the
    /// same name as the enum value.
    /// </summary>
    public partial class SysOptionPage
    {
        private System.ComponentModel.IContainer components;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag1;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag2;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag3;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag4;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag7;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag8;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag9;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag10;
        private System.Windows.Forms.GroupBox groupSysOptFlag;
        private System.Windows.Forms.Label lblSectorPerArea;
        private GalleRex.Localization.Controls.ExtendedComboBox cmbSectorPerArea;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag2_19;
        private System.Windows.Forms.Label lblControlDeviceOnboardKeypad;
        private GalleRex.Localization.Controls.ExtendedComboBox cmbControlDeviceOnboardKeypad;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag2_14;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag2_13;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag17;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag18;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag2_18;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag2_16;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag5;
        private System.Windows.Forms.Label lblSysOptWelcome;
        private GalleRex.Localization.Controls.ExtendedComboBox cmbSysOptRele;
        private System.Windows.Forms.Label lblSysOptRele;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag2_7;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag2_2;
        private GalleRex.Localization.Controls.ExtendedTextBox txtSysOptWelcome;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag0;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag24;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag25;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag29;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag27;
        private System.Windows.Forms.Label lblSysOptInstallerCode;
        private System.Windows.Forms.Button btnInstallerCode;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panelGeneral;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupSysOptEn50131;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptEn7;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptEn6;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptEn5;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptEn1;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptEn4;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptEn2;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptEn3;
        private System.Windows.Forms.GroupBox groupSysOptSaveEnergy;
        private System.Windows.Forms.Label lblSysOptLowGsmDelay;
        private GalleRex.Localization.Controls.ExtendedComboBox cmbSysOptLowGsmDelay;
        private System.Windows.Forms.Label lblSysOptReleMode;
        private System.Windows.Forms.Label lblSysOptReleModeText;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag26;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag23;
        private System.Windows.Forms.TabPage tpSectors;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbArea4Ts;
        private System.Windows.Forms.Label lblA4TS4;
        /// <summary>
        /// These lists, like the txtScenarioNName boxes, are reached by name through Controls.Find
        /// in LoadData rather than through these fields, so renaming one breaks its binding at run
        /// time instead of at build time.
        /// </summary>
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA4TS4;
        private System.Windows.Forms.Label lblA4TS3;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA4TS3;
        private System.Windows.Forms.Label lblA4TS2;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA4TS2;
        private System.Windows.Forms.Label lblA4TS1;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA4TS1;
        private System.Windows.Forms.GroupBox gbArea3Ts;
        private System.Windows.Forms.Label lblA3TS4;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA3TS4;
        private System.Windows.Forms.Label lblA3TS3;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA3TS3;
        private System.Windows.Forms.Label lblA3TS2;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA3TS2;
        private System.Windows.Forms.Label lblA3TS1;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA3TS1;
        private System.Windows.Forms.GroupBox gbArea2Ts;
        private System.Windows.Forms.Label lblA2TS4;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA2TS4;
        private System.Windows.Forms.Label lblA2TS3;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA2TS3;
        private System.Windows.Forms.Label lblA2TS2;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA2TS2;
        private System.Windows.Forms.Label lblA2TS1;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA2TS1;
        private System.Windows.Forms.GroupBox gbArea1Ts;
        private System.Windows.Forms.Label lblA1TS4;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA1TS4;
        private System.Windows.Forms.Label lblA1TS3;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA1TS3;
        private System.Windows.Forms.Label lblA1TS2;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA1TS2;
        private System.Windows.Forms.Label lblA1TS1;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl chbA1TS1;
        private System.Windows.Forms.Panel pnlInfoSectorButtons;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblInfoSectorButtons;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupSysOptTimer;
        private System.Windows.Forms.Label lblDinDonInterval;
        private GalleRex.Localization.Controls.ExtendedNumericUpDown numSysOptPlantTestRange;
        private System.Windows.Forms.Label lblSysOptPeriodicCall;
        private System.Windows.Forms.Label lblSysOptPlantTestRange;
        private System.Windows.Forms.NumericUpDown nudDinDonInterval;
        private GalleRex.Localization.Controls.ExtendedComboBox cmbSysOptRfTime;
        private GalleRex.Localization.Controls.ExtendedTimerUpDown numSysOptPeriodicCall;
        private System.Windows.Forms.Label lblSysOptRfTime;
        private System.Windows.Forms.Label lblSysOptDoubleConfirmTime;
        private GalleRex.Localization.Controls.ExtendedTimerUpDown numSysOptAlarm;
        private System.Windows.Forms.Label lblExitDelay;
        private System.Windows.Forms.Label lblSysOptPowerFailure;
        private GalleRex.Browsers.Forms.CustomTimerUpDown numSysOptDoubleConfirmTime;
        private System.Windows.Forms.Label lblSysOptTamper;
        private System.Windows.Forms.NumericUpDown nudExitDelay;
        private System.Windows.Forms.Label lblSysOptAlarm;
        private GalleRex.Localization.Controls.ExtendedTimerUpDown numSysOptInputAndTime;
        private GalleRex.Localization.Controls.ExtendedTimerUpDown numSysOptPowerFailure;
        private System.Windows.Forms.Label lblSysOptInputAndTime;
        private GalleRex.Localization.Controls.ExtendedTimerUpDown numSysOptTamper;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomNumericUpDown numSysOptEmergencyLightTime;
        private System.Windows.Forms.Label lblSysOptEmergencyLightTime;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupExternalSirens;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag2_3;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag31;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag21;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag20;
        private System.Windows.Forms.GroupBox groupInternalSiren;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag2_8;
        private GalleRex.Localization.Controls.ExtendedComboBox cmbSysOptBuzzerArmVolume;
        private System.Windows.Forms.Label lblSysOptBuzzerArmVolume;
        private System.Windows.Forms.Label lblSysOptSirenStatus;
        private GalleRex.Localization.Controls.ExtendedComboBox cmbSysOptSirenStatus;
        private GalleRex.Localization.Controls.ExtendedNumericUpDown numSysOptSirenVolume24h;
        private System.Windows.Forms.Label lblSysOptSirenVolume24h;
        private GalleRex.Localization.Controls.ExtendedNumericUpDown numSysOptBuzzerVolume;
        private System.Windows.Forms.Label lblSysOptBuzzerVolume;
        private GalleRex.Localization.Controls.ExtendedNumericUpDown numSysOptSirenVolumeIntrusion;
        private System.Windows.Forms.Label lblSysOptSirenVolumeIntrusion;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupSysOptIdleColor;
        private System.Windows.Forms.Label lblSysOptIdleLightInfo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblSysOptIdleLight;
        private GalleRex.Localization.Controls.ExtendedComboBox cmbSysOptIdleLight;
        private System.Windows.Forms.GroupBox groupSysOptActiveColor;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.ColorSlider colorSlider1;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag14;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox groupSysOptConnect;
        private GalleRex.Localization.Controls.ExtendedRadioButton chkServerIP;
        private GalleRex.Localization.Controls.ExtendedRadioButton chkCustomUrl;
        private GalleRex.Localization.Controls.ExtendedRadioButton chkDefaultServer;
        private GalleRex.Localization.Controls.ExtendedTextBox txtSysOptCustomUrl;
        private System.Windows.Forms.Label lblSysOptConnectServerPort;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag2_17;
        private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.NumericTextBox txtSysOptConnectServerPort;
        private System.Windows.Forms.Label lblSysOptConnectAccountName;
        private MultiDRX.Controls.IPAddressControl ipcSysOptConnectServerAddress;
        private System.Windows.Forms.Label lblSysOptGprsApn;
        private GalleRex.Localization.Controls.ExtendedTextBox txtSysOptGprsApn;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptIpFlag6;
        private System.Windows.Forms.TabPage tpScenario;
        private System.Windows.Forms.Panel panel3;
        private GalleRex.Localization.Controls.ExtendedComboBox cmbScenarioMode;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkSysOptFlag2_15;
        private System.Windows.Forms.GroupBox groupBox11;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkMaxSicFlag4;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkMaxSicFlag2;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkMaxSicFlag3;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkMaxSicFlag1;
        private System.Windows.Forms.GroupBox groupBox10;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario4Flag4;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtScenario4Name;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario4Flag3;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario4Flag2;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario4Flag1;
        private System.Windows.Forms.Label lblScenario4Name;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label lblScenario3Name;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario3Flag4;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario3Flag1;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtScenario3Name;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario3Flag3;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario3Flag2;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label lblScenario2Name;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario2Flag4;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtScenario2Name;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario2Flag3;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario2Flag2;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario2Flag1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label lblScenario1Name;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario1Flag4;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario1Flag1;
        private GalleRex.Localization.Controls.ZoneNameTextBox txtScenario1Name;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario1Flag3;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkScenario1Flag2;
        private System.Windows.Forms.Panel panel1;
        private System.Drawing.Size Size;

        private StringItem[] _scenarioTypes;
        private StringItem[] _scenarioModes;
        /// <summary>
        /// Null until the first LoadData. Once set, it marks the page as bound, stops LoadData from
        /// binding again and lets cmbSectorPerArea_SelectedItemChanged write to the setup. Its
        /// DataSource is the SysOptionProperties object returned by SysOptions.
        /// </summary>
        private SysOptionBindingSource _sourceSysOption;
        /// <summary>
        /// Created in LoadData. Only its DataSource, a ScenarioSectorsList, is used: each
        /// scenario's controls bind to a list element directly, not through this source.
        /// </summary>
        private ScenarioSectorsBindingSource _sourceScenarioSectors;

        /// <summary>
        /// A plain stored flag; unlike IsBaseOperationModeCompatible it is not forwarded to
        /// SysOptions.
        /// </summary>
        public bool IsAdvancedOperationMode { get; set; }

        /// <summary>
        /// Passes straight through to SysOptions, so reading or setting it before LoadData has
        /// created _sourceSysOption throws NullReferenceException.
        /// </summary>
        public bool IsBaseOperationModeCompatible
        {
            get { return SysOptions.IsBaseOperationModeCompatible; }
            set { SysOptions.IsBaseOperationModeCompatible = value; }
        }

        private SysOptionProperties SysOptions
        {
            // The cast assumes the binding source holds a SysOptionProperties as its DataSource.
            // Every member that uses SysOptions depends on LoadData having run first.
            get { return (SysOptionProperties)_sourceSysOption.DataSource; }
        }

        /// <summary>
        /// Binds each value of the flags enum that has a matching check box. The name is the prefix
        /// plus the value's integer in decimal: a SystemFlag value of 24 with prefix chkSysOptFlag
        /// looks for chkSysOptFlag24. The box's Checked property then binds to the
        /// SysOptionProperties property named by the enum name. Values without a control are
        /// skipped quietly, so a check box whose name matches no value stays unbound.
        /// </summary>
        private void BindFlags(Type flags, string prefix)
        {
            foreach (object flag in Enum.GetValues(flags))
            {
                // Controls.Find matches the Name exactly, ignoring case. searchAllChildren true
                // reaches boxes nested in tab pages, panels and group boxes. Only the first match
                // is bound.
                Control[] found = Controls.Find(prefix + Convert.ToInt32(flag), true);
                if (found.Length > 0)
                {
                    found[0].DataBindings.Add("Checked", _sourceSysOption, flag.ToString(), true, DataSourceUpdateMode.OnPropertyChanged);
                }
            }
        }

        private void Bind(Control control, string controlProperty, string dataMember)
        {
            // formattingEnabled true lets the binding convert between the control's type, such as
            // NumericUpDown's decimal Value, and the property's own type. OnPropertyChanged writes
            // each change to SysOptionProperties at once, rather than waiting for the control to
            // validate.
            control.DataBindings.Add(controlProperty, _sourceSysOption, dataMember, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// The binding source is created and bound once; later calls only reload the data.
        /// </summary>
        public override void LoadData()
        {
            base.LoadData();
            // The guard matters because ControlBindingsCollection throws ArgumentException when
            // the same control property is bound a second time. On later calls only base.LoadData
            // runs, and no new SysOptionBindingSource is created.
            if (_sourceSysOption != null)
            {
                return;
            }
            _sourceSysOption = new SysOptionBindingSource(Module);

            BindFlags(typeof(SystemFlag), "chkSysOptFlag");
            // The underscore keeps the SystemFlag2 names apart from the SystemFlag ones. A
            // SystemFlag2 value of 7 looks for chkSysOptFlag2_7; without the underscore the search
            // would find chkSysOptFlag27, a SystemFlag box already bound above, and the second
            // binding would throw.
            BindFlags(typeof(SystemFlag2), "chkSysOptFlag2_");
            BindFlags(typeof(EN50131Flag), "chkSysOptEn");
            BindFlags(typeof(IpConnectionFlag), "chkSysOptIpFlag");
            // These three names fit no BindFlags prefix, so each radio button is bound on its own
            // to a Boolean property.
            Bind(chkServerIP, "Checked", "ServerStaticIP");
            Bind(chkCustomUrl, "Checked", "CustomUrl");
            Bind(chkDefaultServer, "Checked", "DefaultServer");

            Bind(cmbSysOptRele, "SelectedData", "ReleSetting");
            Bind(cmbSysOptLowGsmDelay, "SelectedData", "AutomaticLowGsmDelay");
            Bind(cmbSysOptRfTime, "SelectedData", "RfSupervisionTime");
            Bind(cmbSysOptBuzzerArmVolume, "SelectedData", "BuzzerArmVolume");
            Bind(cmbSysOptSirenStatus, "SelectedData", "SirenStatus");
            Bind(cmbSysOptIdleLight, "SelectedData", "CustomBacklightIdleValue");
            Bind(cmbControlDeviceOnboardKeypad, "SelectedData", "KeypadPresentationArea");
            Bind(cmbScenarioMode, "SelectedData", "ScenarioMode");

            // The up-downs and the colour slider rely on the conversion set up in Bind, so the
            // bound properties need not be decimal.
            Bind(numSysOptPlantTestRange, "Value", "PlantTestRange");
            Bind(numSysOptPeriodicCall, "Value", "PeriodicCall");
            Bind(numSysOptAlarm, "Value", "AlarmTimer");
            Bind(numSysOptDoubleConfirmTime, "Value", "DoubleConfirmTime");
            Bind(numSysOptInputAndTime, "Value", "InputAndTime");
            Bind(numSysOptPowerFailure, "Value", "PowerFailureDelay");
            Bind(numSysOptTamper, "Value", "TamperTime");
            Bind(numSysOptEmergencyLightTime, "Value", "EmergencyLightTime");
            Bind(numSysOptSirenVolume24h, "Value", "SirenVolume24H");
            Bind(numSysOptBuzzerVolume, "Value", "BuzzerVolume");
            Bind(numSysOptSirenVolumeIntrusion, "Value", "SirenVolumeIntrusion");
            Bind(colorSlider1, "SliderValue", "CustomBacklightSliderValue");

            Bind(txtSysOptWelcome, "Text", "WelcomeMessage");
            Bind(txtSysOptGprsApn, "Text", "GprsApn");
            Bind(ipcSysOptConnectServerAddress, "Text", "ConnectServerAddress");
            // Copied, not bound: these two values go back only through the LostFocus handlers
            // below. Because this code runs only on the first call, they are set once.
            txtSysOptCustomUrl.Text = SysOptions.UrlMobileGallerex;
            txtSysOptConnectServerPort.Value = SysOptions.ConnectServerPort;

            // Taken from the setup rather than SysOptions. If setting it raises
            // SelectedItemChanged, the handler finds the value equal to the setup's and writes
            // nothing.
            cmbSectorPerArea.SelectedData = SetupData.SectorPerAreaType;

            // Scenario names and sectors: txtScenarioSName and chbAaTSs show scenario s, area a.
            _sourceScenarioSectors = new ScenarioSectorsBindingSource(Module);
            // Scenario s of the list, where s counts from 1, lives at index s - 1. An empty list
            // runs no iterations and binds nothing.
            ScenarioSectorsList scenarios = (ScenarioSectorsList)_sourceScenarioSectors.DataSource;
            for (int scenario = 1; scenario <= scenarios.Count; scenario++)
            {
                // Find(...)[0] throws IndexOutOfRangeException when no box exists for a scenario.
                // The list's Count must therefore not exceed the txtScenario1Name to
                // txtScenario4Name boxes declared above.
                Controls.Find("txtScenario" + scenario + "Name", true)[0].DataBindings.Add("Text", scenarios[scenario - 1], "ScenarioName", true, DataSourceUpdateMode.OnPropertyChanged);
                for (int area = 1; area <= HercolaSetupDataV8.MAX_AREA_COUNT; area++)
                {
                    // Example: scenario 2 and area 3 find chbA3TS2 and bind its Values to the
                    // Area3 property of scenarios[1]. The chbA fields declared above cover areas 1
                    // to 4, and MAX_AREA_COUNT must not go beyond that.
                    Controls.Find("chbA" + area + "TS" + scenario, true)[0].DataBindings.Add("Values", scenarios[scenario - 1], "Area" + area, true, DataSourceUpdateMode.OnPropertyChanged);
                }
            }
        }

        private HercolaSetupDataV8 SetupData
        {
            // The cast throws InvalidCastException if the module's setup object is not a
            // HercolaSetupDataV8.
            get { return (HercolaSetupDataV8)Module.Setup.Setup; }
        }

        private void txtSysOptCustomUrl_LostFocus(object sender, EventArgs e)
        {
            // The custom URL reaches SysOptions only here, when the text box loses focus, because
            // LoadData copies it in without a binding.
            SysOptions.UrlMobileGallerex = txtSysOptCustomUrl.Text;
        }

        private void txtSysOptConnectServerPort_LostFocus(object sender, EventArgs e)
        {
            // The port likewise goes back only on LostFocus, narrowed to UInt16, whose range is 0
            // to 65535.
            SysOptions.ConnectServerPort = (UInt16)txtSysOptConnectServerPort.Value;
        }

        private void StringManager_LanguadeIDChanged(object sender, EventArgs e)
        {
            // Looks up GNR_Days again at each language change, so the periodic call timer shows
            // its days unit in the current language.
            numSysOptPeriodicCall.DaysUnit = StringManager.GetString("GNR_Days");
        }

        private void cmbSectorPerArea_Click(object sender, EventArgs e)
        {
            // Marks this combo box through SetModificationSource when the user clicks it.
            SetModificationSource(cmbSectorPerArea);
        }

        /// <summary>
        /// The division of the 16 sectors among the areas is written to the setup as soon as it is chosen.
        /// </summary>
        private void cmbSectorPerArea_SelectedItemChanged(object sender, EventArgs e)
        {
            // Three conditions must all hold: LoadData has bound the page, an item is selected,
            // and the choice differs from the setup's current type. Picking the value the setup
            // already holds writes nothing.
            if (_sourceSysOption != null && cmbSectorPerArea.SelectedData != null && SetupData.SectorPerAreaType != (ScenarioType)cmbSectorPerArea.SelectedData)
            {
                // The choice is stored as the ScenarioType's integer value in a byte. The unboxing
                // cast throws InvalidCastException if SelectedData holds another kind of value,
                // such as a string.
                SetupData.SectorPerArea.Value = (byte)(ScenarioType)cmbSectorPerArea.SelectedData;
            }
        }

        /// <summary>
        /// Asks the new installer code twice and writes it to the setup.
        /// </summary>
        private void btnInstallerCode_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after ShowDialog. A form shown modally is only
            // hidden when it closes, not disposed.
            using (UserCodeDialog dialog = new UserCodeDialog())
            {
                // The dialog is given the setup's installer code length.
                dialog.CodeLength = (int)HercolaSetupDataV8.INSTALLER_CODE_LENGTH;
                // The code is written only when the user confirms and the dialog reports it valid.
                // Cancel or an invalid code leaves the current installer code unchanged.
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.IsCodeValid)
                {
                    // Goes through SysOptions, so the button works only after LoadData has bound
                    // the page.
                    SysOptions.InstallerCode = dialog.Code;
                }
            }
        }
    }
}
