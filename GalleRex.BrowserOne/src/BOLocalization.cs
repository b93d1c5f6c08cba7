using GalleRex.Browsers;
using GalleRex.Localization;

namespace GalleRex.BrowserOne
{
    /// <summary>
    /// The program's own strings, read from the BrowserOne files of the Data folder.
    /// </summary>
    public class BOLocalization
    {
        private const string _baseFileName = "BrowserOne";

        private static BOLocalization _localisation = null;

        private StringManager _stringManager;

        /// <summary>
        /// Language of the program's strings.
        /// </summary>
        public static string LanguageID
        {
            get { return getInstance().StringManager.LanguageID; }
            set { getInstance().StringManager.LanguageID = value; }
        }

        /// <summary>
        /// The instance, built on first use.
        /// </summary>
        internal static BOLocalization getInstance()
        {
            if (_localisation == null)
            {
                _localisation = new BOLocalization();
            }
            return _localisation;
        }

        private BOLocalization()
        {
            _stringManager = new StringManager(_baseFileName, Directories.BrowsersDataDirectory);
            _stringManager.AddExtension(new StringManagerExtension(Directories.CompanyLocalizationFilename));
        }

        internal StringManager StringManager
        {
            get { return _stringManager; }
        }
    }
}
