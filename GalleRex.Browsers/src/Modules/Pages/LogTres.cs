/*
 * Writes a log to a text file in a LogTresTest folder under the user's Personal folder, one
 * timestamped line per WriteLog call. The constructor opens the file in append mode with AutoFlush
 * on and writes a header banner. Close adds a separator line and releases the file, and a later
 * WriteLog reopens the same file and appends to it.
 */
using System;
using System.IO;

namespace GalleRex.Browsers.Modules.Pages
{
    public class LogTres
    {
        StreamWriter _stream;
        String _fileName = String.Empty;

        string LOG_DIR = "LogTresTest";
        
        public LogTres(Int64 id, string filename, string header)
        {
            string specialFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string fullLogDir = Path.Combine(specialFolderPath, LOG_DIR);

            if (!Directory.Exists(fullLogDir))
                Directory.CreateDirectory(fullLogDir);
            
            // The name holds the creation time, the given file name and the id; the time uses dots
            // rather than colons, which Windows file names do not allow.
            _fileName = Path.Combine(fullLogDir, DateTime.Now.ToString("yyyyMMdd_HH.mm.ss") + 
                                               "_TresLog_" + filename + "_" + id + ".txt");
            Open();

            _stream.WriteLine("----------------------------------------------------------------------------------------------");
            _stream.WriteLine("--- "+header+" ---");
            _stream.WriteLine("----------------------------------------------------------------------------------------------");
        }

        void Open()
        {
            if (_stream != null)
                Close();

            _stream = new StreamWriter(_fileName, true);
            _stream.AutoFlush = true;
        }

        public void WriteLog(String log)
        {
            if (_stream == null)
                Open();

            // Errors while writing are ignored, but a failure to reopen the file in Open is not
            // caught.
            try
            {
                _stream.WriteLine(DateTime.Now.ToString("[dd/MM/yyyy HH.mm.ss,fff]") + " " + log);
            }
            catch { }
        }

        public void Close()
        {
            if (_stream != null)
            {
                _stream.WriteLine("-----------------------------------------------------------------");
                _stream.Close();
                _stream = null;
            }
        }
    }
}
