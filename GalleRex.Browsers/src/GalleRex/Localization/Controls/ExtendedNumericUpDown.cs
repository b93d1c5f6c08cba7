using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.Localization.Controls
{
    /// <summary>
    /// Numeric up-down that reports changes of Value to data bindings.
    /// </summary>
    public class ExtendedNumericUpDown : NumericUpDown, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("Value"));
        }
    }
}
