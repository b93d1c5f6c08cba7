/*
 * Button cell that draws an image centred over the normal button. The default image is the reload
 * resource.
 */
using System.Windows.Forms;
using System.Drawing;

using GalleRex.Browsers.Properties;

namespace GalleRex.Browsers.Forms.DataGridViewColumns
{
	public class DataGridViewImageButtonCell : DataGridViewButtonCell
	{
		#region CTORS
		public DataGridViewImageButtonCell()
		{	
		}

		public DataGridViewImageButtonCell(Image image) : this()
		{
			_image = image;
		}
		#endregion

		#region FIELD
		private Image _image = Resources.reload;
		#endregion

		#region OVERRIDE
		/// <summary>
		/// The base clone makes a new instance without this class's field, so the image is copied
		/// here; otherwise clones fall back to the default image.
		/// </summary>
		public override object Clone()
		{
			DataGridViewImageButtonCell cell = (DataGridViewImageButtonCell)base.Clone();
			cell._image = _image;
			return cell;
		}

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
			// Centring example: a cell 100 wide at X=10 with a 16-wide image puts the image at
			// x=10+50-8=52.
			Rectangle rect = new Rectangle(
				cellBounds.X + (cellBounds.Width / 2) - (_image.Width / 2),
				cellBounds.Y + (cellBounds.Height / 2) - (_image.Height / 2),
				_image.Width,
				_image.Height);
			graphics.DrawImage(_image, rect);
		}
		#endregion
	}
}
