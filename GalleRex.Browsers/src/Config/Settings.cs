/*
 * Loads global configuration once per process from the file at Directories.SettingsFilename and
 * exposes it through one lazily created instance. The first read of Default runs the private
 * constructor, which calls Load. Load opens a UTF-8 TextFileReader, finds the Main section and
 * reads the file version, the settings release date and the profiles release date. It then passes
 * the same reader to the Device485DefaultSetupCollection and SimBalanceCheckProfileCollection
 * constructors before disposing it. The protected setters let only this class or its subclasses
 * replace the loaded values.
 */
using System;
using System.Text;
using GalleRex.Browsers.Config;
using GalleRex.Utilities;

namespace GalleRex.Browsers.Config
{
    /// <summary>
    /// Contiene le opzioni accessibili al builder, per la configurazione globale
    /// </summary>
    public class Settings
    {
        const string MAIN_SECTION = "Main";
        const string FILE_VERSION_PARAMETER = "FileVersion";
        const string RELEASE_DATE_PARAMETER = "FileReleaseDate";
        const string PROFILES_DATE_PARAMETER = "ProfilesReleaseDate";
        
        /// <summary>
        /// Null until the first read of Default. If loading throws, the assignment never happens,
        /// so the field stays null and the next read of Default tries the file again.
        /// </summary>
        private static Settings _singleton;
        
        private SimBalanceCheckProfileCollection _simProfilesCollection;
        private Device485DefaultSetupCollection _default485SetupCollection;
        private string _date = String.Empty;
        private string _dateProfiles = String.Empty;
        private VersionData _version;



        private Settings()
        {
            Load(Directories.SettingsFilename);
        }

        public static Settings Default
        {
            get
            {
                if (_singleton == null)
                    _singleton = new Settings();
                return _singleton;
            }
        }

        #region Profili per Check Saldo SIM


        public Device485DefaultSetupCollection Device485Setups
        {
            get { return _default485SetupCollection; }
            protected set { _default485SetupCollection = value; }
        }

        public SimBalanceCheckProfileCollection SimBalanceCheckProfiles
        {
            get { return _simProfilesCollection; }
            protected set { _simProfilesCollection = value; }
        }

        #endregion

        public string SettingsReleaseDate
        {
            get { return _date; }
            protected set { _date = value; }
        }

        public string ProfilesReleaseDate
        {
            get { return _dateProfiles; }
            protected set { _dateProfiles = value; }
        }

        public VersionData SettingsVersion
        {
            get { return _version; }
            protected set { _version = value; }
        }

        private void Load(string filename)
        {
            TextFileReader iniFile = new TextFileReader(filename, Encoding.UTF8);

            iniFile.FindSection(MAIN_SECTION, true);

            SettingsVersion = new VersionData(iniFile.ReadStringParameter(FILE_VERSION_PARAMETER, false, true));

            SettingsReleaseDate = iniFile.ReadStringParameter(RELEASE_DATE_PARAMETER, false, true);

            ProfilesReleaseDate = iniFile.ReadStringParameter(PROFILES_DATE_PARAMETER, false, true);

            Device485Setups = new Device485DefaultSetupCollection(iniFile);

            SimBalanceCheckProfiles = new SimBalanceCheckProfileCollection(iniFile);

            // The reader is closed only after both collections have been constructed, since each
            // takes it as its source.
            iniFile.Dispose();
        }        
    }
}
