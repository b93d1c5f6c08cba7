using System;
using System.IO;
using System.Text;

using GalleRex.Utilities;
using GalleRex.Browsers.Devices;
using MultiDRX.Devices485;

namespace GalleRex.Browsers.Filesystem {
    /// <summary>
    /// Specializzazione della classe astratta <see cref="DeviceSetup"/> per la gestione del salvataggio e caricamento
    /// dei settaggi (ed informazioni associate) contenuti in un file locale su disco.
    /// </summary>
    public class FileDeviceSetup : DeviceSetup {
        #region Costanti
        /// <summary>
        /// Files are recognised by this extension. The filter text starts with a space so a
        /// description can be put in front of it in a file dialog.
        /// </summary>
        public   const string SETUP_FILE_EXTENSION =                        "stp";
        public   const string SETUP_FILE_FILTER =                           " (*.stp)|*.stp";

        /// <summary>
        /// These key and section names form the file format: Load looks them up by these exact
        /// strings, so renaming one makes existing files unreadable.
        /// </summary>
        private const string SETUP_FILE_MAIN_SECTION =                      "Main";
        private const string SETUP_FILE_DEVICE_KEY =                        "Device";
        private const string SETUP_FILE_TYPE_KEY =                          "Type";
        private const string SETUP_FILE_CLASS_KEY =                         "Class";
        private const string SETUP_FILE_SW_VERSION_KEY =                    "SoftwareVersion";
        private const string SETUP_FILE_FW_VERSION_KEY =                    "FirmwareVersion";
        private const string SETUP_FILE_SETUP_SIZE_KEY =                    "SetupSize";
        /// <summary>
        /// This key is optional. A file without it is read as an unencrypted setup.
        /// </summary>
        private const string SETUP_FILE_ENCRYPT_MODE =                      "SetupFormat";

        private const string SETUP_FILE_SETUP_SECTION =                     "Setup";

        private const string SETUP_FILE_INFO_SECTION =                      "Info";

        /// <summary>
        /// Each 485 device is stored as "Device485_" + 1-based index + key suffix, e.g.
        /// "Device485_2Address". Loading stops at the first index with no ProductName, so the
        /// indices must stay contiguous.
        /// </summary>
        private const string SETUP_FILE_485DEVICES_SECTION =                "Devices485";
        private const string SETUP_FILE_485DEVICE_PREFIX =                  "Device485_";
        private const string SETUP_FILE_485DEVICE_PRODUCT_NAME =            "ProductName";
        private const string SETUP_FILE_485DEVICE_ADDRESS =                 "Address";
        private const string SETUP_FILE_485DEVICE_ADDRESS_RANGE =           "AddressRange";
        private const string SETUP_FILE_485DEVICE_SETUP =                   "Setup";
        private const string SETUP_FILE_485DEVICE_PRESENCE_FLAG =           "Used";

        #endregion

        #region Gestione delle (stra)chiavi di crittografia

        /// <summary>
        /// Chiave dello strato esterno di cifratura all'interno del codice, quella esterna
        /// delle due è pubblica e viene utilizzata solo per decrittare quella interna
        /// </summary>
        private static byte[] CRYPTO_KEY_CRYPTED = new byte[] { 0xdc, 0x95, 0xc0, 0x78, 0xa2, 0x40, 0x89, 0x89, 0xad, 0x48, 0xa2, 0x14, 0x92, 0x84, 0x20, 0x87, 0x08, 0xc3, 0x74, 0x84, 0x8c, 0x22, 0x82, 0x33, 0xc2, 0xb3, 0x4f, 0x33, 0x2b, 0xd2, 0xe9, 0xd3, 0x67, 0x69, 0x5e, 0x1f, 0x78, 0x59, 0xca, 0xf3, 0xcd, 0x14, 0xf3, 0x44, 0x5b, 0x9e, 0x5f, 0x1b };
        /// <summary>
        /// Chiave privata con cui si cifrano i dati sensibili della configurazione, viene inserita
        /// dal codice chiamante quando necessario
        /// </summary>
        private static byte[] _cryptoKey = null;

        /// <summary>
        /// Vettore di inizializzazione per l'algoritmo AES, questo viene cifrato con la chiave
        /// pubblica di cui sopra e decriptato a runtime prima di lanciare l'algoritmo, non si può
        /// modificare run-time
        /// </summary>
        private static byte[] INIT_VECTOR_CRYPTED = new byte[] { 0xdc, 0x95, 0xc0, 0x78, 0xa2, 0x40, 0x89, 0x89, 0xad, 0x48, 0xa2, 0x14, 0x92, 0x84, 0x20, 0x87, 0xf3, 0xc0, 0x03, 0xdd, 0xc4, 0xa7, 0xb8, 0xa9, 0x4b, 0xae, 0xdf, 0xfc, 0x3d, 0x21, 0x4c, 0x38 };
        /// <summary>
        /// Vettore di inizializzazione decrittato con la chiave pubblica, usato per la sola cifratura
        /// dei dati interni
        /// </summary>
        private static byte[] _initVector = null;
        #endregion

        #region Variabili Locali
        /// <summary>
        /// This is set by the (setup, device) constructor. Load replaces it with a new Device built
        /// from the file.
        /// </summary>
        protected Device            device;
        #endregion

        #region Costruttori
        /// <summary>
        /// Costruisce un'istanza dei settaggi caricando le informazioni dal file specificato
        /// </summary>
        /// <param name="filename">Percorso del file da cui caricare i settaggi</param>
        public FileDeviceSetup(string filename) {
            Load(filename);            
        }
        /// <summary>
        /// Costruisce un'istanza dei settaggi caricando le informazioni dalla stream specificata
        /// </summary>
        /// <param name="stream">Stream coi dati dei settaggi</param>
        public FileDeviceSetup(Stream stream) {
            Load(stream);            
        }
        /// <summary>
        /// Costruisce un'istanza a partire dai settaggi memorizzati nella classe base e dai dati addizionali memorizzati
        /// nel dispositivo specificato
        /// </summary>
        /// <param name="setup">Istanza della classe contenente i settagi passati come parametro.</param>
        /// <param name="device">Istanza del dispositivo da cui recuperare le informazioni addizionali
        /// da memorizzare all'interno dell'oggetto <see cref="FileDeviceSetup"/> appena istanziato.</param>
        public FileDeviceSetup(DeviceSetup setup, Device device) : base(setup) {
            this.device = device;
        }
        #endregion

        #region Proprietà
        public Device Device {
            get {
                return device;
            }
        }
        #endregion

        #region Gestioni Versione Firmware
        /// <summary>
        /// An all-zero version means unknown. Save then writes the firmware section with no value
        /// in it.
        /// </summary>
        protected VersionData _firmwareVersion = new VersionData(0u, 0u, 0u, 0u);

        public VersionData FirmwareVersion {
            get { return _firmwareVersion; }
            set { _firmwareVersion = value; }
        }

        #endregion

        #region Funzioni Statiche
        /// <summary>
        /// Abilita il modulo alla cifratura e decifratura della maggior parte dei dati in uso.
        /// Attenzione che fintanto che rimane valido questo valore statico la cifratura è attiva;
        /// in generale l'interfaccia deve chiamare questa funzione all'avvio e disabilitarla con
        /// i parametri a NULL all'uscita
        /// </summary>
        /// <param name="key">Chiave privata, non importa la dimensione</param>
        /// <param name="init">Vettore di inizializzazione, maggiore di 16 elementi</param>
        public static void EnableCryptoKey(byte[] key, byte[] init) {
            // Passing null for either argument turns encryption off for the whole process: later
            // saves write Normal setups, and loading an encrypted file throws.
            if (key == null || init == null) {
                _cryptoKey = null;
                _initVector = null;
                return;
            }
            // The caller's key and vector only unwrap the stored pair. The setup data is always
            // processed with the unwrapped _cryptoKey/_initVector, which are static and shared by
            // all instances.
            SimpleCrypto crypt = new SimpleCrypto(key, init);
            _cryptoKey = crypt.Decrypt(CRYPTO_KEY_CRYPTED);
            _initVector = crypt.Decrypt(INIT_VECTOR_CRYPTED);
        }
        #endregion

        #region Lettura/Scrittura File
        /// <summary>
        /// Carica le informazioni dal file specificato
        /// </summary>
        /// <param name="filename">Nome del file su disco da caricare</param>
        public void Load(string filename) {
            Load(new TextFileReader(filename, Encoding.UTF8));
        }
        /// <summary>
        /// Carica le informazioni dalla stream specificata
        /// </summary>
        /// <param name="stream">Stream dati con le informazioni da caricare</param>
        public void Load(Stream stream) {
            Load(new TextFileReader(stream, Encoding.UTF8));
        }
        /// <summary>
        /// Procedura che legge i dati necessari dal contenitore di testo passato come parametro
        /// </summary>
        /// <param name="tfr">Istanza della classe <see cref="TextFileReader"/> contenente i dati necessari a caricare lo stp.</param>
        public void Load(TextFileReader tfr) {
            // Recupero delle informazioni del dispositivo
            tfr.FindSection(SETUP_FILE_MAIN_SECTION, true);
            // Every load builds a fresh Device, marked as coming from a file, instead of updating
            // the previous one.
            device = new Device();
            device.Name = tfr.ReadStringParameter(SETUP_FILE_DEVICE_KEY, false, true);
            device.Type = (DeviceTypes)tfr.ReadIntParameter(SETUP_FILE_TYPE_KEY, true);
            device.Class = (uint)tfr.ReadIntParameter(SETUP_FILE_CLASS_KEY, true);
            device.Version = new VersionData(tfr.ReadStringParameter(SETUP_FILE_SW_VERSION_KEY, false, true));
            device.SetupSize = (uint)tfr.ReadIntParameter(SETUP_FILE_SETUP_SIZE_KEY, true);
            device.DataSource = DeviceDataSource.File;

            // Lettura del settaggio vero e proprio
            SetupFormatsEnum format;
            // A missing optional key comes back as null, hence the object type and the Normal
            // fallback.
            object modeParam = tfr.ReadIntParameter(SETUP_FILE_ENCRYPT_MODE, false);
            if (modeParam == null) {
                format = SetupFormatsEnum.Normal;
            }
            else {
                // A value matching neither case falls through the switch, and the bytes are used
                // exactly as read.
                format = (SetupFormatsEnum)(uint)modeParam;
            }
            byte[] setup = tfr.ReadByteArraySection(SETUP_FILE_SETUP_SECTION, true);
            switch (format) {
                case SetupFormatsEnum.CryptedSetup:
                    // An encrypted file can only be read after EnableCryptoKey has been called
                    // with non-null keys. Otherwise it is refused rather than parsing ciphertext
                    // as a setup.
                    if (_cryptoKey == null || _initVector == null) {
                        throw new InvalidDataException("Il file di configurazione è criptato.");
                    }
                    SimpleCrypto crypt = new SimpleCrypto(_cryptoKey, _initVector);
                    setup = crypt.Decrypt(setup);
                    break;
                case SetupFormatsEnum.Normal:
                    break;
            }
            Setup = CreateSetup(setup);
            this.Setup.InvalidateMagic();
            // The check runs after decryption, so SetupSize must hold the plain length. Save
            // writes Setup.Length before encrypting to keep this true.
            if (this.Setup.Length != device.SetupSize) {
                throw new InvalidDataException("Dimensione dati errata nel file di configurazione");
            }

            // Lettura delle informazioni aggiuntive
            AdditionalInfo = CreateAdditionalInfo();
            // The Info section is optional. Each key/value pair in it becomes one AdditionalInfo
            // entry, in file order.
            if (tfr.FindSection(SETUP_FILE_INFO_SECTION, false)) {
                String key, value;
                while (tfr.ReadAnyParameter(out key, out value)) {
                    AdditionalInfo.Add(new GalleRex.Browsers.Devices.AdditionalInfo(key, value));
                }
            }

            // Lettura dei dispositivi 485
            Devices485 = CreateDevices485();
            // Devices485 is recreated just above, so Load485Devices always adds to an empty
            // collection.
            Load485Devices(tfr);

            // Segna come non modificato l'insieme delle informazioni addizionali (altrimenti in fase di SendSetups verrebbero scritte sul potenziale dispositivo per nulla)
            AdditionalInfo.IsModified = false;

            // The reader is disposed here, so a caller must not use it after Load returns.
            tfr.Dispose();
        }
        /// <summary>
        /// Salva il file nella stream specificata.
        /// </summary>
        /// <param name="stream">Stream su cui salvare il file</param>
        public void Save(Stream stream) {
            // Both the stream and filename overloads ask for CryptedSetup. Without enabled keys,
            // Save still falls back to Normal.
            Save(new TextFileWriter(stream, Encoding.UTF8), SetupFormatsEnum.CryptedSetup);
        }
        /// <summary>
        /// Salva il file di impostazioni nel percorso specificato
        /// </summary>
        /// <param name="filename">Percorso del file su cui salvare i settaggi</param>
        public void Save(string filename) {
            Save(filename, SetupFormatsEnum.CryptedSetup);
        }
        /// <summary>
        /// Salva il settaggio in formato .stp nel percorso specificato e indicando il formato del setup
        /// </summary>
        /// <param name="filename">Percorso del file su disco</param>
        /// <param name="setupFormat">Formato del file</param>
        public void Save(string filename, SetupFormatsEnum setupFormat){
            // The target folder is created if missing. A bare file name has an empty directory
            // part and is written relative to the current directory.
            string directory = Path.GetDirectoryName(filename);
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);
            Save(new TextFileWriter(filename, Encoding.UTF8), setupFormat);
        }
        /// <summary>
        /// Procedura che salva il file di settaggi .stp nel contenitore passato in ingresso.
        /// </summary>
        /// <param name="tfw">Contenitore da utilizzare per salvare il file di settaggi.</param>
        public void Save(TextFileWriter tfw, SetupFormatsEnum setupFormat) {
            // Salvataggio delle informazioni del dispositivo
            tfw.CreateSection(SETUP_FILE_MAIN_SECTION);
            tfw.WriteStringParameter(SETUP_FILE_DEVICE_KEY, device.Name, false);
            tfw.WriteIntParameter(SETUP_FILE_TYPE_KEY, (uint)device.Type, false);
            tfw.WriteIntParameter(SETUP_FILE_CLASS_KEY, device.Class, true);
            tfw.WriteStringParameter(SETUP_FILE_SW_VERSION_KEY, device.Version.AsString(3), false);
            // This is the unencrypted length, which Load compares against after decrypting.
            tfw.WriteIntParameter(SETUP_FILE_SETUP_SIZE_KEY, Setup.Length, false);

            byte[] toWrite = Setup.Data;
            // CryptedSetup is honoured only when both keys are enabled. Otherwise the file records
            // Normal, so it can be loaded again without keys.
            if (setupFormat == SetupFormatsEnum.CryptedSetup && _cryptoKey != null && _initVector != null) {
                tfw.WriteIntParameter(SETUP_FILE_ENCRYPT_MODE, (uint)SetupFormatsEnum.CryptedSetup, false);
                SimpleCrypto crypt = new SimpleCrypto(_cryptoKey, _initVector);
                toWrite = crypt.Encrypt(toWrite);
            }
            else {
                tfw.WriteIntParameter(SETUP_FILE_ENCRYPT_MODE, (uint)SetupFormatsEnum.Normal, false);
            }
            tfw.WriteByteArraySection(SETUP_FILE_SETUP_SECTION, toWrite);

            // Salvataggio delle informazioni aggiuntive
            tfw.CreateSection(SETUP_FILE_INFO_SECTION);
            // Empty entries are skipped. String values and byte-array values go through different
            // writers.
            foreach (GalleRex.Browsers.Devices.AdditionalInfo curr in AdditionalInfo) {
                if (!curr.IsEmpty) {
                    if(curr.IsString) {
                        tfw.WriteStringParameter(curr.Key, curr.StringValue, true);
                    }
                    else {
                        tfw.WriteByteArrayParameter(curr.Key, curr.ArrayValue.GetBytes());
                    }
                }
            }

            // Scrittura dei dati addizionali sui dispositivi 485
            Save485Devices(tfw);

            // Salvataggio della versione firmware
            tfw.CreateSection(SETUP_FILE_FW_VERSION_KEY);
            if (FirmwareVersion.CompareTo(new VersionData(0u, 0u, 0u, 0u)) != 0)
                tfw.WriteStringParameter(SETUP_FILE_FW_VERSION_KEY, Device.ExtendedVersionToString(device.Class, FirmwareVersion), false);

            // The writer is disposed here, so callers must not reuse it.
            tfw.Dispose();
        }

        /// <summary>
        /// Procedura che carica i dispositivi 485 dal file di configurazione.
        /// </summary>
        /// <param name="tfr">Istanza della classe <see cref="TextFileReader"/> contenente i dati necessari a caricare
        /// i dispositivi 485 dal file di configurazione.</param>
        protected virtual void Load485Devices(TextFileReader tfr) {
            // A missing section means no 485 devices, and Devices485 stays empty.
            if (!tfr.FindSection(SETUP_FILE_485DEVICES_SECTION, false))
                return;
            int index = 1;
            string key = SETUP_FILE_485DEVICE_PREFIX + index;
            // The index starts at 1, matching the index + 1 used by Save485Devices.
            string productName = tfr.ReadStringParameter(key + SETUP_FILE_485DEVICE_PRODUCT_NAME, true, false);
            while (productName != null) {
                uint address = 0;
                // An AddressRange of the form "start-end" takes the place of Address, and Address
                // is required only when no range exists. For example, "3-5" adds devices at
                // addresses 3, 4 and 5.
                String rangeAddr = tfr.ReadStringParameter(key + SETUP_FILE_485DEVICE_ADDRESS_RANGE, false, false);
                if (rangeAddr == null)
                    address = (uint)tfr.ReadIntParameter(key + SETUP_FILE_485DEVICE_ADDRESS, true);
                byte[] setup = tfr.ReadByteArrayParameter(key + SETUP_FILE_485DEVICE_SETUP, false);
                // With no setup stored for the device, the default for its product name is used.
                // If neither exists, the whole load fails.
                if (setup == null)
                    setup = Config.Settings.Default.Device485Setups.GetDefaultSetupByProductName(productName);
                if (setup == null)
                    throw new Exception("Impossibile trovare un setup dal file o uno di default per il dispositivo 485 di tipo " + productName);
                object temp = tfr.ReadIntParameter(key + SETUP_FILE_485DEVICE_PRESENCE_FLAG, false);
                // A missing Used flag means presence Unknown. Every address in a range gets the
                // same setup and status.
                DevicePresence status = temp == null ? DevicePresence.Unknown : (DevicePresence)(uint)temp;
                if (rangeAddr == null) {
                    Devices485.Add(Device485.CreateDevice(productName, address), setup, status);
                } else {
                    // A part that is not numeric throws. A range without '-' throws when index 1
                    // is read. If start is greater than end, the loop adds nothing.
                    uint start = UInt32.Parse(rangeAddr.Split('-')[0]);
                    uint end = UInt32.Parse(rangeAddr.Split('-')[1]);
                    for (address = start; address <= end; address++) {
                        Devices485.Add(Device485.CreateDevice(productName, address), setup, status);
                        // The explicit stop at end keeps an end of UInt32.MaxValue from wrapping
                        // the address to 0 and looping forever.
                        if (address == end)
                            break;
                    }
                }
                index++;
                key = SETUP_FILE_485DEVICE_PREFIX + index;
                productName = tfr.ReadStringParameter(key + SETUP_FILE_485DEVICE_PRODUCT_NAME, true, false);
            }
        }

        /// <summary>
        /// Procedura che salva i dispositivi 485 del file di configurazione.
        /// </summary>
        /// <param name="tfw">Istanza della classe <see cref="TextFileWriter"/> contenente i dati necessari a salvare
        /// i dispositivi 485 nel file di configurazione.</param>
        protected virtual void Save485Devices(TextFileWriter tfw) {
            // With no devices the section is left out, which Load reads back as an empty list.
            if (Devices485.Count <= 0)
                return;
            tfw.CreateSection(SETUP_FILE_485DEVICES_SECTION);
            for (int index = 0; index < Devices485.Count; index++) {
                Device485Item d485 = Devices485.Devices[index];
                string key = SETUP_FILE_485DEVICE_PREFIX + (index + 1);
                tfw.WriteStringParameter(key + SETUP_FILE_485DEVICE_PRODUCT_NAME, d485.Device.ProductName, true);
                // Save always writes a single Address, never AddressRange, so a range read from a
                // file comes back as consecutive single entries.
                tfw.WriteIntParameter(key + SETUP_FILE_485DEVICE_ADDRESS, d485.Device.Address, false);
                // An empty setup is left out. On reload, the product default takes its place.
                if (d485.Setup.Length > 0)
                    tfw.WriteByteArrayParameter(key + SETUP_FILE_485DEVICE_SETUP, d485.Setup.Data);
                // Unknown presence is not written, because Load reads a missing flag as Unknown.
                if (d485.IsPresent != DevicePresence.Unknown)
                    tfw.WriteIntParameter(key + SETUP_FILE_485DEVICE_PRESENCE_FLAG, (uint)d485.IsPresent, false);
            }
        }
        #endregion
    }
}
