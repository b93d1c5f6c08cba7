/*
 * Adds grid state to the edit source. At construction it records the grid's selected rows and
 * current cell, and Highlight restores them before the panel is shown. When the source control is
 * the grid itself and the last recorded row is on screen, the panel frames only the recorded rows
 * across the visible columns instead of the whole control.
 */
using System;
using GalleRex.Undo;
using GalleRex.Forms;
using GalleRex.Browsers.Modules;

namespace GalleRex.Browsers.Modules.Pages
{
	public class ListModulePageEditSource: ModuleEditSource
	{
		private int[] _rows;
		private DataGridViewModule _grid;
		private System.Drawing.Point _currentCell = System.Drawing.Point.Empty;

		public ListModulePageEditSource(ModulePage page, System.Windows.Forms.Control control, DataGridViewModule grid)
			: base(page, control)
		{
			if ( grid == null ) {
				throw new ArgumentNullException("E' necessario specificare una griglia");
			}

			_grid = grid;
			// This is a snapshot taken at construction, so later selection changes in the grid do
			// not affect it.
			_rows = grid.GetSelectedRows();
			_currentCell = grid.CurrentCellAddress;
		}

		public override void Highlight(Localization.Controls.HighlightPanel panel)
		{
			// Restored only when the grid has rows. The recorded cell is restored only if it still exists.
			if ( _grid.Rows.Count > 0 ) {
				if ( _currentCell.Y >= 0 && _currentCell.Y < _grid.Rows.Count && _currentCell.X >= 0 && _currentCell.X < _grid.Columns.Count ) {
					_grid.CurrentCell = _grid.Rows[_currentCell.Y].Cells[_currentCell.X];
				}
				_grid.SelectRows(_rows);
				_grid.DisplayRows(_rows);
			}
			base.Highlight(panel);
		}

		protected override System.Drawing.Rectangle CalculateHighlightPanelBounds(Localization.Controls.HighlightPanel panel)
		{
			System.Drawing.Rectangle baseRect = base.CalculateHighlightPanelBounds(panel);

			// The narrowed rectangle applies only when the recorded source control is the grid.
			if ( SourceControl != _grid ) {
				return baseRect;
			}

			if ( _rows.Length <= 0 ) {
				return baseRect;
			}

			// Only the last recorded row is tested for visibility. The rectangle spans from the
			// first visible column in _rows[0] to the last visible column in the final entry, so
			// rows {3,4,5} give cells (fCol,3) through (lCol,5).
			if ( _grid.Rows[_rows[_rows.Length-1]].Displayed ) {
				int fCol = _grid.GetFirstVisibleColumnIndex();
				int lCol = _grid.GetLastVisibleColumnIndex();
				if ( fCol >= 0 && lCol >= 0 ) {
					baseRect = System.Drawing.Rectangle.Union(_grid.GetCellDisplayRectangle(fCol, _rows[0], true), 
															  _grid.GetCellDisplayRectangle(lCol, _rows[_rows.Length-1], true));
					// Cell rectangles are relative to the grid and are converted through screen
					// coordinates. Unlike the base bounds, they are not inflated or clipped.
					baseRect.Location = _grid.PointToScreen(baseRect.Location);
					baseRect.Location = panel.Parent.PointToClient(baseRect.Location);
				}
			}
			return baseRect;
		}
	}
}
