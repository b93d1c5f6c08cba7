using System.Collections.Generic;
using System.IO;

namespace GalleRex.Localization
{
    /// <summary>
    /// Texts of one file, in the format of the language files, that stand in every language (such
    /// as product and company names). A missing file gives no texts.
    /// </summary>
    public class StringManagerExtension : IStringManagerExtension
    {
        private readonly Dictionary<string, string> _strings;

        public StringManagerExtension(string fileName)
        {
            _strings = File.Exists(fileName) ? StringManager.LoadFile(fileName) : new Dictionary<string, string>();
        }

        public bool TryGetString(string languageID, string key, out string text)
        {
            text = null;
            return key != null && _strings.TryGetValue(key, out text);
        }
    }
}
