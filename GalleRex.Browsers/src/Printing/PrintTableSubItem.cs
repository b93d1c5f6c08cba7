using System;

namespace GalleRex.Browsers.Printing {
    /// <summary>
    /// Rappresenta il sottodato di un elemento all'interno di una riga della tabella.
    /// </summary>
    /// <remarks>Gli oggetti di questa classe sono composti da una stringa corrispondente alla colonna di pertinenza del
    /// sottodato. In particolare, un oggetto di questo tipo è presente in ciascuna colonna di una riga della tabella.</remarks>
    public class PrintTableSubItem : PrintItem {
        /// <summary>
        /// Never null, because both constructors reject null.
        /// </summary>
        protected string text;

        /// <summary>
        /// Inizializza un'istanza della classe <see cref="PrintTableSubItem"/>.
        /// </summary>
        /// <param name="text">Il testo del sottodato di stampa.</param>
        /// <exception cref="ArgumentNullException">Se il testo è nullo.</exception>
        public PrintTableSubItem(string text) : base(false) {
            if(text == null) {
                throw new ArgumentNullException("Il testo dell'elemento non può essere null");
            }
            this.text = text;
        }
        /// <summary>
        /// Inizializza un'istanza della classe <see cref="PrintTableSubItem"/> con informazione addizionale specificata.
        /// </summary>
        /// <param name="text">Il testo del sottodato di stampa.</param>
        /// <param name="additionalInfo">Flag che indica se il sottodato corrente abbia informazioni addizionali.</param>
        /// <exception cref="ArgumentNullException">Se il testo è nullo.</exception>
        public PrintTableSubItem(string text, bool additionalInfo) : base(additionalInfo) {
            if(text == null) {
                throw new ArgumentNullException("Il testo dell'elemento non può essere null");
            }
            this.text = text;
        }

        /// <summary>
        /// Restituisce il testo del sottodato in formato stringa.
        /// </summary>
        /// <value>La stringa rappresentante il testo del sottodato.</value>
        public string Text {
            get {
                return text;
            }
        }

        #region Funzioni Statiche
        /// <summary>
        /// These are built once, when the class is first used, from the localized strings of that
        /// moment. Later language changes do not reach them.
        /// </summary>
        private static PrintTableSubItem SUBITEM_TRUE =   new PrintTableSubItem(BSLocalization.getInstance().StringManager.GetString("GNR_TRUESTRING"));
        private static PrintTableSubItem SUBITEM_FALSE =  new PrintTableSubItem(BSLocalization.getInstance().StringManager.GetString("GNR_FALSESTRING"));
        
        /// <summary>
        /// Restituisce un elemento rappresentante un valore booleano in stringa formattata facilmente riconoscibile.
        /// </summary>
        /// <param name="value">Il valore booleano dell'elemento.</param>
        /// <returns>L'elemento rappresentante il valore booleano specificato.</returns>
        public static PrintTableSubItem GetBooleanItem(bool value) {
            // Every call returns one of the same two shared instances, never a new object.
            return value ? SUBITEM_TRUE : SUBITEM_FALSE;
        }
        #endregion
    }
}
