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

        private bool _unknownData;

        /// <summary>
        /// Data of the selected StringItem, null if none. Setting it selects the first item with
        /// equal data, or nothing if no item has it; that is not reported as a change, so a binding
        /// showing such data does not write "no data" back (Mono's binding would, and throw).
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
                int index = value == null ? -1 : FindDataIndex(value);
                _unknownData = value != null && index == -1;
                SelectedIndex = index;
                _unknownData = false;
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
            if (_unknownData)
                return;
            if (SelectedDataChanged != null)
                SelectedDataChanged(this, EventArgs.Empty);
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("SelectedData"));
        }
    }
}
