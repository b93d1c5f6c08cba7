/*
 * Keeps a setup item, made by a subclass, bound to a browser module's setup. Setting Module
 * subscribes to the module's SetupChanged and ModuleModeChanged events, and the constructor then
 * asks the subclass for its data source. A setup change gives the item the module's current setup
 * and resets the bindings. A mode change, or the item's own PropertyChanged, only resets them.
 * Dispose removes the module subscriptions.
 */
namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    using GalleRex.Browsers.Modules;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    internal abstract class HercolaBindingSource : BindingSource
    {
        // Fields
        private BrowserModule _module;

        // Methods
        protected abstract IHercolaSetupItem CreateDataSource();
        public HercolaBindingSource(BrowserModule module)
        {
            // Module has to be set first, because CreateDataSource overrides read
            // this.Module.Setup; they run from this base constructor, before the body of the
            // subclass constructor.
            this.Module = module;
            base.DataSource = this.CreateDataSource();
            // Mono's Binding does not follow the item's PropertyChanged (as .NET's BindingSource
            // does), so a change of the setup under the page (undo, redo, a read) is handed on.
            INotifyPropertyChanged item = base.DataSource as INotifyPropertyChanged;
            if (item != null) { item.PropertyChanged += new PropertyChangedEventHandler(this.item_PropertyChanged); }
        }

        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ResetBindings(false);
        }

        private void HercolaBindingSource_ModuleModeChanged(object sender, EventArgs e)
        {
            // Any exception thrown by the reset is discarded, so it never reaches the module that
            // raised the event.
            try
            {
                base.ResetBindings(false);
            }
            catch
            {
            }
        }

        private void module_SetupChanged(object sender, EventArgs e)
        {
            ((IHercolaSetupItem)base.DataSource).Setup = (HercolaSetupV8)this.Module.Setup;
            try { base.ResetBindings(false); } catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this._module != null))
            {
                // A new delegate with the same target and method removes the handler that the
                // Module setter added.
                this._module.SetupChanged -= new EventHandler(this.module_SetupChanged);
                this._module.ModuleModeChanged -= new EventHandler(this.HercolaBindingSource_ModuleModeChanged);
            }
            base.Dispose(disposing);
        }

        // Properties
        protected BrowserModule Module
        {
            get
            {
                return this._module;
            }
            set
            {
                this._module = value;
                this._module.SetupChanged += new EventHandler(this.module_SetupChanged);
                this._module.ModuleModeChanged += new EventHandler(this.HercolaBindingSource_ModuleModeChanged);
            }
        }
    }
}
