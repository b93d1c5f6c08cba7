/*
 * getInstance creates one shared instance on first use, so the files are loaded only when
 * LanguageID, the strings or the default events are first needed; every later static access shares
 * that same string manager and event data.
 */
using System.IO;
using System.Reflection;
using GalleRex.Localization;

namespace GalleRex.History
{
    /// <summary>
    /// The history strings (base name "History") and the default event texts (History.hdt), both
    /// in the Data folder beside the assembly.
    /// </summary>
    public class HistoryLocalization
    {
        private const string _baseFileName = "History";

        private static HistoryLocalization _localisation = null;

        private StringManager _stringManager;
        private HistoryLocalizationData _defaultEvents;

        public static string LanguageID
        {
            get { return getInstance().StringManager.LanguageID; }
            set { getInstance().StringManager.LanguageID = value; }
        }

        internal static HistoryLocalization getInstance()
        {
            if (_localisation == null)
            {
                _localisation = new HistoryLocalization();
            }
            return _localisation;
        }

        private HistoryLocalization()
        {
            string dataPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Data");
            _stringManager = new StringManager(_baseFileName, dataPath);
            // The default events file is History plus the decoder's history extension in the same
            // folder, and it is given the same StringManager whose language LanguageID sets.
            _defaultEvents = new HistoryLocalizationData(
                Path.Combine(dataPath, _baseFileName + "." + HistoryEventDecoder.HISTORY_DECODE_FILE_EXTENSION), _stringManager);
        }

        internal StringManager StringManager
        {
            get { return _stringManager; }
        }

        internal HistoryLocalizationData DefaultEvents
        {
            get { return _defaultEvents; }
        }
    }
}
