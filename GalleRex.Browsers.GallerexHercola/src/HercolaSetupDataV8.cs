/*
 * Maps a fixed 12288-byte configuration image onto named, typed sections and exposes those
 * sections through properties. Section types include bytes, 16-bit values, strings, bitmaps,
 * sub-byte arrays and device-specific wrappers. The constructor checks the buffer length and
 * creates every section in a fixed sequence, each handed this container. It then checks that the
 * sections end exactly at the magic offset, so the order of creation is the byte layout. It then
 * records three code regions and tags name entries with class numbers and parent areas. GetName
 * builds localized labels from those name tables, and the SectorPerArea byte drives the derived
 * sector and area counts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Utilities;
using System.Windows.Forms;
using GalleRex.Browsers.GallerexHercola;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.Browsers;
using GalleRex.History;
using MultiDRX;
using ICSharpCode.SharpZipLib.Zip;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Builds on ByteArrayWithMagic, whose OffsetOfMagic is where the configuration sections must
    /// end, and answers INameSource through GetName. The only way to build one is from a full
    /// image; all sections are created once in the constructor, and most properties simply return
    /// them.
    /// </summary>
    public class HercolaSetupDataV8 : ByteArrayWithMagic, GalleRex.History.INameSource
    {
        #region Constants

        /// <summary>
        /// These two block sizes add up to SETUP_SIZE: 4096 + 8192 = 12288.
        /// </summary>
        public const uint INTERNAL_CONFIGURATION_SIZE = 4096;
        public const uint EXTERNAL_CONFIGURATION_SIZE = 8192;
        /// <summary>
        /// The exact length the constructor demands; any other buffer length throws before a single
        /// section is created.
        /// </summary>
        public const uint SETUP_SIZE = 12288;
        /// <summary>
        /// Per-entry byte sizes used when the sections are created. For example, RF codes take 5
        /// bytes for each of the 64 zone slots, 320 bytes in total. That region is later added to
        /// AutoLearntCodesInfo.
        /// </summary>
        private const uint INPUTRFCODE_ELEMENT_SIZE = 5;
        /// <summary>
        /// Eight bytes per pit code; with PITCODE_ELEMENT_COUNT of 32 the pit code table spans 256
        /// bytes, the third region recorded in AutoLearntCodesInfo.
        /// </summary>
        private const uint PITCODE_ELEMENT_SIZE = 8;
        /// <summary>
        /// Two-byte widths. Input groups and input flags have one entry per zone slot, 2 × 64 = 128
        /// bytes each, while the EN50131 flags form a single two-byte element.
        /// </summary>
        private const uint INPUTGROUP_ELEMENT_SIZE = 2;
        private const uint INPUTFLAG_ELEMENT_SIZE = 2;
        private const uint EN50131FLAG_ELEMENT_SIZE = 2;
        private const uint THERMOSTATFLAG_ELEMENT_SIZE = 1;
        private const uint USERCODE_ELEMENT_SIZE = 3;
        /// <summary>
        /// Ten bytes per phone number. GetName decodes an entry as 20 BCD digits, PHONE_NR_LENGTH,
        /// which packs two digits per byte.
        /// </summary>
        private const uint PHONENR_ELEMENT_SIZE = 10;
        /// <summary>
        /// Call strategies are two bits wide instead of a whole byte; the 20 entries of
        /// CALLSTRATEGY_ELEMENT_COUNT total 40 bits.
        /// </summary>
        private const NibbleSizes CALLSTRATEGY_ELEMENT_SIZE = NibbleSizes.TwoBits;
        /// <summary>
        /// Four-byte flag words; the call, system and second system flags are each created as a
        /// single element, not a table.
        /// </summary>
        private const uint CALLFLAG_ELEMENT_SIZE = 4;
        private const uint SYSTEMFLAG_ELEMENT_SIZE = 4;
        private const uint SYSTEMFLAG2_ELEMENT_SIZE = 4;
        /// <summary>
        /// Eight bytes give 64 bits, the same count as OUTPUTFUNCTION_COUNT and
        /// OUTPUTNAME_ELEMENT_COUNT.
        /// </summary>
        private const uint INTERLOCK_OUTPUT_SIZE = 8;
        private const uint IDCODE_ELEMENT_SIZE = 3;
        /// <summary>
        /// Sixteen bytes for each of the 64 output names, 1024 bytes in total.
        /// </summary>
        private const uint OUTPUTNAME_ELEMENT_SIZE = 16;
        private const uint BALANCECHECKFLAG_ELEMENT_SIZE = 1;
        private const uint USER_FLAG_FAST_ELEMENT_SIZE = 1;
        private const uint AREA_FLAG_ELEMENT_SIZE = 1;
        private const uint RADIO_SIREN_ZONE_SIZE = 1;
        private const uint ACTUATOR_ZONE_SIZE = 1;
        private const NibbleSizes THERMOSTATTIMESLOTS_ELEMENT_SIZE = NibbleSizes.TwoBits;
        /// <summary>
        /// Output functions take 5 bytes each; 64 of them, OUTPUTFUNCTION_COUNT, make 320 bytes.
        /// </summary>
        private const uint OUTPUTFUNCTION_ELEMENT_SIZE = 5;
        public const uint LOGICFUNCTION_ELEMENT_SIZE = 6;
        /// <summary>
        /// Keypad entries of 3 bytes cover the 16 control devices. Calendar entries of 6 bytes
        /// cover the 16 calendar programs.
        /// </summary>
        private const uint KEYPAD_ELEMENT_SIZE = 3;
        private const uint CALENDAR_ELEMENT_SIZE = 6;
        /// <summary>
        /// Equation modes are four bits each, so each holds 0 to 15; the eight entries of
        /// EQUATIONMODE_COUNT total 32 bits.
        /// </summary>
        public const NibbleSizes EQUATIONMODE_ELEMENT_SIZE = NibbleSizes.FourBits;
        public const uint EQUATIONMODE_COUNT = 8;
        /// <summary>
        /// Size of the last section created, which sits directly before the magic offset. Changing
        /// it without a matching change elsewhere makes the layout check in the constructor throw.
        /// </summary>
        private const uint UNUSED_INTERNAL_SIZE = 36;
        public const uint INSTALLERCODE_ELEMENT_SIZE = 4;
        public const uint ZONENAME_ELEMENT_SIZE = 16;
        public const uint USERNAME_ELEMENT_SIZE = 16;
        public const uint AREANAME_ELEMENT_SIZE = 16;
        public const uint SECTORNAME_ELEMENT_SIZE = 16;
        public const uint WELCOMEMESSAGE_ELEMENT_SIZE = 16;
        /// <summary>
        /// A four-bit width holds exactly the range ZONE_MAX_ALARM_MIN to ZONE_MAX_ALARM_MAX, 0 to
        /// 15, since 2^4 − 1 = 15.
        /// </summary>
        public const NibbleSizes INPUTMAXALARM_ELEMENT_SIZE = NibbleSizes.FourBits;
        public const uint USERPERMISSIONGROUP_ELEMENT_SIZE = 2;
        public const uint USERPROPOSEDGROUP_ELEMENT_SIZE = 2;
        public const uint USER_FLAG_SLOW_SIZE = 1;
        public const uint RADIO_SIREN_NAME_ELEMENT_SIZE = 16;
        public const uint RADIO_ACTUATOR_NAME_ELEMENT_SIZE = 16;
        public const int TECNOLOGICAL_NAME_ELEMENT_SIZE = 16;
        public const uint SMS_HEADER_ELEMENT_SIZE = 64;
        public const uint WIFI_SSID_ELEMENT_SIZE = 32;
        public const uint KEYPADNAME_ELEMENT_SIZE = 16;
        public const uint CALENDARNAME_ELEMENT_SIZE = 16;
        public const uint GPSLINKSTRING_ELEMENT_SIZE = 78;
        public const uint CONNECTACCOUNTNAME_ELEMENT_SIZE = 33;
        public const uint CONNECTSLAVEKEY_ELEMENT_SIZE = 16;
        public const uint GPRSAPN_ELEMENT_SIZE = 32;
        public const uint DEVICE485_ELEMENT_SIZE = 16;
        public const uint USERREMOTEBUTTONSGROUP_ELEMENT_SIZE = 2;
        /// <summary>
        /// Size of a block with no property, created after the NGTRX information sections. Like
        /// UNUSED_INTERNAL_SIZE, it counts toward the layout that must end at the magic offset.
        /// </summary>
        public const uint UNUSED_EXTERNAL_SIZE = 461;
        public const string DEVICE_NAME = "Hercola";
        public const string DEVICE_DESCRIPTION = "Hercola";
        /// <summary>
        /// Every zone-indexed section in the constructor is sized with ZONE_COUNT_SETUP. Zone
        /// tables therefore hold 64 entries, twice ZONE_COUNT.
        /// </summary>
        public const uint ZONE_COUNT_SETUP = 64;
        public const uint ZONE_COUNT = 32;
        public const uint ZONE_NAME_MAX_LENGTH = 16;
        public const uint MAX_PHYSICAL_INPUT_INDEX = 2;
        public const uint MAX_SPLIT_INPUT_INDEX = 16;
        public const uint MAX_FAST_INPUT_INDEX = 8;
        /// <summary>
        /// Each STEP or INC, MIN and MAX group here and below describes the allowed values. No
        /// member of this class checks stored bytes against them, so any enforcement is up to the
        /// callers.
        /// </summary>
        public const uint ZONE_IN_TIME_STEP = 1;
        public const uint ZONE_IN_TIME_MIN_SEC = 0;
        /// <summary>
        /// 65535 is the largest unsigned 16-bit value.
        /// </summary>
        public const uint ZONE_IN_TIME_MAX_SEC = 65535;
        public const uint ZONE_MAX_ALARM_INC = 1;
        public const uint ZONE_MAX_ALARM_MIN = 0;
        public const uint ZONE_MAX_ALARM_MAX = 15;
        public const uint ZONE_FAST_PARAM_INC = 1;
        public const uint ZONE_FAST_PARAM_MIN = 1;
        public const uint ZONE_FAST_PARAM_MAX = 255;
        /// <summary>
        /// The 16 sectors of TOTAL_SECTORS are split among up to four areas. SectorPerAreaValue ×
        /// AreaCount is 16 in every listed scenario: 4 × 4, 8 × 2 and 16 × 1.
        /// </summary>
        public const uint MAX_AREA_COUNT = 4;
        public const uint AREA_NAME_MAX_LENGTH = 16;
        public const uint SECTOR_NAME_MAX_LENGTH = 16;
        /// <summary>
        /// Sizes the sector name table, one 16-byte name per sector. The constructor links each
        /// sector to one of the MAX_AREA_COUNT area names.
        /// </summary>
        public const uint TOTAL_SECTORS = 16;
        public const uint AREA_OUT_TIME_STEP = 1;
        public const uint AREA_OUT_TIME_MIN = 0;
        /// <summary>
        /// 255 is the top of a byte, the width of each AreaOutTime entry.
        /// </summary>
        public const uint AREA_OUT_TIME_MAX = 255;
        public const uint OUTPUT_COUNT = 2;
        public const uint OUTPUTFUNCTION_COUNT = 64;
        public const uint OUTPUTFUNCTION_VALUES_COUNT = 108;
        public const uint OUTPUT_TIMER_MIN = 0;
        /// <summary>
        /// 4095 is 2^12 − 1, the largest twelve-bit value.
        /// </summary>
        public const uint OUTPUT_TIMER_MAX = 4095;
        public const uint LOGICFUNCTION_COUNT = 16;
        public const uint MAX_OUTPUTSTATUSFUNCTION = 64;
        /// <summary>
        /// Sizes every per-user table in the constructor: names, codes, types, both flag wrappers,
        /// permission and proposed groups, and the remote button groups.
        /// </summary>
        public const uint USER_COUNT = 32;
        public const uint USER_NAME_MAX_LENGTH = 16;
        public const uint USER_CODE_LENGTH = 6;
        public const uint USER_PIT_CODE_LENGTH = 8;
        public const uint USER_KEYPAD_CODE_LENGTH = 4;
        /// <summary>
        /// Two sets of dialer event tables for the digital, phone and GSM kinds use these counts.
        /// The first set has 210 entries and the second 30, 240 per kind.
        /// </summary>
        public const uint DIALER_EVENT_COUNT = 210;
        public const uint DIALER_EVENT2_COUNT = 30;
        public const uint DIALER_EVENT_USED_COUNT = 221;
        public const uint DIALER_USER_NUMBER_COUNT = 16;
        public const uint PHONE_NR_LENGTH = 20;
        public const uint DIALER_TRILLS_NUM_INC = 1;
        public const uint DIALER_TRILLS_NUM_MIN = 0;
        public const uint DIALER_TRILLS_NUM_MAX = 255;
        public const uint DIALER_CALL_LENGTH_STEP = 1;
        public const uint DIALER_CALL_LENGTH_MIN = 10;
        public const uint DIALER_CALL_LENGTH_MAX = 90;
        public const uint DIALER_PERIODIC_CALL_STEP = 1800;
        public const uint DIALER_PERIODIC_CALL_MIN = 0;
        public const uint DIALER_PERIODIC_CALL_MAX = 65535;
        public const uint DIALER_SMS_REG_DELAY_MIN = 1;
        public const uint DIALER_SMS_REG_DELAY_MAX = 15;
        public const uint DIALER_SMS_REPETITION_MIN = 1;
        public const uint DIALER_SMS_REPETITION_MAX = 5;
        public const uint DIALER_SIM_CHECK_DELAY_MIN = 0;
        public const uint DIALER_SIM_CHECK_DELAY_MAX = 5;
        public const uint DIALER_CUSTOM_SMS_MESSAGE_COUNT = 64;
        /// <summary>
        /// Sizes both the keypad names and the keypad entries, so both tables have 16 slots.
        /// </summary>
        public const uint CONTROLDEVICE_COUNT = 16;
        public const uint CONTROLDEVICE_NAME_MAX_LENGTH = 16;
        public const uint CONTROLDEVICE_ADDRESS_INC = 1;
        public const uint CONTROLDEVICE_ADDRESS_MIN = 1;
        public const uint CONTROLDEVICE_ADDRESS_MAX = 255;
        /// <summary>
        /// Sixteen calendar programs, each with a 16-byte name and a 6-byte entry.
        /// </summary>
        public const uint CALENDAR_PROGRAM_COUNT = 16;
        public const uint CALENDAR_TIMER_MIN = 0;
        public const uint CALENDAR_TIMER_MAX = 1439;
        public const uint INSTALLER_CODE_LENGTH = 8;
        public const uint WELCOME_MESSAGE_MAX_LENGTH = 16;
        public const uint ALARM_TIME_STEP = 5;
        public const uint ALARM_TIME_MIN = 0;
        public const uint ALARM_TIME_MAX = 108;
        public const uint TAMPER_TIME_STEP = 5;
        public const uint TAMPER_TIME_MIN = 0;
        public const uint TAMPER_TIME_MAX = 108;
        public const uint INTERNAL_SIREN_VOLUME_MIN = 1;
        public const uint INTERNAL_SIREN_VOLUME_MAX = 8;
        public const uint INTERNAL_BUZZER_VOLUME_MIN = 1;
        public const uint INTERNAL_BUZZER_VOLUME_MAX = 4;
        public const uint PLANT_TEST_MIN = 4;
        public const uint PLANT_TEST_MAX = 52;
        /// <summary>
        /// Temperature and hysteresis values move in steps of 0.1. The hysteresis range from 0.3 to
        /// 3.0 therefore has (3.0 − 0.3) / 0.1 + 1 = 28 values.
        /// </summary>
        public const int TEMP_RANGE_MIN = -19;
        public const int TEMP_RANGE_MAX = 59;
        public const decimal TEMP_RANGE_INCREMENT = 0.1m;
        public const decimal HYSTERESIS_MIN = 0.3m;
        public const decimal HYSTERESIS_MAX = 3.0m;
        public const decimal HYSTERESIS_INCREMENT = 0.1m;
        public const decimal EXTERNAL_BATTERY_LOW_LEVEL_MIN = 0m;
        public const decimal EXTERNAL_BATTERY_LOW_LEVEL_MAX = 30.0m;
        public const uint POWER_FAILURE_TIME_STEP = 60;
        public const uint POWER_FAILURE_TIME_MIN = 0;
        public const uint POWER_FAILURE_TIME_MAX = 255;
        public const int PLANT_TEST_RANGE_MIN = 0;
        public const int PLANT_TEST_RANGE_MAX = 52;
        public const uint DOUBLECONFIRM_TIME_STEP = 10;
        public const uint DOUBLECONFIRM_TIME_MIN = 0;
        public const uint DOUBLECONFIRM_TIME_MAX = 255;
        public const uint EMERGENCYLIGHT_TIME_MIN = 0;
        public const uint EMERGENCYLIGHT_TIME_MAX = 10;
        public const uint INPUTANDTIME_TIME_MIN = 3;
        public const uint INPUTANDTIME_TIME_MAX = 255;
        /// <summary>
        /// Siren and actuator counts of 15 equal the name table counts below. GetName reads those
        /// name tables for the 'S' and 'T' classes.
        /// </summary>
        public const uint SIREN_COUNT = 15;
        public const uint SIREN_NAME_MAX_LENGTH = 16;
        public const uint ACTUATOR_COUNT = 15;
        public const uint ACTUATOR_NAME_MAX_LENGTH = 16;
        /// <summary>
        /// Shared by the peripheral NGTRX information section and the peripheral NGTRX config
        /// section, so both have ten entries.
        /// </summary>
        public const uint PERIPHERAL_NGTRX_COUNT = 10;
        public const uint PITCODE_ELEMENT_COUNT = 32;
        public const uint INPUTFAST_ELEMENT_COUNT = 8;
        public const uint PHONENR_ELEMENT_COUNT = 23;
        public const uint CALLSTRATEGY_ELEMENT_COUNT = 20;
        public const uint IDCODE_ELEMENT_COUNT = 2;
        public const uint OUTPUTNAME_ELEMENT_COUNT = 64;
        public const uint AREA_FLAG_ELEMENT_COUNT = 4;
        public const uint OUTPUT_ZONE_TIME_ELEMENT_COUNT = 4;
        public const uint RADIO_SIREN_ZONE_ELEMENT_COUNT = 15;
        public const uint ACTUATOR_ZONE_ELEMENT_COUNT = 15;
        public const uint RADIO_SIREN_NAME_ELEMENT_COUNT = 15;
        public const uint RADIO_ACTUATOR_NAME_ELEMENT_COUNT = 15;
        public const uint TECNOLOGICAL_NAME_ELEMENT_COUNT = 8;
        public const uint B2B_MODULE_COUNT = 4;
        /// <summary>
        /// 168 entries of two bits each, 336 bits.
        /// </summary>
        public const uint THERMOSTATTIMESLOTS_COUNT = 168;
        public const uint SCENARIO_NAME_MAX_LENGTH = 16;
        public const uint SCENARIO_NAME_COUNT = 4;
        /// <summary>
        /// Two-byte sector masks give 16 bits, matching TOTAL_SECTORS.
        /// </summary>
        public const uint SECTOR_MASK_COUNT = 17;
        public const uint SECTOR_REMOTE_CONTROL_MASK_COUNT = 2;
        public const uint SECTOR_SMS_MASK_COUNT = 2;
        public const uint SECTOR_MASK_SIZE = 2;
        public const uint CONTROL_DEVICE_FLAGS_COUNT = 18;
        public const uint CONTROL_DEVICE_FLAGS_SIZE = 1;
        public const uint SCENARIO_FLAG_COUNT = 5;
        public const uint SCENARIO_FLAG_LENGTH = 1;
        /// <summary>
        /// Four two-byte bitmaps make up the sector selection buttons collection.
        /// </summary>
        public const uint SELECTION_SECTOR_BUTTON_COUNT = 4;
        public const uint SELECTION_SECTOR_BUTTON_SIZE = 2;
        public const uint URL_MOBILE_GALLEREX_LENGTH = 40;
        /// <summary>
        /// Sixteen slots for 485 devices. Each slot has a 16-byte name, a presence entry, an
        /// address byte and a parameter byte.
        /// </summary>
        public const uint DEVICE485_ELEMENT_COUNT = 16;
        public const uint DEVICE485_ADDRESS_INC = 1;
        public const uint DEVICE485_ADDRESS_MIN = 1;
        public const uint DEVICE485_ADDRESS_MAX = 254;

        #endregion

        #region Fields

        /// <summary>
        /// Each field is bound once, in the constructor, to its place in the image. The order of
        /// declaration here has no effect; only the order of creation in the constructor fixes
        /// offsets.
        /// </summary>
        private ArrayElement _installerCode;
        private StringNameSectionCollection _inputName;
        private StringNameSectionCollection _userName;
        private StringElementSectionCollection _areaName;
        private StringNameSectionCollection _sectorName;
        private StringElement _welcomeMessage;
        /// <summary>
        /// Nibble-indexed sections hold entries narrower than a byte, read and written by index.
        /// </summary>
        private NibbleIndexedSection _inputMaxAlarm;
        private BitmapSectionCollection _userPermissionGroup;
        private BitmapSectionCollection _userProposedGroup;
        private ByteIndexedSection _userType;
        private UserFlagSlowWrapper _userFlagSlow;
        /// <summary>
        /// The first dialer event tables hold DIALER_EVENT_COUNT entries. The fields ending in 2
        /// hold the further DIALER_EVENT2_COUNT entries, created later in the layout.
        /// </summary>
        private IndexedDigitalDialerEvent _digitalDialerEvent;
        private IndexedDialerEvent _phoneDialerEvent;
        private ByteElement _emergencyLightTime;
        private WifiFlagsWrapper _wifiFlags;
        private ByteElement _wifiSsidLength;
        private StringIndexedSection _radioSirenName;
        private StringIndexedSection _radioActuatorName;
        private StringIndexedSection _tecnologicalName;
        private ByteElement _maxDailySms;
        private StringElement _smsHeader;
        private StringElement _wifiSsid;
        private CustomSmsMessageWrapper _customSmsMessage;
        private IndexedDialerEvent _gsmDialerEvent;
        private SimBalanceCheckWrapper _simBalanceCheck;
        private StringIndexedSection _keypadName;
        private StringIndexedSection _calendarName;
        private StringElement _gpsLinkString;
        private IndexedDigitalDialerEvent _digitalDialerEvent2;
        private IndexedDialerEvent _phoneDialerEvent2;
        private IndexedDialerEvent _gsmDialerEvent2;
        private StringElement _connectAccountName;
        private ArrayElement _connectSlaveKey;
        private ByteElement _simBalanceCheckOffset;
        private StringElement _gprsApn;
        private ArrayElement _unusedExternal;
        private StringNameSectionCollection _scenarioName;
        private BitmapSectionCollection _sectorPermissionMask;
        private BitmapSectionCollection _sectorProposedMask;
        private StringElement _urlMobileGallerex;
        private StringIndexedSection _device485Name;
        /// <summary>
        /// Button group bitmaps are per user, 32 entries of two bytes. Each matching selection
        /// bitmap is a single four-byte section.
        /// </summary>
        private BitmapSectionCollection _userRemoteButton1Group;
        private BitmapSection _userRemoteButton1Selection;
        private BitmapSectionCollection _userRemoteButton2Group;
        private BitmapSection _userRemoteButton2Selection;
        private WifiSection _wifi;
        private WifiKeySection _wifiKey;
        private IpAddressSection _wifiDNS;
        private BitmapSectionCollection _userRemotePartialButton1Group;
        private BitmapSection _userRemotePartialButton1Selection;
        private BitmapSectionCollection _userRemotePartialButton2Group;
        private BitmapSection _userRemotePartialButton2Selection;
        /// <summary>
        /// The remote, sensor and peripheral NGTRX information sections hold 32, 64 and
        /// PERIPHERAL_NGTRX_COUNT entries. These match the NGTRX config sections created near the
        /// end.
        /// </summary>
        private InformationNGTRXSection _infoRemoteNGTRX;
        private InformationNGTRXSection _infoSensorNGTRX;
        private InformationNGTRXSection _infoPeripheralNGTRX;
        private InputRfCodeWrapper _inputRfCode;
        private SirenAndActuatorCodeWrapper _sirenAndActuatorCode;
        private PitCodeWrapper _pitCode;
        private ZoneGroupWrapper _inputGroup;
        private ByteIndexedSection _inputType;
        private Uint16IndexedSection _inputEvent;
        private InputFlagWrapper _inputFlag;
        private Uint16IndexedSection _inputTimer;
        private IndexedInputFast _inputFast;
        private EN50131FlagWrapper _en50131;
        private ByteElement _answerTrills;
        private ByteElement _voiceMailsTime;
        private ByteElement _smsRegDelay;
        private ByteElement _automaticLowGsmDelay;
        private ByteElement _externalBatteryLowLevel;
        private ThermostatFlagWrapper _thermostatFlag;
        private UInt16Element _thermostatF1Temp;
        private UInt16Element _thermostatF2Temp;
        private UInt16Element _thermostatF3Temp;
        private EthernetSection _ethernet;
        private UInt16Element _thermostatNoFrostTemp;
        private ByteElement _inputAndTime;
        private ByteElement _buzzerArmVolume;
        private ByteElement _thermostatHysteresis;
        private ByteElement _gpsFixDelay;
        private UserCodeWrapper _userCode;
        private ArrayIndexedSection _phoneNumber;
        private NibbleIndexedSection _callStrategy;
        private CallFlagWrapper _callFlag;
        private ArrayIndexedSection _idCode;
        private ByteElement _callLength;
        private ByteElement _recall;
        private SystemFlagWrapper _systemFlag;
        private ByteElement _rfSupervisor;
        private ByteElement _releSetting;
        private ByteElement _alarmTimer;
        private ByteElement _tamperTime;
        private ByteElement _periodicCall;
        private ByteElement _powerFailureDelay;
        private ByteElement _plantTestRange;
        private UInt16Element _directAddress;
        private StringNameSectionCollection _outputName;
        private BalanceCheckFlagWrapper _balanceCheckFlag;
        private ByteElement _countryCodeModem;
        private ByteElement _pitMode;
        private UserFlagFastWrapper _userFlagFast;
        private AreaFlagWrapper _areaFlag;
        private ByteIndexedSection _areaOutTime;
        private UInt16Element _minTempLevel;
        private UInt16Element _maxTempLevel;
        private ByteElement _keypadPresentationArea;
        private InternalSirenAndBuzzerVolumeWrapper _internalSirenAndBuzzerVolume;
        private RadioSirenWrapper _radioSirenZone;
        private ActuatorWrapper _actuatorZone;
        private ByteIndexedSection _inputAssociatedUser;
        private CustomBacklightWrapper _customBacklightActivity;
        private CustomBacklightWrapper _customBacklightIdle;
        private ByteIndexedSection _customBacklightParameter;
        private ByteElement _smsRepetition;
        private PhoneNumberBitmapWrapper _smsFormwardBitmap;
        private ByteElement _simCheckDelay;
        private NibbleIndexedSection _thermostatTimeSlots;
        private OutputFunctionSectionWrapper _outputFunction;
        private ByteElement _doubleConfirmTime;
        private KeypadSectionWrapper _keypad;
        private CalendarSectionWrapper _calendar;
        private ByteIndexedSection _inputAnd;
        private ZoneGroupWrapper _gpsAlarmSectors;
        private UInt16Element _gpsAlarmDistance;
        private SystemFlag2Wrapper _systemFlag2;
        private ByteElement _dialerActivationForGeneralAlarmEvent;
        private UInt16Element _gpsPrealarmDistance;
        private UInt16Element _sendCoordinateInterval;
        private ByteElement _sendCoordinateTimeout;
        private UInt16Element _gpsAlarmResetDistance;
        private UInt16Element _gpsPrealarmResetDistance;
        private UInt16Element _alarmTempA;
        private UInt16Element _prealarmTempA;
        private UInt16Element _prealarmTempB;
        private UInt16Element _alarmTempB;
        private ByteElement _diffTemp;
        private ArrayElement _unusedInternal;
        private ByteElement _gpsFix;
        /// <summary>
        /// Eight bytes, so 64 bits.
        /// </summary>
        private BitmapSection _interLockOutput;
        private ByteElement _scenarioMode;
        private Device485PresenceSectionWrapper _device485Presence;
        private ByteIndexedSection _device485Address;
        private ByteIndexedSection _device485Parameter;
        private ByteElement _remoteRange;
        private ByteElement _gpsAlarmVelocity;
        private ByteElement _gpsAlarmVelocityReset;
        private ByteElement _externalBatteryLowLevel2;
        private TempSensorRfCodeWrapper _tempSensorRfCode;
        private ArrayIndexedSection _analogRfCode;
        private IpConnectionFlagWrapper _ipConnectionFlag;
        private IpAddressSection _gateway;
        private IpAddressSection _connectServerAddress;
        private UInt16Element _connectServerPort;
        private ByteElement _gpsCoordinatesFormat;
        private IpAddressSection _primaryDNS;
        private IpAddressSection _secondaryDNS;
        private ByteElement _periodicCall2;
        private ByteElement _sectorPerArea;
        private BitmapSectionCollection _selectionSectorButtons;
        private ControlDeviceFlagWrapper _controlDeviceFlag;
        private ScenarioFlagWrapper _scenarioFlag;
        private ByteElement _exitDelay;
        private ByteElement _dindonInterval;
        private LogicFunctionSectionWrapper _logicFunction;
        private NibbleIndexedSection _equationMode;
        private RemoteNGTRXConfigSectionWrapper _remoteNGTRXConfig;
        private OptionsNGTRXWrapper _optionsNGTRX;
        private SensorNGTRXConfigSectionWrapper _sensorNGTRXConfig;
        private SensorNGTRXSupervisor _sensorNGTRXSupervisor;
        private PeripheralNGTRXConfigSection _periphNGTRXConfig;

        /// <summary>
        /// The constructor fills this list in order with the offset and length of the input RF
        /// code, siren and actuator code, and pit code sections.
        /// </summary>
        List<MemoryInfo> _autoLearntCodesInfo = new List<MemoryInfo>();

        /// <summary>
        /// Returns the list object itself, so anything a caller adds or removes persists in this
        /// instance.
        /// </summary>
        public List<MemoryInfo> AutoLearntCodesInfo
        {
            get { return _autoLearntCodesInfo; }
        }

        #endregion

        #region Constructor and Init

        /// <summary>
        /// Builds the section map over setup, which must be exactly SETUP_SIZE bytes. The steps run
        /// in a fixed order: create sections, verify the layout, then record code regions and set
        /// name metadata. Either size check throws, so any instance that is returned has passed
        /// both.
        /// </summary>
        public HercolaSetupDataV8(byte[] setup)
            :
            base(setup)
        {
            #region v8

            // The check runs after base(setup). For example, an array of 12000 bytes throws with
            // both 12288 and 12000 in the message.
            if (base.Length != SETUP_SIZE)
            {
                throw new Exception("Setup size is not valid: expected " + SETUP_SIZE + " bytes, found " + base.Length + " bytes.");
            }

            // From here on, each section is created with this container and the final check
            // compares the next free offset with the magic offset. The creation order is therefore
            // the byte order. Adding, moving, resizing or removing a line shifts every later
            // offset and makes that check throw, unless the total stays the same.
            this._installerCode = new ArrayElement(this, INSTALLERCODE_ELEMENT_SIZE, "InstallerCodeV1");
            // Names for all 64 zone slots, 16 bytes each, 1024 bytes in total.
            this._inputName = new StringNameSectionCollection(this, ZONE_COUNT_SETUP, ZONENAME_ELEMENT_SIZE, "InputNameV1");
            this._userName = new StringNameSectionCollection(this, USER_COUNT, USERNAME_ELEMENT_SIZE, "UserNameV1");
            this._areaName = new StringElementSectionCollection(this, MAX_AREA_COUNT, AREANAME_ELEMENT_SIZE, "AreaNameV1");
            this._sectorName = new StringNameSectionCollection(this, TOTAL_SECTORS, SECTORNAME_ELEMENT_SIZE, "SectorNameV1");
            this._welcomeMessage = new StringElement(this, WELCOMEMESSAGE_ELEMENT_SIZE, "WelcomeMessageV1");
            // One four-bit max-alarm value per zone slot, 64 × 4 = 256 bits.
            this._inputMaxAlarm = new NibbleIndexedSection(this, INPUTMAXALARM_ELEMENT_SIZE, ZONE_COUNT_SETUP, "InputMaxAlarmV1");
            // Per-user two-byte bitmaps; the proposed group below has the same shape.
            this._userPermissionGroup = new BitmapSectionCollection(this, USERPERMISSIONGROUP_ELEMENT_SIZE, USER_COUNT, "UserPermissionGroupV1");
            this._userProposedGroup = new BitmapSectionCollection(this, USERPROPOSEDGROUP_ELEMENT_SIZE, USER_COUNT, "UserProposedGroupV1");
            this._userType = new ByteIndexedSection(this, USER_COUNT, "UserTypeV1");
            this._userFlagSlow = new UserFlagSlowWrapper(this, USER_FLAG_SLOW_SIZE, USER_COUNT, "UserFlagSlowV1");

            // The first digital and phone dialer event tables, 210 entries each; the entry size
            // comes from the section type.
            this._digitalDialerEvent = new IndexedDigitalDialerEvent(this, DIALER_EVENT_COUNT, "DigitalDialerEventV1");
            this._phoneDialerEvent = new IndexedDialerEvent(this, DIALER_EVENT_COUNT, "PhoneDialerEventV1");
            this._emergencyLightTime = new ByteElement(this, "EmergencyLightTimeV2");

            this._wifiFlags = new WifiFlagsWrapper(this, "_wifiFlags");
            this._wifiSsidLength = new ByteElement(this, "_wifiSsidLength");
            this._radioSirenName = new StringIndexedSection(this, RADIO_SIREN_NAME_ELEMENT_SIZE, RADIO_SIREN_NAME_ELEMENT_COUNT, "RadioSirenNameV1");
            this._radioActuatorName = new StringIndexedSection(this, RADIO_ACTUATOR_NAME_ELEMENT_SIZE, RADIO_ACTUATOR_NAME_ELEMENT_COUNT, "RadioActuatorNameV1");
            this._tecnologicalName = new StringIndexedSection(this, TECNOLOGICAL_NAME_ELEMENT_SIZE, TECNOLOGICAL_NAME_ELEMENT_COUNT, "TecnologicalNameV1");

            this._maxDailySms = new ByteElement(this, "MaxDailySmsV1");
            this._smsHeader = new StringElement(this, SMS_HEADER_ELEMENT_SIZE, "SmsHeaderV1");

            this._wifiSsid = new StringElement(this, WIFI_SSID_ELEMENT_SIZE, "_wifiSsid");
            // This wrapper is created with only a name, so its type fixes its size. The same holds
            // for the other wrappers and IP and Wi-Fi sections created without a size argument.
            this._customSmsMessage = new CustomSmsMessageWrapper(this, "CustomSmsMessageV1");

            this._gsmDialerEvent = new IndexedDialerEvent(this, DIALER_EVENT_COUNT, "GsmDialerEventV1");
            this._simBalanceCheck = new SimBalanceCheckWrapper(this, "SimBalanceCheckV1");

            // Keypad and calendar names take 16 bytes for each of 16 slots; GetName reads them for
            // the 'K' and 'C' classes.
            this._keypadName = new StringIndexedSection(this, KEYPADNAME_ELEMENT_SIZE, CONTROLDEVICE_COUNT, "KeypadNameV2");
            this._calendarName = new StringIndexedSection(this, CALENDARNAME_ELEMENT_SIZE, CALENDAR_PROGRAM_COUNT, "CalendarNameV2");
            this._gpsLinkString = new StringElement(this, GPSLINKSTRING_ELEMENT_SIZE, "_gpsLinkStringV3");
            // The second digital, phone and GSM dialer event tables, 30 entries each.
            this._digitalDialerEvent2 = new IndexedDigitalDialerEvent(this, DIALER_EVENT2_COUNT, "_digitalDialerEvent2V3");
            this._phoneDialerEvent2 = new IndexedDialerEvent(this, DIALER_EVENT2_COUNT, "_phoneDialerEvent2");
            this._gsmDialerEvent2 = new IndexedDialerEvent(this, DIALER_EVENT2_COUNT, "_gsmDialerEvent2");

            this._connectAccountName = new StringElement(this, CONNECTACCOUNTNAME_ELEMENT_SIZE, "_connectAccountNameV5");
            this._connectSlaveKey = new ArrayElement(this, CONNECTSLAVEKEY_ELEMENT_SIZE, "_connectSlaveKeyV5");
            this._simBalanceCheckOffset = new ByteElement(this, "_simBalanceCheckOffsetV5");
            this._gprsApn = new StringElement(this, GPRSAPN_ELEMENT_SIZE, "_gprsApnV5");

            // Four scenario names, 16 bytes each; GetName reads them for class 'V'.
            this._scenarioName = new StringNameSectionCollection(this, SCENARIO_NAME_COUNT, SCENARIO_NAME_MAX_LENGTH, "_scenarioName");
            // Built with literal counts: 19 and 21 entries of two bytes, 38 and 42 bytes in the
            // layout.
            this._sectorPermissionMask = new BitmapSectionCollection(this, SECTOR_MASK_SIZE, 19, "_sectorPermissionMask");
            this._sectorProposedMask = new BitmapSectionCollection(this, SECTOR_MASK_SIZE, 21, "_sectorProposedMask");

            // Forty bytes, URL_MOBILE_GALLEREX_LENGTH.
            this._urlMobileGallerex = new StringElement(this, URL_MOBILE_GALLEREX_LENGTH);
            this._device485Name = new StringIndexedSection(this, DEVICE485_ELEMENT_SIZE, DEVICE485_ELEMENT_COUNT, "_device485Name");

            this._userRemoteButton1Group = new BitmapSectionCollection(this, USERREMOTEBUTTONSGROUP_ELEMENT_SIZE, USER_COUNT, "_userRemoteButton1Group");
            // A single four-byte bitmap, not one per user like the group collection before it.
            this._userRemoteButton1Selection = new BitmapSection(this, 4, "_userRemoteButton1Selection");
            this._userRemoteButton2Group = new BitmapSectionCollection(this, USERREMOTEBUTTONSGROUP_ELEMENT_SIZE, USER_COUNT, "_userRemoteButton2Group");
            this._userRemoteButton2Selection = new BitmapSection(this, 4, "_userRemoteButton2Selection");

            // Wi-Fi settings, key and DNS address sections get their sizes from their own types.
            this._wifi = new WifiSection(this, "_wifi");
            this._wifiKey = new WifiKeySection(this, "_wifiKey");
            this._wifiDNS = new IpAddressSection(this, "_wifiDNS");

            // The partial button sections have the same shapes as the button sections above:
            // per-user two-byte group bitmaps, each followed by one four-byte selection bitmap.
            // They come after the Wi-Fi sections in the layout.
            this._userRemotePartialButton1Group = new BitmapSectionCollection(this, USERREMOTEBUTTONSGROUP_ELEMENT_SIZE, USER_COUNT, "_userRemoteButton1Group");
            this._userRemotePartialButton1Selection = new BitmapSection(this, 4, "_userRemoteButton1Selection");
            this._userRemotePartialButton2Group = new BitmapSectionCollection(this, USERREMOTEBUTTONSGROUP_ELEMENT_SIZE, USER_COUNT, "_userRemoteButton2Group");
            this._userRemotePartialButton2Selection = new BitmapSection(this, 4, "_userRemoteButton2Selection");

            // Entry counts of 32, 64 and 10 match the remote, sensor and peripheral NGTRX config
            // sections created near the end.
            this._infoRemoteNGTRX = new InformationNGTRXSection(this, 32, "_infoRemoteNGTRX");
            this._infoSensorNGTRX = new InformationNGTRXSection(this, 64, "_infoSensorNGTRX");
            this._infoPeripheralNGTRX = new InformationNGTRXSection(this, PERIPHERAL_NGTRX_COUNT, "_infoSensorNGTRX");
            // A block of UNUSED_EXTERNAL_SIZE bytes that no property exposes; it holds its place
            // so the input RF codes that follow land at their offset.
            this._unusedExternal = new ArrayElement(this, UNUSED_EXTERNAL_SIZE);

            // Starts the three sections listed in AutoLearntCodesInfo: input RF codes (5 × 64
            // bytes), siren and actuator codes, and pit codes (8 × 32 bytes). Their Offset and
            // Length are read only after the layout check passes.
            this._inputRfCode = new InputRfCodeWrapper(this, INPUTRFCODE_ELEMENT_SIZE, ZONE_COUNT_SETUP, "InputRfCodeV1");
            this._sirenAndActuatorCode = new SirenAndActuatorCodeWrapper(this, "SirenAndActuatorCodeV1");
            this._pitCode = new PitCodeWrapper(this, PITCODE_ELEMENT_SIZE, PITCODE_ELEMENT_COUNT, "PitCodeV1");
            this._inputGroup = new ZoneGroupWrapper(this, INPUTGROUP_ELEMENT_SIZE, ZONE_COUNT_SETUP, "InputGroupV1");
            // Type, event, flag and timer tables all have one entry per zone slot; events and
            // timers are 16-bit values.
            this._inputType = new ByteIndexedSection(this, ZONE_COUNT_SETUP, "InputTypeV1");
            this._inputEvent = new Uint16IndexedSection(this, ZONE_COUNT_SETUP, "InputEventV1");
            this._inputFlag = new InputFlagWrapper(this, INPUTFLAG_ELEMENT_SIZE, ZONE_COUNT_SETUP, "InputFlagV1");
            this._inputTimer = new Uint16IndexedSection(this, ZONE_COUNT_SETUP, "InputTimerV1");
            // Eight fast-input entries, INPUTFAST_ELEMENT_COUNT.
            this._inputFast = new IndexedInputFast(this, INPUTFAST_ELEMENT_COUNT, "InputFastV1");
            this._en50131 = new EN50131FlagWrapper(this, EN50131FLAG_ELEMENT_SIZE, "En50131V1");
            this._answerTrills = new ByteElement(this, "AnswerTrillsV1");
            this._voiceMailsTime = new ByteElement(this, "VoiceMailsTimeV1");
            this._smsRegDelay = new ByteElement(this, "SmsRegDelayV1");
            this._automaticLowGsmDelay = new ByteElement(this, "AutomaticLowGsmDelayV1");
            this._externalBatteryLowLevel = new ByteElement(this, "ExternalBatteryLowLevelV1");

            this._thermostatFlag = new ThermostatFlagWrapper(this, THERMOSTATFLAG_ELEMENT_SIZE, "ThermostatFlagV2");
            this._thermostatF1Temp = new UInt16Element(this, "ThermostatF1TempV2");
            this._thermostatF2Temp = new UInt16Element(this, "ThermostatF2TempV2");
            this._thermostatF3Temp = new UInt16Element(this, "ThermostatF3TempV2");
            this._ethernet = new EthernetSection(this, "EthernetV2");
            this._thermostatNoFrostTemp = new UInt16Element(this, "ThermostatNoFrostTempV2");
            this._inputAndTime = new ByteElement(this, "InputAndTimeV2");
            this._buzzerArmVolume = new ByteElement(this, "BuzzerArmVolumeV2");
            this._thermostatHysteresis = new ByteElement(this, "ThermostatHysteresisV2");
            this._gpsFixDelay = new ByteElement(this, "GpsFixDelayV3");
            // Three bytes for each of the 32 users.
            this._userCode = new UserCodeWrapper(this, USERCODE_ELEMENT_SIZE, USER_COUNT, "UserCodeV1");
            // 23 phone number slots of 10 bytes each. GetName formats one with BcdUtilities as 20
            // digits in extended mode.
            this._phoneNumber = new ArrayIndexedSection(this, PHONENR_ELEMENT_SIZE, PHONENR_ELEMENT_COUNT, "PhoneNumberV1");
            // Twenty two-bit call strategy entries.
            this._callStrategy = new NibbleIndexedSection(this, CALLSTRATEGY_ELEMENT_SIZE, CALLSTRATEGY_ELEMENT_COUNT, "CallStrategyV1");
            this._callFlag = new CallFlagWrapper(this, CALLFLAG_ELEMENT_SIZE, "CallFlagV1");
            // Two ID codes of three bytes each.
            this._idCode = new ArrayIndexedSection(this, IDCODE_ELEMENT_SIZE, IDCODE_ELEMENT_COUNT, "IdCodeV1");
            this._callLength = new ByteElement(this, "CallLengthV1");
            this._recall = new ByteElement(this, "RecallV1");
            this._systemFlag = new SystemFlagWrapper(this, SYSTEMFLAG_ELEMENT_SIZE, "SystemFlagV1");
            this._rfSupervisor = new ByteElement(this, "RfSupervisorV1");
            this._releSetting = new ByteElement(this, "ReleSettingV1");
            this._alarmTimer = new ByteElement(this, "AlarmTimerV1");
            this._tamperTime = new ByteElement(this, "TamperTimeV1");
            this._periodicCall = new ByteElement(this, "PeriodicCallV1");
            this._powerFailureDelay = new ByteElement(this, "PowerFailureDelayV1");
            this._plantTestRange = new ByteElement(this, "PlantTestRangeV1");
            this._directAddress = new UInt16Element(this, "DirectAddressV1");
            // 64 output names of 16 bytes each. They get class number 12 after the layout check.
            this._outputName = new StringNameSectionCollection(this, OUTPUTNAME_ELEMENT_COUNT, OUTPUTNAME_ELEMENT_SIZE, "OutputNameV1");
            this._balanceCheckFlag = new BalanceCheckFlagWrapper(this, BALANCECHECKFLAG_ELEMENT_SIZE, "BalanceCheckFlagV1");

            this._countryCodeModem = new ByteElement(this, "CountryCodeModemV1");
            this._pitMode = new ByteElement(this, "PitModeV1");
            this._userFlagFast = new UserFlagFastWrapper(this, USER_FLAG_FAST_ELEMENT_SIZE, USER_COUNT, "UserFlagFastV1");
            // Area flags and area out times both have AREA_FLAG_ELEMENT_COUNT entries, 4, the same
            // as MAX_AREA_COUNT.
            this._areaFlag = new AreaFlagWrapper(this, AREA_FLAG_ELEMENT_SIZE, AREA_FLAG_ELEMENT_COUNT, "AreaFlagV1");
            this._areaOutTime = new ByteIndexedSection(this, AREA_FLAG_ELEMENT_COUNT, "AreaOutTimeV1");
            this._minTempLevel = new UInt16Element(this, "MinTempLevelV1");
            this._maxTempLevel = new UInt16Element(this, "MaxTempLevelV1");
            this._keypadPresentationArea = new ByteElement(this, "KeypadPresentationAreaV1");
            this._internalSirenAndBuzzerVolume = new InternalSirenAndBuzzerVolumeWrapper(this, "InternalSirenAndBuzzerVolumeV1");
            // 15 one-byte entries each for radio sirens and actuators, matching their name tables.
            this._radioSirenZone = new RadioSirenWrapper(this, RADIO_SIREN_ZONE_SIZE, RADIO_SIREN_ZONE_ELEMENT_COUNT, "RadioSirenZoneV1");
            this._actuatorZone = new ActuatorWrapper(this, ACTUATOR_ZONE_SIZE, ACTUATOR_ZONE_ELEMENT_COUNT, "ActuatorZoneV1");
            this._inputAssociatedUser = new ByteIndexedSection(this, ZONE_COUNT_SETUP, "InputAssociatedUserV1");
            this._customBacklightActivity = new CustomBacklightWrapper(this, "CustomBacklightActivityV1");
            this._customBacklightIdle = new CustomBacklightWrapper(this, "CustomBacklightIdleV1");
            // Two one-byte backlight parameters follow the two backlight wrappers.
            this._customBacklightParameter = new ByteIndexedSection(this, 2, "CustomBacklightParameterV1");
            this._smsRepetition = new ByteElement(this, "SmsRepetitionV1");
            this._smsFormwardBitmap = new PhoneNumberBitmapWrapper(this, "SmsFormwardBitmapV1");
            this._simCheckDelay = new ByteElement(this, "SimCheckDelayV1");
            // 168 two-bit thermostat time slots.
            this._thermostatTimeSlots = new NibbleIndexedSection(this, THERMOSTATTIMESLOTS_ELEMENT_SIZE, THERMOSTATTIMESLOTS_COUNT, "ThermostatTimeSlotsV2");
            // 64 output functions of 5 bytes each, then the keypad and calendar tables sized by
            // CONTROLDEVICE_COUNT and CALENDAR_PROGRAM_COUNT.
            this._outputFunction = new OutputFunctionSectionWrapper(this, OUTPUTFUNCTION_ELEMENT_SIZE, OUTPUTFUNCTION_COUNT, "OutputFunctionV2");
            this._doubleConfirmTime = new ByteElement(this, "DoubleConfirmTimeV2");
            this._keypad = new KeypadSectionWrapper(this, KEYPAD_ELEMENT_SIZE, CONTROLDEVICE_COUNT, "KeypadV2");
            this._calendar = new CalendarSectionWrapper(this, CALENDAR_ELEMENT_SIZE, CALENDAR_PROGRAM_COUNT, "CalendarV2");
            this._inputAnd = new ByteIndexedSection(this, ZONE_COUNT_SETUP, "InputAndV2");

            // A single two-byte zone group entry.
            this._gpsAlarmSectors = new ZoneGroupWrapper(this, 2, 1, "GpsAlarmSectorsV3");
            this._gpsAlarmDistance = new UInt16Element(this, "GpsAlarmDistanceV3");
            this._systemFlag2 = new SystemFlag2Wrapper(this, SYSTEMFLAG2_ELEMENT_SIZE, "SystemFlag2V3");
            this._dialerActivationForGeneralAlarmEvent = new ByteElement(this, "DialerActivationForGeneralAlarmEventV3");
            this._gpsPrealarmDistance = new UInt16Element(this, "_gpsPrealarmDistance");
            this._sendCoordinateInterval = new UInt16Element(this, "_sendCoordinateInterval");
            this._sendCoordinateTimeout = new ByteElement(this, "_sendCoordinateTimeout");
            this._gpsAlarmResetDistance = new UInt16Element(this, "_gpsAlarmResetDistance");
            this._gpsPrealarmResetDistance = new UInt16Element(this, "_gpsPrealarmResetDistance");
            this._alarmTempA = new UInt16Element(this, "_alarmTempAV3");
            this._prealarmTempA = new UInt16Element(this, "_prealarmTempAV3");
            this._prealarmTempB = new UInt16Element(this, "_prealarmTempBV3");
            this._alarmTempB = new UInt16Element(this, "_alarmTempBV3");
            this._diffTemp = new ByteElement(this, "_diffTempV3");
            this._gpsFix = new ByteElement(this, "_gpsFix");
            this._interLockOutput = new BitmapSection(this, INTERLOCK_OUTPUT_SIZE, "_interLockOutput");
            this._scenarioMode = new ByteElement(this, "_scenarioMode");
            // One-byte presence entries for each of the 16 device slots, followed by their address
            // and parameter bytes.
            this._device485Presence = new Device485PresenceSectionWrapper(this, 1, DEVICE485_ELEMENT_COUNT, "_device485Presence");
            this._device485Address = new ByteIndexedSection(this, DEVICE485_ELEMENT_COUNT, "_device485Address");
            this._device485Parameter = new ByteIndexedSection(this, DEVICE485_ELEMENT_COUNT, "_device485Parameter");
            // One byte after the device 485 parameters, exposed as RemoteRange.
            this._remoteRange = new ByteElement(this, "_scenarioMode");
            // Created only so its six one-byte slots take their place in the layout; no field
            // keeps it.
            new ArrayIndexedSection(this, 1, 6, "_unused"); //unused section
            this._gpsAlarmVelocity = new ByteElement(this, "_gpsAlarmVelocity");
            this._gpsAlarmVelocityReset = new ByteElement(this, "_gpsAlarmVelocityReset");
            this._externalBatteryLowLevel2 = new ByteElement(this, "_externalBatteryLowLevel2");
            this._tempSensorRfCode = new TempSensorRfCodeWrapper(this, 1, "_tempSensorRfCode");

            // Seven RF code entries of five bytes, the same width as INPUTRFCODE_ELEMENT_SIZE.
            this._analogRfCode = new ArrayIndexedSection(this, 5, 7, "_analogRfCode");

            this._ipConnectionFlag = new IpConnectionFlagWrapper(this, 1, "_ipConnectionFlagV5");
            this._gateway = new IpAddressSection(this, "_gatewayV5");
            this._connectServerAddress = new IpAddressSection(this, "_mobileGallerexAddressV5");
            this._connectServerPort = new UInt16Element(this, "_mobileGallerexPortV5");
            this._gpsCoordinatesFormat = new ByteElement(this, "_gpsCoordinatesFormatV5");

            this._primaryDNS = new IpAddressSection(this, "_primaryDNSV5");
            this._secondaryDNS = new IpAddressSection(this, "_secondaryDNSV5");

            this._periodicCall2 = new ByteElement(this, "_periodicCall2V5");
            // The name loop at the end of the constructor reads this value through
            // SectorPerAreaValue, so it has to exist before that loop. Its creation here is early
            // enough.
            this._sectorPerArea = new ByteElement(this, "_sectorPerArea");
            this._selectionSectorButtons = new BitmapSectionCollection(this, SELECTION_SECTOR_BUTTON_SIZE, SELECTION_SECTOR_BUTTON_COUNT, "_selectionSectorButtons");

            this._controlDeviceFlag = new ControlDeviceFlagWrapper(this, CONTROL_DEVICE_FLAGS_SIZE, CONTROL_DEVICE_FLAGS_COUNT, "_controlDeviceFlag");

            this._scenarioFlag = new ScenarioFlagWrapper(this, SCENARIO_FLAG_LENGTH, SCENARIO_FLAG_COUNT, "_scenarioFlag");
            this._exitDelay = new ByteElement(this, "_exitDelay");
            this._dindonInterval = new ByteElement(this, "_dindonInterval");
            // 16 logic functions of 6 bytes each, 96 bytes.
            this._logicFunction = new LogicFunctionSectionWrapper(this, LOGICFUNCTION_ELEMENT_SIZE, LOGICFUNCTION_COUNT, "LogicFunctionV2");

            // Eight four-bit equation modes.
            this._equationMode = new NibbleIndexedSection(this, EQUATIONMODE_ELEMENT_SIZE, EQUATIONMODE_COUNT, "_equationMode");
            // Sixteen one-byte slots that take their place in the layout; no field keeps them.
            new ArrayIndexedSection(this, 1, 16, "_keyNGTRX");
            // NGTRX configuration: 32 remote entries, 64 sensor entries with a 64-entry
            // supervisor, and PERIPHERAL_NGTRX_COUNT peripherals.
            this._remoteNGTRXConfig = new RemoteNGTRXConfigSectionWrapper(this, 32, "_remoteNGTRXConfig");
            this._optionsNGTRX = new OptionsNGTRXWrapper(this, "_optionsNGTRX");
            this._sensorNGTRXConfig = new SensorNGTRXConfigSectionWrapper(this, 64, "_sensorNGTRXConfig");
            this._sensorNGTRXSupervisor = new SensorNGTRXSupervisor(this, 64, "_sensorNGTRXSupervisor");
            this._periphNGTRXConfig = new PeripheralNGTRXConfigSection(this, PERIPHERAL_NGTRX_COUNT, "_sirenNGTRXConfig");
            // The last section. When every size above is right, its UNUSED_INTERNAL_SIZE bytes
            // bring the next free offset to the magic offset.
            this._unusedInternal = new ArrayElement(this, UNUSED_INTERNAL_SIZE);
            #endregion

            // Checks the whole map: the next free offset after the last section must equal
            // OffsetOfMagic. A change in any section size or count that is not offset elsewhere
            // throws here. The message gives the buffer length and the offset actually reached.
            if (base.OffsetOfMagic + 0 != base.GetNextSectionOffset())
            {
                throw new Exception("Internal error: setup size is " + base.Length + " bytes, readed " + base.GetNextSectionOffset() + " bytes.");
            }

            // Each region is recorded as MemoryInfo with 0 as its first argument and the section's
            // own Offset and Length. The list therefore follows the layout computed above.
            _autoLearntCodesInfo.Add(new MultiDRX.MemoryInfo(0, this._inputRfCode.Offset, this._inputRfCode.Length));
            _autoLearntCodesInfo.Add(new MultiDRX.MemoryInfo(0, this._sirenAndActuatorCode.Offset, this._sirenAndActuatorCode.Length));
            _autoLearntCodesInfo.Add(new MultiDRX.MemoryInfo(0, this._pitCode.Offset, this._pitCode.Length));

            // Gives each zone name class number 10 and a one-based element number: entry 0 gets 1
            // and entry 63 gets 64. Users, outputs and sectors below follow the same pattern with
            // 11, 12 and 9.
            for (int idx = 0; idx < this._inputName.Count; idx++)
            {
                _inputName[idx].El_class = 10;
                _inputName[idx].El_element = idx + 1;
            }
            for (int idx = 0; idx < this._userName.Count; idx++)
            {
                _userName[idx].El_class = 11;
                _userName[idx].El_element = idx + 1;
            }
            for (int idx = 0; idx < this._outputName.Count; idx++)
            {
                _outputName[idx].El_class = 12;
                _outputName[idx].El_element = idx + 1;
            }
            // Each sector also gets a ParentArea: its zero-based index divided by
            // SectorPerAreaValue. With Area2Sector8, sector 9 gives 9 / 8 = 1, the second area;
            // with Area1Sector16, all sixteen go to area 0. Unlisted values fall back to 4, so the
            // result always stays within 0 to 3. These links are set only here.
            for (int idx = 0; idx < this._sectorName.Count; idx++)
            {
                _sectorName[idx].El_class = 9;
                _sectorName[idx].El_element = idx + 1;
                _sectorName[idx].ParentArea = _areaName[idx / SectorPerAreaValue];
            }
        }

        /// <summary>
        /// Appends the ToString of each entry in Sections, in order, with no separator; an empty
        /// Sections list gives an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (ByteArraySection section in Sections)
            {
                sb.Append(section.ToString());
            }
            return sb.ToString();
        }

        #endregion

        #region Properties


        /// <summary>
        /// The getters below return the objects created in the constructor, the same object on
        /// every call.
        /// </summary>
        public InputRfCodeWrapper InputRfCode
        {
            get { return this._inputRfCode; }
        }
        public SirenAndActuatorCodeWrapper SirenAndActuatorCode
        {
            get { return this._sirenAndActuatorCode; }
        }
        public PitCodeWrapper PitCode
        {
            get { return this._pitCode; }
        }
        public ZoneGroupWrapper InputGroup
        {
            get { return _inputGroup; }
        }
        public ByteIndexedSection InputType
        {
            get { return _inputType; }
        }
        public Uint16IndexedSection InputEvent
        {
            get { return _inputEvent; }
        }
        public InputFlagWrapper InputFlag
        {
            get { return _inputFlag; }
        }
        public Uint16IndexedSection InputTimer
        {
            get { return _inputTimer; }
        }

        public IndexedInputFast InputFast
        {
            get { return _inputFast; }
        }
        public EN50131FlagWrapper EN50131Flag
        {
            get { return _en50131; }
        }
        public ByteElement AnswerTrills
        {
            get { return _answerTrills; }
        }
        public ByteElement VoiceMailsTime
        {
            get { return _voiceMailsTime; }
        }
        public ByteElement SmsRegDelay
        {
            get { return _smsRegDelay; }
        }
        public ByteElement AutomaticLowGsmDelay
        {
            get { return _automaticLowGsmDelay; }
        }
        public ByteElement ExternalBatteryLowLevel
        {
            get { return _externalBatteryLowLevel; }
        }

        public ThermostatFlagWrapper ThermostatFlag
        {
            get { return _thermostatFlag; }
        }
        public UInt16Element ThermostatF1Temp
        {
            get { return this._thermostatF1Temp; }
        }
        public UInt16Element ThermostatF2Temp
        {
            get { return _thermostatF2Temp; }
        }
        public UInt16Element ThermostatF3Temp
        {
            get { return _thermostatF3Temp; }
        }
        public EthernetSection Ethernet
        {
            get { return _ethernet; }
        }
        public UInt16Element ThermostatNoFrostTemp
        {
            get { return _thermostatNoFrostTemp; }
        }
        public ByteElement InputAndTime
        {
            get { return _inputAndTime; }
        }
        public ByteElement BuzzerArmVolume
        {
            get { return _buzzerArmVolume; }
        }
        public ByteElement ThermostatHysteresis
        {
            get { return this._thermostatHysteresis; }
        }
        public ByteElement GpsFixDelay
        {
            get { return this._gpsFixDelay; }
        }
        public UserCodeWrapper UserCode
        {
            get { return this._userCode; }
        }
        public NibbleIndexedSection CallStrategy
        {
            get { return _callStrategy; }
        }
        public ArrayIndexedSection PhoneNumber
        {
            get { return _phoneNumber; }
        }
        public CallFlagWrapper CallFlag
        {
            get { return _callFlag; }
        }
        public ArrayIndexedSection IdCode
        {
            get { return _idCode; }
        }
        /// <summary>
        /// This setter, and those on several later properties, only replace the reference held in
        /// the field. They move no bytes and do not rerun the layout check. AutoLearntCodesInfo and
        /// the sector ParentArea links keep what the constructor set.
        /// </summary>
        public ByteElement CallLength
        {
            get { return _callLength; }
            set { this._callLength = value; }
        }
        public ByteElement Recall
        {
            get { return _recall; }
            set { this._recall = value; }
        }
        public SystemFlagWrapper SystemFlag
        {
            get { return this._systemFlag; }
        }
        public ByteElement RfSupervisor
        {
            get { return this._rfSupervisor; }
            set { this._rfSupervisor = value; }
        }
        public ByteElement ReleSetting
        {
            get { return this._releSetting; }
            set { this._releSetting = value; }
        }
        public ByteElement AlarmTimer
        {
            get { return this._alarmTimer; }
            set { this._alarmTimer = value; }
        }
        public ByteElement TamperTime
        {
            get { return this._tamperTime; }
            set { this._tamperTime = value; }
        }
        public ByteElement PeriodicCall
        {
            get { return this._periodicCall; }
            set { this._periodicCall = value; }
        }
        public ByteElement PowerFailureDelay
        {
            get { return this._powerFailureDelay; }
            set { this._powerFailureDelay = value; }
        }
        public ByteElement PlantTestRange
        {
            get { return this._plantTestRange; }
            set { this._plantTestRange = value; }
        }
        public UInt16Element DirectConnectionAddress
        {
            get { return this._directAddress; }
            set { this._directAddress = value; }
        }
        public StringNameSectionCollection OutputName
        {
            get { return _outputName; }
        }
        public BalanceCheckFlagWrapper BalanceCheckFlag
        {
            get { return _balanceCheckFlag; }
        }
        public ByteElement CountryCodeModem
        {
            get { return _countryCodeModem; }
            set { this._countryCodeModem = value; }
        }
        public ByteElement IntegratedPitMode
        {
            get { return this._pitMode; }
            set { this._pitMode = value; }
        }
        public UserFlagFastWrapper UserFlagFast
        {
            get { return _userFlagFast; }
        }
        public AreaFlagWrapper AreaFlag
        {
            get { return _areaFlag; }
        }
        public ByteIndexedSection AreaOutTime
        {
            get { return _areaOutTime; }
        }
        public UInt16Element MinTempLevel
        {
            get { return this._minTempLevel; }
            set { this._minTempLevel = value; }
        }
        public UInt16Element MaxTempLevel
        {
            get { return this._maxTempLevel; }
            set { this._maxTempLevel = value; }
        }
        public ByteElement KeypadPresentationArea
        {
            get { return this._keypadPresentationArea; }
            set { this._keypadPresentationArea = value; }
        }

        public InternalSirenAndBuzzerVolumeWrapper InternalSirenAndBuzzerVolume
        {
            get { return _internalSirenAndBuzzerVolume; }
            set { this._internalSirenAndBuzzerVolume = value; }
        }
        public RadioSirenWrapper RadioSirenZone
        {
            get { return this._radioSirenZone; }
        }
        public ActuatorWrapper ActuatorZone
        {
            get { return this._actuatorZone; }
        }

        public ByteIndexedSection InputAssociatedUser
        {
            get { return _inputAssociatedUser; }
        }
        public CustomBacklightWrapper CustomBacklightActivity
        {
            get { return _customBacklightActivity; }
        }
        public CustomBacklightWrapper CustomBacklightIdle
        {
            get { return this._customBacklightIdle; }
        }
        public ByteIndexedSection CustomBacklightParameter
        {
            get { return this._customBacklightParameter; }
        }
        public ByteElement SmsRepetition
        {
            get { return _smsRepetition; }
        }

        public PhoneNumberBitmapWrapper SmsFormwardBitmap
        {
            get { return _smsFormwardBitmap; }
        }

        public ByteElement SimCheckDelay
        {
            get { return _simCheckDelay; }
        }

        public StringIndexedSection KeypadName
        {
            get { return this._keypadName; }
        }
        public StringIndexedSection CalendarName
        {
            get { return _calendarName; }
        }
        public StringElement GpsLinkString
        {
            get { return _gpsLinkString; }
        }
        public IndexedDigitalDialerEvent DigitalDialerEvent2
        {
            get { return _digitalDialerEvent2; }
        }
        public IndexedDialerEvent PhoneDialerEvent2
        {
            get { return _phoneDialerEvent2; }
        }
        public IndexedDialerEvent GsmDialerEvent2
        {
            get { return _gsmDialerEvent2; }
        }

        public StringElement ConnectAccountName
        {
            get { return _connectAccountName; }
        }
        public ByteElement SimBalanceCheckOffset
        {
            get { return _simBalanceCheckOffset; }
        }
        public StringElement GprsApn
        {
            get { return _gprsApn; }
        }

        public ArrayElement InstallerCode
        {
            get { return _installerCode; }
            set { this._installerCode = value; }
        }
        public StringNameSectionCollection InputName
        {
            get { return _inputName; }
        }
        public StringNameSectionCollection UserName
        {
            get { return _userName; }
        }
        public StringElementSectionCollection AreaName
        {
            get { return _areaName; }
        }
        public StringNameSectionCollection SectorName
        {
            get { return _sectorName; }
        }
        public StringElement WelcomeMessage
        {
            get { return this._welcomeMessage; }
        }
        public NibbleIndexedSection InputMaxAlarm
        {
            get { return _inputMaxAlarm; }
        }
        public BitmapSectionCollection UserProposedGroup
        {
            get { return _userProposedGroup; }
        }
        public BitmapSectionCollection UserPermissionGroup
        {
            get { return _userPermissionGroup; }
        }
        public ByteIndexedSection UserType
        {
            get { return _userType; }
        }
        public UserFlagSlowWrapper UserFlagSlow
        {
            get { return this._userFlagSlow; }
        }
        public IndexedDigitalDialerEvent DigitalDialerEvent
        {
            get { return _digitalDialerEvent; }
        }
        public IndexedDialerEvent PhoneDialerEvent
        {
            get { return _phoneDialerEvent; }
        }
        public ByteElement EmergencyLightTime
        {
            get { return _emergencyLightTime; }
        }
        public WifiFlagsWrapper WifiFlags
        {
            get { return this._wifiFlags; }
        }
        public ByteElement WifiSsidLength
        {
            get { return this._wifiSsidLength; }
        }
        public StringIndexedSection RadioSirenName
        {
            get { return this._radioSirenName; }
        }
        public StringIndexedSection RadioActuatorName
        {
            get { return _radioActuatorName; }
        }
        public StringIndexedSection TecnologicalName
        {
            get { return _tecnologicalName; }
        }
        public ByteElement MaxDailySms
        {
            get { return _maxDailySms; }
        }
        public StringElement SmsHeader
        {
            get { return this._smsHeader; }
        }
        public StringElement WifiSsid
        {
            get { return this._wifiSsid; }
        }
        public CustomSmsMessageWrapper CustomSmsMessage
        {
            get { return this._customSmsMessage; }
        }
        public IndexedDialerEvent GsmDialerEvent
        {
            get { return _gsmDialerEvent; }
        }
        public SimBalanceCheckWrapper SimBalanceCheck
        {
            get { return this._simBalanceCheck; }
        }
        public NibbleIndexedSection ThermostatTimeSlots
        {
            get { return _thermostatTimeSlots; }
        }
        public OutputFunctionSectionWrapper OutputFunction
        {
            get { return _outputFunction; }
        }
        public ByteElement DoubleConfirmTime
        {
            get { return _doubleConfirmTime; }
        }
        public KeypadSectionWrapper Keypad
        {
            get { return this._keypad; }
        }
        public CalendarSectionWrapper Calendar
        {
            get { return _calendar; }
        }

        public ByteIndexedSection InputAnd
        {
            get { return _inputAnd; }
        }
        public ZoneGroupWrapper GpsAlarmSectors
        {
            get { return _gpsAlarmSectors; }
        }
        public UInt16Element GpsAlarmDistance
        {
            get { return _gpsAlarmDistance; }
        }
        public SystemFlag2Wrapper SystemFlag2
        {
            get { return _systemFlag2; }
        }
        public ByteElement DialerActivationForGeneralAlarmEvent
        {
            get { return _dialerActivationForGeneralAlarmEvent; }
        }
        public UInt16Element GpsPrealarmDistance
        {
            get { return this._gpsPrealarmDistance; }
        }
        public UInt16Element SendCoordinateInterval
        {
            get { return this._sendCoordinateInterval; }
        }
        public ByteElement SendCoordinateTimeout
        {
            get { return this._sendCoordinateTimeout; }
        }
        public UInt16Element GpsAlarmResetDistance
        {
            get { return this._gpsAlarmResetDistance; }
        }
        public UInt16Element GpsPrealarmResetDistance
        {
            get { return this._gpsPrealarmResetDistance; }
        }
        public UInt16Element AlarmTempA
        {
            get { return _alarmTempA; }
        }
        public UInt16Element PrealarmTempA
        {
            get { return _prealarmTempA; }
        }
        public UInt16Element PrealarmTempB
        {
            get { return _prealarmTempB; }
        }
        public UInt16Element AlarmTempB
        {
            get { return _alarmTempB; }
        }
        public ByteElement DiffTemp
        {
            get { return _diffTemp; }
        }
        public ByteElement GpsFix
        {
            get { return _gpsFix; }
        }
        public BitmapSection InterLockOutput
        {
            get { return _interLockOutput; }
        }
        public ByteElement ScenarioMode
        {
            get { return _scenarioMode; }
        }
        public ByteElement GpsAlarmVelocity
        {
            get { return this._gpsAlarmVelocity; }
        }
        public ByteElement GpsAlarmVelocityReset
        {
            get { return this._gpsAlarmVelocityReset; }
        }
        public ByteElement ExternalBatteryLowLevel2
        {
            get { return this._externalBatteryLowLevel2; }
        }
        public TempSensorRfCodeWrapper TempSensorRfCode
        {
            get { return this._tempSensorRfCode; }
        }

        public IpAddressSection Gateway
        {
            get { return _gateway; }
        }
        public IpConnectionFlagWrapper IpConnectionFlag
        {
            get { return _ipConnectionFlag; }
        }
        public IpAddressSection ConnectServerAddress
        {
            get { return this._connectServerAddress; }
        }
        public UInt16Element ConnectServerPort
        {
            get { return _connectServerPort; }
        }
        public ByteElement GpsCoordinatesFormat
        {
            get { return _gpsCoordinatesFormat; }
        }

        public IpAddressSection PrimaryDNS
        {
            get { return _primaryDNS; }
        }

        public IpAddressSection SecondaryDNS
        {
            get { return _secondaryDNS; }
        }
        public ByteElement PeriodicCall2
        {
            get { return this._periodicCall2; }
            set { this._periodicCall2 = value; }
        }
        /// <summary>
        /// SectorPerAreaValue, AreaCount and SectorPerAreaType read through this property, so
        /// replacing the element changes what they report. The ParentArea links set in the
        /// constructor do not change.
        /// </summary>
        public ByteElement SectorPerArea
        {
            get { return this._sectorPerArea; }
            set { this._sectorPerArea = value; }
        }
        /// <summary>
        /// Casts the stored byte to ScenarioType and maps it to the number of sectors per area.
        /// Area2Sector8 gives 8, and with AreaCount 2 that covers all 16 sectors. Any unlisted byte
        /// gives 4; casting an integer to an enum does not throw, so such values reach the default
        /// branch.
        /// </summary>
        public int SectorPerAreaValue
        {
            get
            {
                switch ((ScenarioType)SectorPerArea.Value)
                {
                    case ScenarioType.Area4Sector4:
                        return 4;
                    case ScenarioType.Area2Sector8:
                        return 8;
                    case ScenarioType.Area1Sector16:
                        return 16;
                    default:
                        return 4;
                }
            }
        }

        /// <summary>
        /// Returns the raw byte cast to ScenarioType, without the fallback that SectorPerAreaValue
        /// and AreaCount apply. An unlisted byte comes back as an enum value with no named member.
        /// </summary>
        public ScenarioType SectorPerAreaType
        {
            get
            {
                return (ScenarioType)(SectorPerArea.Value);
            }
        }
        /// <summary>
        /// Pairs with SectorPerAreaValue: 4, 2 or 1 areas, and 4 for any other byte. In every
        /// branch, the product of the two is 16, TOTAL_SECTORS.
        /// </summary>
        public int AreaCount
        {
            get
            {
                switch ((ScenarioType)SectorPerArea.Value)
                {
                    case ScenarioType.Area4Sector4:
                        return 4;
                    case ScenarioType.Area2Sector8:
                        return 2;
                    case ScenarioType.Area1Sector16:
                        return 1;
                    default:
                        return 4;
                }
            }
        }
        public StringNameSectionCollection ScenarioName
        {
            get { return this._scenarioName; }
        }
        public ScenarioFlagWrapper ScenarioFlag
        {
            get { return this._scenarioFlag; }
        }
        public ByteElement ExitDelay
        {
            get { return this._exitDelay; }
        }
        public ByteElement DinDonInterval
        {
            get { return this._dindonInterval; }
        }
        public LogicFunctionSectionWrapper LogicFunction
        {
            get { return _logicFunction; }
        }
        public NibbleIndexedSection EquationMode
        {
            get { return _equationMode; }
        }
        public RemoteNGTRXConfigSectionWrapper RemoteNGTRXConfig
        {
            get { return this._remoteNGTRXConfig; }
        }
        public OptionsNGTRXWrapper OptionsNGTRXWrapper
        {
            get { return this._optionsNGTRX; }
        }
        public SensorNGTRXConfigSectionWrapper SensorNGTRXConfig
        {
            get { return this._sensorNGTRXConfig; }
        }
        public SensorNGTRXSupervisor SensorNGTRXSupervisor
        {
            get { return _sensorNGTRXSupervisor; }
        }


        public PeripheralNGTRXConfigSection PeripheralNGTRXConfig
        {
            get { return _periphNGTRXConfig; }
        }


        public BitmapSectionCollection SectorPermissionMask
        {
            get { return this._sectorPermissionMask; }
        }

        public BitmapSectionCollection SectorProposedMask
        {
            get { return _sectorProposedMask; }
        }

        public ControlDeviceFlagWrapper ControlDeviceFlag
        {
            get { return this._controlDeviceFlag; }
        }

        public BitmapSectionCollection SelectionSectorButtons
        {
            get { return this._selectionSectorButtons; }
        }

        public StringElement UrlMobileGallerex
        {
            get { return _urlMobileGallerex; }
        }
        public StringIndexedSection Device485Name
        {
            get { return this._device485Name; }
        }
        public Device485PresenceSectionWrapper Device485Presence
        {
            get { return _device485Presence; }
        }
        public ByteIndexedSection Device485Address
        {
            get { return _device485Address; }
        }
        public ByteIndexedSection Device485Parameter
        {
            get { return _device485Parameter; }
        }
        public ByteElement RemoteRange
        {
            get { return _remoteRange; }
        }

        /// <summary>
        /// Per-user group bitmaps and single selection bitmaps for buttons 1 and 2, followed by the
        /// partial-button variants.
        /// </summary>
        public BitmapSectionCollection UserRemoteButton1Group
        {
            get { return this._userRemoteButton1Group; }
        }
        public BitmapSectionCollection UserRemoteButton2Group
        {
            get { return _userRemoteButton2Group; }
        }
        public BitmapSection UserRemoteButton1Selection
        {
            get { return _userRemoteButton1Selection; }
        }
        public BitmapSection UserRemoteButton2Selection
        {
            get { return _userRemoteButton2Selection; }
        }
        public BitmapSectionCollection UserRemotePartialButton1Group
        {
            get { return _userRemotePartialButton1Group; }
        }
        public BitmapSectionCollection UserRemotePartialButton2Group
        {
            get { return this._userRemotePartialButton2Group; }
        }
        public BitmapSection UserRemotePartialButton1Selection
        {
            get { return _userRemotePartialButton1Selection; }
        }
        public BitmapSection UserRemotePartialButton2Selection
        {
            get { return _userRemotePartialButton2Selection; }
        }

        public WifiSection Wifi
        {
            get { return this._wifi; }
        }
        public WifiKeySection WifiKey
        {
            get { return _wifiKey; }
        }
        public IpAddressSection WifiDNS
        {
            get { return _wifiDNS; }
        }

        public InformationNGTRXSection InfoRemoteNGTRX
        {
            get { return _infoRemoteNGTRX; }
        }
        public InformationNGTRXSection InfoSensorNGTRX
        {
            get { return _infoSensorNGTRX; }
        }
        public InformationNGTRXSection InfoPeripheralNGTRX
        {
            get { return _infoPeripheralNGTRX; }
        }
        #endregion

        #region INameSource Members

        /// <summary>
        /// Builds a label from a one-letter class code and a zero-based index. The label is a class
        /// word looked up through HercolaLocalization, then the index plus one, then the item's
        /// text in parentheses. For 'Z' and index 2 with a zone named Door, it gives the localized
        /// zone word followed by 3 (Door). Any other letter returns an empty string before any
        /// lookup.
        /// </summary>
        public string GetName(char elclass, int elindex)
        {

            // Every matched case assigns both variables, and the default returns early, so the
            // final concatenation never sees these starting values.
            string classname = string.Empty;
            string itemname = string.Empty;

            switch (elclass)
            {
                // Areas, users, zones, outputs and scenarios come from collections whose entries
                // expose Value. Sirens, actuators, keypads, 485 devices and programs come from
                // StringIndexedSection indexers, which give the string directly.
                case 'A':
                    classname = HercolaLocalization.getInstance().StringManager.GetString("GNR_Area");
                    itemname = AreaName[elindex].Value;
                    break;
                case 'S':
                    classname = HercolaLocalization.getInstance().StringManager.GetString("GNR_Siren");
                    itemname = RadioSirenName[elindex];
                    break;
                case 'T':
                    classname = HercolaLocalization.getInstance().StringManager.GetString("GNR_Actuator");
                    itemname = RadioActuatorName[elindex];
                    break;
                case 'U':
                    classname = HercolaLocalization.getInstance().StringManager.GetString("GNR_User");
                    itemname = UserName[elindex].Value;
                    break;
                case 'Z':
                    classname = HercolaLocalization.getInstance().StringManager.GetString("GNR_Zone");
                    itemname = InputName[elindex].Value;
                    break;
                case 'O':
                    classname = HercolaLocalization.getInstance().StringManager.GetString("GNR_Output");
                    itemname = OutputName[elindex].Value;
                    break;
                // Decodes the phone number's bytes as 20 BCD digits in extended mode; the item
                // text is the number itself, since this table has no name field.
                case 'R':
                    classname = HercolaLocalization.getInstance().StringManager.GetString("GNR_AddressBook");
                    itemname = BcdUtilities.BcdToString(PhoneNumber[elindex], 20, BCDTextBoxMode.Extended);
                    break;
                case 'K':
                    classname = HercolaLocalization.getInstance().StringManager.GetString("GNR_Keypad");
                    itemname = KeypadName[elindex];
                    break;
                // The 'D' and 'M' cases read the same Device485Name table and differ only in the
                // localized class word.
                case 'D':
                    classname = HercolaLocalization.getInstance().StringManager.GetString("GNR_Device485");
                    itemname = Device485Name[elindex];
                    break;
                case 'M':
                    classname = HercolaLocalization.getInstance().StringManager.GetString("GNR_PowerSupply485");
                    itemname = Device485Name[elindex];
                    break;
                case 'C':
                    classname = HercolaLocalization.getInstance().StringManager.GetString("GNR_Program");
                    itemname = CalendarName[elindex];
                    break;
                case 'V':
                    classname = HercolaLocalization.getInstance().StringManager.GetString("GNR_Scenario");
                    itemname = ScenarioName[elindex].Value;
                    break;
                default:
                    return string.Empty;
            }

            // Adding one turns the zero-based index into the one-based number that the constructor
            // stored as El_element for zones, users, outputs and sectors.
            return classname + " " + (elindex + 1).ToString() + " (" + itemname + ")";
        }

        #endregion
    }
}
