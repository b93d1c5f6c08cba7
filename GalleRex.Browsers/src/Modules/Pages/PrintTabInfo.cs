using System.Windows.Forms;

namespace GalleRex.Browsers.Modules.Pages {
    /// <summary>
    /// Struttura dati che rappresenta la relazione tra la pagina di stampa e la tabpage corrispondente.
    /// </summary>
    public class PrintTabInfo {
        #region ~~~~~~~~~~~~~~~~~~ COSTRUTTORI ~~~~~~~~~~~~~~~~~~
        /// <summary>
        /// Costruttore di default di oggetti di tipo <c>PrintTabInfo</c>; richiede due parametri precisi
        /// che sono l'oggetto <c>ModulePage</c> e l'oggetto <c>TabPage</c>.
        /// </summary>
        /// <param name="page">Pagina corrente.</param>
        /// <param name="tab">TabPage della pagina corrente.</param>
        public PrintTabInfo(ModulePage page, TabPage tab) {
            // Links a print page to the tab showing it. Both are stored as given and can be
            // replaced later through the setters.
            Page = page;
            Tab = tab;
        }
        #endregion

        #region ~~~~~~~~~~~~~~~~~~ PROPRIETÀ ~~~~~~~~~~~~~~~~~~
        /// <summary>
        /// Oggetto <c>ModulePage</c> corrente.
        /// </summary>
        public ModulePage Page {
            get;
            set;
        }
        /// <summary>
        /// Oggetto <c>TabPage</c> corrente.
        /// </summary>
        public TabPage Tab {
            get;
            set;
        }
        #endregion
    }
}
