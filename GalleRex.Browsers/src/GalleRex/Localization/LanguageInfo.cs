using System.Drawing;
using System.Globalization;

namespace GalleRex.Localization
{
    /// <summary>
    /// A language that a StringManager has a file for.
    /// </summary>
    public class LanguageInfo
    {
        private readonly string _id;
        private readonly string _text;

        public LanguageInfo(string id, string text)
        {
            _id = id;
            _text = text;
        }

        /// <summary>
        /// Two-letter id, as in the file name.
        /// </summary>
        public string ID { get { return _id; } }

        /// <summary>
        /// Name of the language, from the Name attribute of its file.
        /// </summary>
        public string Text { get { return _text; } }

        public CultureInfo Culture { get { return new CultureInfo(_id); } }

        /// <summary>
        /// The flag image of the language: a blank placeholder of the given size.
        /// </summary>
        public Image CreateImage(Size size)
        {
            return new Bitmap(size.Width, size.Height);
        }
    }
}
