/*
 * A WinForms text box that limits input to characters a hex/BCD encoder accepts and exposes its
 * content as a byte array. Keys are upper-cased and filtered as typed. Pressing Enter or leaving
 * the box commits an edit: the text is left-padded with zeros to MaxLength, rebuilt from BCDValue
 * through the encoder, and PropertyChanged is raised for BCDValue. A flag set on text change and
 * cleared on focus gain decides whether a commit is due.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Utilities;
using BCDEncoders = GalleRex.Utilities.BCDEncoders;

namespace GalleRex.Browsers.GallerexHercola.Pages.CustomControls {
    public class CustomExtendedBCDTextBox : TextBox, INotifyPropertyChanged {
        private BCDTextBoxMode _mode;
        private bool _modified;
        private BCDEncoders.HexEncoder _encoder = BcdUtilities.GetEncoder(BCDTextBoxMode.SimpleBCD);

        public CustomExtendedBCDTextBox() {
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                SetTextIfModified();
                // Suppressing the key press stops Return from going on as a character once the
                // value is committed.
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e) {
            e.KeyChar = Char.ToUpper(e.KeyChar);
            // Backspace is let through even if the encoder rejects it, so deleting still works.
            if (e.KeyChar != '\b' && !_encoder.IsValidChar(e.KeyChar)) {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e) {
            if (!_encoder.ValidateString(Text)) {
                // This goes through the overridden setter, so the box is cleared only if the
                // encoder accepts an empty string.
                Text = string.Empty;
            }
            _modified = true;
            base.OnTextChanged(e);
        }

        protected override void OnGotFocus(EventArgs e) {
            _modified = false;
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e) {
            SetTextIfModified();
            base.OnLostFocus(e);
        }

        private void SetTextIfModified() {
            if (_modified) {
                _modified = false;
                // For example, with MaxLength 4, "12" becomes "012" and then "0012".
                while (Text.Length < MaxLength) {
                    Text = "0" + Text;
                }
                Text = _encoder.ArrayToString(BCDValue, MaxLength);
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged() {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("BCDValue"));
        }

        public BCDTextBoxMode Mode {
            get {
                return _mode;
            }
            set {
                _mode = value;
                _encoder = BcdUtilities.GetEncoder(_mode);
            }
        }

        public BCDEncoders.HexEncoder Encoder {
            get {
                return _encoder;
            }
            set {
                _encoder = value;
            }
        }

        public override string Text {
            get {
                return base.Text;
            }
            set {
                // An invalid string is ignored: the old text stays and no event is raised.
                if (_encoder.ValidateString(value)) {
                    base.Text = value;
                    OnPropertyChanged();
                }
            }
        }

        public uint MaxCodeLength {
            get {
                return _encoder.GetCodeLength(MaxLength);
            }
            set {
                // Two characters per code unit, so 3 gives a MaxLength of 6.
                MaxLength = (int)value * 2;
            }
        }

        public byte[] BCDValue {
            get {
                return _encoder.StringToArray(Text, MaxLength);
            }
            set {
                Text = _encoder.ArrayToString(value, MaxLength);
            }
        }
    }
}
