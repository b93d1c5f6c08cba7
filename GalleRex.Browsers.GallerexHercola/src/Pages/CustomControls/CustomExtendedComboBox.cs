/*
 * Wraps a ComboBox whose entries are StringItem objects carrying a Data value, so callers select
 * and look up entries by that value instead of by index. Assigning byte.MaxValue through
 * SelectedData enters an invalid state: a localized placeholder item is appended as the last entry
 * and selected. Any other byte value leaves that state. Two flags track the state and whether the
 * placeholder is currently in Items. The placeholder is taken out while the drop-down list is open
 * and put back when it closes, and while the control is invalid, selection changes raise neither
 * PropertyChanged nor SelectedIndexChanged.
 */
using System;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Browsers.GallerexHercola;
using System.ComponentModel;

namespace GalleRex.Browsers.GallerexHercola.Pages.CustomControls
{
    public class CustomExtendedComboBox : System.Windows.Forms.ComboBox, System.ComponentModel.INotifyPropertyChanged
	{
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// True while the control is in the invalid state started by InvalidateText; it stays true
        /// while the placeholder is temporarily removed for the open list.
        /// </summary>
        bool invalidated;
        /// <summary>
        /// True only while the placeholder is actually the last entry of Items, which is why every
        /// removal uses Count - 1.
        /// </summary>
        bool invalidItemPresent;
        
        public CustomExtendedComboBox()
            : base()
		{
            this.invalidated = false;
            this.invalidItemPresent = false;
        }
        /// <summary>
        /// Ritorna il dato associato all'elemento attualmente selezionato nella <see cref="CustomExtendedComboBox"/>, 
        /// di fatto il dato contenuto nell'elemento <see cref="GalleRex.Localization.StringItem"/>
        /// attualmente selezionato 
        /// </summary> 
        /// <value>Il dato esteso associato all'elemento selezionato o null se l'elemento selezionato
        /// non appartiene a <see cref="GalleRex.Localization.StringItem"/></value>
        public virtual object SelectedData
        {
            get {
                StringItem si = this.SelectedItem as StringItem;
                if (si == null) { return null; }
                else { return si.Data; }
            }
            set
            {
                // The byte check runs before the search, so for byte.MaxValue the placeholder
                // already exists when the loop below runs; any other byte value first removes it.
                if (value is byte)
                {
                    if ((byte)value == byte.MaxValue)
                    {
                        this.InvalidateText();
                    }
                    else
                    {
                        this.ValidateText();
                    }
                }

                if (value == null)
                {
                    this.SelectedItem = null;
                }
                else
                {
                    foreach (object o in this.Items)
                    {
                        StringItem si = o as StringItem;
                        // Equals on the boxed value compares the type as well, so a byte 5 does
                        // not match an int 5; the first match wins, and no match leaves the
                        // selection unchanged.
                        if (si != null && value.Equals(si.Data))
                        {
                            this.SelectedItem = o;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Ritorna l'indice dell'elemento <see cref="GalleRex.Localization.StringItem"/>, disponibile 
        /// tra quelli aggiunti alla <see cref="CustomExtendedComboBox"/>, che ha come dato associato
        /// <paramref name="data"/>
        /// </summary>
        /// <param name="data">Il dato esteso associato all'elemento da cercare</param>
        /// <returns>L'indice dell'elemento cercato o -1, se non viene trovato</returns>
        public virtual int FindDataIndex(object data)
        {
            if (data == null) { throw new ArgumentNullException("Il dato da cercare nella combo box non può essere null"); }
            int ris = -1;
            // Scans from index 0 and reports only the first item whose Data equals data.
            for (int i = 0; i < this.Items.Count; ++i)
            {
                StringItem si = this.Items[i] as StringItem;
                if(si!= null && data.Equals(si.Data))
                {
                    ris = i;
                    break;
                }
            }
            return ris;            
        }
        /// <summary>
        /// Ritorna l'indice dell'elemento attualmente selezionato nella <see cref="CustomExtendedComboBox"/>
        /// </summary>
        public override int SelectedIndex
        {
            get
            {
                // While the placeholder is present and selected, the index reads -1, so callers
                // see no selection even though the base value is Count - 1.
                if (invalidated && invalidItemPresent && base.SelectedIndex == this.Items.Count - 1)
                {
                    return -1;
                }

                return base.SelectedIndex;
            }
        }

        public void InvalidateText()
        {
            if (!invalidated)
            {
                // Both flags are set before the selection is made, so the getter reads -1 and
                // OnSelectedIndexChanged neither leaves the invalid state nor raises events for
                // this change.
                invalidated = true;
                this.Items.Add(new StringItem(HercolaLocalization.getInstance().StringManager, "GNR_NotSupported", (byte)byte.MaxValue));
                invalidItemPresent = true;
                this.SelectedIndex = this.Items.Count - 1;
            }
        }

        public void ValidateText()
        {
            if (invalidated)
            {
                // The selection is cleared while invalidated is still true, so this change raises
                // no events; only then is the placeholder removed from the end.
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
            // Choosing a real item while invalid (a non-negative index that is not the
            // placeholder) ends the invalid state and drops the placeholder before the events
            // below fire.
            if (invalidated && (!invalidItemPresent || this.SelectedIndex != this.Items.Count-1) && this.SelectedIndex >= 0)
            {
                if (invalidItemPresent)
                {
                    this.Items.RemoveAt(this.Items.Count - 1);
                    invalidItemPresent = false;
                }
                invalidated = false;
            }

            if (!invalidated )
            {
                if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("SelectedData")); }
                base.OnSelectedIndexChanged(e);
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            // Hides the placeholder so it cannot be picked from the open list; invalidated stays
            // true so OnDropDownClosed can restore it.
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

            // Still invalid after closing means no real item was chosen. The placeholder returns
            // and is selected only if nothing else is, and this raises no events because the
            // getter reads -1.
            if (invalidated )
            {
                this.Items.Add(new StringItem(HercolaLocalization.getInstance().StringManager, "GNR_NotSupported", (byte)byte.MaxValue));
                invalidItemPresent = true;
                if (this.SelectedIndex < 0) { this.SelectedIndex = this.Items.Count - 1; }
            }
        }
	}
}
