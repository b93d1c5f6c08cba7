using System.ComponentModel;
using System.Text;

namespace GalleRex.Localization.Controls
{
    /// <summary>
    /// Text box for the name of a zone, area or sector as the panel stores it: one byte a
    /// character (TextData). With FixedLengthText the text is padded with spaces to MaxLength.
    /// </summary>
    public class ZoneNameTextBox : ExtendedTextBox
    {
        private static readonly Encoding NameEncoding = Encoding.GetEncoding("ISO-8859-1");

        public bool FixedLengthText { get; set; }

        /// <summary>
        /// Whether the button that opens the character list is shown.
        /// </summary>
        public bool DotButtonVisible { get; set; }

        public override string Text
        {
            get
            {
                string text = base.Text;
                return FixedLengthText && text.Length < MaxLength ? text.PadRight(MaxLength) : text;
            }
            set { base.Text = value; }
        }

        public byte[] TextData
        {
            get { return NameEncoding.GetBytes(Text); }
            set { Text = value == null ? string.Empty : NameEncoding.GetString(value); }
        }
    }
}
