using System;
using System.Linq;
using System.Text;
using System.IO;

using GalleRex.Utilities;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Filesystem
{
    /// <summary>
    /// Class that implements a generic history read from the Device Setup FileSystem (version 1).
    /// The history is normally encrypted with a specific key that is enabled via EnableCryptoKey
    /// static method. Nevertheless is possible to save the history in format cleared but it must be
    /// specified in the format field.
    /// The device history content MUST be structured COMPLETELY as the one of the storage device
    /// from which the history is been acquired.
    /// </summary>
    public class FileDeviceHistory : DeviceHistory
    {
        /** The extension identifying the history files. */
        public const string HISTORY_FILE_EXTENSION = "hst";

        /** Generic filter to get a history file from open/save dialog. */
        public const string HISTORY_FILE_FILTER = LocalizedStrings.GALLEREX_HISTORY_FILE + " (*.hst)|*.hst";

        // ------------------------------------------------------------------------------------------------
        #region KEYS FOR FILESYSTEM FILE READ/WRITE METHODS

        /** The section name for the staging setup file identifying the main initial data. */
        private const string SETUP_FILE_MAIN_SECTION  = "Main";

        /** The device product name (used as key in main section of setup file). */
        private const string SETUP_FILE_DEVICE_KEY	  = "Device";

        /** The unique type for the setup file identifying the type of target device
         * that is intended to be set (usb,audio,...) (used as key in main section of setup file). */
        private const string SETUP_FILE_TYPE_KEY	  = "Type";

        /** The device class for the setup file identifying the final setup point (1,2,3,...)
         * (used as key in main section of setup file). */
        private const string SETUP_FILE_CLASS_KEY     = "Class";

        /** The version name for the setup file (used as key in main section of setup file). */
        private const string SETUP_FILE_SW_VERSION_KEY	 = "SoftwareVersion";

        /** The firmware version for the setup file (used as key in version section of setup file). */
        private const string SETUP_FILE_FW_VERSION_KEY	 = "FirmwareVersion";

        /** The history format, normal or crypted (used as key in main section of setup file). */
        private const string SETUP_FILE_ENCRYPT_MODE = "HistoryFormat";

        /** The fields section name containing the device fields in the setup file. */
        private const string SETUP_FILE_HISTORY_SECTION = "History";


        #endregion

        /** Reference to the target device object holding all the history information. */
        protected Device device = null;

        /** The firmware version related to the history data held. */
        protected VersionData _firmwareVersion = new VersionData(0, 0, 0, 0);

        /**
         * Constructor caller method. It takes as argument the path for the file to be read as
         * standard C# path (e.g. "c:\\temp\\mms-setup.csv"). The loading method can detect
         * whether the setup file is crypted or not.
         * 
         * @param filename where the history must be loaded from.
         * @throws InvalidDataException if the history file has wrong format.
         */
        public FileDeviceHistory(string filename)
        {
            // Load device info contextualized to surrogate cases.
            Load(filename);
        }

        /**
         * Constructor caller from a stream.
         */
        public FileDeviceHistory(Stream stream)
        {
            // The stream is read as UTF-8 text in the same sectioned format as a history file.
            Load(stream);
        }

        /**
         * Constructor caller from an array of bytes to be obtained by a storage device.
         */
        public FileDeviceHistory(byte[] data)
        {
            // The bytes must hold the text form written by ToArray or Save, not raw history data.
            Load(new MemoryStream(data));
        }

        /**
         * Constructor caller from other history objects. It clones the history in the
         * format set by the last object.
         */
        public FileDeviceHistory(DeviceHistory history, Device device)
            : base(history)
        {
            this.device = device;
        }


        /**
         * Return the firmware version of the device related to the history.
         */
        public VersionData FirmwareVersion
        {
            get { return this._firmwareVersion; }
            set { this._firmwareVersion = value; }
        }

        /**The mandatory static key (3 DES, 192 bits) for encrypted storage devices. Same key used in the other programmers. */
        static byte[] CRYPTO_KEY_CRYPTED = new byte[] { 0xdc, 0x95, 0xc0, 0x78, 0xa2, 0x40, 0x89, 0x89, 0xad, 0x48, 0xa2, 0x14, 0x92, 0x84, 0x20, 0x87, 0x08, 0xc3, 0x74, 0x84, 0x8c, 0x22, 0x82, 0x33, 0xc2, 0xb3, 0x4f, 0x33, 0x2b, 0xd2, 0xe9, 0xd3, 0x67, 0x69, 0x5e, 0x1f, 0x78, 0x59, 0xca, 0xf3, 0xcd, 0x14, 0xf3, 0x44, 0x5b, 0x9e, 0x5f, 0x1b };
        /** Internal stored crypted key. */
        static byte[] _cryptoKey = null;

        /**The mandatory static init vector (IVecto) used to encrypt/decrypt device data. Corresponds to the IV in the CBC process. */
        static byte[] INIT_VECTOR_CRYPTED = new byte[] { 0xdc, 0x95, 0xc0, 0x78, 0xa2, 0x40, 0x89, 0x89, 0xad, 0x48, 0xa2, 0x14, 0x92, 0x84, 0x20, 0x87, 0xf3, 0xc0, 0x03, 0xdd, 0xc4, 0xa7, 0xb8, 0xa9, 0x4b, 0xae, 0xdf, 0xfc, 0x3d, 0x21, 0x4c, 0x38 };
        /** Internal stored init vector. */
        static byte[] _initVector = null;

        /**
         * Function that enables the encrypted function of history files data. In the staging application
         * this function should be called only just after have acquired the private keys from the host.
         * 
         * @param key triple DES key crypted with the simple mapping.
         * @param init is the initialization vector or IV for the same key (simple mapped).
         */
        static public void EnableCryptoKey(byte[] key, byte[] init)
        {
            // A null key or a null IV clears both values. After that, Save writes the Normal
            // format and Load rejects crypted files.
            if (key == null || init == null)
            {
                _cryptoKey = null;
                _initVector = null;
                return;
            }

            // The key and IV passed in only unwrap the built-in key and IV. Those unwrapped values
            // are what encrypt and decrypt history data.
            SimpleCrypto simpleCrypto = new SimpleCrypto(key, init);
            _cryptoKey = simpleCrypto.Decrypt(CRYPTO_KEY_CRYPTED);
            _initVector = simpleCrypto.Decrypt(INIT_VECTOR_CRYPTED);
        }

        #region Load and save files support.
        // ------------------------------------------------------------------------------------------------

        /**
         * Import history as a comma separated file.
         * 
         * @param stream where the data must be loaded from.
         */
        public void Load(System.IO.Stream stream)
        {
            Load(new TextFileReader(stream, Encoding.UTF8));
        }

        /**
         * Import history as a comma separated file.
         * 
         * @param filename where the data must be loaded from.
         */
        public void Load(string filename)
        {
            Load(new TextFileReader(filename, Encoding.UTF8));
        }

        /**
         * Import history as a comma separated file.
         * 
         * @param tfr the text/fields file reader to check and get data from.
         */
        public void Load(TextFileReader tfr)
        {
            // The Main section must be found before its keys are read. All of these keys come from
            // that section.
            tfr.FindSection(SETUP_FILE_MAIN_SECTION, true);

            device = new Device();
            device.Name = tfr.ReadStringParameter(SETUP_FILE_DEVICE_KEY, false, true);
            // Value throws if the reader returns null for Type or Class.
            device.Type = (DeviceTypes)tfr.ReadIntParameter(SETUP_FILE_TYPE_KEY, true).Value;
            device.Class = tfr.ReadIntParameter(SETUP_FILE_CLASS_KEY, true).Value;
            device.Version = new VersionData(tfr.ReadStringParameter(SETUP_FILE_SW_VERSION_KEY, false, true));
            device.DataSource = DeviceDataSource.File;

            // Read encryption mode.
            SetupFormatsEnum sFormat;
            // The format key is optional. A file without it loads as Normal.
            uint? history = tfr.ReadIntParameter(SETUP_FILE_ENCRYPT_MODE, false);
            if (history == null)
                sFormat = SetupFormatsEnum.Normal;
            else
                sFormat = (SetupFormatsEnum)history;

            // Section with data packaged in byte array.
            byte[] result = tfr.ReadByteArraySection(SETUP_FILE_HISTORY_SECTION, true);

            // Depending on the input stream, decrypt it.
            switch (sFormat)
            {
                // A crypted file can only be read after EnableCryptoKey has set a key and an IV;
                // otherwise InvalidDataException is thrown.
                case SetupFormatsEnum.CryptedSetup:
                    if (_cryptoKey == null || _initVector == null)
                        throw new InvalidDataException("Il file di storico è criptato.");
                    SimpleCrypto simpleCrypto = new SimpleCrypto(_cryptoKey, _initVector);
                    result = simpleCrypto.Decrypt(result);
                    break;
                // ---------------------------------------------------------
                case SetupFormatsEnum.Normal:
                    // The switch has no default, so any other format value leaves the section
                    // bytes as they were read.
                    break;
                // ---------------------------------------------------------
                // Do anything when the file is normal txt comma separated format.
            }


            // Try to decode the device area sections.
            this.Data = result;

            tfr.Dispose();
        }


        /**
         * Export the history file to stream system by default in crypted mode.
         * 
         * @param stream where the history must be saved.
         */
        public void Save(Stream stream)
        {
            // Saving to a stream asks for the crypted format. The overload below falls back to
            // Normal when no key has been enabled.
            Save(new TextFileWriter(stream, Encoding.UTF8), SetupFormatsEnum.CryptedSetup);
        }

        /**
         * Export the history file to the file system.
         */
        public void Save(string filename)
        {
            // The default format is crypted, with the same fallback to Normal when no key is
            // enabled.
            Save(filename, SetupFormatsEnum.CryptedSetup);
        }
        /**
         * Export the history file to the file system by specifying also the type (normal or encrypted format).
         */
        public void Save(string filename, SetupFormatsEnum setupFormat)
        {
            // In order to be sure that the target directory exists we try to do it.
            string directory = Path.GetDirectoryName(filename);
            // GetDirectoryName returns an empty string or null for a bare file name or a root
            // path. In that case no directory is created.
            if (!string.IsNullOrEmpty(directory))
                System.IO.Directory.CreateDirectory(directory);
            // Now we can set the rest of accepted files.
            Save(new TextFileWriter(filename, Encoding.UTF8), setupFormat);
        }

        /**
         * Export the history to the file specified into a writer object.
         * 
         * @param tfw where the history must be saved.
         */
        public void Save(TextFileWriter tfw, SetupFormatsEnum setupFormat)
        {
            // The keys are written in this order, and Load reads the same keys from the Main
            // section.
            tfw.CreateSection(SETUP_FILE_MAIN_SECTION);
            // Custom fields written in specific alpha-order.
            tfw.WriteStringParameter(SETUP_FILE_DEVICE_KEY, device.Name, false);
            // Type is stored as its numeric value, and Load casts it back to DeviceTypes.
            tfw.WriteIntParameter(SETUP_FILE_TYPE_KEY, (uint)device.Type, false);
            tfw.WriteIntParameter(SETUP_FILE_CLASS_KEY, device.Class, true);
            tfw.WriteStringParameter(SETUP_FILE_SW_VERSION_KEY, device.Version.AsString(3), false);
            // initialize buffer with content.
            byte[] result = Data;

            // Encryption needs both the request and an enabled key. Otherwise the data is written
            // in clear and the header says Normal, so the header always matches the content and
            // Load can read it back.
            if (setupFormat == SetupFormatsEnum.CryptedSetup && _cryptoKey != null && _initVector != null)
            {
                // Set header field.
                tfw.WriteIntParameter(SETUP_FILE_ENCRYPT_MODE, (uint)SetupFormatsEnum.CryptedSetup, false);
                // Encrypted version.
                SimpleCrypto simpleCrypto = new SimpleCrypto(_cryptoKey, _initVector);
                result = simpleCrypto.Encrypt(result);
            }
            else
            {
                // Set header field.
                tfw.WriteIntParameter(SETUP_FILE_ENCRYPT_MODE, (uint)SetupFormatsEnum.Normal, false);
            }
            // The history section is written after the format key, so the Main section is complete
            // before the data follows.
            tfw.WriteByteArraySection(SETUP_FILE_HISTORY_SECTION, result);

            // Write version section if it makes sense.
            tfw.CreateSection(SETUP_FILE_FW_VERSION_KEY);
            // The firmware version section is always created. Its key is written only when the
            // version is not 0.0.0.0.
            if (FirmwareVersion.CompareTo(new VersionData(0, 0, 0, 0)) != 0)
                tfw.WriteStringParameter(SETUP_FILE_FW_VERSION_KEY, Device.ExtendedVersionToString(device.Class, this.FirmwareVersion), false);

            // Disposing the writer ends its use of the file or stream.
            tfw.Dispose();
        }

        /**
         * Serialize the object into a byte stream.
         */
        public byte[] ToArray()
        {
            // MemoryStream.ToArray returns the bytes even after the stream is closed, so it still
            // works if disposing the writer closes the stream.
            MemoryStream ms = new MemoryStream();
            Save(ms);
            return ms.ToArray();
        }

        #endregion

        // ---------------------------------------------------------------------------

        /**
         * Returns the device related to the history data.
         */
        public Device Device
        {
            // This is null until Load or the copy constructor sets it. Save reads it without a
            // null check.
            get { return device; }
        }
    }
}
