/*
 * Builds one list of external browser programs for the whole process and answers lookups on it by
 * tag. On first access to BrowsersList, the private constructor reads the Browsers section of
 * winass.ini in the Windows directory. It then scans the WINASS\BROWSERS folder on the Windows
 * drive and adds each browser whose folder and executable aren't listed yet. Lookups walk the list
 * in that order, so ini entries are found before scanned ones. ExternalBrowser splits each
 * comma-separated value into path, executable and display name.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using GalleRex;
using GalleRex.Localization;

using GalleRex.Browsers.Devices;

using System.Collections;

namespace GalleRex.Browsers.PlantManagement
{
    // Lista dei browser "esterni" ovvero configurati da winass.ini ed installati nella cartella winass/browsers
    public class ExternalBrowserCollection : IEnumerable<ExternalBrowser>
    {
        #region Costanti

        private const string WINASSIST_INI_FILENAME = "winass.ini";
        private const string BROWSER_SECTION_NAME = "Browsers";
        private const string GALLEREX_FOLDER_NAME = @"WINASS\BROWSERS";
        private const string CYLANIX_FOLDER_NAME = @"TELLANO\BROWSERS";
        private const string ZENBETO_FOLDER_NAME = @"GWSECURITY";

        #endregion Costanti

        #region Variabili di istanza

        private static ExternalBrowserCollection _singleton;
        /// <summary>
        /// Parses installed folder names such as Foo_3 or Foov3: group 1 is the letters-and-digits
        /// name (Foo), group 2 the single digit that ends the word (3).
        /// </summary>
        private Regex _oldBrowserName = new Regex(@"([a-zA-Z0-9]+)[rv_]{1}([0-9])\b");
        /// <summary>
        /// Recognises legacy tags such as Foov3xMgr or Foor3Mgr, with group 1 the name and group 2
        /// the digit, so that IsInstalled and GetBrowserByTag can treat such tags as the same
        /// browser.
        /// </summary>
        private Regex _oldBrowserTag = new Regex(@"([a-zA-Z0-9]+)[rv]{1}([0-9])x?Mgr");
        /// <summary>
        /// Holds ini entries first, then scanned entries, in the order the constructor adds them;
        /// nothing after the constructor changes it.
        /// </summary>
        private List<ExternalBrowser> _externalBrowsers = new List<ExternalBrowser>();

        #endregion Variabili di istanza
            
        #region Costruttori

        /// <summary>
        /// La classe è un singleton quindi il suo costruttore non è accessibile da qualsiasi punto del codice
        /// è necessario accedere all' istanza unica tramite ExternalBrowserCollection.BrowsersList.
        /// </summary>
        private ExternalBrowserCollection()
        {
            string winDir = Environment.GetEnvironmentVariable("windir");
            if (string.IsNullOrEmpty(winDir))
                winDir = @"c:\windows";
            string fileName = Path.Combine(winDir, WINASSIST_INI_FILENAME);

            if (File.Exists(fileName))
            {
                INIReader reader = new INIReader(fileName, false);
                INISection section = reader.GetSection(BROWSER_SECTION_NAME);
                // Each field becomes one browser: the field name is its tag and the field value is
                // the comma-separated description ExternalBrowser parses.
                List<INIField> fieldList = section.GetFieldList();
                for (int i = 0; i < fieldList.Count; i++)
                    _externalBrowsers.Add(new ExternalBrowser(fieldList[i].Name, fieldList[i].Value));
            }
            List<ExternalBrowser> el = GetInstalledBrowsersListFromFolder();
            bool found;
            foreach (ExternalBrowser tempBrowser in el)
            {
                found = false;
                foreach (ExternalBrowser browser in _externalBrowsers)
                {
                    // Duplicates are judged by folder plus executable, ignoring case, so a scanned
                    // browser already configured in the ini is dropped even when its generated tag
                    // differs.
                    if (browser.Path.ToLower().Equals(tempBrowser.Path.ToLower()) && browser.ExecutableName.ToLower().Equals(tempBrowser.ExecutableName.ToLower()))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                    _externalBrowsers.Add(tempBrowser);
            }
        }

        #endregion Costruttori

        #region Metodi pubblici

        /// <summary>
        /// Checks only whether a matching tag is listed, not whether the executable exists; null or
        /// empty tags give false rather than the exception GetBrowserByTag throws.
        /// </summary>
        public bool IsInstalled(string tag)
        {
            if (string.IsNullOrEmpty(tag))
                return false;
            for (int i = 0; i < _externalBrowsers.Count; i++)
            {
                // An exact, case-sensitive match counts first; failing that, two tags fitting the
                // legacy pattern match when names agree ignoring case and digits agree, e.g.
                // Foov2xMgr and FOOr2Mgr. Only the first regex match of each tag is compared.
                if (_externalBrowsers[i].Tag.Equals(tag))
                    return true;
                else if (_oldBrowserTag.IsMatch(_externalBrowsers[i].Tag) && _oldBrowserTag.IsMatch(tag))
                {
                    MatchCollection mc = _oldBrowserTag.Matches(_externalBrowsers[i].Tag);
                    MatchCollection mc2 = _oldBrowserTag.Matches(tag);
                    if (mc[0].Groups[1].Captures[0].Value.ToLower().Equals(mc2[0].Groups[1].Captures[0].Value.ToLower()) &&
                        mc[0].Groups[2].Captures[0].Value.ToLower().Equals(mc2[0].Groups[2].Captures[0].Value.ToLower()))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same matching as IsInstalled but throws for empty or unknown tags. Entries are
        /// tried in list order, so an earlier entry matching only by pattern is returned before a
        /// later one with an identical tag.
        /// </summary>
        public ExternalBrowser GetBrowserByTag(string tag)
        {
            if (string.IsNullOrEmpty(tag))
                throw new Exception("A browser can't have an empty tag");
            for (int i = 0; i < _externalBrowsers.Count; i++)
            {
                if (_externalBrowsers[i].Tag.Equals(tag))
                    return _externalBrowsers[i];
                else if (_oldBrowserTag.IsMatch(_externalBrowsers[i].Tag) && _oldBrowserTag.IsMatch(tag))
                {
                    MatchCollection mc = _oldBrowserTag.Matches(_externalBrowsers[i].Tag);
                    MatchCollection mc2 = _oldBrowserTag.Matches(tag);
                    if (mc[0].Groups[1].Captures[0].Value.ToLower().Equals(mc2[0].Groups[1].Captures[0].Value.ToLower()) &&
                        mc[0].Groups[2].Captures[0].Value.ToLower().Equals(mc2[0].Groups[2].Captures[0].Value.ToLower()))
                        return _externalBrowsers[i];

                }
            }
            throw new Exception("Unable to find a browser with the " + tag + " TAG.");
        }

        #endregion Metodi pubblici

        #region Proprietà

        public int Count { get { return _externalBrowsers.Count; } }

        public ExternalBrowser this[int index] { get { return _externalBrowsers[index]; } }

        #endregion Proprietà

        #region Proprietà statiche

        // E' un singleton per cui accessibile da qualsiasi punto del programma.
        public static ExternalBrowserCollection BrowsersList { get { 
                // Created on first access and kept after that, so later changes to winass.ini or
                // to the browsers folder are not picked up.
                if (_singleton == null) 
                    _singleton = new ExternalBrowserCollection(); 
                return _singleton; 
            } 
        }

        #endregion Proprietà statiche

        #region Metodi privati

        /// <summary>
        /// Each subfolder whose name fits _oldBrowserName and holds an .exe gives one browser,
        /// built from the first .exe found. Any exception, such as a missing folder, ends the scan
        /// and returns what was collected so far.
        /// </summary>
        private List<ExternalBrowser> GetInstalledBrowsersListFromFolder()
        {
            List<ExternalBrowser> browsers = new List<ExternalBrowser>();
            try
            {
                string winDir = Environment.GetEnvironmentVariable("windir");
                if (string.IsNullOrEmpty(winDir))
                    winDir = @"c:\windows";
                // For example, windir C:\Windows gives the root C:\ and then C:\WINASS\BROWSERS.
                winDir = Path.GetPathRoot(winDir);   // c:, d:,e:
                winDir = Path.Combine(winDir, GALLEREX_FOLDER_NAME);

                DirectoryInfo di = new DirectoryInfo(winDir);
                DirectoryInfo[] dirs = di.GetDirectories();
                for (int i = 0; i < dirs.Length; i++)
                {

                    // The pattern isn't anchored at the start, so a folder named My-Foo_3 still
                    // matches with Foo as its name.
                    if (_oldBrowserName.IsMatch(dirs[i].Name))
                    {
                        MatchCollection mc = _oldBrowserName.Matches(dirs[i].Name);
                        string tag = mc[0].Groups[1].Captures[0].Value;
                        string tag2 = mc[0].Groups[2].Captures[0].Value;
                        FileInfo[] fis = dirs[i].GetFiles();
                        for (int j = 0; j < fis.Length; j++)
                        {
                            if (Path.GetExtension(fis[j].FullName).ToLower().Equals(".exe"))
                            {
                                // For folder Foo_3 holding Tool.exe, the tag is Foov3xMgr and the
                                // value reads folder path, Tool.exe, an empty field, Foo 3, 1, so
                                // the display name becomes Foo 3.
                                string mytag = tag.Replace("_", "") + "v" + tag2 + "xMgr";
                                string value = dirs[i].FullName + "," + fis[j].Name + ",," + tag + " " + tag2 + ",1";
                                browsers.Add(new ExternalBrowser(mytag, value));
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return browsers;
        }
        #endregion Metodi privati

        #region IEnumerable<ExternalBrowser> Members

        public IEnumerator<ExternalBrowser> GetEnumerator()
        {
            return _externalBrowsers.GetEnumerator();
        }

        #endregion IEnumerable Members

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _externalBrowsers.GetEnumerator();
        }

        #endregion IEnumerable Members

    }

    // Classe che rappresenta i browser "esterni" ovvero configurati da winass.ini ed installati nella cartella winass/browsers
    public class ExternalBrowser
    {
        private string _tag = string.Empty;
        private string _name = string.Empty;
        private string _path = string.Empty;
        private string _exe = string.Empty;

        /// <summary>
        /// value must hold at least four comma-separated fields because field 3 is read. Fields 0,
        /// 1 and 3 give path, executable and name, each trimmed, and the others are ignored.
        /// </summary>
        public ExternalBrowser(string tag, string value)
        {
            _tag = tag;
            string[] bb = value.Split(',');
            _name = bb[3].Trim();
            _path = bb[0].Trim();
            _exe = bb[1].Trim();
        }

        public string Tag { get { return _tag; } }

        public string Name { get { return _name; } }

        public string Path { get { return _path; } }

        public string ExecutableName { get { return _exe; } }

        /// <summary>
        /// Reads the disk on every access, unlike the collection's IsInstalled, which looks only at
        /// the list.
        /// </summary>
        public bool IsInstalled
        {
            get
            {
                return File.Exists(System.IO.Path.Combine(this.Path, this.ExecutableName));
            }
        }

        /// <summary>
        /// Returns a process that isn't started yet, with the /W argument; the caller must start it
        /// and dispose of it.
        /// </summary>
        public System.Diagnostics.Process CreateProcess()
        {
            return new System.Diagnostics.Process()
            {
                StartInfo =
                {
                    // The folder too, as ShellExecute looks for the program in the working
                    // directory and Mono's process start does not.
                    FileName = System.IO.Path.Combine(this.Path, this.ExecutableName),
                    WorkingDirectory = this.Path,
                    Arguments = "/W"
                }
            };
        }

        /// <summary>
        /// Returns the display name, which is the text a WinForms list control shows for this item.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

    }
}
