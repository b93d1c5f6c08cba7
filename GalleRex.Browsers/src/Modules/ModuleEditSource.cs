/*
 * Records where an undoable edit came from, a module page and optionally a control, and on
 * Highlight shows a highlight panel over that control using the page's highlight color. Subclasses
 * change what is restored and where the panel goes by overriding Highlight and
 * CalculateHighlightPanelBounds.
 */
using GalleRex.Undo;

namespace GalleRex.Browsers.Modules
{
	public class ModuleEditSource: IUndoSource
	{
		private ModulePage _page;
		private System.Windows.Forms.Control _sourceControl;

		public ModuleEditSource(ModulePage page, System.Windows.Forms.Control sourceCtrl)
		{
			Page = page;
			SourceControl = sourceCtrl;
		}

		#region IUndoSource Members

		public virtual ModulePage Page
		{
			get { return _page; }
			set { _page = value; }
		}

		public virtual System.Windows.Forms.Control SourceControl
		{
			get { return _sourceControl; }
			set { _sourceControl = value; }
		}

		public virtual void Highlight(Localization.Controls.HighlightPanel panel)
		{
			ShowHighlightPanel(panel);
		}

		#endregion

		protected virtual void ShowHighlightPanel(Localization.Controls.HighlightPanel panel)
		{
			// With no source control nothing is shown, so the fallback to the page in
			// CalculateHighlightPanelBounds is not reached from this path.
			if ( SourceControl == null ) {
				return;
			}
			panel.Bounds = CalculateHighlightPanelBounds(panel);
			panel.BackColor = Page.HighlightColor;
			panel.ShowPanel(true);
			panel.BringToFront();
			panel.Focus();
		}

		protected virtual System.Drawing.Rectangle CalculateHighlightPanelBounds(Localization.Controls.HighlightPanel panel)
		{
			System.Drawing.Rectangle bounds;
			System.Windows.Forms.Control highlightControl = Page;
			if ( SourceControl != null ) {
				highlightControl = SourceControl;
			}
			// The control's bounds are moved from its parent's coordinates to screen coordinates
			// and then into the panel parent's client coordinates. They are inflated by the border
			// width, so a 100x20 control with border 3 gives 106x26, and then clipped to the panel
			// parent's client area.
			bounds = highlightControl.Bounds;
			bounds.Location = highlightControl.Parent.PointToScreen(bounds.Location);
			bounds.Location = panel.Parent.PointToClient(bounds.Location);
			bounds.Inflate(panel.BorderWidth, panel.BorderWidth);
			bounds.Intersect(panel.Parent.ClientRectangle);
			return bounds;
		}
	}
}
