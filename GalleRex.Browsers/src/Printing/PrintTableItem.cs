using System;
using System.Windows.Forms;

namespace GalleRex.Browsers.Printing {
    /// <summary>
    /// Rappresenta una singola riga della tabella.
    /// </summary>
    /// <remarks>Gli oggetti di questa classe sono composti da un insieme di sottodati, del tipo specifico
    /// di sottodato rappresentato dalla classe <see cref="PrintTableSubItem"/> corrispondenti esattamente
    /// a ciascuna delle <see cref="PrintTableSubItem.Text">colonne</see> presenti nella tabella.</remarks>
    public class PrintTableItem : PrintItem {
        /// <summary>
        /// Placeholder text that GetDifferenceItem puts in columns that are equal in both rows.
        /// </summary>
        public const string EQUAL_ITEM_STRING = "-";
        /// <summary>
        /// One entry per column. The owning table requires its length to equal the header count.
        /// </summary>
        private PrintTableSubItem[] subItems;

        /// <summary>
        /// Inizializza un'istanza della classe <see cref="PrintTableItem"/>.
        /// </summary>
        /// <param name="items">L'insieme dei sottodati che rappresentano ciascun elemento della tabella.</param>
        /// <param name="highlightedItem">Indica se l'intero elemento della tabella (rappresentato dalla riga contenente
        /// tutti i sottodati) sia evidenziato o meno. In caso positivo, ad esempio, non verrà considerato tale elemento
        /// in al fase di confronto di dati.</param>
        /// <exception cref="ArgumentNullException">Se il vettore dei sottodati è nullo.</exception>
        public PrintTableItem(PrintTableSubItem[] items, bool highlightedItem) : base(false, highlightedItem) {
            if(items == null) {
                throw new ArgumentNullException("La riga della tabella non può essere null");
            }
            subItems = items;
            // The row counts as having additional info if any of its columns does.
            foreach(PrintTableSubItem subItem in subItems) {
                if(subItem.AdditionalInfo) {
                    addInfo = true;
                    break;
                }
            }
        }
        public PrintTableItem(PrintTableSubItem[] items) : this(items, false) {
        }
        /// <summary>
        /// Every column gets the same additionalInfo flag, which is also set on the row itself.
        /// </summary>
        public PrintTableItem(string[] items, bool additionalInfo, bool highlightedItem) : base(additionalInfo, highlightedItem) {
            if(items == null) {
                throw new ArgumentNullException("La riga della tabella non può essere null");
            }
            subItems = new PrintTableSubItem[items.Length];
            for(int iIndex = 0; iIndex < items.Length; iIndex++) {
                subItems[iIndex] = new PrintTableSubItem(items[iIndex], additionalInfo);
            }
        }

        /// <summary>
        /// Restituisce un vettore contenente i sottodati che rappresentano singolarmente ogni elemento della riga.
        /// </summary>
        /// <value>Il vettore dei sottodati.</value>
        public PrintTableSubItem[] SubItems {
            get {
                return subItems;
            }
        }
        /// <summary>
        /// Restituisce la lunghezza del vettore dei sottodati.
        /// </summary>
        /// <value>Un intero corrispondente alla lunghezza del vettore dei sottodati.</value>
        public int Length {
            get {
                return subItems.Length;
            }
        }
        public override bool CompareData(PrintItem cmpItem, bool compareInfo) {
            if(cmpItem == null) {
                throw new ArgumentNullException("L'elemento di stampa da confrontare non può essere null");
            }
            // Rows must be the same type and width. The cast runs only after the type test has
            // passed.
            if((GetType() != cmpItem.GetType()) || (subItems.Length != ((PrintTableItem)cmpItem).subItems.Length)) {
                throw new ArgumentException("Gli elementi confrontati non sono compatibili");
            }
            PrintTableItem cmpTableItem = (PrintTableItem)cmpItem;
            bool result = true;
            for(int iIndex = 0; iIndex < subItems.Length; iIndex++) {
                // With compareInfo false, columns flagged as additional info are skipped. The flag
                // of this row's column decides, not the other row's. The first differing text ends
                // the scan.
                if(compareInfo || !subItems[iIndex].AdditionalInfo) {
                    if(subItems[iIndex].Text != cmpTableItem.subItems[iIndex].Text) {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }
        public PrintTableItem GetDifferenceItem(PrintItem cmpItem, bool compareInfo) {
            if(cmpItem == null) {
                throw new ArgumentNullException("L'elemento di stampa da confrontare non può essere null");
            }
            if((GetType() != cmpItem.GetType()) || (subItems.Length != ((PrintTableItem)cmpItem).subItems.Length)) {
                throw new ArgumentException("Gli elementi confrontati non sono compatibili");
            }
            PrintTableItem cmpTableItem = (PrintTableItem)cmpItem;
            PrintTableSubItem[] items = new PrintTableSubItem[subItems.Length];
            // The first column is always copied unchanged, even when it is equal, so a row with no
            // columns throws here.
            items[0] = subItems[0];
            for(int iIndex = 1; iIndex < subItems.Length; iIndex++) {
                bool equalItems = true;
                // Skipped additional-info columns count as equal, so they also show "-".
                if(compareInfo || !subItems[iIndex].AdditionalInfo) {
                    if(subItems[iIndex].Text != cmpTableItem.subItems[iIndex].Text) {
                        equalItems = false;
                    }
                }
                if(equalItems) {
                    items[iIndex] = new PrintTableSubItem(EQUAL_ITEM_STRING, subItems[iIndex].AdditionalInfo);
                }
                else {
                    items[iIndex] = subItems[iIndex];
                }
            }
            // The difference row is always built as not highlighted.
            return new PrintTableItem(items);
        }
	}
}
