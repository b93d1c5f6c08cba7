using System;
using System.Windows.Forms;

namespace GalleRex.Browsers.Printing {
    /// <summary>
    /// Rappresenta l'intestazione di colonna di una tabella in fase di stampa.
    /// </summary>
    /// <remarks>In questa classe sono disponibili le due informazioni essenziali per un'intestazione di colonna
    /// rappresentate dalla stringa che rappresenta il nome della colonna e dell'allineamento dei dati a cui fa riferimento.</remarks>
    public class PrintTableHeader {
        /// <summary>
        /// The name is the column title. The owning table compares it for uniqueness.
        /// </summary>
        protected       string                      name;
        protected       HorizontalAlignment         alignment;

        /// <summary>
        /// Inizializza un'istanza della classe <see cref="PrintTableHeader"/>.
        /// </summary>
        /// <param name="name">Il nome dell'intestazione di colonna.</param>
        /// <param name="alignment">L'allineamento dei dati a cui fa riferimento nella colonna.</param>
        /// <exception cref="ArgumentNullException">Se il nome è nullo.</exception>
        public PrintTableHeader(string name, HorizontalAlignment alignment) {
            if(name == null) {
                throw new ArgumentNullException("L'header della colonna non può essere null");
            }
            this.name = name;
            this.alignment = alignment;
        }
        /// <summary>
        /// Inizializza un'istanza della classe <see cref="PrintTableHeader"/> recuperando le informazioni
        /// dell'intestazione da un oggetto <see cref="DataGridViewColumn"/>
        /// </summary>
        /// <param name="column">L'istanza della classe rappresentante la colonna della tabella del
        /// componente <see cref="DataGridView"/> da cui recuperare le informazioni necessarie per
        /// la definizione dell'intestazione di colonna.</param>
        public PrintTableHeader(DataGridViewColumn column) {
            // Any alignment other than the Left or Right variants, such as the Center ones or
            // NotSet, becomes Center.
            HorizontalAlignment alignment = HorizontalAlignment.Center;
            switch(column.DefaultCellStyle.Alignment) {
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                    alignment = HorizontalAlignment.Left; break;
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    alignment = HorizontalAlignment.Right; break;
            }
            // Only the horizontal part of the cell alignment is kept; the vertical position is
            // dropped.
            this.name = column.HeaderText;
            this.alignment = alignment;
        }

        public string Name {
            get {
                return name;
            }
        }
        public HorizontalAlignment Alignment {
            get {
                return alignment;
            }
        }
    }
}
