namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Panel generation handled by a module; BrowserHercola selects Hercola_v8x.
    /// </summary>
    public enum HercolaVersion
    {
        Hercola,
        Hercola_v8x
    }

    /// <summary>
    /// Input type byte of a zone. 0 is a zone with nothing acquired.
    /// </summary>
    public enum InputType : byte
    {
        NotAcquired = 0,
        Wired,
        Radio,
        Fast,
        TransponderRadio,
        TransponderCable,
        River8Bal,
        River8Na,
        River8Nc,
        River4Bal,
        River4Na,
        River4Nc,
        River2Bal,
        River2Na,
        River2Nc
    }

    /// <summary>
    /// Sectors per area, as stored in the SectorPerArea byte and in the top two bits of a history
    /// record's scenario byte. The Scenario values are the four predefined scenarios.
    /// </summary>
    public enum ScenarioType
    {
        Area4Sector4 = 0,
        Area2Sector8 = 1,
        Area1Sector16 = 2,
        Area8Sector1 = 3,
        Scenario1 = 4,
        Scenario2 = 5,
        Scenario3 = 6,
        Scenario4 = 7,
        Unknown = 0xFF
    }

    /// <summary>
    /// Predefined scenario of a control device: the low two bits of its flag byte.
    /// </summary>
    public enum ScenarioEnum
    {
        Scenario1 = 0,
        Scenario2 = 1,
        Scenario3 = 2,
        Scenario4 = 3
    }

    public enum ScenarioModeEnum
    {
        PanelLevel = 0,
        AreaLevel = 1,
        SectorLevel = 2
    }

    public enum RfCodeTypes : byte
    {
        Alarm = 0,
        AlarmReset = 1,
        H24 = 2
    }

    public enum TempRfCodeTypes : byte
    {
    }

    public enum PitCodeTypes
    {
        NotAcquired,
        Pit,
        Keypad
    }

    public enum PitMode : byte
    {
    }

    public enum RfSupervision : byte
    {
        RfSupervisionOff = 0,
        RfSupervision30min,
        RfSupervision90min,
        RfSupervision3h,
        RfSupervision12h,
        RfSupervision24h
    }

    public enum ProgrammableRele : byte
    {
        NotActive = 0,
        Off,
        GeneralAlarm,
        Tamper,
        MinTemperature,
        MaxTemperature,
        Thermostat,
        FollowProgrammableOut1,
        FollowProgrammableOut63 = FollowProgrammableOut1 + 62
    }

    public enum OutputFunctionUsage
    {
        OutputFunction,
        LogicFunction
    }

    public enum ThermostatSelectorValues
    {
        Value0,
        Value1,
        Value2
    }

    /// <summary>
    /// Bit position of an analog sensor inside each byte of the analog sensor status.
    /// </summary>
    public enum AnalogSensors
    {
        EnvironmentTempSensor = 0
    }

    /// <summary>
    /// Stato di una zona: nibble basso del suo byte di stato
    /// </summary>
    public enum InputStatusValue : byte
    {
        Rest = 0, Alarm, Tamper, Failure, LowBattery, SensorNotLearned
    }

    // Flag enums: each value is the bit index inside the wrapper's bitmap.

    public enum InputFlag : byte
    {
        Connected, Delayed, MultiGroup, H24, OutputPath, PreAlarm, AutoExclusion, DinDon,
        WalkTest, OutputPort, FollowOn, Dual, Anomaly, KeySetReset
    }

    public enum UserFlagFast : byte
    {
        LearnedCodeFlag, CodeSelection, EnableLearnedCode, DenyArmAuth, DenyDisarmAuth,
        SimplyArmFor6ButtonKeypad, EnableMaxSecurity
    }

    public enum UserFlagSlow : byte
    {
        KeyboardCodeOn, BasicMaintenance, NoSmsForArmAndDisarmEvent, EnablePartialFromPit,
        EnableUserAuthManagement
    }

    /// <summary>
    /// Bit of the system flags; the number is the one in the name of the option's check box
    /// (chkSysOptFlagN).
    /// </summary>
    public enum SystemFlag : byte
    {
        DisableKeypadTamper = 0, ResetPeriodicCallTime = 1, BlockDialerAtShutdown = 2, SilenceKeyboard = 3,
        RepeatTamperOnGeneralAlarm = 4, DisablePhoneNumberEdit = 5, SupervisedSiren = 7,
        AntiscrambleKeyboard = 8, DetectRfInterference = 9, InvertProgrammableRele = 10,
        DisableAutoDaylightSavingTime = 12, CustomBacklightEnabled = 14, InternalSirenDisabled = 15,
        SirenEnabled24h = 16, InvertSendLogic = 17, SendAllInsDisinsArea = 18, PanicOnSiren = 20,
        FireGasFloodingOnSiren = 21, YellowLedOffIfNoAnomalies = 23, AntiscrambleOnTamper = 24,
        RfInterferenceOnTamper = 25, KeyOffForInactivity = 26, ArmLedOffForInactivity = 27,
        EnablePhysicalOut = 29, EcoArmAndDisarmOnSiren = 31
    }

    /// <summary>
    /// Bit of the second system flags (chkSysOptFlag2_N).
    /// </summary>
    public enum SystemFlag2 : byte
    {
        EnableFastArming = 2, DisableEchoOnRadioSirens = 3, FastArmPressingSectorKeyTwice = 7,
        DisableInputTimeOnBuzzer = 8, DoNotDisarmMaxSecurity = 11, SingleDinDon = 13,
        CancelAutoExclusionAtZoneReset = 14, ShowOnLCDForActiveScenario = 15,
        DisableAutoexclusionOnAnomaly = 16, EnableGPRSInRoaming = 17,
        DisableGreenLedForNotIntrusionAlarm = 18, ExcludingTamper = 19
    }

    /// <summary>
    /// Bit of the EN 50131 options (chkSysOptEnN).
    /// </summary>
    public enum EN50131Flag : byte
    {
        ProtectVisualization = 1, EnableGeneralAlarmIfPlantArmed = 2, EnableArmingStopping = 3,
        LimitHistoryEventNumber = 4, ExceededLoginAttempts = 5, DialerDelayOnPrealarm = 6, DetectI66Tamper = 7
    }

    /// <summary>
    /// Bit of the IP connection options (chkSysOptIpFlagN for the GPRS connection).
    /// </summary>
    public enum IpConnectionFlag : byte
    {
        GallerexConnectRegistered = 0, DisableDnsForGallerexConnect = 1, EnableCustomMobileGallerexURL = 2,
        SetDefaultServer = 3, SetCustomUrl = 4, ServerStaticIP = 5, EnableGprsToGallerexConnect = 6
    }

    public enum CallFlag : byte
    {
        NoSmsForArmAndDisarmCalendar
    }

    public enum SystemAnomalies : byte
    {
        SystemTamper, GSMAnomaly, PowerFailure, LowBattery, RfInterference, KeypadAntiscramble,
        BoilerAnomaly
    }

    public enum AreaFlag : byte { VisPartialIns, VisInsSector }
    public enum BalanceCheckFlag : byte { }
    /// <summary>
    /// Opzioni di un organo di comando: bit 2-7 del suo byte di flag (i bit 0-1 sono lo scenario predefinito)
    /// </summary>
    public enum ControlDeviceFlag : byte { Flag1 = 2, Flag2, Flag3, Flag4, Flag5, Flag6 }

    public enum ControlDeviceTypes : byte { None, ETRZenith, NirvaMidas, I8 }
    public enum ScenarioFlag : byte { }
    public enum ThermostatFlag : byte { }
    public enum WifiFlagsEnum : byte { }
    public enum AreaStatus : byte { InputNotInOutputPathAlarm, InputInOutputPathAlarm, InputTamper, OutputTime, InputTime }
    public enum AreaStatusMemory : byte { InputNotInOutputPathAlarm, InputInOutputPathAlarm, InputTamper }
    public enum AreaWithoutMemoryStatus : byte { }
    public enum AreaAnomalies : byte
    {
        SystemTamper, GSMAnomaly, PowerFailure, LowBattery, ZoneAnomaly, KeypadAnomaly, DeviceAnomaly,
        RfInteference, KeypadAntiscramble, CommunicationFailed, PlantTest, SimBalanceAnomaly, BoilerAnomaly
    }
    public enum InputStatusFlag : byte { }
    public enum InputMemory : byte { Alarm, Tamper, Failure, LowBattery }
    public enum SystemTamper : byte { }
    public enum GenericFlags : byte { }
    public enum I2CModule : byte { }
}

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Modo di una funzione d'uscita o logica: nibble alto del secondo byte della funzione.
    /// None è il valore mostrato per una funzione senza modi.
    /// </summary>
    public enum OutputModeValues : byte
    {
        S = 0, SN, C, NRTP, RTP, NRTN, RTN, SR, RS,
        None = 0x0F
    }

    /// <summary>
    /// Operatore di un'equazione logica
    /// </summary>
    public enum OperatorType : byte
    {
        None = 0, Or, And, Xor
    }
}

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// Sirene: disabilitate, abilitate, abilitate anche a impianto disinserito (flag di sistema)
    /// </summary>
    public enum SirenStatus
    {
        Disabled,
        Enabled,
        Enabled24h
    }
}

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Indici dei due byte dei parametri di retroilluminazione personalizzata
    /// </summary>
    public static class SelectBacklightParameter
    {
        public const int SelectKeypadActivityBacklight = 0;
        public const int SelectKeypadIdleBacklight = 1;
    }

    /// <summary>
    /// Area di presentazione della tastiera di bordo: i valori 0-3 sono le aree 1-4
    /// </summary>
    public enum KeypadPresentationAreaSelectByte : byte
    {
        AreaA = 0x00, AreaB = 0x01, AreaC = 0x02, AreaD = 0x03
    }
}
