using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Utilities;
using GalleRex.Utilities.BCDEncoders;

namespace GalleRex.Localization.Controls
{
    /// <summary>
    /// Text box for a code packed in bytes (BCDValue), in the characters that Mode allows. Each
    /// byte holds two characters, so MaxLength is twice MaxCodeLength.
    /// </summary>
    public class ExtendedBCDTextBox : TextBox, INotifyPropertyChanged
    {
        private BCDTextBoxMode _mode = BCDTextBoxMode.SimpleBCD;
        private HexEncoder _encoder = BcdUtilities.GetEncoder(BCDTextBoxMode.SimpleBCD);

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when BCDValue changes; data bindings listen to it.
        /// </summary>
        public event EventHandler BCDValueChanged;

        public BCDTextBoxMode Mode
        {
            get { return _mode; }
            set
            {
                _mode = value;
                _encoder = BcdUtilities.GetEncoder(value);
            }
        }

        /// <summary>
        /// Bytes of the code.
        /// </summary>
        public uint MaxCodeLength
        {
            get { return _encoder.GetCodeLength(MaxLength); }
            set { MaxLength = (int)value * 2; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte[] BCDValue
        {
            get { return _encoder.StringToArray(Text, MaxLength); }
            set { Text = _encoder.ArrayToString(value, MaxLength); }
        }

        /// <summary>
        /// Text with a character out of the mode's set is refused; the text stays.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (_encoder.ValidateString(value))
                    base.Text = value;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.KeyChar = Char.ToUpper(e.KeyChar);
            if (!Char.IsControl(e.KeyChar) && !_encoder.IsValidChar(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (BCDValueChanged != null)
                BCDValueChanged(this, EventArgs.Empty);
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("BCDValue"));
        }
    }
}
