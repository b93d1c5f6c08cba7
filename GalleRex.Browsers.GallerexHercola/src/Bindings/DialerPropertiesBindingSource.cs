using GalleRex.Browsers.Modules;
using GalleRex.Localization;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    class DialerPropertiesBindingSource : HercolaBindingSource
    {
        public DialerPropertiesBindingSource(BrowserModule module) : base(module)
        {
            base.RaiseListChangedEvents = true;
        }

        protected override IHercolaSetupItem CreateDataSource()
        {
            // Module must be a BrowserGallerexHercola whose Setup is a HercolaSetupV8, otherwise
            // these casts throw InvalidCastException.
            return new DialerProperties((HercolaSetupV8)Module.Setup, ((BrowserGallerexHercola)Module).DefaultSetup);
        }        
    }
}
