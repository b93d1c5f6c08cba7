using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using GalleRex.Browsers.Devices;
using GalleRex.Localization;
using GalleRex.Utilities;

namespace GalleRex.Browsers.Modules
{
    /// <summary>
    /// Informazioni su un modulo, lette dal descrittore Module.ini della sua directory sotto Modules:
    /// nome base (la dll del modulo è BaseName.dll), versione, dispositivo supportato e profili modem.
    /// Le stringhe del modulo stanno nei file BaseName della stessa directory.
    /// </summary>
    public class ModuleInfo
    {
        public const string DESCRIPTOR_FILENAME = "Module.ini";

        private const string MODULE_SECTION = "Module";
        private const string BASE_NAME_KEY = "BaseName";
        private const string MODULE_VERSION_KEY = "ModuleVersion";
        private const string DEVICE_SECTION = "Device";
        private const string DEVICE_NAME_KEY = "Device";
        private const string DEVICE_TYPE_KEY = "Type";
        private const string DEVICE_CLASS_KEY = "Class";
        private const string DEVICE_VERSION_KEY = "SoftwareVersion";
        private const string DEVICE_SETUP_SIZE_KEY = "SetupSize";
        private const string DEVICE_DESCRIPTION_KEY = "Description";
        private const string MODEM_PROFILES_SECTION = "ModemProfiles";
        private const string SETUP_EXTENSION = ".stp";

        private string _directoryPath;
        private string _baseName;
        private VersionData _moduleVersion;
        private Device _supportedDevice = new Device();
        private List<ModemProfile> _modemProfiles = new List<ModemProfile>();
        private StringManager _stringManager;

        /// <summary>
        /// Legge il modulo nella lingua corrente del programma
        /// </summary>
        public ModuleInfo(string directory)
            : this(directory, BSLocalization.LanguageID)
        {
        }

        public ModuleInfo(string directory, string languageID)
        {
            _directoryPath = directory;

            using (TextFileReader tfr = new TextFileReader(Path.Combine(directory, DESCRIPTOR_FILENAME), Encoding.UTF8))
            {
                tfr.FindSection(MODULE_SECTION, true);
                _baseName = tfr.ReadStringParameter(BASE_NAME_KEY, false, true);
                _moduleVersion = new VersionData(tfr.ReadStringParameter(MODULE_VERSION_KEY, false, true));

                tfr.FindSection(DEVICE_SECTION, true);
                _supportedDevice.Name = tfr.ReadStringParameter(DEVICE_NAME_KEY, false, true);
                _supportedDevice.Type = (DeviceTypes)int.Parse(tfr.ReadStringParameter(DEVICE_TYPE_KEY, false, true));
                _supportedDevice.Class = uint.Parse(tfr.ReadStringParameter(DEVICE_CLASS_KEY, false, true));
                _supportedDevice.Version = new VersionData(tfr.ReadStringParameter(DEVICE_VERSION_KEY, false, true));
                _supportedDevice.SetupSize = uint.Parse(tfr.ReadStringParameter(DEVICE_SETUP_SIZE_KEY, false, true));
                _supportedDevice.Description = tfr.ReadStringParameter(DEVICE_DESCRIPTION_KEY, false, true);

                // Ogni profilo: chiave nome;chiave descrizione;baud rate;stringa di init;GSM ammesso (0/1)
                if (tfr.FindSection(MODEM_PROFILES_SECTION, false))
                {
                    string key, value;
                    while (tfr.ReadAnyParameter(out key, out value))
                    {
                        string[] fields = value.Split(';');
                        _modemProfiles.Add(new ModuleModemProfile(fields[0], fields[1], this,
                            uint.Parse(fields[2]), fields[3], fields[4] == "1"));
                    }
                }
            }

            _stringManager = new StringManager(_baseName, directory);
            _stringManager.LanguageID = languageID;
        }

        /// <summary>
        /// Nome base del modulo: nome della dll e dei file del modulo
        /// </summary>
        public string BaseName
        {
            get { return _baseName; }
        }

        /// <summary>
        /// Directory del modulo
        /// </summary>
        public string DirectoryPath
        {
            get { return _directoryPath; }
        }

        public VersionData ModuleVersion
        {
            get { return _moduleVersion; }
        }

        /// <summary>
        /// Dispositivo gestito dal modulo
        /// </summary>
        public Device SupportedDevice
        {
            get { return _supportedDevice; }
        }

        public IList<ModemProfile> ModemProfiles
        {
            get { return _modemProfiles.AsReadOnly(); }
        }

        /// <summary>
        /// Stringhe proprie del modulo; ModulesManager ne segue il cambio lingua
        /// </summary>
        public StringManager StringManager
        {
            get { return _stringManager; }
        }

        public bool IsCompatible(Device device)
        {
            return SupportedDevice.IsCompatible(device);
        }

        /// <summary>
        /// Setup di fabbrica nella lingua indicata (BaseName_lingua.stp); se manca, quello senza lingua (BaseName.stp)
        /// </summary>
        public string GetFactoryDefaultFileName(string languageID)
        {
            string filename = Path.Combine(DirectoryPath, BaseName + "_" + languageID + SETUP_EXTENSION);
            if (File.Exists(filename))
            {
                return filename;
            }
            return Path.Combine(DirectoryPath, BaseName + SETUP_EXTENSION);
        }

        /// <summary>
        /// Setup di default dell'utente, salvato in Directories.UserDefinedSetupsDirectory
        /// </summary>
        public string GetUserDefaultFileName()
        {
            return Path.Combine(Directories.UserDefinedSetupsDirectory, BaseName + SETUP_EXTENSION);
        }

        /// <summary>
        /// Un modulo è uguale a un altro con lo stesso nome base, o al suo nome base
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is string)
            {
                return BaseName.Equals((string)obj);
            }
            ModuleInfo other = obj as ModuleInfo;
            return other != null && BaseName.Equals(other.BaseName);
        }

        public override int GetHashCode()
        {
            return BaseName.GetHashCode();
        }

        public override string ToString()
        {
            return SupportedDevice.Description + " v" + SupportedDevice.Version.MajorVersion + ".x";
        }
    }
}
