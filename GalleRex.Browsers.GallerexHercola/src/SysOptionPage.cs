/*
 * Lets the user edit the panel's system options and scenario settings, and builds one grid of
 * controls to suit whichever board the browser reports. InitializePageWithoutAdvancedMode creates
 * the binding sources over the current SysOptionSite and fills the scenario combo lists. It then
 * calls BindUserInterface, which ties each control to a property path on those sources and hides
 * or leaves unbound the controls a board lacks. Refresh reloads the data and re-subscribes to
 * ScenarioChanged, ScenarioPropertiesChanged then selects the matching scenario, and Dispose
 * removes that subscription. The checkbox handlers write related properties straight back to the
 * site, and UpdateWarningsProtected adds the yellow warnings for scenario edits and inactive
 * logging.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using GalleRex;
using GalleRex.Drx;
using GalleRex.Utilities;
using GalleRex.Localization;
using GalleRex.Localization.Controls;

using GalleRex.Forms.Wizard;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.GallerexHercola.Zones;
using GalleRex.Browsers.GallerexHercola.Bindings;
using GalleRex.Browsers.GallerexHercola.Exceptions;
using GalleRex.Browsers.GallerexHercola.Pages.CustomControls;

namespace GalleRex.Browsers.GallerexHercola
{
    public partial class SysOptionPage : ModulePage, GalleRex.Browsers.GallerexHercola.Pages.IAdvancedModePage
    {
        /// <summary>
        /// Pairs each ScenarioType value with its localized name, in the order Scenario1 to
        /// Scenario4. Positions 0 to 3 here are the indexes that ScenarioPropertiesChanged writes
        /// into cmbScenarioType.SelectedIndex.
        /// </summary>
        private StringItem[] _scenarioTypes;
        /// <summary>
        /// The three arming modes (Away, Stay, AwayAndStay), keyed by their ScenarioMode value and
        /// used as the source of cmbScenarioMode.
        /// </summary>
        private StringItem[] _scenarioModes;
        /// <summary>
        /// The binding source over the current site under the name "SysOption". Nearly every
        /// control is bound to it by a property path string, which may carry an index such as
        /// "SysOptFlag[26]" to pick a single flag.
        /// </summary>
        private SysOptionBindingSource _sourceSysOption;
        /// <summary>
        /// The scenario data. Controls bind to its ActualScenario, scenario[1] to scenario[3] and
        /// MaximumSIC, and its ScenarioChanged event drives ScenarioPropertiesChanged.
        /// </summary>
        private ScenarioSource _scenarioProperties;
        /// <summary>
        /// Built in initialization from the same site and from this page. The scenario config
        /// source on the next line is built the same way.
        /// </summary>
        private ScenarioSectorButtonControlsSource _scenarioSectorButtonsSource;
        private ScenarioConfigControlsSource _scenarioConfigSource;

        /// <summary>
        /// Written only in Dispose, from the scenario source's ActualScenarioType. An Unknown value
        /// there means the ScenarioChanged handler is not removed.
        /// </summary>
        private ScenarioType _lastScenarioType;
        /// <summary>
        /// Set to true by ScenarioPropertiesChanged, and while true UpdateWarningsProtected adds
        /// the scenario warning. No code here sets it back to false.
        /// </summary>
        private bool _showableScenarioWarning;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The flag checkboxes in groupSysOptFlag are bound by a loop in BindUserInterface, not one
        /// by one.
        /// </summary>
        private ExtendedCheckBox chkSysOptFlag1;
        private ExtendedCheckBox chkSysOptFlag2;
        private ExtendedCheckBox chkSysOptFlag3;
        private ExtendedCheckBox chkSysOptFlag4;
        private ExtendedCheckBox chkSysOptFlag7;
        private ExtendedCheckBox chkSysOptFlag8;
        private ExtendedCheckBox chkSysOptFlag9;
        private ExtendedCheckBox chkSysOptFlag10;
        private System.Windows.Forms.GroupBox groupSysOptFlag;
        private ExtendedCheckBox chkSysOptFlag17;
        private ExtendedComboBox cmbSysOptRele;
        private System.Windows.Forms.Label lblSysOptRele;
        private ExtendedTextBox txtSysOptWelcome;
        private System.Windows.Forms.Label lblSysOptWelcome;
        private ExtendedCheckBox chkSysOptFlag18;
        private System.Windows.Forms.Label lblSysOptInstallerCode;
        private ExtendedCheckBox chkSysOptFlag25;
        private ExtendedCheckBox chkSysOptFlag24;
        private System.Windows.Forms.Button btnInstallerCode;
        private ExtendedCheckBox chkSysOptFlag27;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupSysOptTimer;
        private ExtendedTimerUpDown numSysOptPeriodicCall;
        private System.Windows.Forms.Label lblSysOptPeriodicCall;
        private ExtendedTimerUpDown numSysOptAlarm;
        private System.Windows.Forms.Label lblSysOptPowerFailure;
        private System.Windows.Forms.Label lblSysOptTamper;
        private System.Windows.Forms.Label lblSysOptAlarm;
        private ExtendedTimerUpDown numSysOptPowerFailure;
        private ExtendedTimerUpDown numSysOptTamper;
        private ExtendedComboBox cmbSysOptRfTime;
        private System.Windows.Forms.Label lblSysOptRfTime;
        private System.Windows.Forms.GroupBox groupSysOptEn50131;
        private ExtendedCheckBox chkSysOptEn1;
        private ExtendedCheckBox chkSysOptEn4;
        private ExtendedCheckBox chkSysOptEn2;
        private ExtendedCheckBox chkSysOptEn3;
        private System.Windows.Forms.GroupBox groupSysOptSaveEnergy;
        private System.Windows.Forms.Label lblSysOptReleMode;
        private System.Windows.Forms.Label lblSysOptReleModeText;
        private ExtendedCheckBox chkSysOptFlag26;
        private ExtendedCheckBox chkSysOptFlag23;
        private System.Windows.Forms.GroupBox groupInternalSiren;
        private ExtendedNumericUpDown numSysOptSirenVolume24h;
        private System.Windows.Forms.Label lblSysOptSirenVolume24h;
        private ExtendedCheckBox chkSysOptFlag20;
        private ExtendedNumericUpDown numSysOptBuzzerVolume;
        private System.Windows.Forms.Label lblSysOptBuzzerVolume;
        private ExtendedNumericUpDown numSysOptSirenVolumeIntrusion;
        private System.Windows.Forms.Label lblSysOptSirenVolumeIntrusion;
        private ExtendedCheckBox chkSysOptEn5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tabPage4;
        private ExtendedComboBox cmbSysOptIdleLight;
        private ColorSlider colorSlider1;
        private ExtendedNumericUpDown numSysOptPlantTestRange;
        private System.Windows.Forms.Label lblSysOptPlantTestRange;
        private ExtendedCheckBox chkSysOptFlag14;
        private System.Windows.Forms.GroupBox groupSysOptActiveColor;
        private System.Windows.Forms.GroupBox groupSysOptIdleColor;
        private System.Windows.Forms.Label lblSysOptIdleLight;
        private System.Windows.Forms.Label lblSysOptLowGsmDelay;
        private ExtendedComboBox cmbSysOptLowGsmDelay;
        private ExtendedCheckBox chkSysOptFlag29;
        private ExtendedComboBox cmbSysOptSirenStatus;
        private System.Windows.Forms.Label lblSysOptSirenStatus;
        private ExtendedCheckBox chkSysOptFlag21;
        private System.Windows.Forms.Label lblSysOptIdleLightInfo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ExtendedCheckBox chkSysOptEn7;
        private ExtendedCheckBox chkSysOptEn6;
        private System.Windows.Forms.Label lblSysOptDoubleConfirmTime;
        private CustomTimerUpDown numSysOptDoubleConfirmTime;
        private System.Windows.Forms.Label lblSysOptEmergencyLightTime;
        private CustomNumericUpDown numSysOptEmergencyLightTime;
        private ExtendedCheckBox chkSysOptFlag0;
        private System.Windows.Forms.TabPage tabPage5;
        private ExtendedTimerUpDown numSysOptInputAndTime;
        private System.Windows.Forms.Label lblSysOptInputAndTime;
        private ExtendedCheckBox chkSysOptFlag5;
        private ExtendedComboBox cmbSysOptBuzzerArmVolume;
        private System.Windows.Forms.Label lblSysOptBuzzerArmVolume;
        private System.Windows.Forms.GroupBox groupExternalSirens;
        private ExtendedCheckBox chkSysOptFlag31;
        /// <summary>
        /// The chkSysOptFlag2_* boxes are shown or hidden per board. Their bound flag index is not
        /// their suffix plus a fixed number, because the offset depends on the board branch that
        /// binds them.
        /// </summary>
        private ExtendedCheckBox chkSysOptFlag2_2;
        private ExtendedCheckBox chkSysOptFlag2_3;
        private ExtendedCheckBox chkSysOptFlag2_7;
        private ExtendedCheckBox chkSysOptFlag2_8;
        private System.Windows.Forms.Label lblControlDeviceOnboardKeypad;
        private ExtendedComboBox cmbControlDeviceOnboardKeypad;
        private ExtendedTextBox txtSysOptGprsApn;
        protected MultiDRX.Controls.IPAddressControl ipcSysOptConnectServerAddress;
        private NumericTextBox txtSysOptConnectServerPort;
        protected System.Windows.Forms.Label lblSysOptConnectServerPort;
        protected System.Windows.Forms.Label lblSysOptGprsApn;
        private ExtendedCheckBox chkSysOptIpFlag6;
        private System.Windows.Forms.GroupBox groupSysOptConnect;
        protected System.Windows.Forms.Label lblSysOptConnectAccountName;
        private ExtendedCheckBox chkSysOptFlag2_13;
        private ExtendedCheckBox chkSysOptFlag2_14;
        private ExtendedCheckBox chkSysOptFlag2_16;
        private ExtendedComboBox cmbSectorPerArea;
        private System.Windows.Forms.Label lblSectorPerArea;
        private System.Windows.Forms.Label lblDinDonInterval;
        private System.Windows.Forms.NumericUpDown nudDinDonInterval;
        private System.Windows.Forms.Label lblExitDelay;
        private System.Windows.Forms.NumericUpDown nudExitDelay;
        private System.Windows.Forms.TabPage tpSectors;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabPage tpScenario;
        private System.Windows.Forms.Panel panel3;
        private ExtendedCheckBox chkScenario1Flag4;
        private ExtendedCheckBox chkScenario1Flag3;
        private ExtendedCheckBox chkScenario1Flag2;
        private ExtendedCheckBox chkScenario1Flag1;
        private ZoneNameTextBox txtScenario1Name;
        private ExtendedCheckBox chkMaxSicFlag4;
        private ExtendedCheckBox chkMaxSicFlag2;
        private ExtendedCheckBox chkMaxSicFlag1;
        private ExtendedCheckBox chkMaxSicFlag3;
        private ExtendedCheckBox chkScenario3Flag4;
        private ZoneNameTextBox txtScenario3Name;
        private ExtendedCheckBox chkScenario3Flag2;
        private ExtendedCheckBox chkScenario3Flag1;
        private ExtendedCheckBox chkScenario3Flag3;
        private ExtendedCheckBox chkScenario4Flag4;
        private ZoneNameTextBox txtScenario4Name;
        private ExtendedCheckBox chkScenario4Flag2;
        private System.Windows.Forms.Label lblScenario4Name;
        private ExtendedCheckBox chkScenario4Flag1;
        private ExtendedCheckBox chkScenario4Flag3;
        private ExtendedCheckBox chkScenario2Flag4;
        private ZoneNameTextBox txtScenario2Name;
        private ExtendedCheckBox chkScenario2Flag2;
        private ExtendedCheckBox chkScenario2Flag1;
        private ExtendedCheckBox chkScenario2Flag3;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label lblScenario3Name;
        private System.Windows.Forms.Label lblScenario2Name;
        private System.Windows.Forms.Label lblScenario1Name;
        private System.Windows.Forms.Label lblInfoSectorButtons;
        private System.Windows.Forms.Panel pnlInfoSectorButtons;
        private System.Windows.Forms.PictureBox pictureBox3;
        private ExtendedCheckBox chkSysOptFlag2_15;
        private ExtendedCheckBox chkSysOptFlag2_17;
        private ExtendedCheckBox chkSysOptFlag2_18;
        private System.Windows.Forms.GroupBox gbArea1Ts;
        /// <summary>
        /// The sixteen chbA*TS* boxes form a grid of four areas by four TS entries. Each is bound
        /// to one bit of a Scenario1AreaNTSMask property.
        /// </summary>
        private CustomCheckBoxListControl chbA1TS1;
        private System.Windows.Forms.Label lblA1TS1;
        private System.Windows.Forms.GroupBox gbArea2Ts;
        private System.Windows.Forms.Label lblA2TS4;
        private CustomCheckBoxListControl chbA2TS4;
        private System.Windows.Forms.Label lblA2TS3;
        private CustomCheckBoxListControl chbA2TS3;
        private System.Windows.Forms.Label lblA2TS2;
        private CustomCheckBoxListControl chbA2TS2;
        private System.Windows.Forms.Label lblA2TS1;
        private CustomCheckBoxListControl chbA2TS1;
        private System.Windows.Forms.Label lblA1TS4;
        private CustomCheckBoxListControl chbA1TS4;
        private System.Windows.Forms.Label lblA1TS3;
        private CustomCheckBoxListControl chbA1TS3;
        private System.Windows.Forms.Label lblA1TS2;
        private CustomCheckBoxListControl chbA1TS2;
        private System.Windows.Forms.GroupBox gbArea4Ts;
        private System.Windows.Forms.Label lblA4TS4;
        private CustomCheckBoxListControl chbA4TS4;
        private System.Windows.Forms.Label lblA4TS3;
        private CustomCheckBoxListControl chbA4TS3;
        private System.Windows.Forms.Label lblA4TS2;
        private CustomCheckBoxListControl chbA4TS2;
        private System.Windows.Forms.Label lblA4TS1;
        private CustomCheckBoxListControl chbA4TS1;
        private System.Windows.Forms.GroupBox gbArea3Ts;
        private System.Windows.Forms.Label lblA3TS4;
        private CustomCheckBoxListControl chbA3TS4;
        private System.Windows.Forms.Label lblA3TS3;
        private CustomCheckBoxListControl chbA3TS3;
        private System.Windows.Forms.Label lblA3TS2;
        private CustomCheckBoxListControl chbA3TS2;
        private System.Windows.Forms.Label lblA3TS1;
        private CustomCheckBoxListControl chbA3TS1;
        private ExtendedCheckBox chkSysOptFlag2_19;
        private ExtendedComboBox cmbScenarioMode;
        private ExtendedTextBox txtSysOptCustomUrl;
        private ExtendedRadioButton chkServerIP;
        private ExtendedRadioButton chkCustomUrl;
        private ExtendedRadioButton chkDefaultServer;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panelGeneral;
        private System.Windows.Forms.Panel panel7;

        /// <summary>
        /// Sets this page's Site and Zone to the browser's current site, with Instance 0. It then
        /// creates the sources, fills the scenario combos and binds every control. The sources must
        /// exist before BindUserInterface runs, because each binding takes _sourceSysOption or
        /// _scenarioProperties as its data source.
        /// </summary>
        protected override void InitializePageWithoutAdvancedMode()
        {
            // The page requires Browser to be an NJBrowserHercola and its CurrentSite to be a
            // SysOptionSite. Otherwise a cast yields null and the next member access throws
            // NullReferenceException.
            NJBrowserHercola browser = Browser as NJBrowserHercola;
            SysOptionSite s_New = browser.CurrentSite as SysOptionSite;
            
            // Site and Zone both point to the same SysOptionSite object. Later calls such as
            // Site.Properties.Create in the flag handlers work on this site.
            Site = s_New;
            Instance = 0;
            Zone = s_New;

            // Every system-option binding below reads from and writes to this single source.
            _sourceSysOption = new SysOptionBindingSource(s_New, "SysOption");
            
            

            _scenarioProperties = new ScenarioSource( s_New, "ScenarioApp" );
            _scenarioSectorButtonsSource = new ScenarioSectorButtonControlsSource( s_New, this );
            _scenarioConfigSource = new ScenarioConfigControlsSource( s_New, this );

            // Each StringItem stores the enum cast to int with its display text, so the combo
            // carries the enum value and shows the localized name.
            _scenarioTypes = new StringItem[] { new StringItem( (int)ScenarioType.Scenario1, Strings.Strings.Scenario1 ),
                new StringItem( (int)ScenarioType.Scenario2, Strings.Strings.Scenario2 ),
                new StringItem( (int)ScenarioType.Scenario3, Strings.Strings.Scenario3 ),
                new StringItem( (int)ScenarioType.Scenario4, Strings.Strings.Scenario4 ), };

            _scenarioModes = new StringItem[] { new StringItem( (int)ScenarioMode.Away, Strings.Strings.ScenarioAway),
                new StringItem( (int)ScenarioMode.Stay, Strings.Strings.ScenarioStay),
                new StringItem( (int)ScenarioMode.AwayAndStay, Strings.Strings.ScenarioAwayAndStay)};
            // Both combos receive their item lists before binding, and before
            // ScenarioPropertiesChanged later sets SelectedIndex on cmbScenarioType.
            cmbScenarioType.Source = StringItems.Create( _scenarioTypes );
            cmbScenarioMode.Source = StringItems.Create(_scenarioModes);
            BindUserInterface();

            // When the current culture name contains "ru-RU", the scenario and sectors tabs are
            // taken out of the tab control. Pages are matched by Name against tpScenario and
            // tpSectors, and for any other culture every tab stays.
            foreach (TabPage _page in tabControl1.TabPages)
            {
                string _currentLanguage = LocalizationManager.CurrentLanguage.Culture.Name;
                if (_currentLanguage.Contains("ru-RU"))
                {
                    if (_page.Name == tpScenario.Name) tabControl1.TabPages.Remove(_page);
                    else if (_page.Name == tpSectors.Name) tabControl1.TabPages.Remove(_page);
                }
            }
        }

        /// <summary>
        /// Binds in this order: the common fields, the group-wide loops, the board-dependent
        /// controls inside the NJBrowserHercola block, the four scenario groups and last the
        /// Scenario1 area/TS mask grid. Board flags decide both visibility and whether a binding is
        /// added at all, so a hidden control usually has no binding.
        /// </summary>
        private void BindUserInterface()
        {
            // The IP address control uses its own BindPropertyAddress extension against the
            // ServerAddress property.
            ipcSysOptConnectServerAddress.BindPropertyAddress(_sourceSysOption, "ServerAddress");
            txtSysOptConnectServerPort.BindProperty( _sourceSysOption, "ServerPort" );
            txtSysOptWelcome.BindProperty( _sourceSysOption, "Welcome" );
            NJBrowserHercola browser = Browser as NJBrowserHercola;
            
            // HerculesDualCore and Plutus36C boards edit the APN through the "GprsApn" property,
            // and every other board through "GprsApn1".
            if (browser.HerculesDualCore || browser.Plutus36C) txtSysOptGprsApn.BindProperty( _sourceSysOption, "GprsApn" );
            else txtSysOptGprsApn.BindProperty( _sourceSysOption, "GprsApn1" );
            
            txtSysOptCustomUrl.BindProperty(_sourceSysOption, "WebUrl");
            
            // Each timer control is bound twice, once for its seconds part and once for its
            // minutes part, to two separate properties. For example, TamperReportTime takes the
            // seconds and TamperReportTimeMin takes the minutes.
            numSysOptTamper.BindProperty( numSysOptTamper.TimeInSeconds, _sourceSysOption, "TamperReportTime" );
            numSysOptTamper.BindProperty( numSysOptTamper.TimeInMinutes, _sourceSysOption, "TamperReportTimeMin" );
            numSysOptPowerFailure.BindProperty( numSysOptPowerFailure.TimeInSeconds, _sourceSysOption, "SupplyCutOffTime" );
            numSysOptPowerFailure.BindProperty( numSysOptPowerFailure.TimeInMinutes, _sourceSysOption, "SupplyCutOffTimeMin" );
            numSysOptAlarm.BindProperty( numSysOptAlarm.TimeInSeconds, _sourceSysOption, "AlarmTime" );
            numSysOptAlarm.BindProperty( numSysOptAlarm.TimeInMinutes, _sourceSysOption, "AlarmTimeMin" );
            // The periodic call takes hours only. Its Enabled state is bound to
            // PerTimeBeforeCallEn, so the control is disabled while that property is false, and
            // the range is then fixed at 0 to 24 hours.
            numSysOptPeriodicCall.BindProperty( numSysOptPeriodicCall.TimeInHours, _sourceSysOption, "PerTimeBeforeCall" );
            Binding periodicBinding = new Binding( "Enabled", _sourceSysOption, "PerTimeBeforeCallEn" );
            numSysOptPeriodicCall.DataBindings.Add(periodicBinding);
            numSysOptPeriodicCall.Minimum = 0;
            numSysOptPeriodicCall.Maximum = 24;

            cmbSysOptRfTime.BindProperty( _sourceSysOption, "SirenRfTime" );
            cmbSysOptRele.BindProperty( _sourceSysOption, "Rele" );

            // Each child of the group is cast to CheckBox, so a child of any other type would
            // throw InvalidCastException. Every box is handed the same base name "SysOptFlag".
            foreach (CheckBox c in groupSysOptFlag.Controls)
            {
                c.BindBooleanProperty( _sourceSysOption, "SysOptFlag" );
            }

            // Binds the same way as the loop above, with every checkbox in groupSysOptEn50131
            // handed the base name "Cenelec50131".
            foreach (CheckBox c in groupSysOptEn50131.Controls)
            {
                c.BindBooleanProperty( _sourceSysOption, "Cenelec50131" );
            }


            
            // Binds by control type: a NumericUpDown to SircompactVolume, and a ComboBox or
            // CheckBox to ExternalSirensSettings. Labels and other controls are skipped, and the
            // internal-siren loop below uses the same pattern.
            foreach (Control c in groupExternalSirens.Controls)
            {
                if (c is NumericUpDown) c.BindProperty(_sourceSysOption, "SircompactVolume");
                else if (c is ComboBox) c.BindProperty(_sourceSysOption, "ExternalSirensSettings");
                else if (c is CheckBox) c.BindBooleanProperty(_sourceSysOption, "ExternalSirensSettings");
            }
            foreach (Control c in groupInternalSiren.Controls)
            {
                if (c is NumericUpDown) c.BindProperty( _sourceSysOption, "SirenVolume2" );
                else if (c is ComboBox) c.BindProperty( _sourceSysOption, "InternalSirenSettings" );
                else if (c is CheckBox) c.BindBooleanProperty( _sourceSysOption, "InternalSirenSettings" );
            }
            // Only a NumericTextBox inside groupBox11 is bound to InstallerCode. Other children of
            // that group get no binding.
            foreach (Control c in groupBox11.Controls)
            {
                if (c is NumericTextBox) c.BindProperty(_sourceSysOption, "InstallerCode");
            }

            // On PcbINR5356OrNewer boards this binds the input AND time (seconds and minutes),
            // flag 5 and the buzzer arm volume. The Plutus36L branch further down adds the same
            // four bindings.
            if ((this.Browser as NJBrowserHercola).PcbINR5356OrNewer)
            {
                this.numSysOptInputAndTime.BindProperty(this.numSysOptInputAndTime.TimeInSeconds, this._sourceSysOption, "InputAndTime");
                this.numSysOptInputAndTime.BindProperty(this.numSysOptInputAndTime.TimeInMinutes, this._sourceSysOption, "InputAndTimeMin");
                this.chkSysOptFlag5.BindBooleanProperty(this._sourceSysOption, "SysOptFlag[5]");
                this.cmbSysOptBuzzerArmVolume.BindProperty(this._sourceSysOption, "BuzzerArmVolume");
            }

            // When an installer menu set exists, its three selections are bound to SysOptFlag[2],
            // SysOptFlag[23] and SysOptIpFlag[0], and it is passed to the installer code button
            // binding. Without one, the button is bound with only the label and text box.
            var nInstallerMenuSet = GetNullableInstallerMenuSet();
            if (nInstallerMenuSet != null)
            {
                nInstallerMenuSet.Binding.BindSelectedProperty1(_sourceSysOption, "SysOptFlag[2]");
                nInstallerMenuSet.Binding.BindSelectedProperty2(_sourceSysOption, "SysOptFlag[23]");
                nInstallerMenuSet.Binding.BindSelectedProperty3(_sourceSysOption, "SysOptIpFlag[0]");
                btnInstallerCode.BindInstallerCodeButton(_sourceSysOption, "InstallerCode", lblSysOptInstallerCode, txtSysOptInstallCode, nInstallerMenuSet);                
            }
            else
            {
                btnInstallerCode.BindInstallerCodeButton(_sourceSysOption, "InstallerCode", lblSysOptInstallerCode, txtSysOptInstallCode);
            }
            NJBrowserHercola jbrowser = Browser as NJBrowserHercola;
            if (jbrowser != null)
            {
                // HerculesDualCore boards always bind IP flag 6. Other boards show the box only
                // for Iris4M or Plutus36C and bind it only when it is shown.
                if (jbrowser.HerculesDualCore)
                {
                    chkSysOptIpFlag6.BindBooleanProperty(_sourceSysOption, "SysOptIpFlag[6]");
                }
                else
                {
                    chkSysOptIpFlag6.Visible = jbrowser.Iris4M || jbrowser.Plutus36C;
                    if (chkSysOptIpFlag6.Visible)  chkSysOptIpFlag6.BindBooleanProperty(_sourceSysOption, "SysOptIpFlag[6]");
                }
                // All four Flag2 boxes share the same board condition. Their bindings are added in
                // the Plutus36L branch below.
                chkSysOptFlag2_2.Visible = jbrowser.HerculesDualCore || jbrowser.Iris4M || jbrowser.Plutus36C || jbrowser.Plutus36L;
                chkSysOptFlag2_3.Visible = jbrowser.HerculesDualCore || jbrowser.Iris4M || jbrowser.Plutus36C || jbrowser.Plutus36L;
                chkSysOptFlag2_7.Visible = jbrowser.HerculesDualCore || jbrowser.Iris4M || jbrowser.Plutus36C || jbrowser.Plutus36L;
                chkSysOptFlag2_8.Visible = jbrowser.HerculesDualCore || jbrowser.Iris4M || jbrowser.Plutus36C || jbrowser.Plutus36L;

                // Sets visibility per board: active colour for HerculesDualCore or Plutus36C, idle
                // colour for HerculesDualCore only, and flag 20 for HerculesDualCore or
                // PcbINR5356OrNewer.
                groupSysOptActiveColor.Visible = jbrowser.HerculesDualCore || jbrowser.Plutus36C;
                groupSysOptIdleColor.Visible = jbrowser.HerculesDualCore;
                chkSysOptFlag20.Visible = jbrowser.HerculesDualCore || jbrowser.PcbINR5356OrNewer;

                numSysOptSirenVolumeIntrusion.Visible = jbrowser.HerculesDualCore;
                numSysOptSirenVolume24h.Visible = jbrowser.HerculesDualCore || jbrowser.Plutus36C;
                chkSysOptFlag14.Visible = jbrowser.HerculesDualCore;
                numSysOptPlantTestRange.Visible = jbrowser.HerculesDualCore;
                chkSysOptFlag21.Visible = jbrowser.HerculesDualCore;
                chkSysOptFlag29.Visible = jbrowser.HerculesDualCore;

                // Idle light, siren LED status and buzzer volume are bound for PcbINR5356OrNewer.
                // The LED cycle colour and intrusion volume are bound for HerculesDualCore, and
                // the 24h siren volume also for Plutus36C.
                if (jbrowser.PcbINR5356OrNewer) cmbSysOptIdleLight.BindProperty(_sourceSysOption, "IdleLight");

                if (jbrowser.HerculesDualCore) colorSlider1.BindProperty(_sourceSysOption, "SirenLedCycleColor");
                if (jbrowser.PcbINR5356OrNewer) cmbSysOptSirenStatus.BindProperty(_sourceSysOption, "SirenLed");

                if (jbrowser.HerculesDualCore) numSysOptSirenVolumeIntrusion.BindProperty(_sourceSysOption, "SirenVolume1Intrusion");
                if (jbrowser.HerculesDualCore || jbrowser.Plutus36C) numSysOptSirenVolume24h.BindProperty(_sourceSysOption, "SirenVolume1Tamper");
                if (jbrowser.PcbINR5356OrNewer) numSysOptBuzzerVolume.BindProperty(_sourceSysOption, "BuzzerVolume");

                if (jbrowser.PcbINR5356OrNewer) this.chkSysOptFlag26.BindBooleanProperty( this._sourceSysOption, "SysOptFlag[26]" );
                // Each box maps to the flag index equal to its suffix plus 25: 2_15 to 40, 2_17 to
                // 42 and 2_18 to 43. Boards outside this condition hide the three boxes.
                if (jbrowser.HerculesDualCore || jbrowser.Iris4M || jbrowser.Plutus36C)
                {
                    this.chkSysOptFlag2_15.BindBooleanProperty(this._sourceSysOption, "SysOptFlag[40]");
                    this.chkSysOptFlag2_17.BindBooleanProperty(this._sourceSysOption, "SysOptFlag[42]");
                    this.chkSysOptFlag2_18.BindBooleanProperty(this._sourceSysOption, "SysOptFlag[43]");
                }
                else
                {
                    this.chkSysOptFlag2_15.Visible = false;
                    this.chkSysOptFlag2_17.Visible = false;
                    this.chkSysOptFlag2_18.Visible = false;
                }

                // Uses the same plus-25 mapping as above: 2_13 to 38, 2_14 to 39 and 2_16 to 41,
                // on HerculesDualCore or Plutus36C boards only.
                if (jbrowser.HerculesDualCore || jbrowser.Plutus36C)
                {
                    this.chkSysOptFlag2_13.BindBooleanProperty(this._sourceSysOption, "SysOptFlag[38]");
                    this.chkSysOptFlag2_14.BindBooleanProperty(this._sourceSysOption, "SysOptFlag[39]");
                    this.chkSysOptFlag2_16.BindBooleanProperty(this._sourceSysOption, "SysOptFlag[41]");
                }
                else
                {
                    this.chkSysOptFlag2_13.Visible = false;
                    this.chkSysOptFlag2_14.Visible = false;
                    this.chkSysOptFlag2_16.Visible = false;
                }

                // The chained assignment gives both rele-mode combos, and on the next line both
                // labels, the same visibility.
                cmbSystemReleMode.Visible = cbModemReleMode.Visible = jbrowser.HerculesDualCore;
                lblSystemReleMode.Visible = lblModemReleMode.Visible = jbrowser.HerculesDualCore;

                // FillReleModes runs before BindProperty so that each combo already holds its
                // items when the binding pushes the stored value into it.
                if (jbrowser.HerculesDualCore)
                {
                    FillReleModes(cmbSystemReleMode);
                    FillReleModes(cbModemReleMode);
                    cmbSystemReleMode.BindProperty(_sourceSysOption, "SystemReleMode");
                    cbModemReleMode.BindProperty(_sourceSysOption, "ModemReleMode");
                    chkSysOptFlag2_19.BindBooleanProperty(_sourceSysOption, "SysOptFlag[44]");
                    cmbControlDeviceOnboardKeypad.BindProperty(_sourceSysOption, "ControlDevice");
                }
                else
                {
                    // On boards other than HerculesDualCore, the onboard keypad control device and
                    // flag 44 are hidden and never bound.
                    lblControlDeviceOnboardKeypad.Visible = cmbControlDeviceOnboardKeypad.Visible = chkSysOptFlag2_19.Visible = false;
                }

                // Sectors per area is shown and bound only on Iris4M.
                cmbSectorPerArea.Visible = lblSectorPerArea.Visible = jbrowser.Iris4M;
                if (jbrowser.Iris4M) cmbSectorPerArea.BindProperty(_sourceSysOption, "SectorPerArea");

                if (jbrowser.Iris3M || jbrowser.Iris4M)
                {
                    // Exit delay is edited on Iris3M and Iris4M. Only Iris4M raises the upper
                    // limit to 300, while Iris3M keeps the control's existing maximum.
                    nudExitDelay.BindProperty(nudExitDelay, _sourceSysOption, "ExitDelay");
                    if (jbrowser.Iris4M) nudExitDelay.Maximum = 300;
                }
                else
                {
                    lblExitDelay.Visible = nudExitDelay.Visible = false;
                }

                // Plutus36C boards bind the ding-dong interval, flag 0, the double confirm time
                // (seconds and minutes), the LED cycle colour, the idle light and the emergency
                // light time. Other boards hide the controls of the first, third and last of
                // these.
                if (jbrowser.Plutus36C)
                {
                    nudDinDonInterval.BindProperty(nudDinDonInterval, _sourceSysOption, "DinDonInterval");
                    chkSysOptFlag0.BindBooleanProperty(_sourceSysOption, "SysOptFlag[0]");
                    numSysOptDoubleConfirmTime.BindProperty(numSysOptDoubleConfirmTime.TimeInSeconds, _sourceSysOption, "DoubleConfirmTime");
                    numSysOptDoubleConfirmTime.BindProperty(numSysOptDoubleConfirmTime.TimeInMinutes, _sourceSysOption, "DoubleConfirmTimeMin");
                    colorSlider1.BindProperty(_sourceSysOption, "SirenLedCycleColor");
                    cmbSysOptIdleLight.BindProperty(_sourceSysOption, "IdleLight");
                    numSysOptEmergencyLightTime.BindProperty(_sourceSysOption, "EmergencyLightTime");
                }
                else
                {
                    lblDinDonInterval.Visible = nudDinDonInterval.Visible = false;
                    lblSysOptDoubleConfirmTime.Visible = numSysOptDoubleConfirmTime.Visible = false;
                    lblSysOptEmergencyLightTime.Visible = numSysOptEmergencyLightTime.Visible = false;
                }

                // Plutus36L maps each Flag2 box to its suffix plus 32: 2_2 to 34, 2_3 to 35, 2_7
                // to 39 and 2_8 to 40. It also binds energy flag 5, Cenelec flag 6 and the arm
                // volume and input AND time settings.
                if (jbrowser.Plutus36L)
                {
                    this.chkSysOptFlag2_2.BindBooleanProperty(this._sourceSysOption, "SysOptFlag[34]");
                    this.chkSysOptFlag2_3.BindBooleanProperty(this._sourceSysOption, "SysOptFlag[35]");
                    this.chkSysOptFlag2_7.BindBooleanProperty(this._sourceSysOption, "SysOptFlag[39]");
                    this.chkSysOptFlag2_8.BindBooleanProperty(this._sourceSysOption, "SysOptFlag[40]");
                    this.chkSysOptEn5.BindBooleanProperty(this._sourceSysOption, "EnergyOptFlag[5]");
                    this.chkSysOptEn6.BindBooleanProperty(this._sourceSysOption, "Cenelec50131[6]");
                    this.cmbSysOptBuzzerArmVolume.BindProperty(this._sourceSysOption, "BuzzerArmVolume");
                    this.numSysOptInputAndTime.BindProperty(this.numSysOptInputAndTime.TimeInSeconds, this._sourceSysOption, "InputAndTime");
                    this.numSysOptInputAndTime.BindProperty(this.numSysOptInputAndTime.TimeInMinutes, this._sourceSysOption, "InputAndTimeMin");
                    this.chkSysOptFlag5.BindBooleanProperty(this._sourceSysOption, "SysOptFlag[5]");
                }

                // Outside advanced mode, when branches holds no entries, tabPage5 and the scenario
                // tab are removed from the tab control.
                if (!jbrowser.NeedShowAdvancedMode)
                {
                    if (branches.Count == 0)
                    {
                        tabControl1.TabPages.Remove(tabPage5);
                        tabControl1.TabPages.Remove(tpScenario);
                    }
                }
            }
            // Each radio button in the group gets a listener that paints the scenario name label
            // blue while that radio is checked and gray otherwise. The foreach variable is a new
            // variable on each pass, so each delegate reads its own button.
            foreach (Control c in groupBox10.Controls)
            {
                if ( c is ExtendedRadioButton ) CheckedChangingListener.Create( c as ExtendedRadioButton, delegate { lblScenario1Name.ForeColor = (c as ExtendedRadioButton).Checked ? Color.MediumBlue : Color.Gray; } );
            }
            // This colour is computed before the bindings below are added, so it uses the checkbox
            // state at this point. Later changes reach the label only through the listeners.
            lblScenario1Name.ForeColor = chkScenario1Flag1.Checked ? Color.MediumBlue : Color.Gray;
            // Scenario 1 binds to ActualScenario, while scenarios 2 to 4 bind to scenario[1],
            // scenario[2] and scenario[3]. Mode[0] to Mode[3] map to the four flag boxes.
            txtScenario1Name.BindProperty(_scenarioProperties.ActualScenario, "Name");
            chkScenario1Flag1.BindBooleanProperty( _scenarioProperties.ActualScenario, "Mode[0]" );
            chkScenario1Flag2.BindBooleanProperty( _scenarioProperties.ActualScenario, "Mode[1]" );
            chkScenario1Flag3.BindBooleanProperty( _scenarioProperties.ActualScenario, "Mode[2]" );
            chkScenario1Flag4.BindBooleanProperty( _scenarioProperties.ActualScenario, "Mode[3]" );


            foreach (Control c in groupBox9.Controls)
            {
                if ( c is ExtendedRadioButton ) CheckedChangingListener.Create( c as ExtendedRadioButton, delegate { lblScenario2Name.ForeColor = (c as ExtendedRadioButton).Checked ? Color.MediumBlue : Color.Gray; } );
            }
            lblScenario2Name.ForeColor = chkScenario2Flag1.Checked ? Color.MediumBlue : Color.Gray;
            txtScenario2Name.BindProperty( _scenarioProperties.scenario[1], "Name" );
            chkScenario2Flag1.BindBooleanProperty( _scenarioProperties.scenario[1], "Mode[0]" );
            chkScenario2Flag2.BindBooleanProperty( _scenarioProperties.scenario[1], "Mode[1]" );
            chkScenario2Flag3.BindBooleanProperty( _scenarioProperties.scenario[1], "Mode[2]" );
            chkScenario2Flag4.BindBooleanProperty( _scenarioProperties.scenario[1], "Mode[3]" );

            foreach (Control c in groupBox8.Controls)
            {
                if ( c is ExtendedRadioButton ) CheckedChangingListener.Create( c as ExtendedRadioButton, delegate { lblScenario3Name.ForeColor = (c as ExtendedRadioButton).Checked ? Color.MediumBlue : Color.Gray; } );
            }
            lblScenario3Name.ForeColor = chkScenario3Flag1.Checked ? Color.MediumBlue : Color.Gray;
            txtScenario3Name.BindProperty( _scenarioProperties.scenario[2], "Name" );
            chkScenario3Flag1.BindBooleanProperty( _scenarioProperties.scenario[2], "Mode[0]" );
            chkScenario3Flag2.BindBooleanProperty( _scenarioProperties.scenario[2], "Mode[1]" );
            chkScenario3Flag3.BindBooleanProperty( _scenarioProperties.scenario[2], "Mode[2]" );
            chkScenario3Flag4.BindBooleanProperty( _scenarioProperties.scenario[2], "Mode[3]" );

            foreach (Control c in groupBox7.Controls)
            {
                if ( c is ExtendedRadioButton ) CheckedChangingListener.Create( c as ExtendedRadioButton, delegate { lblScenario4Name.ForeColor = (c as ExtendedRadioButton).Checked ? Color.MediumBlue : Color.Gray; } );
            }
            lblScenario4Name.ForeColor = chkScenario4Flag1.Checked ? Color.MediumBlue : Color.Gray;
            txtScenario4Name.BindProperty( _scenarioProperties.scenario[3], "Name" );
            chkScenario4Flag1.BindBooleanProperty( _scenarioProperties.scenario[3], "Mode[0]" );
            chkScenario4Flag2.BindBooleanProperty( _scenarioProperties.scenario[3], "Mode[1]" );
            chkScenario4Flag3.BindBooleanProperty( _scenarioProperties.scenario[3], "Mode[2]" );
            chkScenario4Flag4.BindBooleanProperty( _scenarioProperties.scenario[3], "Mode[3]" );

            // The scenario 2 group (groupBox9) gets a second listener on each radio button, so any
            // change there also runs MaximumScenariosChanged.
            foreach ( Control c in groupBox9.Controls )
            {
                if ( c is ExtendedRadioButton ) CheckedChangingListener.Create( c as ExtendedRadioButton, MaximumScenariosChanged ); 
            }

            // The four MaximumSIC mode bits are bound to the four chkMaxSicFlag boxes.
            chkMaxSicFlag1.BindBooleanProperty( _scenarioProperties.MaximumSIC, "Mode[0]" );
            chkMaxSicFlag2.BindBooleanProperty( _scenarioProperties.MaximumSIC, "Mode[1]" );
            chkMaxSicFlag3.BindBooleanProperty( _scenarioProperties.MaximumSIC, "Mode[2]" );
            chkMaxSicFlag4.BindBooleanProperty( _scenarioProperties.MaximumSIC, "Mode[3]" );

            // The grid always edits the Scenario1 masks, whatever scenario the combo shows. Box
            // chbAnTSk binds bit k-1 of Scenario1AreanTSMask, so chbA3TS2 binds
            // Scenario1Area3TSMask[1].
            chbA1TS1.BindBooleanProperty( _sourceSysOption, "Scenario1Area1TSMask[0]");
            chbA1TS2.BindBooleanProperty( _sourceSysOption, "Scenario1Area1TSMask[1]" );
            chbA1TS3.BindBooleanProperty( _sourceSysOption, "Scenario1Area1TSMask[2]" );
            chbA1TS4.BindBooleanProperty( _sourceSysOption, "Scenario1Area1TSMask[3]" );

            chbA2TS1.BindBooleanProperty( _sourceSysOption, "Scenario1Area2TSMask[0]" );
            chbA2TS2.BindBooleanProperty( _sourceSysOption, "Scenario1Area2TSMask[1]" );
            chbA2TS3.BindBooleanProperty( _sourceSysOption, "Scenario1Area2TSMask[2]" );
            chbA2TS4.BindBooleanProperty( _sourceSysOption, "Scenario1Area2TSMask[3]" );

            chbA3TS1.BindBooleanProperty( _sourceSysOption, "Scenario1Area3TSMask[0]" );
            chbA3TS2.BindBooleanProperty( _sourceSysOption, "Scenario1Area3TSMask[1]" );
            chbA3TS3.BindBooleanProperty( _sourceSysOption, "Scenario1Area3TSMask[2]" );
            chbA3TS4.BindBooleanProperty( _sourceSysOption, "Scenario1Area3TSMask[3]" );

            chbA4TS1.BindBooleanProperty( _sourceSysOption, "Scenario1Area4TSMask[0]" );
            chbA4TS2.BindBooleanProperty( _sourceSysOption, "Scenario1Area4TSMask[1]" );
            chbA4TS3.BindBooleanProperty( _sourceSysOption, "Scenario1Area4TSMask[2]" );
            chbA4TS4.BindBooleanProperty( _sourceSysOption, "Scenario1Area4TSMask[3]" );

        }

        /// <summary>
        /// Builds a new two-item list on each call (ArmDisarmMode and ControlOutput), so the system
        /// and modem combos each get their own source.
        /// </summary>
        private void FillReleModes(ExtendedComboBox cbReleMode)        
        {
            StringItem[] items = new StringItem[]
            {
                new StringItem((int)ReleModes.ArmDisarmMode, Strings.Strings.ArmDisarmMode),
                new StringItem((int)ReleModes.ControlOutput, Strings.Strings.ControlOutput)
            };
            cbReleMode.Source = StringItems.Create(items);
        }



        /// <summary>
        /// Rounds the spinner to whole hours before passing it on. Math.Round on a decimal rounds
        /// half to even, so 2.6 becomes 3 and 2.5 becomes 2.
        /// </summary>
        private void UpDownPeriodicCall_ValueChanged( object sender, EventArgs e )
        {
            numSysOptPeriodicCall.SetExternalValueInHours( Math.Round( numSysOptPeriodicCall.Value ) );
        }

        /// <summary>
        /// A binding conversion handler that acts only when e.Value is a NumericUpDown. It reads a
        /// Value property through reflection and replaces e.Value with the int from sender read as
        /// a ModuleProperty. When the two differ, a DayOfWeek target gets Monday and any other
        /// target gets the value converted to DesiredType.
        /// </summary>
        private void BindingAlarmParameters(object sender, ConvertEventArgs e)
        {
            if (e.Value is NumericUpDown )
            {
                int destValue = (int)e.DesiredType.InvokeMember( "Value", System.Reflection.BindingFlags.GetProperty, null, sender, null );
                e.Value = (int)(sender as ModuleProperty).Get();
                if ((int)e.Value != destValue)
                {
                    if (e.DesiredType == typeof(System.DayOfWeek)) e.Value = DayOfWeek.Monday;
                    else
                    {
                        e.Value = Convert.ChangeType(Convert.ChangeType(e.Value, e.DesiredType), e.DesiredType);
                    }
                }
            }
        }




        /// <summary>
        /// Always true, so the host may call Refresh on this page at any time.
        /// </summary>
        public override bool CanRefresh
        {
            get { return true; }
        }

        /// <summary>
        /// Sends the actual system-option property through Protocol unless CustomRefresh reports
        /// that it handled the refresh. It then rebuilds the scenarios and reloads their properties
        /// along with the zone names of every ZoneTS.
        /// </summary>
        public override void Refresh()
        {
            if (!CustomRefresh())
                Protocol.Send( _sourceSysOption.ActualProperty );

            _scenarioProperties.CreateScenarios();
            _scenarioProperties.ForceLoadProperties();
            foreach (Zone ts in BSSysInfo.ActualInfo.Zones)
            {
                if (ts is ZoneTS) ( ts as ZoneTS ).ZoneNames.ForceLoadProperties();
            }

            // The handler is removed before it is added, and removing one that is not attached
            // does nothing. This keeps a single subscription however often Refresh runs.
            _scenarioProperties.ScenarioChanged -= ScenarioPropertiesChanged;
            _scenarioProperties.ScenarioChanged += ScenarioPropertiesChanged;
            // Runs the handler once by hand with Scenario1, so after a refresh the combo shows the
            // first scenario and the warning flag is set.
            ScenarioPropertiesChanged( this, ScenarioType.Scenario1 );
        }
        /// <summary>
        /// The override has no body, so calling it on this page does nothing.
        /// </summary>
        public override void UpdatePageEnabling()
        {
        }

        /// <summary>
        /// Runs only when the sender becomes checked, and then writes false to SysOptFlag[1]
        /// through a site property and pushes it with Update. Unchecking leaves flag 1 as it is,
        /// and a sender that is not a CheckBox makes chk null.
        /// </summary>
        protected void SysOptionFlag1Changed( object sender, EventArgs e )
        {
            CheckBox chk = sender as CheckBox;

            if (chk.Checked)
            {
                ModuleProperty prop = Site.Properties.Create( "SysOptFlag[1]", typeof( Boolean ) );
                prop.Set( false );
                prop.Update();
            }
        }

        /// <summary>
        /// When the sender becomes checked, writes false to both Cenelec50131[2] and
        /// HilPasswordLevel, each with its own Update. Unchecking changes neither property.
        /// </summary>
        protected void OptionEn50132Changed( object sender, EventArgs e )
        {
            CheckBox chk = sender as CheckBox;

            if (chk.Checked)
            {
                ModuleProperty optionProp = Site.Properties.Create( "Cenelec50131[2]", typeof( Boolean ) );
                optionProp.Set( false );
                optionProp.Update();

                ModuleProperty hilProp = Site.Properties.Create( "HilPasswordLevel", typeof( Boolean ) );
                hilProp.Set( false );
                hilProp.Update();
            }
        }

        /// <summary>
        /// Returns early when no actual scenario exists. Otherwise it sets the warning flag and
        /// checks zone names before touching the combo.
        /// </summary>
        void ScenarioPropertiesChanged( object sender, ScenarioType scenario )
        {
            if (_scenarioProperties.ActualScenario == null) return;
            _showableScenarioWarning = true;
            _scenarioProperties.ActualScenario.CheckZoneNames();

            // Subtracting 1 turns the value from ConvertScenarioTypeIndex into the 0-based combo
            // position. That position follows _scenarioTypes, where Scenario1 is 0 and Scenario4
            // is 3.
            int scenarioIndex = ScenarioSource.ConvertScenarioTypeIndex( scenario ) - 1;
            // Enabling is checked for the scenario before SelectedIndex changes, so any handler on
            // the combo sees the updated state.
            CheckEnabledScenario( scenario );
            this.cmbScenarioType.SelectedIndex = scenarioIndex;
        }

        /// <summary>
        /// Any change to an area checkbox recomputes the scenario's areas from the current checkbox
        /// states.
        /// </summary>
        private void ScenarioAreaFlags_CheckedChanged( object sender, EventArgs e )
        {
            this.SetAreaOfScenarioAccordingToState();
        }

        /// <summary>
        /// Adds the scenario warning next to cmbScenarioType while _showableScenarioWarning is
        /// true. It adds a logging warning only when FullTracing1, FullLog1 and FullAccLog1 are all
        /// off in the browser's option site.
        /// </summary>
        protected override void UpdateWarningsProtected(List<PageYellowWarning> warnings)
        {
            if (_showableScenarioWarning)
            {
                warnings.Add(new PageYellowWarning(Localization.GetString("Warning_Scenario"), this.cmbScenarioType, Color.Orange));
            }
            NJBrowserHercola jbrowser = Browser as NJBrowserHercola;
            BSOption optionSite = jbrowser.BSOptionSite;

            if (!optionSite["FullTracing1"] && !optionSite["FullLog1"] && !optionSite["FullAccLog1"])
            {
                // The message text is filled with the communication description and the save
                // directory. The warning is anchored on tabPage2 at the RF time combo.
                string warning = String.Format(Localization.GetString("Log_TraceNotActive"), Browser.CommunicationDescription, Browser.GetFileSavingDirectory());
                warnings.Add(new PageYellowWarning(warning, tabPage2, cmbSysOptRfTime, Color.Orange));
            }
        }

        // Summary:
        //     Releases the unmanaged resources used by the System.Windows.Forms.Control and
        //     its child controls and optionally releases the managed resources.
        //
        // Parameters:
        //   disposing:
        //     true to release both managed and unmanaged resources; false to release only
        //     unmanaged resources.
        protected override void Dispose( bool disposing )
        {
            // When disposing, records the actual scenario type and removes the ScenarioChanged
            // handler unless that type is Unknown. base.Dispose runs in every case.
            if (disposing)
            {
                _lastScenarioType = _scenarioProperties.ActualScenarioType;
                if (_lastScenarioType != ScenarioType.Unknown) 
                    _scenarioProperties.ScenarioChanged -= ScenarioPropertiesChanged;
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Finds the first checked radio in groupBox9 and compares it with the group's last four
        /// children. Child Count-1 gives MaximumNumber 1 and child Count-4 gives 4. With 5 children
        /// and the radio at index 3, i is 1 and MaximumNumber becomes 2.
        /// </summary>
        void MaximumScenariosChanged( object sender, EventArgs e )
        {
            bool isOneMaximum = false;

            // The foreach casts every child of groupBox9 to ExtendedRadioButton, so any child of
            // another type throws InvalidCastException here.
            foreach ( ExtendedRadioButton radio in groupBox9.Controls )
                if ( radio.Checked )
                {
                    for ( int i = 0; i < 4; ++i ) if ( groupBox9.Controls[groupBox9.Controls.Count - i - 1].Equals( radio ) )
                        {
                            _scenarioProperties.ActualScenario.MaximumNumber = i + 1;
                            isOneMaximum = true;
                        }
                    // Stops after the first checked radio, so at most one radio sets
                    // MaximumNumber.
                    break;
                }
            // MaximumNumber becomes 0 when no radio is checked or when the checked one is not
            // among the last four children.
            if ( !isOneMaximum )
            {
                _scenarioProperties.ActualScenario.MaximumNumber = 0;
            }
        }
    }
}
