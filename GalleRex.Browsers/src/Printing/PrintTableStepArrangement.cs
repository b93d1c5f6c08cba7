using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace GalleRex.Browsers.Printing
{
	/// <summary>
	/// Rappresenta la disposizione delle colonne all'interno di un passaggio di stampa
	/// </summary>
	class PrintTableStepArrangement
	{
		/// <summary>
		/// Justify's first phase runs at most this many rounds. Columns capped at their maximum
		/// leave space that the next round gives to the others.
		/// </summary>
		protected const int EXPANSION_CYCLES = 4;
		/// <summary>
		/// The second phase halves the target at most this many times, so the smallest target is
		/// boundWidth / 16.
		/// </summary>
		protected const int JUSTIFICATION_STEPS = 4;

		protected List<PrintTableColumn> columnList;

		/// <summary>
		/// Costruttore principale
		/// </summary>
		public PrintTableStepArrangement()
		{
			columnList = new List<PrintTableColumn>();
		}

		/// <summary>
		/// Aggiunge al passaggio una nuova colonna
		/// </summary>
		/// <param name="column">Colonna da aggiungere</param>
		public void AddColumn(PrintTableColumn column)
		{
			if (column == null)
			{
				throw new ArgumentNullException("Una colonna per una tabella di stampa non può essere null");
			}

			foreach (PrintTableColumn col in columnList)
			{
				if (column.Index == col.Index)
				{
					throw new ArgumentException("La colonna con indice " +
						column.Index.ToString() + " è già presente nella tabella");
				}
			}

			// Only the first column added must have Index 0. Later columns need only an Index not
			// already present.
			if (columnList.Count == 0 && column.Index != 0)
			{
				throw new ArgumentException("L'indice della prima colonna di una tabella in un " +
					"passaggio di stampa deve essere 0");
			}

			columnList.Add(column);
		}

		/// <summary>
		/// Aggiunge al passaggio una nuova colonna
		/// </summary>
		/// <param name="index">Indice della colonna da aggiungere</param>
		/// <param name="width">Larghezza iniziale della colonna</param>
		/// <param name="alignment">Modalità di allineamento utilizzata</param>
		public void AddColumn(int index, float width, HorizontalAlignment alignment)
		{
			AddColumn(new PrintTableColumn(index, width, alignment));
		}

		/// <summary>
		/// Restituisce il numero di colonne contenute nel passaggio
		/// </summary>
		public int ColumnCount
		{
			get
			{
				return columnList.Count;
			}
		}

		/// <summary>
		/// Restituisce una colonna a partire dal suo indice
		/// </summary>
		/// <param name="index">Indice della colonna desiderata</param>
		public PrintTableColumn GetColumn(int index)
		{
			// index is the position in insertion order, not the column's Index.
			if (index < 0 || index >= columnList.Count)
			{
				throw new ArgumentOutOfRangeException("L'indice della colonna non è valido");
			}

			return columnList[index];
		}

		/// <summary>
		/// Restituisce la larghezza totale del passaggio, calcolata a partire dalla somma
		/// delle larghezze di tutte le colonne contenute
		/// </summary>
		public float GetTotalWidth()
		{
			float width = 0;

			foreach (PrintTableColumn col in columnList)
			{
				width += col.Width;
			}

			return width;
		}

		/// <summary>
		/// Allarga queste colonne per occupare, per quanto possibile, la larghezza consentita
		/// </summary>
		/// <param name="boundWidth">Larghezza massima consentita</param>
		/// <param name="maxWidths">Larghezze massime di ciascuna colonna
		/// (l'espansione iniziale non supera tali larghezze massime)</param>
		public void Justify(float boundWidth, float[] maxWidths)
		{
			// maxWidths is read by column Index, so it needs an entry for every Index present.
			for (int t = 0; t < EXPANSION_CYCLES; t++ )
			{
				float leftWidth = boundWidth;
				float expandableWidth = 0;

				foreach (PrintTableColumn col in columnList)
				{
					leftWidth -= col.Width;

					if (col.Width < maxWidths[col.Index])
					{
						expandableWidth += col.Width;
					}
				}

				if (leftWidth > 0 && expandableWidth > 0)
				{
					// Columns under their maximum grow in proportion to share the space left. With
					// bound 100 and widths 20 and 30 the factor is 2, giving 40 and 60 before
					// capping.
					float expansion = 1 + (leftWidth / expandableWidth);

					foreach (PrintTableColumn col in columnList)
					{
						if (col.Width < maxWidths[col.Index])
						{
							col.Width = Math.Min(col.Width * expansion, maxWidths[col.Index]);
						}
					}
				}
			}

			// This phase ignores maxWidths. The target is boundWidth halved while the total is
			// under half of it. A total of 30 with bound 100 targets 50; a total of 90 targets
			// 100.
			float totalWidth = GetTotalWidth();
			float enlargement = boundWidth;

			for (int i = 0; i < JUSTIFICATION_STEPS; i++)
			{
				if (totalWidth < enlargement / 2)
				{
					enlargement /= 2;
				}
				else
				{
					break;
				}
			}

			// Nothing changes when the total already reaches the target, or when it stays under a
			// sixteenth of boundWidth. An empty list also returns here, so ratio never divides by
			// zero.
			if (enlargement <= totalWidth || enlargement > totalWidth * 2)
			{
				return;
			}

			float ratio = enlargement / totalWidth;
				
			foreach (PrintTableColumn col in columnList)
			{
				col.Width *= ratio;
			}
		}
	}
}
