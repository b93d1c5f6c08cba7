using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.Browsers.Printing {
    /// <summary>
    /// Rappresenta la sezione di contenuto di stampa composta da una tabella dotata di intestazioni di colonna.
    /// </summary>
    /// <remarks>Questa classe rappresenta solo la sorgente dei possibili gestori di stampa a cui verrà affidato il
    /// compito vero e proprio di stampare la sezione con la tabella di qualsivoglia complessità (principalmente con
    /// riferimento al numero di colonne).</remarks>
    public class ModulePagePrintTableSection : ModulePagePrintSection {
        /// <summary>
        /// Column headers are kept in insertion order with unique names. Every item's Length must
        /// equal their count.
        /// </summary>
        private List<PrintTableHeader>      headerList;

        public ModulePagePrintTableSection(string sectionName) : base(sectionName) {
            headerList = new List<PrintTableHeader>();
        }

        /// <summary>
        /// Aggiunge un insieme di intestazioni alla tabella.
        /// </summary>
        /// <param name="headers">Vettore delle intestazioni da aggiungere.</param>
        public void AddHeaderRange(PrintTableHeader[] headers) {
            foreach(PrintTableHeader header in headers) {
                AddHeader(header);
            }
        }
        /// <summary>
        /// Aggiunge una nuova intestazione di colonna all'elenco di quelle presenti nella tabella.
        /// </summary>
        /// <param name="header">L'oggetto rappresentante l'intestazione da aggiungere alla tabella.</param>
        /// <remarks><para>Le intestazioni possono essere aggiunte anche successivamente all'aggiunta di dati alla tabella.
        /// Ciò che conta è che il numero complessivo di intestazioni sia identico al numero di sottodati di ogni
        /// singolo elemento della tabella.</para>
        /// <para>Non è possibile tuttavia aggiunger intestazioni (almeno con questo metodo) ad una tabella già
        /// invasa da elementi di dati.</para>
        /// <para>Non è inoltre possibile aggiungere intestazioni con lo stesso nome.</para></remarks>
        public void AddHeader(PrintTableHeader header) {
            // Headers are frozen once the first item is in, because each item was checked against
            // the header count at the time it was added.
            if(itemList.Count > 0) {
                throw new ApplicationException("Impossibile aggiungere un header ad una lista non vuota");
            }
            // Names are compared with ==, so the comparison is ordinal and case-sensitive.
            foreach(PrintTableHeader currHeader in headerList) {
                if(currHeader.Name == header.Name) {
                    throw new ApplicationException("L'header " + header.Name + " è già presente nella lista");
                }
            }
            headerList.Add(header);
        }
        /// <summary>
        /// Aggiunge una nuova intestazione di colonna all'elenco di quelle presenti nella tabella.
        /// </summary>
        /// <param name="name">Il nome della colonna</param>
        /// <param name="alignment">L'allineamento del testo nell'intestazione della colonna.</param>
        public void AddHeader(string name, HorizontalAlignment alignment) {
            if(name == null) {
                throw new ArgumentNullException("Il nome dell'header non può essere null");
            }
            AddHeader(new PrintTableHeader(name, alignment));
        }

        /// <summary>
        /// Aggiunge un elemento alla lista degli elementi da stampare.
        /// </summary>
        /// <param name="item">L'oggetto da aggiungere alla lista.</param>
        /// <exception cref="ArgumentNullException">Sollevata nel caso in cui l'elemento sia nullo.</exception>
        /// <exception cref="ApplicationException">Sollevata nel caso in cui il numero delle colonne sia minore di due</exception>
        /// <remarks><para>Gli elementi di una tabella (come già anticipato nella documentazione della classe genitore)
        /// devono essere compatibili sul numero di colonne con il numero delle intestazioni, diversamente viene
        /// sollevata un'eccezione di tipo <see cref="ArgumentException"/>.</para>
        /// <para>Inoltre, non è possibile aggiungere elementi ad una tabella di intestazioni priva di due almeno
        /// intestazioni, viene sollevata un'eccezione di tipo <see cref="ApplicationException"/>.</para></remarks>
        public void AddItem(PrintTableItem item) {
            if(item == null) {
                throw new ArgumentNullException("L'elemento della tabella non può essere null");
            }
            // The width check comes first. For a table with one header, a two-column item gets
            // ArgumentException, while a one-column item reaches the check below and gets
            // ApplicationException.
            if(item.Length != headerList.Count) {
                throw new ArgumentException("L'elemento della tabella è incompatibile con il numero di header");
            }
            // A table needs at least two columns. With zero or one header, no item can ever be
            // added.
            if(headerList.Count < 2) {
                throw new ApplicationException("Impossibie aggiungere elementi ad una tabella con meno di due header");
            }
            itemList.Add(item);
        }

        /// <summary>
        /// Restituisce il numero delle intestazioni presenti.
        /// </summary>
        /// <value>Il numero delle intestazioni attualmente presenti nella tabella.</value>
        public int HeaderCount {
            get {
                return headerList.Count;
            }
        }
        /// <summary>
        /// Restituisce un vettore immutabile contenete le intestazioni.
        /// </summary>
        /// <value>Un vettore immutabile contenente le intestazioni presenti.</value>
        public PrintTableHeader[] Headers {
            get {
                // Returns a copy, so changing the array does not change the table's headers.
                return headerList.ToArray();
            }
        }

        /// <summary>
        /// Restituisce l'intestazione richiesta in base al suo indice.
        /// </summary>
        /// <param name="index">Indice dell'intestazione da recuperare.</param>
        /// <returns>L'intestazione corrispondente all'indice selezionato.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Se l'indice non è compatibile
        /// con elenco delle intestazioni disponibilli.</exception>
        public PrintTableHeader GetHeader(int index) {
            if((index < 0) || (index >= headerList.Count)) {
                throw new ArgumentOutOfRangeException("Indice non compatibile con la liste degli header");
            }
            return headerList[index];
        }

        /// <summary>
        /// Confronta la sezione della tabella corrente con la sezione di stampa confrontata.
        /// </summary>
        /// <param name="cmpSection">La sezione da confrontare.</param>
        /// <param name="compareInfo">Indica se sono da prendere in considerazione anche le informazioni
        /// addizionali durante la fase di confronto.</param>
        /// <returns>In caso positivo, una nuova sezione che rappresenta l'elenco delle differenze tra le due sezioni.</returns>
        public override ModulePagePrintSection CompareData(ModulePagePrintSection cmpSection, bool compareInfo) {
            // Both sections must match in type, name, item count and header count. The cast is
            // reached only when the type test has passed, because || stops at the first true term.
            if((GetType() != cmpSection.GetType()) || (SectionName != cmpSection.SectionName) || (ItemCount != cmpSection.ItemCount) || (HeaderCount != ((ModulePagePrintTableSection)cmpSection).HeaderCount)) {
                throw new ArgumentException("Le sezioni confrontate non sono compatibili");
            }
            // Headers are copied before any item is added, since AddHeader refuses once items
            // exist.
            ModulePagePrintTableSection diffSection = new ModulePagePrintTableSection(sectionName);
            foreach(PrintTableHeader header in headerList) {
                diffSection.AddHeader(header);
            }
            for(int iIndex = 0; iIndex < itemList.Count; iIndex++) {
                PrintTableItem item = (PrintTableItem)itemList[iIndex];
                // Rows are paired by position, and only differing rows are added. A result with no
                // items means the two sections match.
                if(!item.CompareData(cmpSection.GetItem(iIndex), compareInfo)) {
                    diffSection.AddItem(item.GetDifferenceItem(cmpSection.GetItem(iIndex), compareInfo));
                }
            }
            return diffSection;
        }


        public override SectionPrintManager CreatePrintManager(PagePrintInfo info, bool easyReading) {
            return new TableSectionPrintManager(this, info, easyReading);
        }
	}
}
