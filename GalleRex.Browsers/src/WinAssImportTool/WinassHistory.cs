/*
 * Parses one history record. The bytes after the first comma hold a 16-byte ID, a 32-byte type and
 * a 32-byte name as fixed-width ASCII fields, each trimmed, and everything after them is kept as
 * raw data.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GalleRex.Browsers.WinAssImportTool
{
    public class WinassHistory
    {
        private const int COMMA_CODE = (int)',';
        private const int HISTORY_ID_SIZE = 16;
        private const int HISTORY_TYPE_SIZE = 32;
        private const int HISTORY_NAME_SIZE = 32;

        private byte[] _historyData ;
        private string _historyID = string.Empty;
        private string _historyType = string.Empty;
        private string _historyName = string.Empty;

        public WinassHistory(List<byte> historyRecord)
        {
            // Example: a comma at index 3 puts the ID at 4-19, the type at 20-51, the name at
            // 52-83 and the data from 84 onward. With no comma, IndexOf gives -1 and parsing
            // starts at 0. A record too short for the three fields makes GetRange throw.
            int startIndex = historyRecord.IndexOf((byte)COMMA_CODE) + 1;
            _historyID = Encoding.ASCII.GetString(historyRecord.GetRange(startIndex, HISTORY_ID_SIZE).ToArray()).Trim();
            startIndex += HISTORY_ID_SIZE;
            _historyType = Encoding.ASCII.GetString(historyRecord.GetRange(startIndex, HISTORY_TYPE_SIZE).ToArray()).Trim();
            startIndex += HISTORY_TYPE_SIZE;
            _historyName = Encoding.ASCII.GetString(historyRecord.GetRange(startIndex, HISTORY_NAME_SIZE).ToArray()).Trim().Replace('-', ' ');
            startIndex += HISTORY_NAME_SIZE;

            int datasize = historyRecord.Count - startIndex;
            
            _historyData = new byte[datasize];
			_historyData = historyRecord.GetRange(startIndex, datasize).ToArray();
        }

        public string HistoryID
        {
            get { return _historyID; }
        }
        public string HistoryName
        {
            get { return _historyName; }
        }
        public byte[] HistoryData
        {
            get { return _historyData; }
        }
    }
}
