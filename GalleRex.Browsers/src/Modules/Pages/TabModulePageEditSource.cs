/*
 * Also records which tab was selected when the edit happened, and reselects that tab before the
 * base class restores the grid and shows the panel.
 */
using GalleRex.Forms;
using System.Windows.Forms;

namespace GalleRex.Browsers.Modules.Pages
{
	public class TabModulePageEditSource: ListModulePageEditSource
	{
		private TabControl _tabControl;
		private int _tabIndex = -1;

		public TabModulePageEditSource(ModulePage page, System.Windows.Forms.Control control, TabControl tabControl, DataGridViewModule grid)
			: base(page, control, grid)
		{
			_tabControl = tabControl;
			_tabIndex = tabControl.SelectedIndex;
		}

		public override void Highlight(Localization.Controls.HighlightPanel panel)
		{
			// The tab is switched first so the grid and the control are on the visible tab when
			// bounds are calculated.
			_tabControl.SelectedIndex = _tabIndex;
			base.Highlight(panel);
		}
	}
}
