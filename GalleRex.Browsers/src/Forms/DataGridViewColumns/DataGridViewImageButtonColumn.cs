/*
 * Button column whose cell template draws the given image centred on each button. A null image
 * throws ArgumentNullException.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using GalleRex.Browsers;

namespace GalleRex.Browsers.Forms.DataGridViewColumns
{
	public class DataGridViewImageButtonColumn : DataGridViewButtonColumn
	{
		#region CTOR
		/// <summary>
		/// Keeps the base button cell template, so no image is drawn.
		/// </summary>
		public DataGridViewImageButtonColumn()
		{	}

		public DataGridViewImageButtonColumn(Image image) : this()
		{
			if(image == null) throw new ArgumentNullException("Bisogna specificare una immagine");

			CellTemplate = new DataGridViewImageButtonCell(image);
		}
		#endregion
	}
}
