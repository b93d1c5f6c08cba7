/*
 * Keeps a WinForms BindingSource over a status item in step with a NebulaPage. Each StatusChanged
 * from the page copies the page's Status and Setup into the data source and refreshes all bound
 * controls.
 */
using System.Windows.Forms;
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;

namespace GalleRex.Browsers.Devices.Bindings
{
    abstract class NebulaStatusBindingSource : BindingSource
    {
        NebulaPage _page;

        protected abstract INebulaStatusItem CreateDataSource();

        public NebulaStatusBindingSource(NebulaPage page)
        {
            // Page is assigned before CreateDataSource runs because the derived factory reads
            // Page.Status; the setter also subscribes to StatusChanged.
            Page = page;
            DataSource = CreateDataSource();
        }

        protected BrowserModule Module
        {
            get
            {
                return _page.Module;
            }
        }

        protected NebulaPage Page
        {
            get
            {
                return _page;
            }
            set
            {
                _page = value;
                _page.StatusChanged += new System.EventHandler(Page_StatusChanged);
            }
        }

        private void Page_StatusChanged(object sender, System.EventArgs e)
        {
            ((INebulaStatusItem)DataSource).Status = Page.Status;
            ((INebulaStatusItem)DataSource).Setup = Page.Setup;

            // Runs after both assignments, so controls re-read values that depend on Status and
            // Setup together; false keeps the schema and reloads values only.
            ResetBindings(false);
        }
    }

    internal class NebulaStatusPropertiesBindingSource : NebulaStatusBindingSource
    {
        public NebulaStatusPropertiesBindingSource(NebulaPage page)
            : base(page)
        {
        }

        protected override INebulaStatusItem CreateDataSource()
        {
            return new NebulaStatusProperties(Page.Status);
        }
    }
}
