/*
 * Wraps a 48-byte setup buffer for a radio receiver serving eight River peripherals and exposes
 * its contents as section objects built on the same array: eight 5-byte sensor codes, an address
 * byte, four bitmap sections and a supervision-time byte. The constructor rejects any buffer whose
 * length is not 48 and then creates the sections in a fixed order. DeleteSensorCode and
 * AcquiredCode work on single codes through SensorCode. SensorName turns the type returned by
 * AcquiredCode into a localized label.
 */
using System;
using GalleRex.Browsers.Devices.ByteArraySections;
using System.Resources;
namespace GalleRex.Browsers.Devices.Device485Setup
{
    /// <summary>
    /// Ricevitore radio River.
    /// Codifica le impostazioni del ricevitore radio per 8 periferiche River.
    /// Unica dimensione: 48 byte.
    /// </summary>
    public class River8RFSetup : ByteArrayWithMagic
    {
        public const uint GROUP_RIVER = 8;
        public const uint SENSOR_CODE_ELEMENT_SIZE = 5;
        public const uint SETUP_SIZE = 48;

        private ArrayIndexedSection _sensorCode;

        private ByteElement _address;

        private BitmapSection _storedSensor;
        private BitmapSection _sensor24h;
	    private BitmapSection _storedKeypad;
        private BitmapSection _supervisedSensor;
        private ByteElement _supervisionTime;

	    public River8RFSetup(byte[] data): base(data)
	    {
            // The base constructor has already run with data by this point. Any length other than
            // SETUP_SIZE (48) throws, so no River8RFSetup exists over a buffer of another size.
            if (data.Length != SETUP_SIZE)
            {
                throw new Exception("Setup size is not valid: expected " + SETUP_SIZE + " bytes, found " + data.Length + " bytes.");
            }

            // Eight elements of SENSOR_CODE_ELEMENT_SIZE bytes each, 40 bytes in all, indexed 0 to
            // GROUP_RIVER − 1.
            _sensorCode = new ArrayIndexedSection(this, SENSOR_CODE_ELEMENT_SIZE, GROUP_RIVER);

            _address = new ByteElement(this);

            _storedSensor = new BitmapSection(this, 1);
            _sensor24h = new BitmapSection(this, 1);
            _storedKeypad = new BitmapSection(this, 1);
            _supervisedSensor = new BitmapSection(this, 1);
            _supervisionTime = new ByteElement(this);
	    }

        public void DeleteSensorCode(int index)
        {
            // Indices outside 0..7 return without writing anything and without raising an error.
            if (index < 0 || index >= GROUP_RIVER)
            {
                return; // Ignora indici errati
            }
            byte[] blankCode = new byte[SENSOR_CODE_ELEMENT_SIZE];
            for (int i = 0; i < SENSOR_CODE_ELEMENT_SIZE; ++i)
            {
                blankCode[i] = 0xFF;
            }
            // Code index n starts at byte n × 5 of SensorCode, so index 3 has offsets 15 to 19
            // overwritten with 0xFF.
            this.SensorCode.SetBytes((uint)(index * SENSOR_CODE_ELEMENT_SIZE), blankCode);
        }

        public RiverRfCodeTypes AcquiredCode(int index)
        {
            // Keeps bits 4 to 6 of the code's first byte, so a first byte of 0xB5 gives 0x30. The
            // index is not range-checked here.
            byte CodeMask = 0x70; // 01110000
            return (RiverRfCodeTypes)(SensorCode[index][0] & CodeMask);
        }

        public static string SensorName(RiverRfCodeTypes sensorCode)
        {
            switch(sensorCode)
            {
                case RiverRfCodeTypes.Alarm:
                    return BSLocalization.getInstance().StringManager.GetString("RIVERRF_Alarm");
                    
                case RiverRfCodeTypes.RemoteKeypad:                   
                    return BSLocalization.getInstance().StringManager.GetString("RIVERRF_RemoteKeypad");
               
                case RiverRfCodeTypes.AlarmReset:
                    return BSLocalization.getInstance().StringManager.GetString("RIVERRF_AlarmReset");
                   
                case RiverRfCodeTypes.H24:
                    return BSLocalization.getInstance().StringManager.GetString("RIVERRF_24h");
                    
                case RiverRfCodeTypes.TwoWayRemoteKeypad:
                    return BSLocalization.getInstance().StringManager.GetString("RIVERRF_TwoWayRemoteKeypad");
                    
                case RiverRfCodeTypes.NotAcquired:
                    return BSLocalization.getInstance().StringManager.GetString("RIVERRF_NotAcquired");
                    
                // Any value without a case above, including a masked code that matches none of the
                // listed members, yields "?" rather than a localized string.
                default:
                    return "?";
            }
        }

        #region Property Pubbliche

        /// <summary>
        /// Struttura dati array indicizzata
        /// </summary>
        public ArrayIndexedSection SensorCode
        {
            get { return _sensorCode; }
        }
       
        public ByteElement Address
        {
            get { return _address; }
        }

        public BitmapSection StoredSensor
        {
            get { return _storedSensor; }
        }

        public BitmapSection Sensor24h
        {
            get { return _sensor24h; }
        }

        public BitmapSection StoredKeypad
        {
            get { return _storedKeypad; }
        }


        public BitmapSection SupervisedSensor
        {
            get { return _supervisedSensor; }
        }

        public RiverRfSupervision SupervisionTime
        {
            // The stored byte is cast straight to RiverRfSupervision and back, so the byte holds
            // the enum's numeric value.
            get { return (RiverRfSupervision)_supervisionTime.Value; }
            set { _supervisionTime.Value = (byte)value; }
        }
        #endregion
    }
}
