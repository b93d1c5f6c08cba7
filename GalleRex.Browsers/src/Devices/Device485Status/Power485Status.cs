/*
 * Decodes the 87-byte status reply of a power device on the 485 bus into named elements laid over
 * the shared byte array. The constructor checks the length, then creates each element in the order
 * its bytes appear. It ends by checking that the declared elements reach exactly the end of the
 * array. Single-bit values are reached through six bitmap wrappers, each mapping its own flag enum
 * onto the bit indexer of BitmapSection; the power, external power and tamper wrappers also expose
 * their first byte whole.
 */
using System;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Status
{
    public class Power485Status : ByteArray
    {
        /// <summary>
        /// Input of any other length is refused before parsing, and the closing check proves that
        /// the element list adds up to this size.
        /// </summary>
        public static uint STATUS_SIZE          =   87;

        private Power485StatusFlagsWrapper _flags;
        private ByteElement _output1;
        private ByteElement _output2;
        private ByteElement _output3;
        private ByteElement _output4;
        private ByteElement _output5;
        private Power485StatusExtPowerFlagsWrapper _powerExtFlag;
        private ByteElement _battery;
        private Power485StatusPowerFlagsWrapper _powerFlag;
        private ByteElement _temperature;
        private ByteElement _batteryTest;
        private Power485StatusTamperFlagsWrapper _tamperFlag;
        private Power485StatusSwitchFlagsWrapper _switchFlag;
        private Power485StatusHistoryFlagsWrapper _historyFlag;
        private ByteElement _outputSiren;
        private UInt16Element _tensioneCaricaBatteria;
        private UInt16Element _tensioneBatteria;
        private UInt16Element _correnteBatteria;
        private UInt16Element _tensioneAlim1;
        private UInt16Element _tensioneAlim2;
        private UInt16Element _tensioneOutCom;
        private UInt16Element _correnteUscite;
        private UInt16Element _tensioneOut2;
        private UInt16Element _tensioneOut1;
        private UInt16Element _tensioneOut4;
        private UInt16Element _tensioneOut3;
        private UInt16Element _tensioneRiferimento;
        private UInt16Element _tensioneOut5;
        private UInt16Element _tensioneTamper;
        private Int16Element _NTCtemperatura;
        private UInt16Element _inPresenza230;
        private UInt16Element _tensioneOutSiren;
        private ByteElement _tensionePtcOut1;
        private ByteElement _tensionePtcOut2;
        private ByteElement _tensionePtcOut3;
        private ByteElement _tensionePtcOut4;
        private ByteElement _tensionePtcOut5;

        public Power485Status(byte[] data) : base(data)
        {
            if (this.Length != STATUS_SIZE)
                throw new Exception("Power485Status size is not valid: expected " + STATUS_SIZE.ToString() + " bytes, found " + this.Length.ToString() + " bytes.");

            // Construction order is the byte order: the flags take the first 2 bytes, and each
            // later element follows the one created before it.
            _flags = new Power485StatusFlagsWrapper(this, 2, "_flags");
            _output1 = new ByteElement(this, "_output1");
            _output2 = new ByteElement(this, "_output2");
            _output3 = new ByteElement(this, "_output3");
            _output4 = new ByteElement(this, "_output4");
            _output5 = new ByteElement(this, "_output5");
            _powerExtFlag = new Power485StatusExtPowerFlagsWrapper(this, 1, "_powerExtFlag");
            _battery = new ByteElement(this, "_battery");
            _powerFlag = new Power485StatusPowerFlagsWrapper(this, 1, "_powerFlag");
            _temperature = new ByteElement(this, "_temperature");
            _batteryTest = new ByteElement(this, "_batteryTest");
            _tamperFlag = new Power485StatusTamperFlagsWrapper(this, 1, "_tamperFlag");
            _switchFlag = new Power485StatusSwitchFlagsWrapper(this, 1, "_switchFlag");
            _historyFlag = new Power485StatusHistoryFlagsWrapper(this, 1, "_historyFlag");
            _outputSiren = new ByteElement(this, "_outputSiren");
            // This section keeps no reference; it only reserves space so that the 16-bit values
            // after it start at the right offset.
            new ArrayIndexedSection(this, 1, 18);
            // The seventeen 16-bit values below are not created in the same order as the fields
            // are declared; the order of these calls sets each one's offset, and _tensioneBatteria
            // comes last.
            _tensioneCaricaBatteria = new UInt16Element(this, "_tensioneCaricaBatteria");
            _correnteBatteria = new UInt16Element(this, "_correnteBatteria");
            _tensioneAlim1 = new UInt16Element(this, "_tensioneAlim1");
            _tensioneAlim2 = new UInt16Element(this, "_tensioneAlim2");
            _tensioneOutCom = new UInt16Element(this, "_tensioneOutCom");
            _correnteUscite = new UInt16Element(this, "_correnteUscite");
            _tensioneOut2 = new UInt16Element(this, "_tensioneOut2");
            _tensioneOut1 = new UInt16Element(this, "_tensioneOut1");
            _tensioneOut4 = new UInt16Element(this, "_tensioneOut4");
            _tensioneOut3 = new UInt16Element(this, "_tensioneOut3");
            _tensioneRiferimento = new UInt16Element(this, "_tensioneRiferimento");
            _tensioneOut5 = new UInt16Element(this, "_tensioneOut5");
            _tensioneTamper = new UInt16Element(this, "_tensioneTamper");
            // The only signed 16-bit value in the block.
            _NTCtemperatura = new Int16Element(this, "_NTCtemperatura");
            _inPresenza230 = new UInt16Element(this, "_inPresenza230");
            _tensioneOutSiren = new UInt16Element(this, "_tastoRipristPTC");
            _tensioneBatteria = new UInt16Element(this, "_tensioneBatteria");
            // Tally: 16 bytes before the first reserved section, 34 for the seventeen 16-bit
            // values and 5 trailing bytes make 55, so with STATUS_SIZE at 87 the two reserved
            // sections must cover 32 bytes together for the check below to pass.
            new ArrayIndexedSection(this, 1, 14);
            _tensionePtcOut1 = new ByteElement(this, "_tensionePtcOut1");
            _tensionePtcOut2 = new ByteElement(this, "_tensionePtcOut2");
            _tensionePtcOut3 = new ByteElement(this, "_tensionePtcOut3");
            _tensionePtcOut4 = new ByteElement(this, "_tensionePtcOut4");
            _tensionePtcOut5 = new ByteElement(this, "_tensionePtcOut5");

            // Fails if an element is added, removed or resized without updating STATUS_SIZE, since
            // the next free offset would no longer equal the array length.
            if (this.Length != GetNextSectionOffset())
                throw new Exception("Internal error: Power485Status size is " + this.Length.ToString() + " bytes, readed " + GetNextSectionOffset().ToString() + " bytes.");
        }

        /// <summary>
        /// Each property returns the element object held in its field, the same instance on every
        /// call. _tensioneRiferimento, _tensioneTamper and _inPresenza230 have no property and are
        /// reachable only inside this class.
        /// </summary>
        public Power485StatusFlagsWrapper Flags { get { return _flags; } }
        public ByteElement Out1 { get { return _output1; } }
        public ByteElement Out2 { get { return _output2; } }
        public ByteElement Out3 { get { return _output3; } }
        public ByteElement Out4 { get { return _output4; } }
        public ByteElement Out5 { get { return _output5; } }
        public Power485StatusTamperFlagsWrapper Tamper { get { return _tamperFlag; } }
        public Power485StatusExtPowerFlagsWrapper AlimExt { get { return _powerExtFlag; } }
        public Power485StatusPowerFlagsWrapper PowerFlag { get { return _powerFlag; } }
        public ByteElement Battery { get { return _battery; } }
        public ByteElement BatteryTest { get { return _batteryTest; } }
        public ByteElement Temperature { get { return _temperature; } }
        public Power485StatusSwitchFlagsWrapper SwitchFlag { get { return _switchFlag; } }
        public Int16Element NTCtemperatura { get { return _NTCtemperatura; } }
        public UInt16Element TensioneAlim1 { get { return _tensioneAlim1; } }
        public UInt16Element TensioneAlim2 { get { return _tensioneAlim2; } }
        public UInt16Element TensioneOut1 { get { return _tensioneOut1; } }
        public UInt16Element TensioneOut2 { get { return _tensioneOut2; } }
        public UInt16Element TensioneOut3 { get { return _tensioneOut3; } }
        public UInt16Element TensioneOut4 { get { return _tensioneOut4; } }
        public UInt16Element TensioneOut5 { get { return _tensioneOut5; } }
        public UInt16Element TensioneOutSiren { get { return _tensioneOutSiren; } }
        public UInt16Element CorrenteUscite { get { return _correnteUscite; } }
        public UInt16Element TensioneCaricaBatteria { get { return _tensioneCaricaBatteria; } }
        public UInt16Element TensioneBatteria { get { return _tensioneBatteria; } }
        public UInt16Element CorrenteBatteria { get { return _correnteBatteria; } }
        public UInt16Element TensioneOutCom { get { return _tensioneOutCom; } }
        public Power485StatusHistoryFlagsWrapper HistoryFlag { get { return _historyFlag; } }
        public ByteElement OutSiren { get { return _outputSiren; } }

        public ByteElement TensionePtcOut1 { get { return _tensionePtcOut1; } }
        public ByteElement TensionePtcOut2 { get { return _tensionePtcOut2; } }
        public ByteElement TensionePtcOut3 { get { return _tensionePtcOut3; } }
        public ByteElement TensionePtcOut4 { get { return _tensionePtcOut4; } }
        public ByteElement TensionePtcOut5 { get { return _tensionePtcOut5; } }

    }
    /// <summary>
    /// Maps members of Power485StatusFlagsEnum onto the BitmapSection bit indexer, which here spans
    /// the 2-byte flag area that Power485Status gives it.
    /// </summary>
    public class Power485StatusFlagsWrapper : GalleRex.Browsers.Devices.ByteArraySections.BitmapSection
    {
        public Power485StatusFlagsWrapper(ISectionContainer array, uint length, string name)
            : base(array, length, name)
        {
        }

        /// <summary>
        /// Get and set both pass the enum's numeric value, cast to byte, straight to the base
        /// indexer, so the enum members must be numbered the way the base class numbers its bits.
        /// </summary>
        public bool this[Power485StatusFlagsEnum flag]
        {
            get
            {
                return base[(byte)flag];
            }
            set
            {
                base[(byte)flag] = value;
            }
        }
    }
    /// <summary>
    /// Same enum-to-bit mapping for the one-byte external power flags, plus Value for the whole
    /// byte.
    /// </summary>
    public class Power485StatusExtPowerFlagsWrapper : GalleRex.Browsers.Devices.ByteArraySections.BitmapSection
    {
        public Power485StatusExtPowerFlagsWrapper(ISectionContainer array, uint length, string name)
            : base(array, length, name)
        {
        }

        public bool this[Power485StatusExtPowerFlagsEnum flag]
        {
            get
            {
                return base[(byte)flag];
            }
            set
            {
                base[(byte)flag] = value;
            }
        }

        /// <summary>
        /// Returns GetByte(0), the section's byte at index 0, for callers that need every flag of
        /// this byte at once rather than one bit.
        /// </summary>
        public byte Value
        {
            get
            {
                return this.GetByte(0);
            }
        }
    }
    /// <summary>
    /// Same pattern for the one-byte power flags, keyed by Power485StatusPowerFlagsEnum.
    /// </summary>
    public class Power485StatusPowerFlagsWrapper : GalleRex.Browsers.Devices.ByteArraySections.BitmapSection
    {
        public Power485StatusPowerFlagsWrapper(ISectionContainer array, uint length, string name)
            : base(array, length, name)
        {
        }

        public bool this[Power485StatusPowerFlagsEnum flag]
        {
            get
            {
                return base[(byte)flag];
            }
            set
            {
                base[(byte)flag] = value;
            }
        }
        /// <summary>
        /// Whole flag byte, read the same way as in the external power wrapper.
        /// </summary>
        public byte Value
        {
            get
            {
                return this.GetByte(0);
            }
        }
    }
    /// <summary>
    /// Same pattern for the one-byte tamper flags, keyed by Power485StatusTamperFlagsEnum.
    /// </summary>
    public class Power485StatusTamperFlagsWrapper : GalleRex.Browsers.Devices.ByteArraySections.BitmapSection
    {
        public Power485StatusTamperFlagsWrapper(ISectionContainer array, uint length, string name)
            : base(array, length, name)
        {
        }

        public bool this[Power485StatusTamperFlagsEnum flag]
        {
            get
            {
                return base[(byte)flag];
            }
            set
            {
                base[(byte)flag] = value;
            }
        }
        public byte Value
        {
            get
            {
                return this.GetByte(0);
            }
        }
    }

    /// <summary>
    /// Switch flags get only the enum indexer; unlike the power and tamper wrappers, there is no
    /// Value property to read the raw byte.
    /// </summary>
    public class Power485StatusSwitchFlagsWrapper : GalleRex.Browsers.Devices.ByteArraySections.BitmapSection
    {
        public Power485StatusSwitchFlagsWrapper(ISectionContainer array, uint length, string name)
            : base(array, length, name)
        {
        }

        public bool this[Power485StatusSwitchFlagsEnum flag]
        {
            get
            {
                return base[(byte)flag];
            }
            set
            {
                base[(byte)flag] = value;
            }
        }
    }
    /// <summary>
    /// History flags likewise offer only the enum indexer over their single byte.
    /// </summary>
    public class Power485StatusHistoryFlagsWrapper : GalleRex.Browsers.Devices.ByteArraySections.BitmapSection
    {
        public Power485StatusHistoryFlagsWrapper(ISectionContainer array, uint length, string name)
            : base(array, length, name)
        {
        }

        public bool this[Power485StatusHistoryFlagsEnum flag]
        {
            get
            {
                return base[(byte)flag];
            }
            set
            {
                base[(byte)flag] = value;
            }
        }
    }
}
