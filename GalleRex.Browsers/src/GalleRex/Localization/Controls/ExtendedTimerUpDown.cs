using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.Localization.Controls
{
    /// <summary>
    /// Spin box whose Value counts units of Step seconds and shows them as "HHh MMm SSs", with the
    /// days in front ("2gg 01h 00m 00s") when ShowDays is set. Typed text is read back as "H:M:S",
    /// "M:S", seconds or "HHh MMm SSs".
    /// </summary>
    public class ExtendedTimerUpDown : NumericUpDown, INotifyPropertyChanged
    {
        private uint _step = 1;
        private string _daysUnit = "d";
        private bool _showDays = true;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Seconds of one unit of Value.
        /// </summary>
        public uint Step
        {
            get { return _step; }
            set { _step = value; UpdateEditText(); }
        }

        /// <summary>
        /// Text after the number of days.
        /// </summary>
        public string DaysUnit
        {
            get { return _daysUnit; }
            set { _daysUnit = value; UpdateEditText(); }
        }

        public bool ShowDays
        {
            get { return _showDays; }
            set { _showDays = value; UpdateEditText(); }
        }

        protected override void UpdateEditText()
        {
            ChangingText = true;
            decimal seconds = Value * _step;
            if (_showDays && seconds >= 86400)
            {
                decimal days = Math.Floor(seconds / 86400);
                Text = days + _daysUnit + " " + TimerToText(Value - days * 86400 / _step, Maximum, _step);
            }
            else
                Text = TimerToText(Value, Maximum, _step);
        }

        protected override void ValidateEditText()
        {
            string text = Text;
            UserEdit = false;
            try
            {
                decimal value = TextToTimer(text, _step);
                Value = Math.Max(Minimum, Math.Min(Maximum, value));
            }
            catch (FormatException) { }
            catch (OverflowException) { }
            UpdateEditText();
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("Value"));
        }

        /// <summary>
        /// Hours are shown only when maximum*step exceeds 3600 and minutes only when it exceeds 60.
        /// Example: timer 75, step 60, maximum 100 gives "01h 15m 00s".
        /// </summary>
        public static string TimerToText(decimal timer, decimal maximum, uint step)
        {
            decimal total = timer * step;
            int hour = (int)(total / 3600);
            int minute = (int)(total % 3600 / 60);
            int second = (int)(total % 60);
            string text = String.Empty;
            if (maximum * step > 3600)
                text += hour.ToString("00") + "h ";
            if (maximum * step > 60)
                text += minute.ToString("00") + "m ";
            return text + second.ToString("00") + "s";
        }

        /// <summary>
        /// Parses "H:M:S", "M:S" or seconds, or the form TimerToText writes ("01h 05m 00s"), into
        /// whole Step units.
        /// </summary>
        public static decimal TextToTimer(string text, uint step)
        {
            decimal seconds = 0;
            if (text.IndexOfAny(new char[] { 'h', 'm', 's' }) >= 0)
            {
                foreach (string part in text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int unit = "smh".IndexOf(part[part.Length - 1]);
                    if (unit < 0)
                        throw new FormatException();
                    seconds += Int32.Parse(part.Substring(0, part.Length - 1)) * (unit == 2 ? 3600 : unit == 1 ? 60 : 1);
                }
            }
            else
                foreach (string part in text.Split(':'))
                    seconds = seconds * 60 + Int32.Parse(part.Trim());
            return Math.Floor(seconds / step);
        }
    }
}
