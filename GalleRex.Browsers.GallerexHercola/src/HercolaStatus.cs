/*
 * Interprets a fixed 424-byte status block as an ordered series of typed sections: bitmaps, byte
 * and integer values, raw arrays and wrapper types. The constructor first rejects any array whose
 * length is not STATUS_SIZE. It then creates every section against this ByteArray in a fixed
 * order, and finally checks that the next free section offset equals the array length. Because
 * that closing check reads the offset left after all sections are built, the order and sizes of
 * the constructor calls define where each value sits in the bytes. Read-only properties hand out
 * the section objects built in the constructor, and ToString joins the text of every registered
 * section.
 */
namespace GalleRex.Browsers.GallerexHercola
{
	using System;
	using System.Text;
	using Microsoft.Win32;
	using GalleRex.Browsers.Devices;
	using GalleRex.Browsers.Devices.ByteArraySections;
	using GalleRex.Localization;

	/// <summary>
	/// A status view over the raw bytes, built entirely in the constructor; after construction
	/// every field refers to the same section object for the life of the instance.
	/// </summary>
	public class HercolaStatus : ByteArray
	{
		/// <summary>
		/// First of the three block sizes that are summed into STATUS_SIZE; changing any of them
		/// changes the length the constructor accepts.
		/// </summary>
		const uint VOLATILE_STATUS_SIZE_1 = 248;

		const uint VOLATILE_STATUS_SIZE_2 = 93;

		/// <summary>
		/// The sizes passed from the _i2cModule section to the end of the constructor add up to
		/// this 83: 1+4+2+8+8+1+4+4+2+2+2+1+8+2+2+2+2+2+26. That sum takes the ByteElement and the
		/// GenericFlagsWrapper as one byte each.
		/// </summary>
		const uint NON_VOLATILE_STATUS_SIZE = 83;

		/// <summary>
		/// 248 + 93 + 83 = 424 bytes. The constructor throws for any other length, and its final
		/// check expects the sections to consume exactly this many bytes.
		/// </summary>
		public const uint STATUS_SIZE = HercolaStatus.VOLATILE_STATUS_SIZE_1 + HercolaStatus.VOLATILE_STATUS_SIZE_2 + HercolaStatus.NON_VOLATILE_STATUS_SIZE;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint INSERTSTATUS_ELEMENT_SIZE = 2;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint INSERTGROUP_ELEMENT_SIZE = 2;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 1
		/// </summary>
		private const uint INPUTSTATUS_ELEMENT_SIZE = 1;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 8
		/// </summary>
		private const uint INPUTALARM_ELEMENT_SIZE = 8;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 8
		/// </summary>
		private const uint INPUTEXCLUSION_ELEMENT_SIZE = 8;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 8
		/// </summary>
		private const uint INPUTAUTOEXCLUSION_ELEMENT_SIZE = 8;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 8
		/// </summary>
		private const uint OUTPUTSTATUS_ELEMENT_SIZE = 8;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 1
		/// </summary>
		private const uint DEDICATEOUTPUTSTATUS_ELEMENT_SIZE = 1;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint SYSTEMANOMALIES_ELEMENT_SIZE = 2;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint AREAANOMALIES_ELEMENT_SIZE = 2;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint AREAANOMALIESMEMORY_ELEMENT_SIZE = 2;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 1
		/// </summary>
		private const uint AREASTATUS_ELEMENT_SIZE = 1;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 1
		/// </summary>
		private const uint AREASTATUSMEMORY_ELEMENT_SIZE = 1;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 1
		/// </summary>
		private const uint AREA_WITHOUTMEMORY_STATUS_ELEMENT_SIZE = 1;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 8
		/// </summary>
		private const uint NOSUPERVISION_ELEMENT_SIZE = 8;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 1
		/// </summary>
		private const uint INPUTMEMORY_ELEMENT_SIZE = 1;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 8
		/// </summary>
		private const uint INPUTALARMMEMORY_ELEMENT_SIZE = 8;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 1
		/// </summary>
		private const uint DEDICATEOUTPUTMEMORY_ELEMENT_SIZE = 1;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint SYSTEMANOMALIESMEMORY_ELEMENT_SIZE = 2;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 8
		/// </summary>
		private const uint NOSUPERVISIONMEMORY_ELEMENT_SIZE = 8;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 1
		/// </summary>
		private const uint AREATECNOLOGICAL_ELEMENT_SIZE = 1;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 1
		/// </summary>
		private const uint AREATECNOLOGICALMEMORY_ELEMENT_SIZE = 1;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 4
		/// </summary>
		private const uint REMOTELOWBATTERY_ELEMENT_SIZE = 4;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint SIRENTAMPERMEM_ELEMENT_SIZE = 2;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint SIRENLOWBATTERY_ELEMENT_SIZE = 2;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint SIRENNOSUPERVISION_ELEMENT_SIZE = 2;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 1
		/// </summary>
		private const uint SYSTEMTAMPER_ELEMENT_SIZE = 1;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint KEYPADTAMPER_ELEMENT_SIZE = 2;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint DEVICE485_ELEMENT_SIZE = 2;

		/// <summary>
		/// Size of the reserved ArrayElement stored in _unusedVolatile2; it pads the layout so that
		/// the sections built after it start at their expected offsets.
		/// </summary>
		private const uint UNUSED_VOLATILE_2_SIZE = 16;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 1
		/// </summary>
		private const uint I2C_MODULE_ELEMENT_SIZE = 1;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 4
		/// </summary>
		private const uint B2B_MODULE_ELEMENT_SIZE = 4;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 4
		/// </summary>
		private const uint ARMAUTHSUSPEND_ELEMENT_SIZE = 4;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 4
		/// </summary>
		private const uint DISARMAUTHSUSPEND_ELEMENT_SIZE = 4;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint CALENDARPROGRAMSUSPEND_ELEMENT_SIZE = 2;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 1
		/// </summary>
		private const uint GENERIC_NON_VOLATILE_FLAGS = 1;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint PREALARMDISABLED_ELEMENT_SIZE = 2;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint SWITCHALARMDISABLED_ELEMENT_SIZE = 2;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint SIRENDISABLED_ELEMENT_SIZE = 2;

		/// <summary>
		/// Dimensione in byte di un BitmapSection di dimensione 2
		/// </summary>
		private const uint DIALERALARMDISABLED_ELEMENT_SIZE = 2;

		/// <summary>
		/// Size of the trailing ArrayElement stored in _unusedNonVolatile, the last section the
		/// constructor creates; with it the section offsets reach exactly STATUS_SIZE.
		/// </summary>
		private const uint UNUSED_NON_VOLATILE_SIZE = 26;

		/// <summary>
		/// Each of the following fields is assigned once in the constructor, in the order that
		/// fixes its byte offset, and is never reassigned.
		/// </summary>
		private BitmapSection _insertStatus;

		private BitmapSection _insertGroup;

		private InputStatusWrapper _inputStatus;

		private BitmapSection _inputAlarm;

		private BitmapSection _inputExclusion;

		/// <summary>
		/// Built in the constructor, where its 8 bytes keep the following sections in place; no
		/// property of this class exposes it.
		/// </summary>
		private BitmapSection _inputAutoExclusion;

		private BitmapSection _outputStatus;

		private BitmapSection _dedicateOutputStatus;

		private SystemAnomaliesWrapper _systemAnomalies;

        /// <summary>
        /// The same wrapper type backs both _areaAnomalies and _areaAnomaliesMemory; the two are
        /// told apart only by their position in the layout.
        /// </summary>
        private AreaAnomaliesWrapper _areaAnomalies;

        private AreaAnomaliesWrapper _areaAnomaliesMemory;

		private AreaStatusWrapper _areaStatus;

		private AreaStatusMemoryWrapper _areaStatusMemory;

		private AreaWithoutMemoryStatusWrapper _areaWithoutMemoryStatus;

		private InputMemoryWrapper _inputMemory;

		private BitmapSection _inputAlarmMemory;

		private BitmapSection _dedicateOutputMemory;

		private BitmapSection _noSupervisionMemory;

		private BitmapSection _remoteLowBattery;

		private BitmapSection _sirenTamperMemory;

		private BitmapSection _sirenLowBattery;

		/// <summary>
		/// Built with SIRENLOWBATTERY_ELEMENT_SIZE, the same 2-byte size as _sirenLowBattery, and
		/// placed right after it.
		/// </summary>
		private BitmapSection _sirenLowBatteryMemory;

		private BitmapSection _sirenNoSupervisionMemory;

		private UInt16Element _temperature;

		private UInt32Element _gsmBalance;

		private ByteElement _rssiRxRadio;

		private ByteElement _rssiRxGsm;

		private ByteElement _thermostatState;

		private ByteElement _endTemperatureMod;

		private UInt16Element _tempThermostatTemperature;

		private SystemTamperWrapper _systemTamper;

		/// <summary>
		/// A second 8-byte bitmap built with INPUTALARM_ELEMENT_SIZE, later in the layout than
		/// _inputAlarm; it has no property here.
		/// </summary>
		private BitmapSection _inputAlarm2;

		private AnalogSensorStatusWrapper _analogSensor;

		private BitmapSection _keypadTamper;

		private BitmapSection _keypadTamperMemory;

		private BitmapSection _maxSecurityUser;

		private BitmapSection _maxSecurityCalendar;

		private ByteElement _gsmSignal;

		private BitmapSection _device485Tamper;

		private BitmapSection _device485TamperMemory;

		private BitmapSection _device485Anomaly;

		private BitmapSection _device485AnomalyMemory;

		private BitmapSection _device485LowBattery;

		private BitmapSection _device485LowBatteryMemory;

		private BitmapSection _device485Fault;

		private BitmapSection _device485FaultMemory;

		private ChannelNGTRXWrapper _channelNGTRX;

        private ByteElement _rssiWiFi;

        private ByteElement _rssi1NGTRX;

        private ByteElement _rssi2NGTRX;

        private ByteElement _rssi3NGTRX;

        private UInt32Element _packetRemoteTotalNGTRX;

        private UInt32Element _packetRemoteRtxNGTRX;

        private UInt32Element _packetRemoteLossNGTRX;

        private UInt32Element _packetSensorTotalNGTRX;

        private UInt32Element _packetSensorRtxNGTRX;

        private UInt32Element _packetSensorLossNGTRX;

		/// <summary>
		/// Holds the 16 reserved bytes of UNUSED_VOLATILE_2_SIZE; it matters only for the offsets
		/// of the sections built after it.
		/// </summary>
		private ArrayElement _unusedVolatile2;

		private I2CModuleWrapper _i2cModule;

		private ArrayElement _b2bModule;

		/// <summary>
		/// These non-volatile copies are built after the volatile sections with the same sizes as
		/// their volatile counterparts, but this class exposes none of them through a property.
		/// </summary>
		private BitmapSection _insertStatusNonVolatile;

		private BitmapSection _inputExclusionNonVolatile;

		private BitmapSection _outputStatusNonVolatile;

		private ByteElement _thermostatStateNonVolatile;

		private BitmapSection _armAuthSuspend;

		private BitmapSection _disarmAuthSuspend;

		private BitmapSection _calendarProgramSuspend;

		private BitmapSection _maxSecurityUserNonVolatile;

		private BitmapSection _maxSecurityCalendarNonVolatile;

		private GenericFlagsWrapper _genericFlags;

		private BitmapSection _prealarmDisabled;

		private BitmapSection _switchAlarmDisabled;

		private BitmapSection _sirenDisabled;

		private BitmapSection _dialerAlarmDisabled;

		private ArrayElement _unusedNonVolatile;

		#region constructor
		/// <summary>
		/// Any failure throws a plain Exception whose text comes from the localized string table,
		/// so callers cannot tell the two failure cases apart by exception type.
		/// </summary>
		public HercolaStatus(byte [] data)
			: base(data)
		{
			// Runs before any section is created, so a wrongly sized array is rejected without
			// building anything. For example, a 400-byte array fails here with the values 424 and
			// 400 formatted into the SP_SizeException text.
			if(base.Length != STATUS_SIZE)
			{
				StringItem si = new StringItem(HercolaLocalization.getInstance().StringManager, "SP_SizeException");
				string exceptionText = string.Format(si.Text, STATUS_SIZE.ToString(), base.Length.ToString());
				throw new Exception(exceptionText);
			}

			// From here on, each constructor call takes the next free offset, so the order of
			// these statements is the byte layout. Moving, adding or resizing a call shifts every
			// later section and changes the offset checked at the end.
			this._insertStatus = new BitmapSection (this, INSERTSTATUS_ELEMENT_SIZE);
			this._insertGroup = new BitmapSection (this, INSERTGROUP_ELEMENT_SIZE);

			this._systemAnomalies = new SystemAnomaliesWrapper (this, SYSTEMANOMALIES_ELEMENT_SIZE);

			// The wrapper sections take a third argument (4 for areas, 64 for inputs) besides the
			// element size; how that value is used lies inside the wrapper types.
			this._areaStatus = new AreaStatusWrapper (this, AREASTATUS_ELEMENT_SIZE, 4);
			this._areaStatusMemory = new AreaStatusMemoryWrapper (this, AREASTATUSMEMORY_ELEMENT_SIZE, 4);
			this._areaWithoutMemoryStatus = new AreaWithoutMemoryStatusWrapper (this, AREA_WITHOUTMEMORY_STATUS_ELEMENT_SIZE, 4);
			this._areaAnomalies = new AreaAnomaliesWrapper (this, AREAANOMALIES_ELEMENT_SIZE, 4);
			this._areaAnomaliesMemory = new AreaAnomaliesWrapper (this, AREAANOMALIESMEMORY_ELEMENT_SIZE, 4);

			this._inputStatus = new InputStatusWrapper (this, INPUTSTATUS_ELEMENT_SIZE, 64);
			this._inputMemory = new InputMemoryWrapper (this, INPUTMEMORY_ELEMENT_SIZE, 64);

			this._inputAlarm = new BitmapSection(this, INPUTALARM_ELEMENT_SIZE);
			this._inputAlarmMemory = new BitmapSection(this, INPUTALARMMEMORY_ELEMENT_SIZE);

			this._noSupervisionMemory = new BitmapSection(this, NOSUPERVISIONMEMORY_ELEMENT_SIZE);

			this._inputExclusion = new BitmapSection(this, INPUTEXCLUSION_ELEMENT_SIZE);

			this._inputAutoExclusion = new BitmapSection(this, INPUTAUTOEXCLUSION_ELEMENT_SIZE);

			this._outputStatus = new BitmapSection(this, OUTPUTSTATUS_ELEMENT_SIZE);
			this._dedicateOutputStatus = new BitmapSection(this, DEDICATEOUTPUTSTATUS_ELEMENT_SIZE);
			this._dedicateOutputMemory = new BitmapSection(this, DEDICATEOUTPUTMEMORY_ELEMENT_SIZE);

			this._remoteLowBattery = new BitmapSection(this, REMOTELOWBATTERY_ELEMENT_SIZE);

			this._sirenTamperMemory = new BitmapSection(this, SIRENTAMPERMEM_ELEMENT_SIZE);
			this._sirenLowBattery = new BitmapSection(this, SIRENLOWBATTERY_ELEMENT_SIZE);
			// Reuses SIRENLOWBATTERY_ELEMENT_SIZE, so its 2-byte size follows that constant.
			this._sirenLowBatteryMemory = new BitmapSection(this, SIRENLOWBATTERY_ELEMENT_SIZE);
			this._sirenNoSupervisionMemory = new BitmapSection(this, SIRENNOSUPERVISION_ELEMENT_SIZE);

			// The numeric elements take no size argument; their width comes from their own type,
			// UInt16Element for a 16-bit value and UInt32Element for a 32-bit one.
			this._temperature = new UInt16Element(this);
			this._gsmBalance = new UInt32Element(this);

			this._rssiRxRadio = new ByteElement(this);
			this._rssiRxGsm = new ByteElement(this);

			this._thermostatState = new ByteElement(this);	
			this._endTemperatureMod = new ByteElement(this);
			this._tempThermostatTemperature = new UInt16Element(this);

			this._systemTamper = new SystemTamperWrapper(this, SYSTEMTAMPER_ELEMENT_SIZE);

			this._inputAlarm2 = new BitmapSection(this, INPUTALARM_ELEMENT_SIZE);

			// AnalogSensorStatusWrapper is given no size here, so its footprint in the layout is
			// fixed inside that type.
			this._analogSensor = new AnalogSensorStatusWrapper(this);

			this._keypadTamper = new BitmapSection(this, KEYPADTAMPER_ELEMENT_SIZE);
			this._keypadTamperMemory = new BitmapSection(this, KEYPADTAMPER_ELEMENT_SIZE);

			// Both sections are sized with PREALARMDISABLED_ELEMENT_SIZE, so each takes 2 bytes;
			// changing that constant also moves everything after them.
			this._maxSecurityUser = new BitmapSection(this, PREALARMDISABLED_ELEMENT_SIZE);
			this._maxSecurityCalendar = new BitmapSection(this, PREALARMDISABLED_ELEMENT_SIZE);

			// These sections are created without being stored in a field, yet they still occupy
			// their bytes in the layout. Deleting one of these statements would shift every later
			// section and make the final offset check fail.
			new BitmapSection(this, NOSUPERVISION_ELEMENT_SIZE, "_lastFailedZoneSupervision");
			new BitmapSection(this, SIRENNOSUPERVISION_ELEMENT_SIZE, "_lastFailedSirenSupervision");

			new ArrayElement(this, 8, "_gpsCoordinate");
			new BitmapSection(this, 1, "_gpsStatus");
			// Unlike the earlier ByteElements, this one and the NGTRX elements below also receive
			// a string name alongside the parent array.
			this._gsmSignal = new ByteElement(this, "_gsmSignal");

			new ArrayElement(this, 2, "_logicFuncs");

			this._device485Tamper = new BitmapSection(this, DEVICE485_ELEMENT_SIZE);
			this._device485TamperMemory = new BitmapSection(this, DEVICE485_ELEMENT_SIZE);
			this._device485Anomaly = new BitmapSection(this, DEVICE485_ELEMENT_SIZE);
			this._device485AnomalyMemory = new BitmapSection(this, DEVICE485_ELEMENT_SIZE);
			this._device485LowBattery = new BitmapSection(this, DEVICE485_ELEMENT_SIZE);
			this._device485LowBatteryMemory = new BitmapSection(this, DEVICE485_ELEMENT_SIZE);
			this._device485Fault = new BitmapSection(this, DEVICE485_ELEMENT_SIZE);
			this._device485FaultMemory = new BitmapSection(this, DEVICE485_ELEMENT_SIZE);

            // ChannelNGTRXWrapper receives no size either, so the offsets of the RSSI and packet
            // counters that follow depend on its internal size.
            this._channelNGTRX = new ChannelNGTRXWrapper(this);

            this._rssiWiFi = new ByteElement(this, "_rssiWiFi");
            this._rssi1NGTRX = new ByteElement(this, "_rssi1NGTRX");
            this._rssi2NGTRX = new ByteElement(this, "_rssi2NGTRX");
            this._rssi3NGTRX = new ByteElement(this, "_rssi3NGTRX");

            this._packetRemoteTotalNGTRX = new UInt32Element(this, "_packetRemoteTotalNGTRX");
            this._packetRemoteRtxNGTRX = new UInt32Element(this, "_packetRemoteRtxNGTRX");
            this._packetRemoteLossNGTRX = new UInt32Element(this, "_packetRemoteLossNGTRX");
            this._packetSensorTotalNGTRX = new UInt32Element(this, "_packetSensorTotalNGTRX");
            this._packetSensorRtxNGTRX = new UInt32Element(this, "_packetSensorRtxNGTRX");
            this._packetSensorLossNGTRX = new UInt32Element(this, "_packetSensorLossNGTRX");

            // Another unstored 2-byte array that holds its place in the layout just before the
            // reserved padding.
            new ArrayElement(this, 2, "_tamperPeripheralNGTRX");

			this._unusedVolatile2 = new ArrayElement(this, UNUSED_VOLATILE_2_SIZE);

			// Per the sum noted at NON_VOLATILE_STATUS_SIZE, the final 83 bytes of the layout
			// start with this section.
			this._i2cModule = new I2CModuleWrapper(this, I2C_MODULE_ELEMENT_SIZE);
			this._b2bModule = new ArrayElement(this, B2B_MODULE_ELEMENT_SIZE);

			this._insertStatusNonVolatile = new BitmapSection(this, INSERTSTATUS_ELEMENT_SIZE);
			this._inputExclusionNonVolatile = new BitmapSection(this, INPUTEXCLUSION_ELEMENT_SIZE);
			this._outputStatusNonVolatile = new BitmapSection(this, OUTPUTSTATUS_ELEMENT_SIZE);

			// A ByteElement built a second time, here in the non-volatile region; it is distinct
			// from _thermostatState and has no property.
			this._thermostatStateNonVolatile = new ByteElement(this);
			
			this._armAuthSuspend = new BitmapSection(this, ARMAUTHSUSPEND_ELEMENT_SIZE);
			this._disarmAuthSuspend = new BitmapSection(this, DISARMAUTHSUSPEND_ELEMENT_SIZE);

			this._calendarProgramSuspend = new BitmapSection(this, CALENDARPROGRAMSUSPEND_ELEMENT_SIZE);

			this._maxSecurityUserNonVolatile = new BitmapSection(this, PREALARMDISABLED_ELEMENT_SIZE);
			this._maxSecurityCalendarNonVolatile = new BitmapSection(this, PREALARMDISABLED_ELEMENT_SIZE);

			this._genericFlags = new GenericFlagsWrapper(this, GENERIC_NON_VOLATILE_FLAGS);

			// Two unnamed and unstored arrays, of 8 and 2 bytes, that exist only to keep the
			// following disable bitmaps at their offsets.
			new ArrayElement(this, 8);
			new ArrayElement(this, 2);

			this._prealarmDisabled = new BitmapSection(this, PREALARMDISABLED_ELEMENT_SIZE);
			this._switchAlarmDisabled = new BitmapSection(this, SWITCHALARMDISABLED_ELEMENT_SIZE);
			this._sirenDisabled = new BitmapSection(this, SIRENDISABLED_ELEMENT_SIZE);
			this._dialerAlarmDisabled = new BitmapSection(this, DIALERALARMDISABLED_ELEMENT_SIZE);

			// The 26-byte tail. With it in place, the section offsets should land exactly on
			// STATUS_SIZE for the final check.
			this._unusedNonVolatile = new ArrayElement(this, UNUSED_NON_VOLATILE_SIZE);
	
			// Compares the array length with the offset that follows the last section. Because the
			// first check already forced the length to 424, this fails only when the sections
			// built above do not add up to 424, for example if a section is resized or removed.
			if(base.Length != base.GetNextSectionOffset())
			{
				StringItem si = new StringItem(HercolaLocalization.getInstance().StringManager, "SP_InternalException");
				string exceptionText = string.Format(si.Text, base.Length.ToString(), base.GetNextSectionOffset().ToString());
				throw new Exception(exceptionText);
			}
		}
		#endregion
		
		#region override methods
		/// <summary>
		/// Concatenates the text of each registered section, in Sections order, with no separator
		/// between them; the format of each part is set by the section types.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			// Iterates this.Sections rather than the fields, so the unstored sections built in the
			// constructor are included as well.
			foreach(ByteArraySection section in this.Sections)
			{
				sb.Append(section.ToString());
			}

			return sb.ToString();
		}
		#endregion

		#region public properties
		/// <summary>
		/// This and every property below only return the field assigned in the constructor, so
		/// repeated calls yield the same object and never build a new section.
		/// </summary>
		public BitmapSection InsertStatus
		{
			get { return this._insertStatus; }
		}

		public BitmapSection InsertGroup
		{
			get { return this._insertGroup; }
		}

		public SystemAnomaliesWrapper SystemAnomalies
		{
			get { return this._systemAnomalies; }
		}

		public AreaStatusWrapper AreaStatus
		{
			get { return this._areaStatus; }
		}

		public AreaStatusMemoryWrapper AreaStatusMemory
		{
			get { return this._areaStatusMemory; }
		}

		public AreaWithoutMemoryStatusWrapper AreaWithoutMemoryStatus
		{
			get { return this._areaWithoutMemoryStatus; }
		}

		public InputStatusWrapper InputStatus
		{
			get { return this._inputStatus; }
		}

		public InputMemoryWrapper InputMemory
		{
			get { return this._inputMemory; }
		}
		
		/// <summary>
		/// Exposes only the first input alarm bitmap; the second one, _inputAlarm2, has no
		/// accessor.
		/// </summary>
		public BitmapSection InputAlarm
		{
			get { return this._inputAlarm; }
		}

		public BitmapSection InputExclusion
		{
			get { return this._inputExclusion; }
		}

		public BitmapSection DedicateOutputStatus
		{
			get { return this._dedicateOutputStatus; }
		}

		public BitmapSection OutputStatus
		{
			get { return this._outputStatus; }
		}

		public BitmapSection InputAlarmMemory
		{
			get { return this._inputAlarmMemory; }
		}

		public BitmapSection DedicateOutputMemory
		{
			get { return this._dedicateOutputMemory; }
		}

		/// <summary>
		/// AreaAnomalies and AreaAnomaliesMemory return two separate instances of the same wrapper
		/// type built at different positions, so callers must pick the property for the region they
		/// want.
		/// </summary>
		public AreaAnomaliesWrapper AreaAnomalies
		{
			get { return this._areaAnomalies; }
		}

		public AreaAnomaliesWrapper AreaAnomaliesMemory
		{
			get { return this._areaAnomaliesMemory; }
		}

		public BitmapSection NoSupervisionMemory
		{
			get { return this._noSupervisionMemory; }
		}

		public BitmapSection SirenTamperMemory
		{
			get { return this._sirenTamperMemory; }
		}

		public BitmapSection SirenLowBattery
		{
			get { return this._sirenLowBattery; }
		}

		public BitmapSection SirenLowBatteryMemory
		{
			get { return this._sirenLowBatteryMemory; }
		}

		public BitmapSection SirenNoSupervisionMemory
		{
			get { return this._sirenNoSupervisionMemory; }
		}

		/// <summary>
		/// The element returned here has the 16-bit width given by its UInt16Element type.
		/// </summary>
		public UInt16Element Temperature
		{
			get { return this._temperature; }
		}

		public BitmapSection RemoteLowBattery
		{
			get { return this._remoteLowBattery; }
		}

		public UInt32Element GsmBalance
		{
			get { return this._gsmBalance; }
		}

		public ByteElement RssiRxRadio
		{
			get { return this._rssiRxRadio; }
		}

		public ByteElement RssiRxGsm
		{
			get { return this._rssiRxGsm; }
		}

		public ByteElement ThermostatState
		{
			get { return this._thermostatState; }
		}

		public ByteElement EndTemperatureMod
		{
			get { return this._endTemperatureMod; }
		}

		public UInt16Element TempThermostatTemperature
		{
			get { return this._tempThermostatTemperature; }
		}

		public SystemTamperWrapper SystemTamper
		{
			get { return this._systemTamper; }
		}

		public AnalogSensorStatusWrapper AnalogSensor
		{
			get { return this._analogSensor; }
		}

		public BitmapSection KeypadTamper
		{
			get { return this._keypadTamper; }
		}

		public BitmapSection KeypadTamperMemory
		{
			get { return this._keypadTamperMemory; }
		}

		public BitmapSection MaxSecurityUser
		{
			get { return this._maxSecurityUser; }
		}

		public BitmapSection MaxSecurityCalendar
		{
			get { return this._maxSecurityCalendar; }
		}

		/// <summary>
		/// Returns the ByteElement built with the name _gsmSignal, placed after the unstored GPS
		/// sections in the layout.
		/// </summary>
		public ByteElement GsmSignal
		{
			get { return this._gsmSignal; }
		}

		public BitmapSection Device485Tamper
		{
			get { return this._device485Tamper; }
		}

		public BitmapSection Device485TamperMemory
		{
			get { return this._device485TamperMemory; }
		}

		public BitmapSection Device485Anomaly
		{
			get { return this._device485Anomaly; }
		}

		public BitmapSection Device485AnomalyMemory
		{
			get { return this._device485AnomalyMemory; }
		}

		public BitmapSection Device485LowBattery
		{
			get { return this._device485LowBattery; }
		}

		public BitmapSection Device485LowBatteryMemory
		{
			get { return this._device485LowBatteryMemory; }
		}

		public BitmapSection Device485Fault
		{
			get { return this._device485Fault; }
		}

		public BitmapSection Device485FaultMemory
		{
			get { return this._device485FaultMemory; }
		}

        /// <summary>
        /// The six NGTRX packet counters are 32-bit elements, created in the order total,
        /// retransmission, loss for remote packets and then for sensor packets; the properties
        /// below list them in a different order than their layout.
        /// </summary>
        public UInt32Element PacketRemoteLossNGTRX
        {
            get { return this._packetRemoteLossNGTRX; }
        }

        public UInt32Element PacketRemoteRtxNGTRX
        {
            get { return this._packetRemoteRtxNGTRX; }
        }

        public UInt32Element PacketRemoteTotalNGTRX
        {
            get { return this._packetRemoteTotalNGTRX; }
        }

        public UInt32Element PacketSensorLossNGTRX
        {
            get { return this._packetSensorLossNGTRX; }
        }

        public UInt32Element PacketSensorRtxNGTRX
        {
            get { return this._packetSensorRtxNGTRX; }
        }

        public UInt32Element PacketSensorTotalNGTRX
        {
            get { return this._packetSensorTotalNGTRX; }
        }

        /// <summary>
        /// These four RSSI elements are single bytes, created in a row immediately after the
        /// ChannelNGTRXWrapper.
        /// </summary>
        public ByteElement RssiWiFi
        {
            get { return this._rssiWiFi; }
        }

        public ByteElement Rssi1NGTRX
        {
            get { return this._rssi1NGTRX; }
        }

        public ByteElement Rssi2NGTRX
        {
            get { return this._rssi2NGTRX; }
        }

        public ByteElement Rssi3NGTRX
        {
            get { return this._rssi3NGTRX; }
        }

        public ChannelNGTRXWrapper ChannelNGTRX
        {
            get { return this._channelNGTRX; }
        }

		public I2CModuleWrapper I2CModule
		{
			get { return this._i2cModule; }
		}

		/// <summary>
		/// Returned as a raw 4-byte ArrayElement rather than a wrapper, so any decoding of its
		/// bytes is left to the caller.
		/// </summary>
		public ArrayElement B2BModule
		{
			get { return this._b2bModule; }
		}

		
		/// <summary>
		/// Wraps the single byte passed as GENERIC_NON_VOLATILE_FLAGS, which sits between the
		/// non-volatile maximum-security bitmaps and the two unnamed arrays.
		/// </summary>
		public GenericFlagsWrapper GenericFlags
		{
			get { return this._genericFlags; }
		}

		/// <summary>
		/// The four disable bitmaps exposed below come last in the layout before the 26-byte tail,
		/// each taking 2 bytes.
		/// </summary>
		public BitmapSection PrealarmDisabled
		{
			get { return this._prealarmDisabled; }
		}

		public BitmapSection SwitchAlarmDisabled
		{
			get { return this._switchAlarmDisabled; }
		}

		public BitmapSection SirenDisabled
		{
			get { return this._sirenDisabled; }
		}

		public BitmapSection DialerAlarmDisabled
		{
			get { return this._dialerAlarmDisabled; }
		}
		#endregion
	}
}
