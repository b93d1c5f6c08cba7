using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.Localization.Controls
{
    /// <summary>
    /// Radio button that reports changes of Checked to data bindings.
    /// </summary>
    public class ExtendedRadioButton : RadioButton, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("Checked"));
        }
    }
}
