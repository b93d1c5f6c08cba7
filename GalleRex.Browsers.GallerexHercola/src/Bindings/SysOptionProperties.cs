/*
 * Exposes the panel's system-option setup bytes as bindable properties. Each property reads or
 * writes a section of the setup data held by the base binding item, converting between raw bytes,
 * bit flags, enums, scaled numbers, localized strings and colors. OnSetupChanged attaches a
 * handler to the sections this class reads. Each handler calls OnNotifyPropertyChanged for the
 * properties computed from that section, so bound controls refresh when the bytes change, and some
 * handlers also raise SystemFlagChanged. An optional second instance built over default data is
 * the reference for checking and restoring the base operation mode. The connection-server setters
 * ask the user before a change that would drop an existing registration, and they signal a
 * declined change by throwing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.GallerexHercola.Pages.CustomControls;
using GalleRex.Localization;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// Binding item over one setup. Almost every property writes straight through to SetupData, so
    /// no local copy has to be kept in sync. The exceptions are ManageConnectRegistration and the
    /// three _chkLast* snapshots of the server choice.
    /// </summary>
    class SysOptionProperties : HercolaBindingItem
    {
        #region Events


        /// <summary>
        /// Raised with empty EventArgs at the end of OnSetupChanged and whenever the SystemFlag,
        /// SystemFlag2 or IpConnectionFlag section reports a change. The null check only skips
        /// raising when nobody has subscribed.
        /// </summary>
        public event EventHandler SystemFlagChanged;

        #endregion

        /// <summary>
        /// Second binding over default setup data. It is created only by the two-argument
        /// constructor, and only when that data is non-null. It is built with the one-argument
        /// constructor, so its own _default stays null. Both accessors of
        /// IsBaseOperationModeCompatible read through it, so that property needs an instance that
        /// was given default data.
        /// </summary>
        SysOptionProperties _default;

        #region Constructor
        /// <summary>
        /// Builds an instance with no default reference, leaving _default null.
        /// </summary>
        public SysOptionProperties(HercolaSetupV8 data) : this(data,null) { }
        public SysOptionProperties(HercolaSetupV8 data, HercolaSetupV8 defaultData )
            :base(data)
        {
            // A null default leaves _default unset, the same result as the one-argument
            // constructor.
            if (defaultData != null)
                _default = new SysOptionProperties(defaultData);
        }
        #endregion



        #region Events



        /// <summary>
        /// Runs when a setup is attached. After the base call it subscribes one handler per listed
        /// section to that section's OnSectionModified event. It then snapshots and announces the
        /// three server-choice properties and raises SystemFlagChanged, so listeners re-read the
        /// flags of the new data.
        /// </summary>
        public override void OnSetupChanged()
        {
            base.OnSetupChanged();
            SetupData.WelcomeMessage.OnSectionModified += new SectionModifiedEventHandler(WelcomeMessage_OnSectionModified);           
            SetupData.RfSupervisor.OnSectionModified += new SectionModifiedEventHandler(RfSupervisor_OnSectionModified);
            SetupData.ReleSetting.OnSectionModified += new SectionModifiedEventHandler(ReleSetting_OnSectionModified);
            SetupData.AlarmTimer.OnSectionModified += new SectionModifiedEventHandler(AlarmTimer_OnSectionModified);
            SetupData.TamperTime.OnSectionModified += new SectionModifiedEventHandler(TamperTime_OnSectionModified);
            SetupData.PowerFailureDelay.OnSectionModified += new SectionModifiedEventHandler(PowerFailureDelay_OnSectionModified);          
            SetupData.SystemFlag.OnSectionModified += new SectionModifiedEventHandler(SystemFlag_OnSectionModified);
            SetupData.InternalSirenAndBuzzerVolume.OnSectionModified += new SectionModifiedEventHandler(InternalSirenAndBuzzerVolume_OnSectionModified);
            SetupData.PlantTestRange.OnSectionModified += new SectionModifiedEventHandler(PlantTestRange_OnSectionModified);
            SetupData.InstallerCode.OnSectionModified += new SectionModifiedEventHandler(InstallerCode_OnSectionModified);
            SetupData.IntegratedPitMode.OnSectionModified += new SectionModifiedEventHandler(IntegratedPitMode_OnSectionModified);
            SetupData.DirectConnectionAddress.OnSectionModified += new SectionModifiedEventHandler(DirectConnectionAddress_OnSectionModified);
            SetupData.PeriodicCall.OnSectionModified += new SectionModifiedEventHandler(PeriodicCall_OnSectionModified);
            SetupData.EN50131Flag.OnSectionModified += new SectionModifiedEventHandler(EN50131Flag_OnSectionModified);
            SetupData.CustomBacklightParameter.OnSectionModified += new SectionModifiedEventHandler(CustomBacklightParameter_OnSectionModified);
            SetupData.AutomaticLowGsmDelay.OnSectionModified += new SectionModifiedEventHandler(AutomaticLowGsmDelay_OnSectionModified);
            SetupData.ExternalBatteryLowLevel.OnSectionModified += new SectionModifiedEventHandler(ExternalBatteryLowLevel_OnSectionModified);
            SetupData.DoubleConfirmTime.OnSectionModified += new SectionModifiedEventHandler(DoubleConfirmTime_OnSectionModified);
            SetupData.EmergencyLightTime.OnSectionModified += new SectionModifiedEventHandler(EmergencyLightTime_OnSectionModified);
            SetupData.InputAndTime.OnSectionModified += new SectionModifiedEventHandler(InputAndTime_OnSectionModified);
            SetupData.BuzzerArmVolume.OnSectionModified += new SectionModifiedEventHandler(BuzzerArmVolume_OnSectionModified);
            SetupData.SystemFlag2.OnSectionModified += new SectionModifiedEventHandler(SystemFlag2_OnSectionModified);
            SetupData.ExternalBatteryLowLevel2.OnSectionModified += new SectionModifiedEventHandler(ExternalBatteryLowLevel2_OnSectionModified);
            SetupData.KeypadPresentationArea.OnSectionModified += new SectionModifiedEventHandler(KeypadPresentationArea_OnSectionModified);
            SetupData.ConnectAccountName.OnSectionModified += new SectionModifiedEventHandler(ConnectAccountName_OnSectionModified);
            SetupData.GprsApn.OnSectionModified += new SectionModifiedEventHandler(GprsApn_OnSectionModified);
            SetupData.ConnectServerAddress.OnSectionModified += new SectionModifiedEventHandler(ConnectServerAddress_OnSectionModified);
            SetupData.ConnectServerPort.OnSectionModified += new SectionModifiedEventHandler(ConnectServerPort_OnSectionModified);
            SetupData.IpConnectionFlag.OnSectionModified += new SectionModifiedEventHandler(IpConnectionFlag_OnSectionModified);
            // PeriodicCall2 shares the PeriodicCall handler because its byte is the high half of
            // the single 16-bit PeriodicCall property.
            SetupData.PeriodicCall2.OnSectionModified += new SectionModifiedEventHandler(PeriodicCall_OnSectionModified);
            SetupData.ScenarioMode.OnSectionModified += new SectionModifiedEventHandler(ScenarioMode_OnSectionModified);
            SetupData.UrlMobileGallerex.OnSectionModified += new SectionModifiedEventHandler(UrlMobileGallerex_OnSectionModified);
            // Takes the _chkLast* snapshots that the DefaultServer, CustomUrl and ServerStaticIP
            // setters restore when the user declines a change.
            RefreshEConnectParameters();
            // Raised once, after every handler above is attached and the server choice is
            // refreshed.
            if (SystemFlagChanged != null)
                SystemFlagChanged(this, new EventArgs());
        }
        
        /// <summary>
        /// Records which of the three mutually exclusive server choices is selected and notifies
        /// bindings of all three. The setters of those properties call it after each change and
        /// after each declined change, so the snapshot and the UI follow the stored bits.
        /// </summary>
        public void RefreshEConnectParameters()
        {
            // Reads the computed getters, so each snapshot reflects the DNS and custom-URL bits as
            // stored at this moment.
            _chkLastDefaultServer = DefaultServer;
            _chkLastCustomUrl = CustomUrl;
            _chkLastServerIP = ServerStaticIP;
            OnNotifyPropertyChanged("DefaultServer");
            OnNotifyPropertyChanged("CustomUrl");
            OnNotifyPropertyChanged("ServerStaticIP");
        }



        /// <summary>
        /// Each section handler ignores its section, offset and length arguments and only notifies
        /// the property names computed from that section.
        /// </summary>
        void UrlMobileGallerex_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("UrlMobileGallerex");
        }

        void ScenarioMode_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("ScenarioMode");
        }

        /// <summary>
        /// IpConnectionFlag holds the registration, GPRS, DNS and custom-URL bits, so every
        /// property computed from them is notified. That includes the three server-choice
        /// properties and the account name and color that depend on the registration bit.
        /// SystemFlagChanged is raised after the notifications here.
        /// </summary>
        void IpConnectionFlag_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("GallerexConnectRegistered");
            OnNotifyPropertyChanged("ConnectAccountName");
            OnNotifyPropertyChanged("ConnectAccountColor");
            OnNotifyPropertyChanged("EnableGprsToGallerexConnect");
            OnNotifyPropertyChanged("EnableGprsToGallerexConnectEnabled");
            OnNotifyPropertyChanged("DisableDnsForGallerexConnect");
            OnNotifyPropertyChanged("EnableCustomMobileGallerexURL");
            OnNotifyPropertyChanged("DefaultServer");
            OnNotifyPropertyChanged("CustomUrl");
            OnNotifyPropertyChanged("ServerStaticIP");
            if (SystemFlagChanged != null)
                SystemFlagChanged(this, new EventArgs());
        }


        void ConnectServerPort_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("ConnectServerPort");
        }

        void ConnectServerAddress_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("ConnectServerAddress");
        }

        void GprsApn_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("GprsApn");
        }

        /// <summary>
        /// The account text is formatted from this section, and the text and the color both depend
        /// on the registration state, so both are refreshed together.
        /// </summary>
        void ConnectAccountName_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("ConnectAccountName");
            OnNotifyPropertyChanged("ConnectAccountColor");
        }

        void KeypadPresentationArea_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("KeypadPresentationArea");
        }

        /// <summary>
        /// The second battery byte has no property of its own. It is the overflow part of
        /// ExternalBatteryLowLevel, so that combined value is what gets notified.
        /// </summary>
        void ExternalBatteryLowLevel2_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("ExternalBatteryLowLevel");
        }

        /// <summary>
        /// Here SystemFlagChanged is raised before the per-flag notifications, while the
        /// IpConnectionFlag handler raises it after them.
        /// </summary>
        void SystemFlag2_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            if (SystemFlagChanged!=null)
                SystemFlagChanged(this, new EventArgs());
            OnNotifyPropertyChanged("EnableFastArming");
            OnNotifyPropertyChanged("DisableEchoOnRadioSirens");
            OnNotifyPropertyChanged("FastArmPressingSectorKeyTwice");
            OnNotifyPropertyChanged("DisableInputTimeOnBuzzer");
            OnNotifyPropertyChanged("SingleDinDon");
            OnNotifyPropertyChanged("CancelAutoExclusionAtZoneReset");
            OnNotifyPropertyChanged("ShowOnLCDForActiveScenario");
            OnNotifyPropertyChanged("DisableAutoexclusionOnAnomaly");
            OnNotifyPropertyChanged("EnableGPRSInRoaming");
            OnNotifyPropertyChanged("DisableGreenLedForNotIntrusionAlarm");
            OnNotifyPropertyChanged("ExcludingTamper");
        }

        void BuzzerArmVolume_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("BuzzerArmVolume");
        }

        void InputAndTime_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("InputAndTime");
        }

        void EmergencyLightTime_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("EmergencyLightTime");
        }

        void DoubleConfirmTime_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("DoubleConfirmTime");
        }

        void ExternalBatteryLowLevel_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("ExternalBatteryLowLevel");
        }

        void AutomaticLowGsmDelay_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("AutomaticLowGsmDelay");
        }

        /// <summary>
        /// Both backlight byte values live in the one CustomBacklightParameter section, indexed by
        /// SelectBacklightParameter, so a change to either notifies both.
        /// </summary>
        void CustomBacklightParameter_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("CustomBacklightSliderValue");
            OnNotifyPropertyChanged("CustomBacklightIdleValue");
        }

        /// <summary>
        /// Notifies the properties backed by bits of the EN50131Flag section.
        /// </summary>
        void EN50131Flag_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("EnableArmingStopping");
            OnNotifyPropertyChanged("EnableGeneralAlarmIfPlantArmed");
            OnNotifyPropertyChanged("LimitHistoryEventNumber");
            OnNotifyPropertyChanged("ProtectVisualization");
            OnNotifyPropertyChanged("ExceededLoginAttempts");
            OnNotifyPropertyChanged("DialerDelayOnPrealarm");
            OnNotifyPropertyChanged("DetectI66Tamper");
        }

        void PeriodicCall_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("PeriodicCall");
        }

        void DirectConnectionAddress_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("DirectConnectionAddress");
        }

        void IntegratedPitMode_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("IntegratedPitMode");
        }

        void InstallerCode_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("InstallerCode");
        }

        void PlantTestRange_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("PlantTestRange");
        }

        /// <summary>
        /// The three volumes share one section, so a change to any of them notifies all three.
        /// </summary>
        void InternalSirenAndBuzzerVolume_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("SirenVolumeIntrusion");
            OnNotifyPropertyChanged("SirenVolume24h");
            OnNotifyPropertyChanged("BuzzerVolume");
        }

        /// <summary>
        /// Besides the plain flag properties, ReleMode and SirenStatus are notified because they
        /// are computed from bits of this section. ReleMode reads InvertProgrammableRele, and
        /// SirenStatus combines InternalSirenDisabled and SirenEnabled24h.
        /// </summary>
        void SystemFlag_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            if (SystemFlagChanged != null)
                SystemFlagChanged(this, new EventArgs());

            OnNotifyPropertyChanged("DisableKeypadTamper");
            OnNotifyPropertyChanged("ResetPeriodicCallTime");
            OnNotifyPropertyChanged("BlockDialerAtShutdown");
            OnNotifyPropertyChanged("SilenceKeyboard");
            OnNotifyPropertyChanged("RepeatTamperOnGeneralAlarm");
            OnNotifyPropertyChanged("DisablePhoneNumberEdit");

            OnNotifyPropertyChanged("InternalSirenDisabled");
            OnNotifyPropertyChanged("SupervisedSiren");

            OnNotifyPropertyChanged("AntiscrambleKeyboard");

            OnNotifyPropertyChanged("DetectRfInterference");

            OnNotifyPropertyChanged("InvertProgrammableRele");
            OnNotifyPropertyChanged("CustomBacklightEnabled");
            OnNotifyPropertyChanged("InvertSendLogic");
            OnNotifyPropertyChanged("SendAllInsDisinsArea");
            OnNotifyPropertyChanged("PanicOnSiren");
            OnNotifyPropertyChanged("FireGasFloodingOnSiren");
            OnNotifyPropertyChanged("YellowLedOffIfNoAnomalies");
            OnNotifyPropertyChanged("AntiscrambleOnTamper");
            OnNotifyPropertyChanged("RfInterferenceOnTamper");
            OnNotifyPropertyChanged("KeyOffForInactivity");
            OnNotifyPropertyChanged("ArmLedOffForInactivity");
            OnNotifyPropertyChanged("EnablePhysicalOut");

            OnNotifyPropertyChanged("SirenEnabled24h");
            OnNotifyPropertyChanged("EcoArmAndDisarmOnSiren");
            OnNotifyPropertyChanged("ReleMode");

            OnNotifyPropertyChanged("SirenStatus");
        }

        void PowerFailureDelay_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("PowerFailureDelay");
        }

        void TamperTime_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("TamperTime");
        }

        void AlarmTimer_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("AlarmTimer");
        }

        /// <summary>
        /// ReleMode is computed from ReleSetting, so it is notified with it; the SystemFlag handler
        /// covers ReleMode's other input.
        /// </summary>
        void ReleSetting_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("ReleSetting");
            OnNotifyPropertyChanged("ReleMode");
        }

        /// <summary>
        /// The section is exposed under the property name RfSupervisionTime, so that is the name
        /// notified.
        /// </summary>
        void RfSupervisor_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("RfSupervisionTime");
        }

        void WelcomeMessage_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("WelcomeMessage");
        }
        #endregion




        /// <summary>
        /// When true, the next change to ConnectServerPort or UrlMobileGallerex goes through
        /// ShowManageConnectRegistration. Those setters reset it to false after asking once, and
        /// UrlMobileGallerex also resets it when the stored URL is empty. ConnectServerAddress and
        /// the server-choice setters ask whatever this flag holds.
        /// </summary>
        public bool ManageConnectRegistration { get; set; }

        /// <summary>
        /// Returns false without asking when the panel is not registered. When it is registered, it
        /// shows a Yes/No warning. Yes returns true, telling the caller to clear the registration
        /// after writing. No throws a plain Exception so the caller's change is abandoned. Callers
        /// either let that exception escape before writing, or catch it to reselect the previous
        /// choice.
        /// </summary>
        public bool ShowManageConnectRegistration()
        {
            if (GallerexConnectRegistered)
            {
                // The localized warning text is fetched with Environment.NewLine passed as an
                // argument.
                string message = HercolaLocalization.getInstance().StringManager.GetString
                                    ("SOP_ManageEConnectRegistration",Environment.NewLine);

                DialogResult mBoxRes = MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (mBoxRes == DialogResult.Yes)
                    return true;
                else
                    throw new Exception();
            }
            else
                return false;
           

        }

        #region Base And Complete Operationmode Properties
        /// <summary>
        /// True only when the setup uses the Area8Sector1 layout and every option checked below
        /// equals the value in _default; the first mismatch returns false. Setting true forces that
        /// layout and copies the same options from _default. Setting false does nothing.
        /// </summary>
        public override bool IsBaseOperationModeCompatible
        {
            get
            {
                #region Create Full Operation Mode Properties Compatibility
                // The layout is read from the underlying HercolaSetupDataV8, which this cast
                // requires Setup.Setup to be.
                if (((HercolaSetupDataV8)base.Setup.Setup).SectorPerAreaType != ScenarioType.Area8Sector1)
                    return false;
                // Comparisons go through the public properties, so the computed values are what
                // get compared: the summed battery level, the 16-bit PeriodicCall, and the area
                // that the KeypadPresentationArea getter may correct and write back.
                if (KeypadPresentationArea != _default.KeypadPresentationArea)
                    return false;
                if (DirectConnectionAddress != _default.DirectConnectionAddress)
                    return false;
                if (ExternalBatteryLowLevel != _default.ExternalBatteryLowLevel)
                    return false;
                if (ResetPeriodicCallTime != _default.ResetPeriodicCallTime)
                    return false;
                if (AntiscrambleKeyboard != _default.AntiscrambleKeyboard)
                    return false;
                if (ExcludingTamper != _default.ExcludingTamper)
                    return false;
                if (InvertSendLogic != _default.InvertSendLogic)
                    return false;
                if (SendAllInsDisinsArea != _default.SendAllInsDisinsArea)
                    return false;
                if (AntiscrambleOnTamper != _default.AntiscrambleOnTamper)
                    return false;
                if (DisablePhoneNumberEdit != _default.DisablePhoneNumberEdit)
                    return false;
                if (CancelAutoExclusionAtZoneReset != _default.CancelAutoExclusionAtZoneReset)
                    return false;
                if (DisableGreenLedForNotIntrusionAlarm != _default.DisableGreenLedForNotIntrusionAlarm)
                    return false;
                if (ProtectVisualization != _default.ProtectVisualization)
                    return false;
                if (EnableArmingStopping != _default.EnableArmingStopping)
                    return false;
                if (LimitHistoryEventNumber != _default.LimitHistoryEventNumber)
                    return false;
                if (DialerDelayOnPrealarm != _default.DialerDelayOnPrealarm)
                    return false;
                if (DetectI66Tamper != _default.DetectI66Tamper)
                    return false;
                if (KeyOffForInactivity != _default.KeyOffForInactivity)
                    return false;
                if (ArmLedOffForInactivity != _default.ArmLedOffForInactivity)
                    return false;
                if (IntegratedPitMode != _default.IntegratedPitMode)
                    return false;
                if (AutomaticLowGsmDelay != _default.AutomaticLowGsmDelay)
                    return false;
                if (PeriodicCall != _default.PeriodicCall)
                    return false;
                if (EmergencyLightTime != _default.EmergencyLightTime)
                    return false;
                if (InputAndTime != _default.InputAndTime)
                    return false;
                if (DoubleConfirmTime != _default.DoubleConfirmTime)
                    return false;
                if (EcoArmAndDisarmOnSiren != _default.EcoArmAndDisarmOnSiren)
                    return false;
                if (DisableEchoOnRadioSirens != _default.DisableEchoOnRadioSirens)
                    return false;
                if (ShowOnLCDForActiveScenario != _default.ShowOnLCDForActiveScenario)
                    return false; 
                if (ScenarioMode != _default.ScenarioMode)
                    return false;
                #endregion
                return true;

            }
            set
            {
                #region Set Full Operation Mode
                // False is ignored, so the current values stay in place.
                if (!value)
                    return;

                ((ElementSection<byte>)((HercolaSetupDataV8)base.Setup.Setup).SectorPerArea).Value = (byte)ScenarioType.Area8Sector1;
                // The sector layout is written directly before these copies. Each copy goes
                // through the property setter, so that setter's side effects apply in the order
                // listed.
                KeypadPresentationArea = _default.KeypadPresentationArea;
                DirectConnectionAddress = _default.DirectConnectionAddress;
                // The battery setter throws for a default above 0 and below 9.0 volts. In that
                // case the assignments after this one do not run.
                ExternalBatteryLowLevel = _default.ExternalBatteryLowLevel;
                ResetPeriodicCallTime = _default.ResetPeriodicCallTime;
                AntiscrambleKeyboard = _default.AntiscrambleKeyboard;
                ExcludingTamper = _default.ExcludingTamper;
                InvertSendLogic = _default.InvertSendLogic;
                SendAllInsDisinsArea = _default.SendAllInsDisinsArea;
                // AntiscrambleKeyboard was copied first, and a false value there also cleared this
                // flag. Copying true here sets AntiscrambleKeyboard again, so after both copies
                // OnTamper never stays on with the keyboard flag off.
                AntiscrambleOnTamper = _default.AntiscrambleOnTamper;
                DisablePhoneNumberEdit = _default.DisablePhoneNumberEdit;
                CancelAutoExclusionAtZoneReset = _default.CancelAutoExclusionAtZoneReset;
                DisableGreenLedForNotIntrusionAlarm = _default.DisableGreenLedForNotIntrusionAlarm;
                ProtectVisualization = _default.ProtectVisualization;
                EnableArmingStopping = _default.EnableArmingStopping;
                LimitHistoryEventNumber = _default.LimitHistoryEventNumber;
                DialerDelayOnPrealarm = _default.DialerDelayOnPrealarm;
                DetectI66Tamper = _default.DetectI66Tamper;
                KeyOffForInactivity = _default.KeyOffForInactivity;
                ArmLedOffForInactivity = _default.ArmLedOffForInactivity;
                IntegratedPitMode = _default.IntegratedPitMode;
                AutomaticLowGsmDelay = _default.AutomaticLowGsmDelay;
                // Copies both periodic-call bytes at once through the 16-bit property.
                PeriodicCall = _default.PeriodicCall;
                EmergencyLightTime = _default.EmergencyLightTime;
                InputAndTime = _default.InputAndTime;
                DoubleConfirmTime = _default.DoubleConfirmTime;
                EcoArmAndDisarmOnSiren = _default.EcoArmAndDisarmOnSiren;
                DisableEchoOnRadioSirens = _default.DisableEchoOnRadioSirens;
                ShowOnLCDForActiveScenario = _default.ShowOnLCDForActiveScenario;
                ScenarioMode = _default.ScenarioMode;
                #endregion
            }
        }

        /// <summary>
        /// Enum view of one byte. The casts in both directions do not check that the byte is a
        /// defined ScenarioModeEnum member.
        /// </summary>
        public ScenarioModeEnum ScenarioMode
        {
            get
            {
                return (ScenarioModeEnum)SetupData.ScenarioMode.Value;
            }
            set
            {
                SetupData.ScenarioMode.Value = (Byte)value;
            }
        }
        public byte AutomaticLowGsmDelay
        {
            get
            {
                return base.SetupData.AutomaticLowGsmDelay.Value;
            }
            set
            {
                base.SetupData.AutomaticLowGsmDelay.Value = value;
            }
        }
        /// <summary>
        /// Battery threshold in volts, stored in tenths of a volt across two bytes that the getter
        /// adds. The first byte holds up to 150 (15.0 V) and the second holds the excess. Example:
        /// bytes 150 and 15 read back as (150 + 15) / 10 = 16.5.
        /// </summary>
        public decimal ExternalBatteryLowLevel
        {
            get
            {
                return (((decimal)SetupData.ExternalBatteryLowLevel.Value + (decimal)SetupData.ExternalBatteryLowLevel2.Value)) / 10;
            }
            // Writes both bytes and throws for positive values under 9.0 V. Zero and values up to
            // 15.0 are stored as value*10 in the first byte, with further decimals truncated:
            // 12.34 becomes 123 and reads back as 12.3. Larger values fill the first byte with 150
            // and put the rest in the second, so 16.5 gives 150 and 15.
            set
            {
                //---8.0.16---inizio modifiche richieste da bug 63618
                if (value > 0 && value*10 < 45)
                {
                    // Below 4.5 V the level is replaced by 90 (read back as 9.0) before the
                    // exception, so the data already holds 9.0 when the caller sees the error.
                    base.SetupData.ExternalBatteryLowLevel.Value = 0x5A; //9Volt 
                    base.SetupData.ExternalBatteryLowLevel2.Value = 0;

                    throw new Exception();
                }
                //---8.0.19 in Alkaline voltage non e' una battery low
                if (value > 0 && value * 10 < 90)
                {
                    // From 4.5 V up to, but not including, 9.0 V the stored level becomes 0 before
                    // throwing. Exactly 4.5 lands here because the first test is strict (45 < 45
                    // is false).
                    base.SetupData.ExternalBatteryLowLevel.Value = 0; //0Volt=NODELAY 
                    base.SetupData.ExternalBatteryLowLevel2.Value = 0;

                    throw new Exception();
                }
                else if (value*10 <= 150)
                {
                    // Zero also reaches this branch, since both earlier tests need value > 0. A
                    // negative value fails the decimal-to-byte conversion with an
                    // OverflowException.
                    base.SetupData.ExternalBatteryLowLevel.Value = (byte)(value*10); 
                    base.SetupData.ExternalBatteryLowLevel2.Value = 0;
                }
                else
                {
                    base.SetupData.ExternalBatteryLowLevel.Value = 0x96; //15Volt
                    // The excess must fit in a byte. Above 40.5 V the difference exceeds 255 and
                    // the conversion throws OverflowException, after the first byte has already
                    // been set to 150.
                    base.SetupData.ExternalBatteryLowLevel2.Value = (byte)((value * 10) - 150);
                }
            }
             //---8.0.19-fine modifiche
        }
        public String WelcomeMessage
        {
            get
            {
                return SetupData.WelcomeMessage.Value;
            }
            set
            {
                SetupData.WelcomeMessage.Value = value;
            }
        }
        /// <summary>
        /// A 16-bit value split across two one-byte sections: PeriodicCall holds the low byte and
        /// PeriodicCall2 the high byte. Example: 300 (0x012C) is stored as 0x2C and 0x01 and read
        /// back as (1 &lt;&lt; 8) + 44 = 300.
        /// </summary>
        public UInt16 PeriodicCall
        {
            get
            {
                return (ushort)((SetupData.PeriodicCall2.Value << 8) + SetupData.PeriodicCall.Value);
            }
            set
            {
                SetupData.PeriodicCall.Value = (byte)(value & 0xff);
                SetupData.PeriodicCall2.Value = (byte)((value & 0xff00) >> 8);
            }
        }
        public RfSupervision RfSupervisionTime
        {
            get
            {
                return (RfSupervision)SetupData.RfSupervisor.Value;
            }
            set
            {
                SetupData.RfSupervisor.Value = (byte)value;
            }
        }
        public ProgrammableRele ReleSetting
        {
            get
            {
                return (ProgrammableRele)SetupData.ReleSetting.Value;
            }
            set
            {
                SetupData.ReleSetting.Value = (byte)value;
            }
        }
        /// <summary>
        /// Read-only localized text chosen from ReleSetting and InvertProgrammableRele. NotActive
        /// gives the same text whatever the inversion bit holds.
        /// </summary>
        public string ReleMode
        {
            get
            {
                if (ReleSetting == ProgrammableRele.NotActive)
                    return new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_ReleNotActive").Text;
                else if(!InvertProgrammableRele)
                {
                    // Not inverted: FollowProgrammableOut1 and FollowProgrammableOut63 get their
                    // own On texts, Thermostat gets the Off text, and any other setting gets the
                    // plain On text.
                    if (ReleSetting == ProgrammableRele.FollowProgrammableOut1)
                        return new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_ReleOn2").Text;
                    else if (ReleSetting == ProgrammableRele.FollowProgrammableOut63)
                        return new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_ReleOn63").Text;
                    else if (ReleSetting == ProgrammableRele.Thermostat)
                        return new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_ReleOff").Text;
                    else
                        return new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_ReleOn").Text;
                }
                else
                {
                    // Inverted: each case swaps On and Off relative to the branch above, so
                    // Thermostat gets the On text and the remaining settings the matching Off
                    // texts.
                    if (ReleSetting == ProgrammableRele.FollowProgrammableOut1)
                        return new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_ReleOff2").Text;
                    else if (ReleSetting == ProgrammableRele.FollowProgrammableOut63)
                        return new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_ReleOff63").Text;
                    else if (ReleSetting == ProgrammableRele.Thermostat)
                        return new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_ReleOn").Text;
                    else
                        return new StringItem(HercolaLocalization.getInstance().StringManager, "SOP_ReleOff").Text; 
                }
            }
        }
        /// <summary>
        /// Plain byte sections such as this one pass the value through unchanged; no range check is
        /// made here.
        /// </summary>
        public byte AlarmTimer
        {
            get
            {
                return SetupData.AlarmTimer.Value;
            }
            set
            {
                SetupData.AlarmTimer.Value = value;
            }
        }
        public byte TamperTime
        {
            get
            {
                return SetupData.TamperTime.Value;
            }
            set
            {
                SetupData.TamperTime.Value = value;
            }
        }
        /// <summary>
        /// The section stores volumes zero-based and the property exposes them one-based: a stored
        /// 0 reads as 1, and setting 5 stores 4. SirenVolume24H and BuzzerVolume use the same
        /// offset.
        /// </summary>
        public byte SirenVolumeIntrusion
        {
            get
            {
                return (byte)(SetupData.InternalSirenAndBuzzerVolume.SirenVolumeIntrusion + 1);
            }
            set
            {
                SetupData.InternalSirenAndBuzzerVolume.SirenVolumeIntrusion = (byte)(value - 1);
            }
        }
        public byte SirenVolume24H
        {
            get
            {
                return (byte)(SetupData.InternalSirenAndBuzzerVolume.SirenVolume24H + 1);
            }
            set
            {
                SetupData.InternalSirenAndBuzzerVolume.SirenVolume24H = (byte)(value - 1);
            }
        }
        public byte BuzzerVolume
        {
            get
            {
                return (byte)(SetupData.InternalSirenAndBuzzerVolume.BuzzerVolume + 1);
            }
            set
            {
                SetupData.InternalSirenAndBuzzerVolume.BuzzerVolume = (byte)(value - 1);
            }
        }
        public byte PlantTestRange
        {
            get
            {
                return SetupData.PlantTestRange.Value;
            }
            set
            {
                SetupData.PlantTestRange.Value = value;
            }
        }
        public byte PowerFailureDelay
        {
            get
            {
                return SetupData.PowerFailureDelay.Value;
            }
            set
            {
                SetupData.PowerFailureDelay.Value = value;
            }
        }
        /// <summary>
        /// Each system flag property maps to one bit of the SystemFlag section, addressed through
        /// the section's indexer with a SystemFlag member.
        /// </summary>
        public Boolean DisableKeypadTamper
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.DisableKeypadTamper];
            }

            set
            {
                SetupData.SystemFlag[SystemFlag.DisableKeypadTamper] = value;
            }
        }
        public Boolean ResetPeriodicCallTime
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.ResetPeriodicCallTime];
            }

            set
            {
                SetupData.SystemFlag[SystemFlag.ResetPeriodicCallTime] = value;
            }
        }
        public Boolean BlockDialerAtShutdown
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.BlockDialerAtShutdown];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.BlockDialerAtShutdown] = value;
            }
        }
        public Boolean SilenceKeyboard
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.SilenceKeyboard];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.SilenceKeyboard] = value;
            }
        }
        public Boolean RepeatTamperOnGeneralAlarm
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.RepeatTamperOnGeneralAlarm];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.RepeatTamperOnGeneralAlarm] = value;
            }
        }
        public Boolean DisablePhoneNumberEdit
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.DisablePhoneNumberEdit];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.DisablePhoneNumberEdit] = value;
            }
        }
        /// <summary>
        /// Three-state view over two SystemFlag bits. On read, a cleared InternalSirenDisabled
        /// gives Enabled whatever SirenEnabled24h holds; otherwise SirenEnabled24h picks Enabled24h
        /// or Disabled. On write, Enabled clears both bits, Enabled24h sets both, and any other
        /// value sets only InternalSirenDisabled.
        /// </summary>
        public SirenStatus SirenStatus
        {
            get
            {
                if (InternalSirenDisabled)
                {
                    if (SirenEnabled24h)
                        return SirenStatus.Enabled24h;
                    else
                        return SirenStatus.Disabled;
                }
                else
                    return SirenStatus.Enabled; 
            }
            set
            {
                if (value == SirenStatus.Enabled)
                {
                    InternalSirenDisabled = false;
                    SirenEnabled24h = false;
                }
                else if (value == SirenStatus.Enabled24h)
                {
                    InternalSirenDisabled = true;
                    SirenEnabled24h = true;
                }
                else
                {
                    InternalSirenDisabled = true;
                    SirenEnabled24h = false;
                }
            }
        }
        public Boolean InternalSirenDisabled
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.InternalSirenDisabled];
            }

            set
            {
                SetupData.SystemFlag[SystemFlag.InternalSirenDisabled] = value;
            }
        }
        public Boolean SirenEnabled24h
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.SirenEnabled24h];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.SirenEnabled24h] = value;
            }
        }
        public Boolean SupervisedSiren
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.SupervisedSiren];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.SupervisedSiren] = value;
            }
        }
        /// <summary>
        /// Clearing this flag also clears AntiscrambleOnTamper. That flag's setter sets this one
        /// when turned on, so through these two setters the tamper option never stays on while this
        /// one is off.
        /// </summary>
        public Boolean AntiscrambleKeyboard
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.AntiscrambleKeyboard];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.AntiscrambleKeyboard] = value;
                if (!value)
                    SetupData.SystemFlag[SystemFlag.AntiscrambleOnTamper] = value;
            }
        }
        public Boolean DetectRfInterference
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.DetectRfInterference];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.DetectRfInterference] = value;
            }
        }
        public Boolean InvertProgrammableRele
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.InvertProgrammableRele];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.InvertProgrammableRele] = value;
            }
        }
        public Boolean CustomBacklightEnabled
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.CustomBacklightEnabled];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.CustomBacklightEnabled] = value;
            }
        }
        public Boolean EcoArmAndDisarmOnSiren
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.EcoArmAndDisarmOnSiren];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.EcoArmAndDisarmOnSiren] = value;
            }
        }
        public Boolean InvertSendLogic
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.InvertSendLogic];
            }

            set
            {
                SetupData.SystemFlag[SystemFlag.InvertSendLogic] = value;
            }
        }
        public Boolean SendAllInsDisinsArea
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.SendAllInsDisinsArea];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.SendAllInsDisinsArea] = value;
            }
        }
        public Boolean PanicOnSiren
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.PanicOnSiren];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.PanicOnSiren] = value;
            }
        }
        public Boolean FireGasFloodingOnSiren
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.FireGasFloodingOnSiren];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.FireGasFloodingOnSiren] = value;
            }
        }
        public Boolean YellowLedOffIfNoAnomalies
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.YellowLedOffIfNoAnomalies];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.YellowLedOffIfNoAnomalies] = value;
            }
        }
        /// <summary>
        /// Turning this on also turns on AntiscrambleKeyboard; turning it off leaves
        /// AntiscrambleKeyboard as it is.
        /// </summary>
        public Boolean AntiscrambleOnTamper
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.AntiscrambleOnTamper];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.AntiscrambleOnTamper] = value;
                if (value)
                    SetupData.SystemFlag[SystemFlag.AntiscrambleKeyboard] = value;
            }
        }
        public Boolean RfInterferenceOnTamper
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.RfInterferenceOnTamper];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.RfInterferenceOnTamper] = value;
            }
        }
        public Boolean KeyOffForInactivity
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.KeyOffForInactivity];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.KeyOffForInactivity] = value;
            }
        }
        public Boolean ArmLedOffForInactivity
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.ArmLedOffForInactivity];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.ArmLedOffForInactivity] = value;
            }
        }
        public Boolean EnablePhysicalOut
        {
            get
            {
                return SetupData.SystemFlag[SystemFlag.EnablePhysicalOut];
            }
            set
            {
                SetupData.SystemFlag[SystemFlag.EnablePhysicalOut] = value;
            }
        }
        /// <summary>
        /// Raw byte array passed to and from the section. No length or content check is made here.
        /// </summary>
        public Byte[] InstallerCode
        {
            get
            {
                return SetupData.InstallerCode.Value;
            }
            set
            {
                SetupData.InstallerCode.Value = value;
            }
        }
        public PitMode IntegratedPitMode
        {
            get
            {
                return (PitMode)SetupData.IntegratedPitMode.Value;
            }
            set
            {
                SetupData.IntegratedPitMode.Value = (byte)value;
            }
        }
        public UInt16 DirectConnectionAddress
        {
            get
            {
                return SetupData.DirectConnectionAddress.Value;
            }
            set
            {
                SetupData.DirectConnectionAddress.Value = value;
            }
        }
        /// <summary>
        /// EN50131 options are single bits of the EN50131Flag section, read and written through its
        /// indexer like the SystemFlag properties.
        /// </summary>
        public Boolean EnableArmingStopping
        {
            get
            {
                return SetupData.EN50131Flag[EN50131Flag.EnableArmingStopping];
            }
            set
            {
                SetupData.EN50131Flag[EN50131Flag.EnableArmingStopping] = value;
            }
        }
        public Boolean EnableGeneralAlarmIfPlantArmed
        {
            get
            {
                return SetupData.EN50131Flag[EN50131Flag.EnableGeneralAlarmIfPlantArmed];
            }
            set
            {
                SetupData.EN50131Flag[EN50131Flag.EnableGeneralAlarmIfPlantArmed] = value;
            }
        }
        public Boolean LimitHistoryEventNumber
        {
            get
            {
                return SetupData.EN50131Flag[EN50131Flag.LimitHistoryEventNumber];
            }
            set
            {
                SetupData.EN50131Flag[EN50131Flag.LimitHistoryEventNumber] = value;
            }
        }
        public Boolean ProtectVisualization
        {
            get
            {
                return SetupData.EN50131Flag[EN50131Flag.ProtectVisualization];
            }
            set
            {
                SetupData.EN50131Flag[EN50131Flag.ProtectVisualization] = value;
            }
        }
        public Boolean ExceededLoginAttempts
        {
            get
            {
                return SetupData.EN50131Flag[EN50131Flag.ExceededLoginAttempts];
            }
            set
            {
                SetupData.EN50131Flag[EN50131Flag.ExceededLoginAttempts] = value;
            }
        }
        public Boolean DialerDelayOnPrealarm
        {
            get
            {
                return SetupData.EN50131Flag[EN50131Flag.DialerDelayOnPrealarm];
            }
            set
            {
                SetupData.EN50131Flag[EN50131Flag.DialerDelayOnPrealarm] = value;
            }
        }
        public Boolean DetectI66Tamper
        {
            get
            {
                return SetupData.EN50131Flag[EN50131Flag.DetectI66Tamper];
            }
            set
            {
                SetupData.EN50131Flag[EN50131Flag.DetectI66Tamper] = value;
            }
        }
        /// <summary>
        /// Active keypad backlight. The byte is a slider position kept in CustomBacklightParameter.
        /// Setting it also derives and stores the activity color, then recomputes the idle color
        /// from it.
        /// </summary>
        public byte CustomBacklightSliderValue
        {
            get
            {
                return SetupData.CustomBacklightParameter[SelectBacklightParameter.SelectKeypadActivityBacklight];
            }
            set
            {
                SetupData.CustomBacklightParameter[SelectBacklightParameter.SelectKeypadActivityBacklight] = value;
                // ColorSlider turns the slider position into a color, and the steps below dim that
                // color before it is stored.
                Color newSelectedColor = ColorSlider.GetSelectedColorByValue(value);

                // Blue is cut to 60%, truncated by the int cast (255 becomes 153); red and green
                // pass unchanged. Three-channel FromArgb gives full alpha.
                Color colorModifiable = System.Drawing.Color.FromArgb(newSelectedColor.R, newSelectedColor.G, (int)(newSelectedColor.B * 0.60));
                int sum = colorModifiable.R + colorModifiable.G + colorModifiable.B;

                // The divisor is the channel sum measured in full channels, capped at 2.5, so
                // bright colors are scaled down at most 2.5 times.
                decimal divisor = (decimal)sum / 255;

                if (divisor > (decimal)2.5)
                    divisor = (decimal)2.5;

                // Only a divisor above 1 scales, so a color summing to 255 or less is kept.
                // Example: white gives (255, 255, 153), sum 663, divisor 2.6 capped to 2.5, result
                // (102, 102, 61). Pure red (255, 0, 0) sums to 255 and stays as it is.
                if (divisor > 1)
                    colorModifiable = Color.FromArgb((int)(((decimal)colorModifiable.R) / divisor), (int)(((decimal)colorModifiable.G) / divisor), (int)(((decimal)colorModifiable.B) / divisor));

                // The activity color has to be stored before the next line, because
                // CalculateIdleBacklight reads it back from SetupData.
                SetupData.CustomBacklightActivity.Color = colorModifiable;
                SetupData.CustomBacklightIdle.Color = CalculateIdleBacklight();
            }
        }
        public byte CustomBacklightIdleValue
        {
            get
            {
                return SetupData.CustomBacklightParameter[SelectBacklightParameter.SelectKeypadIdleBacklight];
            }
            set
            {
                // The idle value is stored first because CalculateIdleBacklight reads it back
                // through CustomBacklightIdleValue.
                SetupData.CustomBacklightParameter[SelectBacklightParameter.SelectKeypadIdleBacklight] = value;
                SetupData.CustomBacklightIdle.Color = CalculateIdleBacklight();
            }
        }

        /// <summary>
        /// The idle color is the stored activity color scaled by the idle value over 255, with each
        /// channel truncated. Example: activity (102, 102, 61) with idle value 128 gives a
        /// multiplier of about 0.502 and the color (51, 51, 30). Idle 255 reproduces the activity
        /// color and 0 gives black.
        /// </summary>
        Color CalculateIdleBacklight()
        {
            Color activeColor = SetupData.CustomBacklightActivity.Color;
            decimal multiplier = (decimal)CustomBacklightIdleValue / 255;
            return Color.FromArgb((int)((decimal)activeColor.R * multiplier), (int)((decimal)activeColor.G * multiplier), (int)((decimal)activeColor.B * multiplier));
        }
        public byte DoubleConfirmTime
        {
            get
            {
                return base.SetupData.DoubleConfirmTime.Value;
            }
            set
            {
                base.SetupData.DoubleConfirmTime.Value = value;
            }
        }
        public byte EmergencyLightTime
        {
            get
            {
                return base.SetupData.EmergencyLightTime.Value;
            }
            set
            {
                base.SetupData.EmergencyLightTime.Value = value;
            }
        }
        public byte InputAndTime
        {
            get
            {
                return base.SetupData.InputAndTime.Value;
            }
            set
            {
                base.SetupData.InputAndTime.Value = value;
            }
        }
        public byte BuzzerArmVolume
        {
            get
            {
                return base.SetupData.BuzzerArmVolume.Value;
            }
            set
            {
                base.SetupData.BuzzerArmVolume.Value = value;
            }
        }
        /// <summary>
        /// SystemFlag2 bits, one per property, addressed by SystemFlag2 members. The section's
        /// handler notifies all of them together.
        /// </summary>
        public Boolean EnableFastArming
        {
            get
            {
                return SetupData.SystemFlag2[SystemFlag2.EnableFastArming];
            }
            set
            {
                SetupData.SystemFlag2[SystemFlag2.EnableFastArming] = value;
            }
        }
        public Boolean DisableEchoOnRadioSirens
        {
            get
            {
                return SetupData.SystemFlag2[SystemFlag2.DisableEchoOnRadioSirens];
            }
            set
            {
                SetupData.SystemFlag2[SystemFlag2.DisableEchoOnRadioSirens] = value;
            }
        }
        public Boolean FastArmPressingSectorKeyTwice
        {
            get
            {
                return SetupData.SystemFlag2[SystemFlag2.FastArmPressingSectorKeyTwice];
            }
            set
            {
                SetupData.SystemFlag2[SystemFlag2.FastArmPressingSectorKeyTwice] = value;
            }
        }
        public Boolean DisableInputTimeOnBuzzer
        {
            get
            {
                return SetupData.SystemFlag2[SystemFlag2.DisableInputTimeOnBuzzer];
            }
            set
            {
                SetupData.SystemFlag2[SystemFlag2.DisableInputTimeOnBuzzer] = value;
            }
        }
        public Boolean SingleDinDon
        {
            get
            {
                return SetupData.SystemFlag2[SystemFlag2.SingleDinDon];
            }
            set
            {
                SetupData.SystemFlag2[SystemFlag2.SingleDinDon] = value;
            }
        }
        public Boolean CancelAutoExclusionAtZoneReset
        {
            get
            {
                return SetupData.SystemFlag2[SystemFlag2.CancelAutoExclusionAtZoneReset];
            }
            set
            {
                SetupData.SystemFlag2[SystemFlag2.CancelAutoExclusionAtZoneReset] = value;
            }
        }
        public Boolean ShowOnLCDForActiveScenario
        {
            get
            {
                return SetupData.SystemFlag2[SystemFlag2.ShowOnLCDForActiveScenario];
            }
            set
            {
                SetupData.SystemFlag2[SystemFlag2.ShowOnLCDForActiveScenario] = value;
            }
        }
        public Boolean DisableAutoexclusionOnAnomaly
        {
            get
            {
                return SetupData.SystemFlag2[SystemFlag2.DisableAutoexclusionOnAnomaly];
            }
            set
            {
                SetupData.SystemFlag2[SystemFlag2.DisableAutoexclusionOnAnomaly] = value;
            }
        }
        public Boolean EnableGPRSInRoaming
        {
            get
            {
                return SetupData.SystemFlag2[SystemFlag2.EnableGPRSInRoaming];
            }
            set
            {
                SetupData.SystemFlag2[SystemFlag2.EnableGPRSInRoaming] = value;
            }
        }
        public Boolean DisableGreenLedForNotIntrusionAlarm
        {
            get
            {
                return SetupData.SystemFlag2[SystemFlag2.DisableGreenLedForNotIntrusionAlarm];
            }
            set
            {
                SetupData.SystemFlag2[SystemFlag2.DisableGreenLedForNotIntrusionAlarm] = value;
            }
        }
        public Boolean ExcludingTamper
        {
            get
            {
                return SetupData.SystemFlag2[SystemFlag2.ExcludingTamper];
            }
            set
            {
                SetupData.SystemFlag2[SystemFlag2.ExcludingTamper] = value;
            }
        }
        /// <summary>
        /// Reading may rewrite the stored area. With the Area2Sector8 layout a stored AreaC or
        /// AreaD is reset to AreaA. With Area1Sector16 a stored AreaB, AreaC or AreaD is reset to
        /// AreaA. The getter returns the stored byte afterwards, so callers see the corrected
        /// value, and other layouts return it unchanged. The setter writes any byte without this
        /// check.
        /// </summary>
        public byte KeypadPresentationArea
        {
            get
            {   
                byte area = SetupData.KeypadPresentationArea.Value;
                if (this.SetupData.SectorPerAreaType == ScenarioType.Area2Sector8)
                    if (area == (byte)KeypadPresentationAreaSelectByte.AreaC || area == (byte)KeypadPresentationAreaSelectByte.AreaD)
                        SetupData.KeypadPresentationArea.Value = (byte)KeypadPresentationAreaSelectByte.AreaA;

                if (this.SetupData.SectorPerAreaType == ScenarioType.Area1Sector16)
                    if (area == (byte)KeypadPresentationAreaSelectByte.AreaB ||
                        area == (byte)KeypadPresentationAreaSelectByte.AreaC ||
                        area == (byte)KeypadPresentationAreaSelectByte.AreaD)
                        SetupData.KeypadPresentationArea.Value = (byte)KeypadPresentationAreaSelectByte.AreaA;

                return SetupData.KeypadPresentationArea.Value;
            }
            set
            {
                SetupData.KeypadPresentationArea.Value = value;
            }
        }
        /// <summary>
        /// Read-only text: a fixed localized message when the panel is not registered, otherwise a
        /// localized message formatted with the stored account name.
        /// </summary>
        public string ConnectAccountName
        {
            get
            {
                if (!GallerexConnectRegistered)
                    return HercolaLocalization.getInstance().StringManager.GetString("SOP_ConnectNotRegistered");
                else
                    return HercolaLocalization.getInstance().StringManager.GetString("SOP_ConnectRegistered",SetupData.ConnectAccountName.Value);
            }
        }
        /// <summary>
        /// Red when not registered and green when registered, pairing with ConnectAccountName.
        /// </summary>
        public Color ConnectAccountColor
        {
            get
            {
                if (!GallerexConnectRegistered)
                    return System.Drawing.Color.Red;
                else
                    return System.Drawing.Color.Green;
            }
        }
        public string GprsApn
        {
            get
            {
                return SetupData.GprsApn.Value;
            }
            set
            {
                SetupData.GprsApn.Value = value;
            }
        }
        /// <summary>
        /// The value is converted with the section's AsString and FromString. A changed value
        /// always goes through ShowManageConnectRegistration, whatever ManageConnectRegistration
        /// holds. If confirmed, the registration bit is cleared; if declined, the exception leaves
        /// the old address. An unchanged value is written without asking, because the &amp;&amp;
        /// short-circuits.
        /// </summary>
        public string ConnectServerAddress
        {
            get
            {
                return SetupData.ConnectServerAddress.AsString();
            }
            set
            {
                if (value != ConnectServerAddress && ShowManageConnectRegistration())
                    GallerexConnectRegistered = false;

                SetupData.ConnectServerAddress.FromString(value);
            }
        }
        /// <summary>
        /// Asks only when the port changes and ManageConnectRegistration is set. After asking, the
        /// flag is cleared. If the user declines, the exception skips both the flag reset and the
        /// write, so the old port stays and the next change asks again.
        /// </summary>
        public UInt16 ConnectServerPort
        {
            get
            {
                return SetupData.ConnectServerPort.Value;
            }
            set
            {
                if (value != ConnectServerPort && ManageConnectRegistration)
                {
                    if (ShowManageConnectRegistration())
                        GallerexConnectRegistered = false;

                    ManageConnectRegistration = false;
                }
                SetupData.ConnectServerPort.Value = value;
            }
        }
        /// <summary>
        /// Does nothing when the bit already holds the requested value. Turning GPRS off also
        /// clears EnableGPRSInRoaming, a SystemFlag2 bit, before the IpConnectionFlag bit is
        /// written; turning it on leaves roaming as it is.
        /// </summary>
        public Boolean EnableGprsToGallerexConnect
        {
            get
            {
                return SetupData.IpConnectionFlag[IpConnectionFlag.EnableGprsToGallerexConnect];
            }
            set
            {
                if (SetupData.IpConnectionFlag[IpConnectionFlag.EnableGprsToGallerexConnect] == value) return;

                if(!value)
                    EnableGPRSInRoaming= false;

                SetupData.IpConnectionFlag[IpConnectionFlag.EnableGprsToGallerexConnect] = value;
            }
        }
        /// <summary>
        /// Read-only copy of the same bit as EnableGprsToGallerexConnect, notified from the
        /// IpConnectionFlag handler.
        /// </summary>
        public Boolean EnableGprsToGallerexConnectEnabled
        {
            get
            {
                return SetupData.IpConnectionFlag[IpConnectionFlag.EnableGprsToGallerexConnect];
            }
        }



        /// <summary>
        /// Cleared by the address, port, URL and server-choice setters after the user confirms a
        /// change. ShowManageConnectRegistration, ConnectAccountName and ConnectAccountColor read
        /// it.
        /// </summary>
        public Boolean GallerexConnectRegistered
        {
            get
            {
                return SetupData.IpConnectionFlag[IpConnectionFlag.GallerexConnectRegistered];
            }
            set
            {
                SetupData.IpConnectionFlag[IpConnectionFlag.GallerexConnectRegistered] = value;
            }
        }
        /// <summary>
        /// Inverted view of the DisableDnsForGallerexConnect bit: true when that bit is clear, and
        /// setting true clears it.
        /// </summary>
        public Boolean EnableDnsForGallerexConnect
        {
            get
            {
                return !SetupData.IpConnectionFlag[IpConnectionFlag.DisableDnsForGallerexConnect];
            }
            set
            {
                SetupData.IpConnectionFlag[IpConnectionFlag.DisableDnsForGallerexConnect] = !value;
            }
        }
        /// <summary>
        /// When the stored URL equals String.Empty, the new value is written without a prompt and
        /// ManageConnectRegistration is reset. Otherwise a change with that flag set asks once, as
        /// ConnectServerPort does. Confirming clears the registration bit; declining throws before
        /// the write and keeps both the old URL and the set flag.
        /// </summary>
        public string UrlMobileGallerex
        {
            get
            {
                return SetupData.UrlMobileGallerex.Value;
            }
            set
            {
                if (UrlMobileGallerex == String.Empty)
                    ManageConnectRegistration = false;
                else if (value != UrlMobileGallerex && ManageConnectRegistration)
                {
                    if (ShowManageConnectRegistration())
                        GallerexConnectRegistered = false;
                    
                    ManageConnectRegistration = false;
                }
                SetupData.UrlMobileGallerex.Value = value;
            }
        }
        public bool EnableCustomMobileGallerexURL
        {
            get
            {
                return SetupData.IpConnectionFlag[IpConnectionFlag.EnableCustomMobileGallerexURL];
            }
            set
            {
                SetupData.IpConnectionFlag[IpConnectionFlag.EnableCustomMobileGallerexURL] = value;
            }
        }
        
        /// <summary>
        /// Last DefaultServer value taken by RefreshEConnectParameters. The three server-choice
        /// setters use these snapshots to reselect the previous choice when the user declines.
        /// </summary>
        bool _chkLastDefaultServer;
        /// <summary>
        /// The three server choices are computed from two IpConnectionFlag bits, and exactly one is
        /// true for any combination. DNS on without the custom URL is DefaultServer, DNS on with it
        /// is CustomUrl, and DNS off is ServerStaticIP. They act like radio buttons: setting false
        /// is ignored and setting true selects that choice.
        /// </summary>
        public bool DefaultServer
        {
            get
            {
                if (!EnableCustomMobileGallerexURL && EnableDnsForGallerexConnect)
                    return true;

                return false;
            }
            set
            {
                if (!value) return;

                bool showMngRegistration = false;

                // The prompt comes before any change. If it throws because the user declined, the
                // snapshotted choice is selected again and the bindings are refreshed so the UI
                // drops the new selection. A new exception then goes to the caller.
                try
                {
                    showMngRegistration = this.ShowManageConnectRegistration();
                }
                catch
                {
                    if(_chkLastDefaultServer) SetupData.IpConnectionFlag.SetDefaultServer();
                    if (_chkLastCustomUrl) SetupData.IpConnectionFlag.SetCustomUrl();
                    if (_chkLastServerIP) SetupData.IpConnectionFlag.ServerStaticIP();
                    RefreshEConnectParameters();
                    throw new Exception();
                }

                // IpConnectionFlag.SetDefaultServer selects the choice. The refresh then stores it
                // as the new snapshot and notifies all three properties.
                SetupData.IpConnectionFlag.SetDefaultServer();

                RefreshEConnectParameters();

                // The registration bit is cleared only after the new choice is written, and only
                // when the user was asked and confirmed.
                if (showMngRegistration)
                    GallerexConnectRegistered = false;
            }
        }

        /// <summary>
        /// Snapshot of CustomUrl, used by the decline path of all three server-choice setters.
        /// </summary>
        bool _chkLastCustomUrl;
        /// <summary>
        /// True only when both the DNS bit and the custom mobile URL bit are on.
        /// </summary>
        public bool CustomUrl
        {
            get
            {
                if (EnableDnsForGallerexConnect && EnableCustomMobileGallerexURL)
                    return true;

                return false;
            }
            set
            {
                if (!value) return;

                bool showMngRegistration = false;

                // Declining is handled as in DefaultServer: the snapshotted choice is restored,
                // bindings are refreshed and the exception is rethrown.
                try
                {
                    showMngRegistration = this.ShowManageConnectRegistration();
                }
                catch
                {
                    if (_chkLastDefaultServer) SetupData.IpConnectionFlag.SetDefaultServer();
                    if (_chkLastCustomUrl) SetupData.IpConnectionFlag.SetCustomUrl();
                    if (_chkLastServerIP) SetupData.IpConnectionFlag.ServerStaticIP();
                    RefreshEConnectParameters();
                    throw new Exception();
                }

                // Selection goes through IpConnectionFlag.SetCustomUrl, followed by the same
                // refresh and registration step as DefaultServer.
                SetupData.IpConnectionFlag.SetCustomUrl();

                RefreshEConnectParameters();

                if (showMngRegistration)
                    GallerexConnectRegistered = false;
            }
        }

        /// <summary>
        /// Snapshot of ServerStaticIP, used by the decline path of all three server-choice setters.
        /// </summary>
        bool _chkLastServerIP;
        /// <summary>
        /// True whenever DNS is off, whatever the custom-URL bit holds.
        /// </summary>
        public bool ServerStaticIP
        {
            get
            {
                if (!EnableDnsForGallerexConnect)
                    return true;

                return false;
            }
            set
            {
                if (!value) return;

                bool showMngRegistration = false;

                // The prompt and decline handling match the other two server-choice setters.
                try
                {
                    showMngRegistration = this.ShowManageConnectRegistration();
                }
                catch
                {
                    if (_chkLastDefaultServer) SetupData.IpConnectionFlag.SetDefaultServer();
                    if (_chkLastCustomUrl) SetupData.IpConnectionFlag.SetCustomUrl();
                    if (_chkLastServerIP) SetupData.IpConnectionFlag.ServerStaticIP();
                    RefreshEConnectParameters();
                    throw new Exception();
                }

                // Selection goes through IpConnectionFlag.ServerStaticIP, then the snapshot is
                // refreshed and the registration is cleared if the user confirmed.
                SetupData.IpConnectionFlag.ServerStaticIP();

                RefreshEConnectParameters();

                if (showMngRegistration)
                    GallerexConnectRegistered = false;
            }
        }
        #endregion
    }

}
