/*
 * Text box for whole numbers from 0 up to a settable maximum that raises PropertyChanged for Value
 * so bindings can follow it. Key presses other than digits and control keys are swallowed. Each
 * text change is clamped to MaxValue by writing Value back, which sets Text again. Value is always
 * parsed from Text, so text that arrives without a key press and does not parse reads as 0.
 */
#region usings

using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Localization.Controls;

#endregion

namespace GalleRex.Browsers.GallerexHercola.Pages.CustomControls
{
    public class NumericTextBox : ExtendedTextBox, INotifyPropertyChanged
    {
        private IContainer components;

        #region Constructors

        public NumericTextBox()
        {
            InitializeComponent();
            // Five characters allow up to 99999, so OnTextChanged still has to clamp anything
            // above MaxValue.
            MaxLength = 5; // 0..65535
        }

        #endregion

        #region Properties

        /// <summary>
        /// 32767 * 2 + 1 = 65535, the top of the unsigned 16-bit range.
        /// </summary>
        private int _maxValue = Int16.MaxValue*2 + 1;

        public virtual int Value
        {
            get
            {
                int result;
                if (String.IsNullOrEmpty(Text) || !Int32.TryParse(Text, out result))
                    return 0;
                // Empty or non-numeric text reads as 0.
                return result;
            }
            set
            {
                // Returning early on an unchanged value avoids a needless Text write and a
                // duplicate PropertyChanged.
                if (Text.Equals(value.ToString()))
                    return;
                Text = value.ToString();
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Value"));
            }
        }

        

        public virtual int MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
            }
        }

        #endregion

        #region Overrides

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as backspace pass through so editing still works; every
            // other non-digit is marked handled and never inserted.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }

            base.OnKeyPress(e);

            // Checked after the base call so that a KeyPress subscriber that sets Handled also
            // suppresses the notification.
            if (!e.Handled && (PropertyChanged != null))
                PropertyChanged(this, new PropertyChangedEventArgs("Value"));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Example: text "70000" parses above 65535, so Value becomes 65535; that setter writes
            // Text and re-enters here, where no clamp is needed.
            if (Value > MaxValue)
                Value = MaxValue;
            base.OnTextChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

    }
}
