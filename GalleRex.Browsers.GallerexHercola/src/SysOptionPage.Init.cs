/*
 * Sets up the system options page of the Hercola browser module: it wires focus-loss handlers,
 * fills combo boxes from the public StringItem arrays declared below, and sets ranges and steps on
 * the numeric editors. Field initializers run before the constructor body, so every array is
 * already built when AddRange reads it. The scenario type and mode arrays are created in the
 * constructor but only reach their combo boxes in InitPage, so InitPage has to run after
 * construction. The relay list is trimmed when the module reports the Hercola version.
 */
namespace GalleRex.Browsers.GallerexHercola
{
    using GalleRex.Browsers.Modules;
    using GalleRex.Localization;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class SysOptionPage : ModulePage, Pages.IAdvancedModePage
    {
        #region Constructors

        public SysOptionPage(BrowserGallerexHercola module)
            : base(module, "SOP_Title", ModuleIcons.ImpostazioniSistema)
        {
            // InitializeComponent creates the controls, so it must come before the handler
            // subscriptions and property settings below, which would otherwise touch controls that
            // do not exist yet.
            InitializeComponent();
            this.txtSysOptCustomUrl.LostFocus += new EventHandler(this.txtSysOptCustomUrl_LostFocus);
            this.txtSysOptConnectServerPort.LostFocus += new EventHandler(this.txtSysOptConnectServerPort_LostFocus);

            pictureBox1.Image = System.Drawing.SystemIcons.Information.ToBitmap();
            pictureBox3.Image = System.Drawing.SystemIcons.Information.ToBitmap();
             // Limits the welcome text the user can type to 16 characters.
             txtSysOptWelcome.MaxLength = 16;
            this.cmbSysOptRfTime.Items.AddRange(this.RfSupervisionTimeItems);

            this.cmbSysOptRele.Items.AddRange(this.ReleSettingItems);
            // On the Hercola version the item keyed SO_ReleFollowOut63 is removed from the combo
            // box only; the ReleSettingItems array keeps all eight entries. If no item has that
            // key, the list stays unchanged.
            if (((BrowserGallerexHercola)this.Module).HercolaVersion == HercolaVersion.Hercola)
            {
                foreach (StringItem item in this.cmbSysOptRele.Items)
                {
                    if (item.Key == "SO_ReleFollowOut63")
                    {
                        this.cmbSysOptRele.Items.Remove(item);
                        // Leaving the loop right after the removal stops the foreach from going on
                        // over a collection that has just been changed.
                        break;
                    }
                }
            }
            this.cmbSysOptIdleLight.Items.AddRange(this.BacklightValueItems);
            this.cmbSysOptLowGsmDelay.Items.AddRange(this.AutomaticLowGsmDelayItems);
            this.cmbSysOptSirenStatus.Items.AddRange(this.SirenStatusItems);
            this.cmbSysOptBuzzerArmVolume.Items.AddRange(this.BuzzerArmVolumeItems);

            // The alarm and tamper editors share the same settings: range 0 to 108, Increment 1
            // and a Step of 5.
            this.numSysOptAlarm.Step = 5; 
            this.numSysOptAlarm.Minimum = 0;
            this.numSysOptAlarm.Maximum = 108;
            this.numSysOptAlarm.Increment = 1;
            this.numSysOptTamper.Step = 5; 
            this.numSysOptTamper.Minimum = 0;
            this.numSysOptTamper.Maximum = 108;
            this.numSysOptTamper.Increment = 1;
            // 30*60 evaluates to 1800. The maximum of 65535 is the largest unsigned 16-bit value.
            this.numSysOptPeriodicCall.Step = 30*60;

            this.numSysOptPeriodicCall.Minimum = 0;
            this.numSysOptPeriodicCall.Maximum = 65535;
            this.numSysOptPeriodicCall.Increment = 1;

            this.numSysOptDoubleConfirmTime.Step = 10;
            this.numSysOptDoubleConfirmTime.Minimum = 0;
            this.numSysOptDoubleConfirmTime.Maximum = 255;
            this.numSysOptDoubleConfirmTime.Increment = 1;
            // TagToShow is given a localization key here, not display text.
            this.numSysOptDoubleConfirmTime.TagToShow = "SOP_DoubleConfirmDisabled";

            this.numSysOptEmergencyLightTime.Minimum = 0;
            this.numSysOptEmergencyLightTime.Maximum = 10;
            this.numSysOptEmergencyLightTime.Increment = 1;
            this.numSysOptEmergencyLightTime.TagToShow = "SOP_EmergencyLightTime";
            // The volume editors start at 1, so zero cannot be entered. Both siren volumes go up
            // to 8 and the buzzer volume up to 4.
            this.numSysOptSirenVolumeIntrusion.Minimum = 1;
            this.numSysOptSirenVolumeIntrusion.Maximum = 8;
            this.numSysOptSirenVolume24h.Minimum = 1;
            this.numSysOptSirenVolume24h.Maximum = 8;
            this.numSysOptBuzzerVolume.Minimum = 1;
            this.numSysOptBuzzerVolume.Maximum = 4;
            this.numSysOptPowerFailure.Step = 60;
            this.numSysOptPowerFailure.Minimum = 0;
            this.numSysOptPowerFailure.Maximum = 255;
            this.numSysOptPowerFailure.Increment = 1;
            // The plant test range accepts 4 to 52 and keeps the control's default increment.
            this.numSysOptPlantTestRange.Minimum = 4;
            this.numSysOptPlantTestRange.Maximum = 52;

            // The input-and-time value cannot go below 3.
            this.numSysOptInputAndTime.Minimum = 3;
            this.numSysOptInputAndTime.Maximum = 255;
            this.numSysOptInputAndTime.Increment = 1;

            this.cmbControlDeviceOnboardKeypad.Items.AddRange(this.OnboardPresentationAreaItems);

            // The days label is read from the string manager once, in the language active at
            // construction.
            this.numSysOptPeriodicCall.DaysUnit=this.StringManager.GetString("GNR_Days");
          
            // Subscribes to the language change event under its existing name, LanguadeIDChanged;
            // the handler is the page's StringManager_LanguadeIDChanged.
            this.StringManager.LanguadeIDChanged += new EventHandler(StringManager_LanguadeIDChanged);
            // Both branches hide chkSysOptFlag0, so the checkbox ends up hidden whatever the
            // version, and the switch changes nothing else.
            switch (((BrowserGallerexHercola)this.Module).HercolaVersion)
            {
                case HercolaVersion.Hercola:
                    {
                        this.chkSysOptFlag0.Visible = false;
                    }
                    break;
                default:
                    {
                        this.chkSysOptFlag0.Visible = false;
                    }
                    break;
            }

            // The three layouts come from the HercolaLocalization string manager and are stored
            // for InitPage, which adds them to cmbSectorPerArea.
            this._scenarioTypes = new List<StringItem>()
            {
                new StringItem(HercolaLocalization.getInstance().StringManager, "cmbA4xS4", ScenarioType.Area4Sector4),
                new StringItem(HercolaLocalization.getInstance().StringManager, "cmbA2xS8", ScenarioType.Area2Sector8),
                new StringItem(HercolaLocalization.getInstance().StringManager, "cmbA1xS16", ScenarioType.Area1Sector16),
            }.ToArray();

            // Panel, area and sector levels, in that order, are kept for cmbScenarioMode and added
            // in InitPage.
            this._scenarioModes = new List<StringItem>()
            {
                new StringItem(HercolaLocalization.getInstance().StringManager, "cmbScenarioPanelLevel", ScenarioModeEnum.PanelLevel),
                new StringItem(HercolaLocalization.getInstance().StringManager, "cmbScenarioAreaLevel", ScenarioModeEnum.AreaLevel),
                new StringItem(HercolaLocalization.getInstance().StringManager, "cmbScenarioSectorLevel", ScenarioModeEnum.SectorLevel),
            }.ToArray();
        }

        #endregion Constructors

        #region Protected Methods

        /// <summary>
        /// Each call replaces ModificationSource with a new ThermostatModuleEditSource built from
        /// this page, the control that triggered the change and tabControl1.
        /// </summary>
        protected override void SetModificationSource(Control sender)
        {
            this.ModificationSource = new ThermostatModuleEditSource(this, sender, this.tabControl1);
        }

        #endregion Protected Methods

        #region Fields

        /// <summary>
        /// The first two entries are localized and carry empty values. The other three pair a
        /// literal display name with a URL text that contains /Lt6 and /Ln6 tokens; nothing in this
        /// file substitutes those tokens or reads this array.
        /// </summary>
        public StringItem[] GpsLinkStringItems = new StringItem[]{
            new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_Service", String.Empty),
            new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_NoService", String.Empty),
            new StringItem("Google Maps", @"http:////maps.google.com//?q=loc:/Lt6,/Ln6&z="),
            new StringItem("Yahoo! Maps", @"http:////maps.yahoo.com//map?#mvt=h&lat=/Lt6&lon=/Ln6&zoom="),
            new StringItem("CloudMade Maps", @"http:////maps.cloudmade.com//?lat=/Lt6&lng=/Ln6&zoom="),
        };

        /// <summary>
        /// Byte values 0, 1 and 2 follow the list order.
        /// </summary>
        public StringItem[] GpsFixItems = new StringItem[]{
            new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_GpsFix2D3D", (Byte)0),
            new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_GpsFixOnly3D", (Byte)1),
            new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_GpsFixAuto", (Byte)2),
        };
        /// <summary>
        /// Two formats, with byte values 0 and 1.
        /// </summary>
        public StringItem[] GpsCoordinatesFormatItems = new StringItem[]{
            new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_GpsDegreesAndMinutes", (Byte)0),
            new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_GpsDegrees", (Byte)1),
        };
        /// <summary>
        /// The combo box shows these in this order, from off through 24 hours. Each item carries an
        /// RfSupervision enum value, not an index.
        /// </summary>
        public StringItem[] RfSupervisionTimeItems = new StringItem[] {
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_RfOff", RfSupervision.RfSupervisionOff),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_Rf30min", RfSupervision.RfSupervision30min),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_Rf90min", RfSupervision.RfSupervision90min),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_Rf3h",RfSupervision.RfSupervision3h),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_Rf12h",RfSupervision.RfSupervision12h),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_Rf24h",RfSupervision.RfSupervision24h),
        };
        /// <summary>
        /// The constructor trims the combo box copy of this list, not this array, so the array
        /// always holds the full set, including FollowProgrammableOut63.
        /// </summary>
        public StringItem[] ReleSettingItems = new StringItem[]
        {
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_ReleOff", ProgrammableRele.Off),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_ReleAlarm", ProgrammableRele.GeneralAlarm),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_ReleTamper", ProgrammableRele.Tamper),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_ReleFollowOut1",ProgrammableRele.FollowProgrammableOut1),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_ReleMaxTemperature",ProgrammableRele.MaxTemperature),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_ReleMinTemperature",ProgrammableRele.MinTemperature),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_ReleThermostat", ProgrammableRele.Thermostat),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_ReleFollowOut63", ProgrammableRele.FollowProgrammableOut63),
        };

        /// <summary>
        /// The values are byte levels listed from medium down to off (60, 20, 0), so the selected
        /// index does not equal the stored value.
        /// </summary>
        public StringItem[] BacklightValueItems = new StringItem[] { 
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_BacklightMedium",(byte)60), 
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_BacklightLow",(byte)20), 
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_BacklightOff",(byte)0),  
        };
        /// <summary>
        /// Each value matches its key counted in hours; for example, SO_LowGsm3d maps to 72 = 3 ×
        /// 24. Off is 0, and manual takes 255, the top byte value.
        /// </summary>
        public StringItem[] AutomaticLowGsmDelayItems = new StringItem[] { 
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_LowGsmOff", (Byte)0), 
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_LowGsm1h",(Byte)1),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_LowGsm3h",(Byte)3),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_LowGsm6h",(Byte)6),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_LowGsm12h",(Byte)12),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_LowGsm1d",(Byte)24),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_LowGsm3d",(Byte)72),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_LowGsm5d",(Byte)120),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_LowGsm10d",(Byte)240),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_LowGsmManual",(Byte)255),
        };
        /// <summary>
        /// Three items map to the SirenStatus binding enum: disabled, enabled 24h and enabled.
        /// </summary>
        public StringItem[] SirenStatusItems = new StringItem[] { 
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_SirenDisabled",GallerexHercola.Bindings.SirenStatus.Disabled), 
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_SirenEnabled24h",GallerexHercola.Bindings.SirenStatus.Enabled24h), 
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_SirenEnabled",GallerexHercola.Bindings.SirenStatus.Enabled), 
        };
        /// <summary>
        /// Arm volume levels 0 to 2, each stored as a byte equal to its position.
        /// </summary>
        public StringItem[] BuzzerArmVolumeItems = new StringItem[] { 
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_BuzzerArmVolume0",(byte)0),
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_BuzzerArmVolume1",(byte)1), 
            new StringItem(HercolaLocalization.getInstance().StringManager,"SO_BuzzerArmVolume2",(byte)2), 
        };

        /// <summary>
        /// The first four labels are literal text, not localized, and each byte value is one less
        /// than its label ("1" maps to 0). The fifth entry is localized and maps to 4.
        /// </summary>
        public StringItem[] OnboardPresentationAreaItems = new StringItem[] {
        new StringItem("1",((byte)0)),
        new StringItem("2", (byte)1),
        new StringItem("3",(byte)2),
        new StringItem("4",(byte)3),
        new StringItem(HercolaLocalization.getInstance().StringManager,"SO_SystemKeypad", (byte)4),


        };

        #endregion Fields

        /// <summary>
        /// Runs the base initialization first, then adds the arrays the constructor built to the
        /// sector-per-area and scenario mode combo boxes.
        /// </summary>
        public override void InitPage()
        {
            base.InitPage();
            this.cmbSectorPerArea.Items.AddRange(this._scenarioTypes);
            this.cmbScenarioMode.Items.AddRange(this._scenarioModes);
        }
    }
}
