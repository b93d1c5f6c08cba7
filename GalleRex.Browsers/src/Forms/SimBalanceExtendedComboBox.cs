/*
 * A combo box of StringItem entries, selected by their Data value, that can show a "not supported"
 * placeholder when the value set is the byte INVALID_PROFILE_ID. While the box is invalidated, the
 * placeholder is the last item, SelectedIndex reports -1 for it, and selection-change
 * notifications are held back. The placeholder is taken out while the drop-down is open, so it
 * can't be picked. It is put back on close if the box is still invalidated. Choosing a real item
 * clears the invalid state and raises PropertyChanged for SelectedData.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using GalleRex.Localization;
using MultiDRX;
using MultiDRX.Devices485.Devices;
using MultiDRX.Devices485.Commands;

namespace GalleRex.Browsers.Forms
{
    public class SimBalanceExtendedComboBox : ComboBox, INotifyPropertyChanged
    {
        /// <summary>
        /// True while the selected value is the invalid ID, even during a drop-down when the
        /// placeholder has been removed.
        /// </summary>
        private bool invalidated;
        /// <summary>
        /// True only while the placeholder is actually in Items as the last entry.
        /// </summary>
        private bool invalidItemPresent;
        /// <summary>
        /// Marks an unsupported profile and is also the placeholder's Data.
        /// </summary>
        public static byte INVALID_PROFILE_ID = 0xFF;

        public SimBalanceExtendedComboBox()
        {
            invalidated = false;
            invalidItemPresent = false;
        }

        public virtual object SelectedData
        {
            get
            {
                StringItem item = SelectedItem as StringItem;
                if (item != null)
                    return item.Data;
                return null;
            }
            set
            {
                // Only byte values change the invalid state, so values of other types leave it as
                // it is.
                if (value is byte)
                {
                    if ((byte)value == INVALID_PROFILE_ID)
                        InvalidateText();
                    else
                        ValidateText();
                }

                if (value == null)
                {
                    SelectedItem = null;
                }
                else
                {
                    // The first item whose Data equals the value is selected. If nothing matches,
                    // the selection stays as it was.
                    foreach (object obj in this.Items)
                    {
                        StringItem item = obj as StringItem;
                        if (item != null)
                        {
                            if (value.Equals(item.Data))
                            {
                                SelectedItem = obj;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index of the first item whose Data equals data, or -1 when none does.
        /// </summary>
        public virtual int FindDataIndex(Object data)
        {
            if(data == null)
                throw new ArgumentNullException("Il dato da cercare nella combo box non può essere null");

            int index = -1;
            for (int i = 0; i < this.Items.Count; ++i)
            {
                StringItem item = this.Items[i] as StringItem;
                if (item != null)
                {
                    if (data.Equals(item.Data))
                    {
                        index = i;
                        break;
                    }
                }
            }

            return index;
        }

        public override int SelectedIndex
        {
            get
            {
                // Hides the placeholder. With three real items plus the placeholder at index 3,
                // the base returns 3 and this returns -1.
                if(invalidated && invalidItemPresent && base.SelectedIndex == this.Items.Count -1)
                    return -1;

                return base.SelectedIndex;
            }
        }

        public void InvalidateText()
        {
            if (!invalidated)
            {
                invalidated = true;
                StringItem item = new StringItem(BSLocalization.getInstance().StringManager,"GNR_NotSupported", INVALID_PROFILE_ID);
                this.Items.Add(item);
                invalidItemPresent = true;
                // This raises OnSelectedIndexChanged, but the getter there returns -1, so the
                // state is kept and no notification is sent.
                this.SelectedIndex = this.Items.Count-1;
            }
        }

        public void ValidateText()
        {
            if (invalidated)
            {
                // Setting -1 first goes through OnSelectedIndexChanged while still invalidated, so
                // no change notification is sent before the placeholder is removed.
                this.SelectedIndex = -1;
                if (invalidItemPresent)
                {
                    this.Items.RemoveAt(this.Items.Count - 1);
                    invalidItemPresent = false;
                }
                invalidated = false;
            }
        }


        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // A real item (index 0 or more, and not the placeholder) was picked while invalidated,
            // so the placeholder and the invalid state are cleared.
            if (invalidated && (!invalidItemPresent || this.SelectedIndex != this.Items.Count -1) && SelectedIndex>=0)
            {
                if (invalidItemPresent)
                {
                    this.Items.RemoveAt(this.Items.Count - 1);
                    invalidItemPresent = false;
                }
                invalidated = false;   
            }

            // Held back while invalidated, so listeners never see the placeholder as a selection.
            if (!invalidated)
            {
                if (PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("SelectedData"));
                base.OnSelectedIndexChanged(e);
            }
        }
        
        protected override void OnDropDown(EventArgs e)
        {
            // The placeholder is removed before the list opens, so the user can choose only real
            // items.
            if (invalidItemPresent)
            {
                this.Items.RemoveAt(this.Items.Count - 1);
                invalidItemPresent = false;
            }
            
            base.OnDropDown(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);

            // If the user picked a real item, OnSelectedIndexChanged has already cleared
            // invalidated, and this block is skipped.
            if (invalidated)
            {
                StringItem item = new StringItem(BSLocalization.getInstance().StringManager, "GNR_NotSupported", INVALID_PROFILE_ID);
                this.Items.Add(item);
                invalidItemPresent = true;
                // The placeholder is selected again only when nothing else is selected.
                if (this.SelectedIndex < 0)
                    this.SelectedIndex = this.Items.Count - 1;
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
