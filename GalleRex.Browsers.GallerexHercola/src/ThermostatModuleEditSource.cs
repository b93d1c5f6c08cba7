/*
 * Remembers which tab was selected when the edit source is created, and reselects that tab before
 * the base highlighting runs.
 */
using System.Windows.Forms;
using GalleRex.Browsers.Modules;
using GalleRex.Localization.Controls;

namespace GalleRex.Browsers.GallerexHercola
{
    public class ThermostatModuleEditSource : ModuleEditSource
    {
        private TabControl _tabControl;
        private int _tabIndex = -1;

        public ThermostatModuleEditSource(ModulePage page, Control sourceCtrl, TabControl tabControl)
            : base(page, sourceCtrl)
        {
            _tabControl = tabControl;
            // The index is captured once, at construction, so later tab switches don't change it.
            _tabIndex = tabControl.SelectedIndex;
        }

        public override void Highlight(HighlightPanel panel)
        {
            // Selecting the tab comes before base.Highlight so the highlight happens on the
            // restored tab.
            _tabControl.SelectedIndex = _tabIndex;            
            base.Highlight(panel);
        }
    }
}
