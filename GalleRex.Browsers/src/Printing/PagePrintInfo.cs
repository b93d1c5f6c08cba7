using System;
using System.Drawing.Printing;
using System.Drawing;

namespace GalleRex.Browsers.Printing
{
	/// <summary>
	/// Contiene informazioni riguardo i parametri utilizzati per stampare una pagina di
	/// una tabella
	/// </summary>
	public class PagePrintInfo
	{
		#region Membri

		/// <summary>
		/// Dati riguardanti lo stato di stampa della tabella
		/// </summary>
		protected PrintPageEventArgs eventArgs;

		/// <summary>
		/// Indice della pagina corrente
		/// </summary>
		protected int pageIndex;

		/// <summary>
		/// Font da utilizzare per i titoli dei blocchi
		/// </summary>
		protected Font blockFont;

		/// <summary>
		/// Font da utilizzare per i titoli delle sezioni all'interno della tabella
		/// </summary>
		protected Font sectionFont;

		/// <summary>
		/// Font da utilizzare per i campi riga delle tabelle di stampa
		/// </summary>
		protected Font textFont;

		/// <summary>
		/// Font grassetto da utilizzare per i campi riga delle tabelle di stampa
		/// </summary>
		protected Font boldFont;

		/// <summary>
		/// Posizione verticale raggiunta nella pagina corrente
		/// </summary>
		protected float verticalPos;

		/// <summary>
		/// Spazio da utilizzare alla fine di ciascun blocco
		/// </summary>
		protected float blockSpacing;

		/// <summary>
		/// Spazio da utilizzare alla fine di ciascuna sezione
		/// </summary>
		protected float sectionSpacing;

		/// <summary>
		/// Spazio da utilizzare alla fine di ciascun testo
		/// </summary>
		protected float textSpacing;

		/// <summary>
		/// Spazio da utilizzare alla fine di ciascun testo in grassetto
		/// </summary>
		protected float boldSpacing;

		/// <summary>
		/// Spazio da utilizzare nell'attuale sezione
		/// </summary>
		protected float baseSpacing;

		/// <summary>
		/// Area di stampa utilizzabile
		/// </summary>
		protected RectangleF printingBounds;

		#endregion

		#region Costruttore

		/// <summary>
		/// Costruttore principale
		/// </summary>
		/// <param name="e">Dati riguardanti lo stato di stampa</param>
		/// <param name="blockFont">Font da utilizzare per i titoli dei blocchi</param>
		/// <param name="sectionFont">Font da utilizzare per i titoli delle sezioni all'interno della tabella</param>
		/// <param name="textFont">Font da utilizzare per i campi riga delle tabelle di stampa</param>
		/// <param name="pageIdx">Indice della pagina attuale</param>
		public PagePrintInfo(PrintPageEventArgs e, Font blockFont, Font sectionFont, Font textFont,
			int pageIdx)
		{
			eventArgs = e;
			pageIndex = pageIdx;
			this.blockFont = blockFont;
			this.sectionFont = sectionFont;
			this.textFont = textFont;

			// The bold font is built from textFont, so BoldSpacing uses the same family and size
			// as TextSpacing.
			boldFont = new Font(textFont, FontStyle.Bold);

			// verticalPos is measured from the top of PrintingBounds, not from the page edge.
			verticalPos = 0;

			// Heights are measured with this page's Graphics, so every spacing is in its page
			// units and holds only for this page.
			blockSpacing = this.blockFont.GetHeight(eventArgs.Graphics);
			sectionSpacing = this.sectionFont.GetHeight(eventArgs.Graphics);
			textSpacing = this.textFont.GetHeight(eventArgs.Graphics);
			boldSpacing = boldFont.GetHeight(eventArgs.Graphics);

			// baseSpacing starts equal to the body text spacing, and nothing here changes it.
			baseSpacing = textSpacing;

			// The usable height leaves a band of one and a half text lines below the content. With
			// textSpacing 12 the height is MarginBounds.Height - 18. X, Y and Width follow the
			// margins unchanged.
			printingBounds = new RectangleF(eventArgs.MarginBounds.X,
				eventArgs.MarginBounds.Y, eventArgs.MarginBounds.Width,
				eventArgs.MarginBounds.Height - textSpacing * 1.5f);
		}

		#endregion

		#region Proprietà

		/// <summary>
		/// Elemento con cui disegnare all'interno della pagina
		/// </summary>
		public Graphics Graphics
		{
			get
			{
				return eventArgs.Graphics;
			}
		}

		/// <summary>
		/// Indice della pagina su cui si sta stampando
		/// </summary>
		public int PageIndex
		{
			get
			{
				return pageIndex;
			}
		}

		/// <summary>
		/// Spazio da utilizzare alla fine di ciascun blocco
		/// </summary>
		public float BlockSpacing
		{
			get
			{
				return blockSpacing;
			}
		}

		/// <summary>
		/// Spazio da utilizzare alla fine di ciascuna sezione
		/// </summary>
		public float SectionSpacing
		{
			get
			{
				return sectionSpacing;
			}
		}

		/// <summary>
		/// Spazio da utilizzare alla fine di ciascun testo
		/// </summary>
		public float TextSpacing
		{
			get
			{
				return textSpacing;
			}
		}

		/// <summary>
		/// Spazio da utilizzare alla fine di ciascun testo in grassetto
		/// </summary>
		public float BoldSpacing
		{
			get
			{
				return boldSpacing;
			}
		}

		/// <summary>
		/// Spazio da utilizzare nell'attuale sezione
		/// </summary>
		public float BaseSpacing
		{
			get
			{
				return baseSpacing;
			}
		}

		/// <summary>
		/// Font da utilizzare per i titoli del blocco
		/// </summary>
		public Font BlockFont
		{
			get
			{
				return blockFont;
			}
		}

		/// <summary>
		/// Font da utilizzare per i titoli delle sezioni all'interno della tabella
		/// </summary>
		public Font SectionFont
		{
			get
			{
				return sectionFont;
			}
		}

		/// <summary>
		/// Font da utilizzare per i campi riga delle tabelle di stampa
		/// </summary>
		public Font TextFont
		{
			get
			{
				return textFont;
			}
		}

		/// <summary>
		/// Font grassetto da utilizzare per i campi riga delle tabelle di stampa
		/// </summary>
		public Font BoldFont
		{
			get
			{
				return boldFont;
			}
		}

		/// <summary>
		/// Area di stampa utilizzabile
		/// </summary>
		public RectangleF PrintingBounds
		{
			get
			{
				return printingBounds;
			}
		}

		/// <summary>
		/// Restituisce l'attuale posizione verticale, riferita all'area di stampa
		/// utilizzabile
		/// </summary>
		public float VerticalPos
		{
			get
			{
				return verticalPos;
			}
		}

		/// <summary>
		/// Stato di completamento della pagina corrente
		/// </summary>
		public bool PageCompleted
		{
			get
			{
				// This is also true after MarkPageAsCompleted, which sets verticalPos exactly to
				// the bottom.
				return verticalPos >= PrintingBounds.Height;
			}
		}

		#endregion

		#region Metodi

		/// <summary>
		/// Aumenta la posizione verticale della pagina
		/// </summary>
		/// <param name="pos">Aumento da applicare</param>
		public void IcreaseVerticalPos(float pos)
		{
			// An increase of zero is accepted and leaves the position unchanged.
			if (pos < 0)
			{
				throw new ArgumentException("L'aumento della posizione verticale di stampa " +
					"non può essere negativo");
			}

			// Reaching the bottom exactly is allowed; only going past it throws. After
			// MarkPageAsCompleted, any positive increase throws.
			if (verticalPos + pos > PrintingBounds.Height)
			{
				throw new ApplicationException("Posizione verticale di stampa fuori limite");
			}

			verticalPos += pos;
		}

		/// <summary>
		/// Segna la pagina corrente come completata
		/// </summary>
		public void MarkPageAsCompleted()
		{
			// Completion is recorded only through verticalPos. Afterwards CheckRemainingPageSpace
			// returns false for any non-negative space.
			verticalPos = PrintingBounds.Height;
		}

		/// <summary>
		/// Controlla se rimane sufficiente spazio nella pagina corrente per
		/// stampare un elemento di altezza data
		/// </summary>
		/// <param name="space">Spazio da utilizzare</param>
		public bool CheckRemainingPageSpace(float space)
		{
			// The comparison is strict, so an element that would end exactly at the bottom is
			// reported as not fitting, although IcreaseVerticalPos would accept it.
			return (verticalPos + space < PrintingBounds.Height);
		}
		#endregion
	}
}
