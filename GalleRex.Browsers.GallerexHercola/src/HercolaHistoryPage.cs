/*
 * Shows a device's event history in a grid. Events are decoded through the module's event decoder,
 * with names taken from the current setup. After each refresh the last row is selected and
 * scrolled into view.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.History;
using GalleRex.Browsers.GallerexHercola.Bindings;
using GalleRex.Localization;

namespace GalleRex.Browsers.GallerexHercola
{
    public class HercolaHistoryPage : HistoryModulePage
    {
        public HercolaHistoryPage()
        {
        }

        public HercolaHistoryPage(BrowserGallerexHercola module)
            : base(module)
        {
        }

        protected override List<HistoryEvent> CreateHistory(DeviceHistory history)
        {
            // The decoder is pointed at the current setup before the binding is built, so decoded
            // events take their names from it. The cast throws if the setup is of another type.
            Module.EventDecoder.NameSource = (HercolaSetupDataV8)Module.Setup.Setup;
            return new HercolaHistoryBinding(history.Data, Module.EventDecoder);
        }

        protected override void UpdateHistory()
        {
            base.UpdateHistory();                 
          
            // Without the rows > 0 check, an empty grid would be indexed at row -1.
            int rows = gridView.Rows.Count;
            if (rows > 0)
            {
                gridView.Rows[rows - 1].Selected = true;
                gridView.FirstDisplayedScrollingRowIndex = rows - 1;
            }
        }

        public override StringManager StringManager
        {
            get { return HercolaLocalization.getInstance().StringManager; }
        }
    }
}
