using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.Localization.Controls
{
    /// <summary>
    /// Check box that reports changes of Checked to data bindings.
    /// </summary>
    public class ExtendedCheckBox : CheckBox, INotifyPropertyChanged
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
