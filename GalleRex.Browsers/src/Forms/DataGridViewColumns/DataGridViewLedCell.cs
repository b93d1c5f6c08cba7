using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Browsers.Supervisor;
using GalleRex.Browsers.Supervisor.Sections;

namespace GalleRex.Browsers.Forms.DataGridViewColumns
{
	#region DataGridViewLedCell
	/// <summary>
	/// Rappresenta una cella di colonna a led, nel widget DataGridView
	/// </summary>
	public class DataGridViewLedCell : DataGridViewImageCell
	{
		#region Constructor
		
		public DataGridViewLedCell() : base() 
		{
			// The default is OFF, so a new cell paints an unlit LED instead of failing the
			// LedColor cast.
			this.Value = LedColor.OFF;
		}	

		#endregion
		#region Methods
		/// <summary>
		/// In the blink-off phase of a blinking column, yellow and red blinking show OFF and armed
		/// blinking shows DISARMED. Every other value maps straight to its image. The value must be
		/// a LedColor and the owning column a DataGridViewLedColumn, or the casts throw.
		/// </summary>
		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			// Controlla se Blinking
			if ( (this.OwningColumn as DataGridViewLedColumn).Blinking)
			{
				// Controlla se Blinkando
				if (LedTimer.BlinkTimer.Blinked)
				{
					if ( (LedColor)value == LedColor.YELLOWBLINKING
						|| (LedColor)value == LedColor.REDBLINKING)
						return LedImage.GetColorImage16x16(LedColor.OFF);

					if ( (LedColor)value == LedColor.ARMEDBLINKING)
						return LedImage.GetColorImage16x16(LedColor.DISARMED);
				}
			}
			// Ritorna il led corrispondente al colore desiderato
			return LedImage.GetColorImage16x16((LedColor)value);
		}

		#endregion
	}
	#endregion
}
