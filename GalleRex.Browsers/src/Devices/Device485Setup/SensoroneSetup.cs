/*
 * Wraps a 16-byte sensor setup buffer and splits it into named section wrappers that read or write
 * parts of the same array. The constructor checks the size and builds the sections in a fixed
 * order that sets the layout. It then watches for byte changes. Each change starts a 500 ms timer,
 * and the timer's tick compares every byte with the default setup for the family and type stored
 * in the last byte. The tick updates IsDefaultSetup and raises OnDefaultSetup. Static helpers
 * convert between SensoroneType, the product version byte and the default arrays. SetDefaultSetup
 * and SetFamilyAndType use these helpers and raise ProductTypeChanged.
 */
using System;
using System.Windows.Forms;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Setup
{
    /// <summary>
    /// Contiene i valori di setup del sensore.
    /// </summary>
    public class SensoroneSetup : ByteArray
	{
		/// <summary>
		/// Required byte count for the data passed to the constructor. The section layout built
		/// there and every array returned by GetDefaultSetup also add up to this many bytes.
		/// </summary>
		public static uint SETUP_SIZE = 16;
        /// <summary>
        /// Byte constants grouped by prefix. Every name in this TRES_ group reappears in the
        /// STRIXO_ and GRIFOX_ groups with that group's own value.
        /// </summary>
        public const byte TRES_MASKMWTHMINIMUM = 20;
        public const byte TRES_MASKMWTHMAXIMUM = 80;
        public const byte TRES_MASKCOUTINGIMPULSENUMBERMINIMUM = 50;
        public const byte TRES_MASKCOUTINGIMPULSENUMBERMAXIMUM = 200;
        public const byte TRES_MASKCOUNTINGMWTHMINIMUM = 8;
        public const byte TRES_MASKCOUNTINGMWTHMAXIMUM = 100;
        public const byte TRES_MASKCOUNTINGMWTHBOUNCE = 5;
        public const byte TRES_IRTHRESHOLDMINIMUM = 5;
        public const byte TRES_IRTHRESHOLDMAXIMUM = 50;
        public const byte TRES_MWTHRESHOLDMINIMUM = 8;
        public const byte TRES_MWTHRESHOLDMAXIMUM = 100;
        public const byte TRES_IRINTEGRATIONMINIMUM = 1;
        public const byte TRES_IRINTEGRATIONMAXIMUM = 6;
        public const byte TRES_MWINTEGRATIONMINIMUM = 2;
        public const byte TRES_MWINTEGRATIONMAXIMUM = 12;
        public const byte TRES_IRCOUNTERRESETMINIMUM = 3;
        public const byte TRES_IRCOUNTERRESETMAXIMUM = 12;
        public const byte TRES_MWCOUNTERRESETMINIMUM = 3;
        public const byte TRES_MWCOUNTERRESETMAXIMUM = 12;
        public const byte TRES_PREALARMWAITSECONDSMINIMUM = 3;
        public const byte TRES_PREALARMWAITSECONDSMAXIMUM = 30;
        public const byte TRES_CONFIRMWAITSECONDSMINIMUM = 1;
        public const byte TRES_CONFIRMWAITSECONDSMAXIMUM = 7;
        public const byte TRES_MWTHRESHOLDS_25PERC = 94;
        public const byte TRES_MWTHRESHOLDS_50PERC = 43;
        public const byte TRES_MWTHRESHOLDS_75PERC = 26;
        public const byte TRES_MWTHRESHOLDS_100PERC = 13;
        public const byte TRES_MASKCOUNTINGMWTH_25PERC = 90;
        public const byte TRES_MASKCOUNTINGMWTH_50PERC = 80;
        public const byte TRES_MASKCOUNTINGMWTH_75PERC = 43;
        public const byte TRES_MASKCOUNTINGMWTH_100PERC = 43;
        public const byte TRES_IRTHRESHOLDS_25PERC = 7;
        public const byte TRES_IRTHRESHOLDS_50PERC = 5;
        public const byte TRES_IRTHRESHOLDS_75PERC = 5;
        public const byte TRES_IRTHRESHOLDS_100PERC = 5;
        public const byte TRES_MWINTEGRATION_LOW = 8;
        public const byte TRES_MWINTEGRATION_HIGH = 4;
        public const byte TRES_IRINTEGRATION_LOW = 3;
        public const byte TRES_IRINTEGRATION_HIGH = 2;

        /// <summary>
        /// STRIXO_ values. Compared with the TRES_ group, this group adds MASKMWTH preset levels,
        /// and its IR presets fall from 55 at _25PERC to 6 at _100PERC.
        /// </summary>
        public const byte STRIXO_MASKMWTHMINIMUM = 10;
        public const byte STRIXO_MASKMWTHMAXIMUM = 30;
        public const byte STRIXO_MASKMWTH_25PERC = 30;
        public const byte STRIXO_MASKMWTH_50PERC = 30;
        public const byte STRIXO_MASKMWTH_75PERC = 30;
        public const byte STRIXO_MASKMWTH_100PERC = 15;
        public const byte STRIXO_MASKCOUTINGIMPULSENUMBERMINIMUM = 150;
        public const byte STRIXO_MASKCOUTINGIMPULSENUMBERMAXIMUM = 150;
        public const byte STRIXO_MASKCOUNTINGMWTHMINIMUM = 43;
        public const byte STRIXO_MASKCOUNTINGMWTHMAXIMUM = 43;
        public const byte STRIXO_MASKCOUNTINGMWTHBOUNCE = 5;
        public const byte STRIXO_IRTHRESHOLDMINIMUM = 5;
        public const byte STRIXO_IRTHRESHOLDMAXIMUM = 55;
        public const byte STRIXO_MWTHRESHOLDMINIMUM = 5;
        public const byte STRIXO_MWTHRESHOLDMAXIMUM = 50;
        public const byte STRIXO_IRINTEGRATIONMINIMUM = 1;
        public const byte STRIXO_IRINTEGRATIONMAXIMUM = 6;
        public const byte STRIXO_MWINTEGRATIONMINIMUM = 2;
        public const byte STRIXO_MWINTEGRATIONMAXIMUM = 12;
        public const byte STRIXO_IRCOUNTERRESETMINIMUM = 3;
        public const byte STRIXO_IRCOUNTERRESETMAXIMUM = 12;
        public const byte STRIXO_MWCOUNTERRESETMINIMUM = 3;
        public const byte STRIXO_MWCOUNTERRESETMAXIMUM = 12;
        public const byte STRIXO_PREALARMWAITSECONDSMINIMUM = 3;
        public const byte STRIXO_PREALARMWAITSECONDSMAXIMUM = 30;
        public const byte STRIXO_CONFIRMWAITSECONDSMINIMUM = 1;
        public const byte STRIXO_CONFIRMWAITSECONDSMAXIMUM = 7;
        public const byte STRIXO_MWTHRESHOLDS_25PERC = 15;
        public const byte STRIXO_MWTHRESHOLDS_50PERC = 9;
        public const byte STRIXO_MWTHRESHOLDS_75PERC = 7;
        public const byte STRIXO_MWTHRESHOLDS_100PERC = 5;
        public const byte STRIXO_MASKCOUNTINGMWTH_25PERC = 43;
        public const byte STRIXO_MASKCOUNTINGMWTH_50PERC = 43;
        public const byte STRIXO_MASKCOUNTINGMWTH_75PERC = 43;
        public const byte STRIXO_MASKCOUNTINGMWTH_100PERC = 43;
        public const byte STRIXO_IRTHRESHOLDS_25PERC = 55;
        public const byte STRIXO_IRTHRESHOLDS_50PERC = 40;
        public const byte STRIXO_IRTHRESHOLDS_75PERC = 15;
        public const byte STRIXO_IRTHRESHOLDS_100PERC = 6;
        public const byte STRIXO_MWINTEGRATION_LOW = 4;
        public const byte STRIXO_MWINTEGRATION_HIGH = 2;
        public const byte STRIXO_IRINTEGRATION_LOW = 2;
        public const byte STRIXO_IRINTEGRATION_HIGH = 1;

        /// <summary>
        /// GRIFOX_ values. The minimum and maximum limits match the STRIXO_ group, but the presets
        /// differ: the MASKMWTH presets are all 15, the IR presets are all 6, and MW/IR integration
        /// LOW/HIGH are 8/4 and 3/2.
        /// </summary>
        public const byte GRIFOX_MASKMWTHMINIMUM = 10;
        public const byte GRIFOX_MASKMWTHMAXIMUM = 30;
        public const byte GRIFOX_MASKMWTH_25PERC = 15;
        public const byte GRIFOX_MASKMWTH_50PERC = 15;
        public const byte GRIFOX_MASKMWTH_75PERC = 15;
        public const byte GRIFOX_MASKMWTH_100PERC = 15;
        public const byte GRIFOX_MASKCOUTINGIMPULSENUMBERMINIMUM = 150;
        public const byte GRIFOX_MASKCOUTINGIMPULSENUMBERMAXIMUM = 150;
        public const byte GRIFOX_MASKCOUNTINGMWTHMINIMUM = 43;
        public const byte GRIFOX_MASKCOUNTINGMWTHMAXIMUM = 43;
        public const byte GRIFOX_MASKCOUNTINGMWTHBOUNCE = 5;
        public const byte GRIFOX_IRTHRESHOLDMINIMUM = 5;
        public const byte GRIFOX_IRTHRESHOLDMAXIMUM = 55;
        public const byte GRIFOX_MWTHRESHOLDMINIMUM = 5;
        public const byte GRIFOX_MWTHRESHOLDMAXIMUM = 50;
        public const byte GRIFOX_IRINTEGRATIONMINIMUM = 1;
        public const byte GRIFOX_IRINTEGRATIONMAXIMUM = 6;
        public const byte GRIFOX_MWINTEGRATIONMINIMUM = 2;
        public const byte GRIFOX_MWINTEGRATIONMAXIMUM = 12;
        public const byte GRIFOX_IRCOUNTERRESETMINIMUM = 3;
        public const byte GRIFOX_IRCOUNTERRESETMAXIMUM = 12;
        public const byte GRIFOX_MWCOUNTERRESETMINIMUM = 3;
        public const byte GRIFOX_MWCOUNTERRESETMAXIMUM = 12;
        public const byte GRIFOX_PREALARMWAITSECONDSMINIMUM = 3;
        public const byte GRIFOX_PREALARMWAITSECONDSMAXIMUM = 30;
        public const byte GRIFOX_CONFIRMWAITSECONDSMINIMUM = 1;
        public const byte GRIFOX_CONFIRMWAITSECONDSMAXIMUM = 7;
        public const byte GRIFOX_MWTHRESHOLDS_25PERC = 15;
        public const byte GRIFOX_MWTHRESHOLDS_50PERC = 9;
        public const byte GRIFOX_MWTHRESHOLDS_75PERC = 7;
        public const byte GRIFOX_MWTHRESHOLDS_100PERC = 5;
        public const byte GRIFOX_MASKCOUNTINGMWTH_25PERC = 43;
        public const byte GRIFOX_MASKCOUNTINGMWTH_50PERC = 43;
        public const byte GRIFOX_MASKCOUNTINGMWTH_75PERC = 43;
        public const byte GRIFOX_MASKCOUNTINGMWTH_100PERC = 43;
        public const byte GRIFOX_IRTHRESHOLDS_25PERC = 6;
        public const byte GRIFOX_IRTHRESHOLDS_50PERC = 6;
        public const byte GRIFOX_IRTHRESHOLDS_75PERC = 6;
        public const byte GRIFOX_IRTHRESHOLDS_100PERC = 6;
        public const byte GRIFOX_MWINTEGRATION_LOW = 8;
        public const byte GRIFOX_MWINTEGRATION_HIGH = 4;
        public const byte GRIFOX_IRINTEGRATION_LOW = 3;
        public const byte GRIFOX_IRINTEGRATION_HIGH = 2;
        
        #region Tipo del prodotto

        /// <summary>
        /// Occorre al prodotto di una diversa SensoroneType, cambiato.
        /// </summary>
        public event EventHandler ProductTypeChanged;

        /// <summary>
        /// Occorre al prodotto di essere inizializzato con il Default Setup, cambiato (internal setup changed).
        /// </summary>
        public event EventHandler OnDefaultSetup;

        /// <summary>
        /// Section wrappers over this instance's bytes. They are created once in the constructor,
        /// in layout order, and returned by the read-only properties below.
        /// </summary>
        SensoroneFlagsWrapper _flags;
        ByteElement _irThreshold;
        ByteElement _mwThreshold;
        NibbleIndexedSection _integration;
        NibbleIndexedSection _counterReset;
        WaitSecondsWrapper _waitSeconds;
        SensoroneFlags2Wrapper _flags2;
        TrialCustomWrapper _trialCustom;
        MaskCountingWrapper _maskCounting;
        MaskOptionsWrapper _maskOptions;
        ByteElement _maskCountingMWTh;
        ProductVersionWrapper _productVersion;

        #endregion

        /// <summary>
        /// Debounce timer: byte changes start it, and its Tick runs one comparison with the default
        /// setup for all changes made before it fires. Because this is a WinForms timer, Tick is
        /// raised through the message loop of the thread that created it, so IsDefaultSetup is not
        /// refreshed while no message loop runs.
        /// </summary>
        private System.Windows.Forms.Timer _setupChangedTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Crea una nuova istanza della classe.
        /// </summary>
        /// <param name="data">Dati necessari per leggere le impostazioni.</param>
        public SensoroneSetup(byte[] data)
        : base(data)
        {
            // Length is the size of the data handed to the base class. Anything other than 16
            // bytes is rejected here, before any section is created.
            if (Length != SETUP_SIZE)
                //La dimensione della setup non è valida.
                throw new Exception("Setup size is not valid: expected " + SETUP_SIZE.ToString() + " bytes, found " + Length.ToString() + " bytes.");

            // The order of these constructions fixes which bytes each section covers, and the
            // check below compares GetNextSectionOffset with Length once all sections are added.
            // The eleven sections down to _maskCountingMWTh match in count the eleven setup bytes
            // of the GetDefaultSetup arrays, which are followed by four reserved bytes and the
            // product version byte.
            _flags = new SensoroneFlagsWrapper(this, 1, "_flags");
            _irThreshold = new ByteElement(this, "_irThreshold");
            _mwThreshold = new ByteElement(this, "_mwThreshold");
            _integration = new NibbleIndexedSection(this, NibbleSizes.FourBits, 2, "_integration");
            _counterReset = new NibbleIndexedSection(this, NibbleSizes.FourBits, 2, "_counterReset");
            _waitSeconds = new WaitSecondsWrapper(this, "_waitSeconds");
            _flags2 = new SensoroneFlags2Wrapper(this, 1, "_flags2");
            _trialCustom = new TrialCustomWrapper(this, "_trialCustom");
            _maskOptions = new MaskOptionsWrapper(this, "_maskOptions");
            _maskCounting = new MaskCountingWrapper(this, "_maskCounting");
            _maskCountingMWTh = new ByteElement(this, "_maskCountingMWTh");

            // Reserved four-byte block. No reference to it is kept; it is created only so that
            // _productVersion comes after it as the last byte.
            new ArrayElement(this, 4);
            _productVersion = new ProductVersionWrapper(this, "_productVersion");

            // Guards the layout: if sections are added, removed or resized so that they no longer
            // end exactly at Length, construction throws.
            if (Length != GetNextSectionOffset())
                throw new Exception("Internal error: setup size is " + Length.ToString() + " bytes, readed " + GetNextSectionOffset().ToString() + " bytes.");

            // Byte changes reported by the base class start the debounce timer. The handler
            // ignores offset, length and the undo flag.
            OnChanged += new ByteArrayChangedEventHandler(SensoroneSetup_OnChanged);

            // Set without comparing any bytes, so it reflects the actual data only after the first
            // timer tick that follows a change.
            IsDefaultSetup = true;

            _setupChangedTimer.Interval = 500;
            _setupChangedTimer.Tick += new EventHandler(_setupChangedTimer_Tick);
        }

        /// <summary>
        /// True when the last comparison found the bytes equal to GetDefaultSetup for the stored
        /// family and type. Only the timer tick changes it after construction.
        /// </summary>
        public bool IsDefaultSetup { get; protected set; }

        private void SensoroneSetup_OnChanged(uint offset, uint length, bool oldFlag, bool undoAction)
        {
            _setupChangedTimer.Start();
        }

        private void _setupChangedTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so each burst of changes produces one comparison instead
            // of one every 500 ms.
            _setupChangedTimer.Stop();

            // Family and type are read from the product version byte, so changing that byte
            // switches which default the bytes are compared with.
            byte family = this.ProductVersion.ProductFamily;
            byte type = this.ProductVersion.ProductType;

            byte[] defSetup = GetDefaultSetup(family, type);
            // GetDefaultSetup returns null for pairs outside family 0 types 0–2 and family 1 types
            // 0–1, for example family 2, so such setups are always reported as not default.
            if (defSetup == null)
            {
                IsDefaultSetup = false;
                if (OnDefaultSetup != null)
                    OnDefaultSetup(this, EventArgs.Empty);
                return;
            }

            // Compares all 16 bytes, including the reserved bytes and the product version, and
            // stops at the first mismatch.
            for (uint i = 0; i < defSetup.Length; i++)
                if (defSetup[i] != this[i])
                {
                    IsDefaultSetup = false;
                    if (OnDefaultSetup != null)
                        OnDefaultSetup(this, EventArgs.Empty);
                    return;
                }

            // OnDefaultSetup is raised on all three exits, whether or not the setup matches, so
            // handlers must read IsDefaultSetup to learn the result.
            IsDefaultSetup = true;
            if (OnDefaultSetup != null)
                OnDefaultSetup(this, EventArgs.Empty);
        }

        /// <summary>
        /// Fornisce il Product Version in base al tipo passato.
        /// </summary>
        /// <param name="stype">Tipo sensore.</param>
        /// <returns>Valore byte con la famiglia e il tipo di prodotto.</returns>
        public static byte GetSensoroneProductVersion(SensoroneType stype)
        {
            // Builds the version byte as family shifted left by 3 plus type, the inverse of
            // GetSensoroneType. For example, SensoroneType.Grifox gives 0x09, which is family 1,
            // type 1.
            switch (stype)
            {
                case SensoroneType.Tres: return 0x00;
                case SensoroneType.Trial: return 0x01;
                case SensoroneType.Trial_V: return 0x02;
                case SensoroneType.Strixo: return 0x08;
                case SensoroneType.Grifox: return 0x09;
                default:
                    throw new ArgumentOutOfRangeException("Sensorone type non atteso: " + stype);
            }
        }

        /// <summary>
        /// Fornisce il SensoroneType in base a famiglia e tipo passati.
        /// </summary>
        /// <param name="familyType">Famiglia prodotto.</param>
        /// <param name="productType">Tipo prodotto.</param>
        /// <returns>SensoroneType in base agli stessi.</returns>
        public static SensoroneType GetSensoroneType(uint familyType, uint productType)
        {
            // Accepts only family 0 with types 0–2 and family 1 with types 0–1, the same pairs
            // GetDefaultSetup knows. Every other pair throws ArgumentOutOfRangeException.
            if (familyType == 0)
            {
                if (productType == 0)
                    return SensoroneType.Tres;
                if (productType == 1)
                    return SensoroneType.Trial;
                if (productType == 2)
                    return SensoroneType.Trial_V;

                throw new ArgumentOutOfRangeException("Tipo non atteso per famglia Tres/Trial/TrialV: " + productType);
            }
            else if (familyType == 1)
            {
                if (productType == 0)
                    return SensoroneType.Strixo;
                if (productType == 1)
                    return SensoroneType.Grifox;

                throw new ArgumentOutOfRangeException("Tipo non atteso per famglia Strixo/Grifox: " + productType);
            }

            throw new ArgumentOutOfRangeException("Famiglia non attesa: " + familyType);
        }

        /// <summary>
        /// Fornisce o imposta la massima differenza possibile confrontando questo array con un altro.
        /// </summary>
        public override uint DifferencesMaximum
        {
            get
            {
                // The limit is fixed at 1: the getter ignores the base value, and the setter
                // writes 1 whatever value is assigned.
                return 1;
            }
            set
            {
                base.DifferencesMaximum = 1;
            }
        }

        #region propietà

        /// <summary>
        /// Vettore di flags.
        /// </summary>
        public SensoroneFlagsWrapper Flags
        {
            // Each property returns the section created in the constructor. None has a setter, so
            // callers change bytes through the section rather than by replacing it.
            get { return _flags; }
        }

        /// <summary>
        /// Soglia infrarossi
        /// </summary>
        public ByteElement IrThreshold
        {
            get { return _irThreshold; }
        }

        /// <summary>
        /// Soglia microonde
        /// </summary>
        public ByteElement MwThreshold
        {
            get { return _mwThreshold; }
        }

        /// <summary>
        /// Tempi di integrazione
        /// </summary>
        public NibbleIndexedSection Integration
        {
            get { return _integration; }
        }

        /// <summary>
        /// Azzeramento contatori
        /// </summary>
        public NibbleIndexedSection CounterReset
        {
            get { return _counterReset; }
        }

        /// <summary>
        /// Tempi di attesa
        /// </summary>
        public WaitSecondsWrapper WaitSeconds
        {
            get { return _waitSeconds; }
        }

        /// <summary>
        /// Vettore di flags 2.
        /// </summary>
        public SensoroneFlags2Wrapper Flags2
        {
            get { return _flags2; }
        }

        public TrialCustomWrapper TrialCustom
        {
            get { return _trialCustom; }
        }

        /// <summary>
        /// Mask settings
        /// </summary>
        public MaskCountingWrapper MaskCounting
        {
            get { return _maskCounting; }
        }

        /// <summary>
        /// Mask settings options.
        /// </summary>
        public MaskOptionsWrapper MaskOptions
        {
            get { return _maskOptions; }
        }

        public ByteElement MaskCountingMWTh
        {
            get { return _maskCountingMWTh; }
        }

        /// <summary>
        /// Versione prodotto
        /// </summary>
        public ProductVersionWrapper ProductVersion
        {
            // The timer tick reads family and type from this section to choose the default setup
            // to compare with.
            get { return _productVersion; }
        }

        #endregion

        /// <summary>
        /// Validates the pair through GetSensoroneType before writing, so an unknown pair throws
        /// and leaves the bytes unchanged. A valid pair rewrites only the product version byte (for
        /// example, family 1 type 0 writes 0x08) and then raises ProductTypeChanged.
        /// </summary>
        public void SetFamilyAndType(uint productFamily, uint productType) 
        {
            byte productVersion = GetSensoroneProductVersion(
                SensoroneSetup.GetSensoroneType(productFamily, productType));

            this.ProductVersion.Value = productVersion;

            if (ProductTypeChanged != null)
                this.ProductTypeChanged(this, EventArgs.Empty);

        }

        /// <summary>
        /// Imposta la setup di default per famiglia e tipo passati.
        /// </summary>
        /// <param name="productFamily">Famiglia prodotto.</param>
        /// <param name="productType">Tipo prodotto.</param>
        public void SetDefaultSetup(uint productFamily, uint productType)
        {
            // Overwrites the bytes from offset 0 with the default for the pair, then raises
            // ProductTypeChanged. GetDefaultSetup returns null for pairs it does not know.
            this.SetBytes(0, GetDefaultSetup(productFamily, productType));

            if (ProductTypeChanged != null)
                ProductTypeChanged(this, EventArgs.Empty);

        }

        /// <summary>
        /// Fornisce la setup di default per il tipo passato.
        /// </summary>
        /// <param name="productFamily">Famiglia prodotto.</param>
        /// <param name="productType">Tipo prodotto.</param>
        /// <returns>Byte array contenente la setup richiesta.</returns>
        public static byte[] GetDefaultSetup(uint productFamily, uint productType)
        {
            //Famiglia 0x00 - Tres, Trial, TrialV

            if (productFamily == 0x00)
            {
                // Each default is 11 setup bytes, 4 reserved bytes and 1 product version byte, 16
                // in all as SETUP_SIZE requires. The last byte equals GetSensoroneProductVersion
                // for the same pair. The three family-0 arrays differ only in that last byte.
                if (productType == 0x00) //Tres
                    return new byte[] { 
						//setup
						0x6D, 0x00, 0x2B, 0x42, 0x55, 0xAA, 0x01, 0x02, 0x3C, 0x0F, 0x50, 
						//reserved
						0x00, 0x00, 0x00, 0x00,
						//product version
						0x00};

                if (productType == 0x01) //Trial
                    return new byte[] { 
						//setup
						0x6D, 0x00, 0x2B, 0x42, 0x55, 0xAA, 0x01, 0x02, 0x3C, 0x0F, 0x50, 
						//reserved
						0x00, 0x00, 0x00, 0x00,
						//product version
						0x01};

                if (productType == 0x02) //Trial V
                    return new byte[] { 
						//setup
						0x6D, 0x00, 0x2B, 0x42, 0x55, 0xAA, 0x01, 0x02, 0x3C, 0x0F, 0x50, 
						//reserved
						0x00, 0x00, 0x00, 0x00,
						//product version
						0x02};
            }
            //Famiglia 0x01 - Strixo, Grifox

            else if (productFamily == 0x01)
            {
                // The two family-1 arrays differ from the family-0 ones in several setup bytes as
                // well as in the version byte, which is 0x08 or 0x09.
                if (productType == 0x00) //Strixo
                    return new byte[] { 
						//setup
						0x6D, 0x23, 0x09, 0x21, 0x55, 0xAA, 0x50, 0x02, 0x1E, 0x0F, 0x2B, 
						//reserved
						0x00, 0x00, 0x00, 0x00,
						//product version
						0x08};

                if (productType == 0x01) //Grifox
                    return new byte[] { 
						//setup
						0x6D, 0x01, 0x09, 0x42, 0x55, 0xAA, 0x50, 0x02, 0x0F, 0x0F, 0x2B, 
						//reserved
						0x00, 0x00, 0x00, 0x00,
						//product version
						0x09};
            }
            // Reached for any family other than 0 or 1, and for unknown types within those
            // families. The timer tick treats null as having no default.
            return null;
        }

        /// <summary>
        /// Uses the same split as ProductVersionWrapper.ProductFamily, shifting bits 3–7 down; for
        /// example, 0x09 gives 1. The 0xF8 mask drops any bits above bit 7 of the uint.
        /// </summary>
        public static byte GetProductFamily(uint productVersion) 
        {
            return (byte)((productVersion & 0xF8) >> 3);
        }

        /// <summary>
        /// Returns the low three bits, range 0–7; for example, 0x09 gives 1 and 0x08 gives 0.
        /// </summary>
        public static byte GetProductType(uint productVersion)
        {
            return (byte)(productVersion & 0x07);
        }
	}
}
