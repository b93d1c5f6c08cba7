/*
 * Provides a grid column whose cells are DataGridViewLedCell images centred in the cell. When
 * Blinking is on, the column subscribes to the shared LedTimer.BlinkTimer, and each BlinkChanged
 * tick invalidates the whole column so the cells redraw with their alternate blink image.
 */
using System;
using System.Windows.Forms;
using GalleRex.Browsers.Supervisor;
using GalleRex.Browsers.Supervisor.Sections;

namespace GalleRex.Browsers.Forms.DataGridViewColumns
{
	public class DataGridViewLedColumn : DataGridViewColumn
	{
		#region Vars
		private bool _blinkingColumn;
		#endregion
		#region Constructor
		public DataGridViewLedColumn() : base()
		{
			this.CellTemplate = new DataGridViewLedCell();
			this.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;			
		
			this.Blinking = false;
		}
		#endregion		
		#region Methods
		protected override void Dispose(bool disposing)
		{
			// Clearing Blinking after the base dispose detaches the handler from the static timer,
			// which would otherwise keep this column referenced.
			base.Dispose(disposing);

			// If the blinking column was disposed
			// Unsubscribe form the BlinkTimer
			this.Blinking = false;			
		}

		#endregion		
		#region Properties
		public bool Blinking
		{
			get
			{
				return _blinkingColumn;
			}
			set
			{
				// Si deve sottoscrivere al timer
				if (_blinkingColumn.Equals(value)) return;
				// The early return for an unchanged value keeps the handler subscribed at most
				// once; removal with a new delegate still matches, because delegates compare by
				// target and method.
				_blinkingColumn = value;

				if (value)				
					LedTimer.BlinkTimer.BlinkChanged +=
						new EventHandler(BlinkTimer_BlinkChanged);				
				else
					LedTimer.BlinkTimer.BlinkChanged -=
						new EventHandler(BlinkTimer_BlinkChanged);							
			}
		}
		#endregion
		#region EventHandlers
		void BlinkTimer_BlinkChanged(object sender, EventArgs e)
		{
			// A column not yet added to a grid has no DataGridView, so ticks are ignored until it
			// is attached.
			if (this.DataGridView != null)
				this.DataGridView.InvalidateColumn(this.Index);				
		}
		#endregion
		#region Overrides
		public override DataGridViewCell CellTemplate
		{
			get
			{
				return base.CellTemplate;
			}
			set
			{
				base.CellTemplate = value;
			}
		}
		#endregion
	}
}
