/*
 * Builds every file and folder path the browsers use from a few roots: the user's Personal folder
 * (or a custom save folder), the application startup folder, the folder of the executing assembly,
 * the machine-wide application data folder and the root of the system drive. Paths are computed on
 * each read with no caching, so assigning CustomSaveDirectory at once moves every path derived
 * from DefaultSaveDirectory. It also turns byte counts into binary-unit strings, either with up to
 * three decimals or floored to a whole number.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GalleRex.Browsers
{
    public class Directories
    {
        private const string MODULE_DIRECTORY = "Modules";
        private const string SAVE_DIRECTORY = "BrowserOne";
        private const string USERDEFS_DIRECTORY = "My Defaults";
        private const string ERROR_RECOVERY_FILE_NAME = "ErrorRecovery.rec";
        private const string DATABASE_FILENAME = "plant_db.mdb";
        private const string DATABASE_BACKUP = "DbBackup";
        private const string REGISTRATION_FILENAME = "reginfo.txt";
        private const string WIANSSIST_SETUP_FILE = "b1stp.dat";
        private const string UPDATER_FILENAME = "GalleRex.Updater.exe";
        private const string WINASSIST_DEFAULT_FOLDER = "WINASS";
        private const string INI_FILE_DEFAULT_FOLDER = "SUPERVIS";
        private const string DOWNLOAD_DEFAULT_FOLDER = "Download";
        private const string SETTINGS_FILENAME = "settings.ini";
        private const string COMPANY_LOCALIZATION_FILENAME = "productsBrowserOne.brand";

        /// <summary>
        /// Restituisce o imposta la directory di salvataggio totale sottoforma di stringa.
        /// </summary>
        public static string CustomSaveDirectory { get { return _customSaveDirectory; } set { _customSaveDirectory = value; } }
        /// <summary>
        /// Restituisce la directory di salvataggio da utilizzare (CustomSaveDirectory se impostata, altrimenti quella predefinita).
        /// </summary>
        public static string DefaultSaveDirectory { get { return (String.IsNullOrEmpty(_customSaveDirectory) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), SAVE_DIRECTORY) : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), _customSaveDirectory)); } }
        /// <summary>
        /// Like DatabaseBackupDirectory, DownloadDirectory and ErrorRecoveryFilename, this follows
        /// DefaultSaveDirectory, so it moves whenever CustomSaveDirectory changes.
        /// </summary>
        public static string UserDefinedSetupsDirectory { get { return Path.Combine(DefaultSaveDirectory, USERDEFS_DIRECTORY); } }
        public static string DatabaseBackupDirectory { get { return Path.Combine(DefaultSaveDirectory, DATABASE_BACKUP); } }
        public static string DownloadDirectory { get { return Path.Combine(DefaultSaveDirectory, DOWNLOAD_DEFAULT_FOLDER); } }             
        /// <summary>
        /// Modules filepath.
        /// </summary>
        public static string ModuleDirectory { get { return Path.Combine(Application.StartupPath, MODULE_DIRECTORY); } }
        /// <summary>
        /// Root of the drive that holds the system directory, e.g. "C:\WINASS" when Windows is on
        /// drive C. Mono leaves the system directory empty, whose root is then that of the file
        /// system ("/WINASS").
        /// </summary>
        public static string WinAssistDirectory { get { return Path.Combine(Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar), WINASSIST_DEFAULT_FOLDER); } }           
        public static string WinassistSupervisorIniFolder { get { return Path.Combine(WinAssistDirectory, INI_FILE_DEFAULT_FOLDER); } }
        public static string WianssistSetupFile { get { return Path.Combine(WinAssistDirectory, WIANSSIST_SETUP_FILE); } }
        /// <summary>
        /// Checks the disk on every read: the supervisor INI folder under WinAssistDirectory is
        /// returned only while it exists, otherwise the save directory is used.
        /// </summary>
        public static string IniFilesFolder { get { return (Directory.Exists(WinassistSupervisorIniFolder) ? WinassistSupervisorIniFolder : DefaultSaveDirectory); } } 
        /// <summary>
        /// Taken from the executing assembly's location rather than Application.StartupPath, so it
        /// can differ from ModuleDirectory when this assembly is loaded from another folder.
        /// </summary>
        public static string BrowsersDataDirectory { get { return Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "Data"); } }
        public static string SharedBrowserOneFolder
        {
            get
            {
                // Nested as CommonApplicationData, then CompanyName, then ProductName, so the
                // database and registration files sit in one folder shared by all users of the
                // machine.
                string ret = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                ret = Path.Combine(ret, Application.CompanyName);
                ret = Path.Combine(ret, Application.ProductName);

                return ret;
            }
        }
        public static string UpdaterFilename { get { return Path.Combine(Application.StartupPath, UPDATER_FILENAME); } }
        public static string DatabaseFilename { get { return Path.Combine(SharedBrowserOneFolder, DATABASE_FILENAME); } }
        public static string RegistrationFilename { get { return Path.Combine(SharedBrowserOneFolder, REGISTRATION_FILENAME); } }
        public static string ErrorRecoveryFilename { get { return Path.Combine(DefaultSaveDirectory, ERROR_RECOVERY_FILE_NAME); } }
        public static string SettingsFilename { get { return Path.Combine(BrowsersDataDirectory, SETTINGS_FILENAME); } }
        public static string CompanyLocalizationFilename { get { return Path.Combine(BrowsersDataDirectory, COMPANY_LOCALIZATION_FILENAME); } }

        /// <summary>
        /// Starts empty, so DefaultSaveDirectory uses SAVE_DIRECTORY under the Personal folder
        /// until a non-empty name is set; a rooted path here replaces the Personal folder, since
        /// Path.Combine returns its second argument when that is rooted.
        /// </summary>
        private static string _customSaveDirectory = String.Empty;

        /// <summary>
        /// Picks the largest unit whose threshold i reaches (2^10 for KB up to 2^60 for EB), shifts
        /// i right by ten bits less than that unit's exponent and then divides by 1024, keeping the
        /// fraction. Example: 1,610,612,736 reaches 2^30, becomes 1536 after &gt;&gt; 20, and 1536
        /// / 1024 gives "1.5 GB". The tests compare i itself, so any negative value takes the byte
        /// branch.
        /// </summary>
        public static string GetBytesReadable(long i)
        {
            // Get absolute value
            long absolute_i = (i < 0 ? -i : i);
            // Determine the suffix and readable value
            string suffix;
            double readable;

            if (i >= 0x1000000000000000) // Exabyte
            {
                suffix = "EB";
                // Shifting by 50 and then dividing by 1024 gives i / 2^60 in exabytes.
                readable = (i >> 50);
            }
            else if (i >= 0x4000000000000) // Petabyte
            {
                suffix = "PB";
                readable = (i >> 40);
            }
            else if (i >= 0x10000000000) // Terabyte
            {
                suffix = "TB";
                readable = (i >> 30);
            }
            else if (i >= 0x40000000) // Gigabyte
            {
                suffix = "GB";
                readable = (i >> 20);
            }
            else if (i >= 0x100000) // Megabyte
            {
                suffix = "MB";
                readable = (i >> 10);
            }
            else if (i >= 0x400) // Kilobyte
            {
                suffix = "KB";
                // Kilobytes need no shift: 1536 / 1024 gives "1.5 KB".
                readable = i;
            }
            else
            {
                // Below 1024 the count is printed whole, so 512 gives "512 B".
                return i.ToString((i < 0 ? "-" : "") + "0 B"); // Byte
            }
            // Divide by 1024 to get fractional value
            readable = (readable / 1024);
            // Return formatted number with suffix
            return (i < 0 ? "-" : "") + readable.ToString("0.### ") + suffix;
        }

        /// <summary>
        /// Chooses the unit the same way as GetBytesReadable, but floors the value, returns it
        /// through readableInteger in that unit and prints it without decimals. Example:
        /// 1,610,612,736 gives readableInteger 1 and "1 GB". readableInteger alone does not tell
        /// which unit it counts.
        /// </summary>
        public static string GetBytesReadableInteger(long i, out int readableInteger)
        {
            // Get absolute value
            long absolute_i = (i < 0 ? -i : i);
            // Determine the suffix and readable value
            string suffix;
            double readable;

            if (i >= 0x1000000000000000) // Exabyte
            {
                suffix = "EB";
                readable = (i >> 50);
            }
            else if (i >= 0x4000000000000) // Petabyte
            {
                suffix = "PB";
                readable = (i >> 40);
            }
            else if (i >= 0x10000000000) // Terabyte
            {
                suffix = "TB";
                readable = (i >> 30);
            }
            else if (i >= 0x40000000) // Gigabyte
            {
                suffix = "GB";
                readable = (i >> 20);
            }
            else if (i >= 0x100000) // Megabyte
            {
                suffix = "MB";
                readable = (i >> 10);
            }
            else if (i >= 0x400) // Kilobyte
            {
                suffix = "KB";
                readable = i;
            }
            else
            {
                // In the byte branch readableInteger is the byte count itself, narrowed to int.
                readableInteger = (int)i;
                return i.ToString((i < 0 ? "-" : "") + "0 B"); // Byte
            }
            // Divide by 1024 to get fractional value
            readable = (readable / 1024);

            // The floor drops the fraction, so 2047 bytes lands in the KB branch as 1.999 and
            // reports 1 KB.
            readableInteger = (int)Math.Floor(readable);
            return (i < 0 ? "-" : "") + readableInteger.ToString() + " " + suffix;
        }
    }
}
