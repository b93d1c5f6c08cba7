using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.Localization.Controls
{
    /// <summary>
    /// Combo box of StringItem items that selects and reports an item by its data (SelectedData),
    /// so it can be bound to a value.
    /// </summary>
    public class ExtendedComboBox : ComboBox, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when SelectedData changes; data bindings listen to it.
        /// </summary>
        public event EventHandler SelectedDataChanged;

        /// <summary>
        /// Data of the selected StringItem, null if none. Setting it selects the first item with
        /// equal data, or nothing if no item has it.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object SelectedData
        {
            get
            {
                StringItem item = SelectedItem as StringItem;
                return item == null ? null : item.Data;
            }
            set
            {
                SelectedIndex = value == null ? -1 : FindDataIndex(value);
            }
        }

        /// <summary>
        /// Index of the first StringItem whose data equals data, -1 if none.
        /// </summary>
        public virtual int FindDataIndex(object data)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                StringItem item = Items[i] as StringItem;
                if (item != null && Equals(data, item.Data))
                    return i;
            }
            return -1;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedDataChanged != null)
                SelectedDataChanged(this, EventArgs.Empty);
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("SelectedData"));
        }
    }
}
