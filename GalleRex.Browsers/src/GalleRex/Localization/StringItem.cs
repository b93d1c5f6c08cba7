namespace GalleRex.Localization
{
    /// <summary>
    /// An item for lists and combo boxes: a text, fixed or looked up by key in a StringManager (so
    /// it follows the current language), and the data it stands for.
    /// </summary>
    public class StringItem
    {
        private readonly StringManager _stringManager;
        private readonly string _key;
        private readonly object _data;

        public StringItem(string text) : this(text, null) { }

        public StringItem(string text, object data)
        {
            _key = text;
            _data = data;
        }

        public StringItem(StringManager stringManager, string key) : this(stringManager, key, null) { }

        public StringItem(StringManager stringManager, string key, object data)
        {
            _stringManager = stringManager;
            _key = key;
            _data = data;
        }

        public string Key { get { return _key; } }

        public string Text { get { return _stringManager == null ? _key : _stringManager.GetString(_key); } }

        public object Data { get { return _data; } }

        /// <summary>
        /// The text is read from the StringManager on each use, so it already follows the current
        /// language; gives the item itself.
        /// </summary>
        public StringItem UpdateText()
        {
            return this;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
