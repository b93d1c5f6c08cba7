using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace GalleRex.Localization
{
    /// <summary>
    /// Holds the texts of one component in every language that has a file for it. The files sit in
    /// one folder and are named &lt;base name&gt;_&lt;language id&gt;.lang, for example
    /// Browsers_en.lang:
    /// &lt;Language ID="en" Name="English"&gt;&lt;String Key="GNR_OkButton"&gt;OK&lt;/String&gt;...&lt;/Language&gt;
    /// A key missing in the current language is taken from English, and a key missing there too
    /// gives the key itself.
    /// </summary>
    public class StringManager
    {
        /// <summary>
        /// The language whose file must exist, and where missing keys are looked up.
        /// </summary>
        public const string DefaultLanguageID = "en";
        /// <summary>
        /// Controls whose Tag starts with this are left as they are by SetControlText.
        /// </summary>
        public const string NoTranslationPrefix = "NO_TRAN_";

        private readonly string _baseFileName;
        private readonly string _directory;
        private readonly List<LanguageInfo> _languages = new List<LanguageInfo>();
        private readonly List<IStringManagerExtension> _extensions = new List<IStringManagerExtension>();
        private Dictionary<string, string> _defaultStrings;
        private Dictionary<string, string> _strings;
        private LanguageInfo _currentLanguage;

        /// <summary>
        /// Raised after LanguageID has changed.
        /// </summary>
        public event EventHandler LanguadeIDChanged;

        /// <summary>
        /// Loads the English file of baseFileName from directory; throws FileNotFoundException
        /// if it is missing.
        /// </summary>
        public StringManager(string baseFileName, string directory)
        {
            _baseFileName = baseFileName;
            _directory = directory;
            _defaultStrings = LoadFile(GetFileName(DefaultLanguageID));
            _strings = _defaultStrings;
            if (Directory.Exists(directory))
            {
                foreach (string file in Directory.GetFiles(directory, baseFileName + "_*.lang"))
                {
                    string id = Path.GetFileNameWithoutExtension(file).Substring(baseFileName.Length + 1);
                    _languages.Add(new LanguageInfo(id, ReadLanguageName(file, id)));
                }
            }
            _currentLanguage = FindLanguage(DefaultLanguageID);
        }

        /// <summary>
        /// Id of the current language (two letters, e.g. "en"). Setting an id without a file keeps
        /// the English texts.
        /// </summary>
        public string LanguageID
        {
            get { return _currentLanguage.ID; }
            set
            {
                if (String.IsNullOrEmpty(value) || value == _currentLanguage.ID)
                    return;
                LanguageInfo info = FindLanguage(value);
                _strings = info == null ? _defaultStrings : LoadFile(GetFileName(info.ID));
                _currentLanguage = info ?? new LanguageInfo(value, value);
                if (LanguadeIDChanged != null)
                    LanguadeIDChanged(this, EventArgs.Empty);
            }
        }

        public LanguageInfo CurrentLanguage { get { return _currentLanguage; } }

        /// <summary>
        /// The languages that have a file in the folder.
        /// </summary>
        public IList<LanguageInfo> Languages { get { return _languages.AsReadOnly(); } }

        /// <summary>
        /// Extensions are asked before the files, the first added first.
        /// </summary>
        public IList<IStringManagerExtension> Extensions { get { return _extensions; } }

        public void AddExtension(IStringManagerExtension extension)
        {
            if (!_extensions.Contains(extension))
                _extensions.Add(extension);
        }

        public void AddExtensionRange(IEnumerable<IStringManagerExtension> extensions)
        {
            foreach (IStringManagerExtension extension in extensions)
                AddExtension(extension);
        }

        public string GetString(string key)
        {
            string text;
            return TryGetString(key, out text) ? text : key;
        }

        private bool TryGetString(string key, out string text)
        {
            text = null;
            foreach (IStringManagerExtension extension in _extensions)
            {
                if (extension.TryGetString(LanguageID, key, out text))
                    return true;
            }
            return key != null && (_strings.TryGetValue(key, out text) || _defaultStrings.TryGetValue(key, out text));
        }

        /// <summary>
        /// The text of key with {0}, {1}... replaced by args.
        /// </summary>
        public string GetString(string key, params object[] args)
        {
            string text = GetString(key);
            if (args == null || args.Length == 0)
                return text;
            return String.Format(text, args);
        }

        /// <summary>
        /// Sets the text of control and of all its children, tool strip items and grid and list
        /// columns included, from their Tag: a string Tag is the key of the text. Empty tags, tags
        /// starting with NO_TRAN_ and keys that this manager lacks (such as a loaded module's, when
        /// the program's manager sets its form) are skipped.
        /// </summary>
        public void SetControlText(Control control)
        {
            string text;
            if (IsKey(control.Tag, out text))
                control.Text = text;
            ToolStrip strip = control as ToolStrip;
            if (strip != null)
                SetItemsText(strip.Items);
            DataGridView grid = control as DataGridView;
            if (grid != null)
                foreach (DataGridViewColumn column in grid.Columns)
                    if (IsKey(column.Tag, out text)) column.HeaderText = text;
            ListView list = control as ListView;
            if (list != null)
                foreach (ColumnHeader column in list.Columns)
                    if (IsKey(column.Tag, out text)) column.Text = text;
            foreach (Control child in control.Controls)
                SetControlText(child);
        }

        private void SetItemsText(ToolStripItemCollection items)
        {
            string text;
            foreach (ToolStripItem item in items)
            {
                if (IsKey(item.Tag, out text))
                    item.Text = text;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                    SetItemsText(dropDown.DropDownItems);
            }
        }

        private bool IsKey(object tag, out string text)
        {
            string key = tag as string;
            text = null;
            return !String.IsNullOrEmpty(key) && !key.StartsWith(NoTranslationPrefix) && TryGetString(key, out text);
        }

        private LanguageInfo FindLanguage(string id)
        {
            foreach (LanguageInfo info in _languages)
            {
                if (String.Equals(info.ID, id, StringComparison.OrdinalIgnoreCase))
                    return info;
            }
            return null;
        }

        private string GetFileName(string languageID)
        {
            return Path.Combine(_directory, _baseFileName + "_" + languageID + ".lang");
        }

        private static string ReadLanguageName(string file, string id)
        {
            using (XmlReader reader = XmlReader.Create(file))
            {
                reader.MoveToContent();
                return reader.GetAttribute("Name") ?? id;
            }
        }

        /// <summary>
        /// Reads the String elements of a language file.
        /// </summary>
        internal static Dictionary<string, string> LoadFile(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("Language file not found", fileName);
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            Dictionary<string, string> strings = new Dictionary<string, string>();
            foreach (XmlElement element in doc.DocumentElement.GetElementsByTagName("String"))
                strings[element.GetAttribute("Key")] = element.InnerText;
            return strings;
        }
    }
}
