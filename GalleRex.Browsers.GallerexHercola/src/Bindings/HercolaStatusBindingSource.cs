/*
 * Binds the status item, made by a subclass, to a status page and that page's module. Setting Page
 * subscribes to the page's StatusChanged and the module's SetupChanged, and the constructor then
 * asks the subclass for its data source. Each of those events writes the new setup or status into
 * the item and resets the bindings. Dispose removes both subscriptions.
 */
namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    internal abstract class HercolaStatusBindingSource : BindingSource
    {
        // Fields
        private StatusPage _page;

        // Methods
        protected abstract IHercolaStatusItem CreateDataSource();
        public HercolaStatusBindingSource(StatusPage page)
        {
            // Page is set first so that CreateDataSource overrides, which are called from here,
            // can read Page and Module.
            this.Page = page;
            base.DataSource = this.CreateDataSource();
            // A change of the current item is shown by every binding of it, as .NET's bindings do;
            // Mono's leave those of the other properties (an area's titles after its rename) as they were.
            this.ListChanged += delegate(object sender, ListChangedEventArgs e)
            {
                // Only a change to the item at the current position rereads the bindings. With
                // Position 2, an ItemChanged at index 2 calls ReadValue on each binding, while one
                // at index 0, or a Reset, is ignored.
                if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex == this.Position)
                    foreach (Binding binding in this.CurrencyManager.Bindings) { binding.ReadValue(); }
            };
        }

        private void Module_SetupChanged(object sender, EventArgs e)
        {
            ((IHercolaStatusItem)base.DataSource).Setup = (HercolaSetupV8)this.Module.Setup;
            base.ResetBindings(false);
        }

        private void Page_StatusChanged(object sender, EventArgs e)
        {
            ((IHercolaStatusItem)base.DataSource).Status = (HercolaStatus)this.Page.Status;
            base.ResetBindings(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this._page != null))
            {
                this._page.StatusChanged -= new EventHandler(this.Page_StatusChanged);
                this._page.Module.SetupChanged -= new EventHandler(this.Module_SetupChanged);
            }
            base.Dispose(disposing);
        }

        // Properties
        protected GalleRex.Browsers.Modules.BrowserModule Module
        {
            get
            {
                // Read through the page each time, so it follows the page's Module.
                return this._page.Module;
            }
        }

        protected StatusPage Page
        {
            get
            {
                return this._page;
            }
            set
            {
                this._page = value;
                this._page.StatusChanged += new EventHandler(this.Page_StatusChanged);
                this._page.Module.SetupChanged += new EventHandler(this.Module_SetupChanged);
            }
        }
    }
}
