using System;
using System.Windows.Forms;
using System.Drawing;

namespace GalleRex.Browsers.Printing
{
	/// <summary>
	/// Rappresenta una singola colonna all'interno di un passaggio di stampa
	/// </summary>
	class PrintTableColumn
	{
		private int columnIndex;
		private float columnWidth;
		private HorizontalAlignment alignment;

		/// <summary>
		/// Costruttore principale
		/// </summary>
		/// <param name="index">Indice della colonna</param>
		/// <param name="width">Larghezza iniziale della colonna</param>
		/// <param name="alignment">Modalità di allineamento utilizzata</param>
		public PrintTableColumn(int index, float width, HorizontalAlignment alignment)
		{
			// Only the constructor rejects negative values. The Width setter, used by Justify when
			// rescaling, accepts any value.
			if (index < 0 || width < 0)
			{
				throw new ArgumentException("L'indice e la larghezza della colonna " +
					"di una tabella di stampa non possono essere negativi");
			}

			columnIndex = index;
			columnWidth = width;
			this.alignment = alignment;
		}

		/// <summary>
		/// Indice della colonna rappresentata
		/// </summary>
		public int Index
		{
			get
			{
				return columnIndex;
			}
		}

		/// <summary>
		/// Larghezza della colonna rappresentata
		/// </summary>
		public float Width
		{
			get
			{
				return columnWidth;
			}
			set
			{
				columnWidth = value;
			}
		}

		/// <summary>
		/// Modalità di allineamento utilizzata all'interno della colonna
		/// </summary>
		public StringAlignment Alignment
		{
			get
			{
				// Left and any other value map to Near; Right maps to Far.
				switch (alignment)
				{
					case HorizontalAlignment.Center:
						return StringAlignment.Center;

					case HorizontalAlignment.Right:
						return StringAlignment.Far;

					default:
						return StringAlignment.Near;
				}
			}
		}
	}
}
