using System;
using System.Collections.Generic;
using System.Text;
using GalleRex.Localization;
using GalleRex.Utilities;

namespace GalleRex.History
{
    /// <summary>
    /// The texts of the events listed in the [Events] section of a decoding file, one line per
    /// event: id=string key. The texts are looked up in the given StringManager, so they follow
    /// its language; each item carries its id (a uint) as Data. A file without the section lists
    /// no events.
    /// </summary>
    public class HistoryLocalizationData
    {
        private const string EVENTS_SECTION = "Events";
        private const string DECODING_ERROR_KEY = "HIST_DecodingError";

        private StringManager _strManager;
        private Dictionary<uint, StringItem> _events = new Dictionary<uint, StringItem>();

        public HistoryLocalizationData(string filePath, StringManager strManager)
        {
            _strManager = strManager;
            using (TextFileReader fileReader = new TextFileReader(filePath, Encoding.UTF8))
            {
                if (!fileReader.FindSection(EVENTS_SECTION, false)) { return; }
                string id, key;
                while (fileReader.ReadAnyParameter(out id, out key))
                {
                    uint eventId = uint.Parse(id);
                    _events[eventId] = new StringItem(strManager, key, eventId);
                }
            }
        }

        /// <summary>
        /// The event's item, or null when the file does not list it.
        /// </summary>
        public StringItem GetEvent(uint eventId)
        {
            StringItem item;
            return _events.TryGetValue(eventId, out item) ? item : null;
        }

        /// <summary>
        /// Format of the details of an event whose parameter can't be decoded; {0} is the
        /// parameter.
        /// </summary>
        public string DecodingErrorPattern
        {
            get { return _strManager.GetString(DECODING_ERROR_KEY); }
        }

        public void UpdateText()
        {
            foreach (StringItem item in _events.Values) { item.UpdateText(); }
        }
    }
}
