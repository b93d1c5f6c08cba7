/*
 * Supplies a SysOptionProperties data object built from the module's setup, cast to
 * HercolaSetupV8, and the module's default setup. Both casts throw for other types.
 */
using GalleRex.Browsers.Modules;
using GalleRex.Browsers;
using GalleRex.Browsers.GallerexHercola;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    class SysOptionBindingSource : HercolaBindingSource
    {
        public SysOptionBindingSource(BrowserModule module)
            : base(module)
        {
        }

        protected override IHercolaSetupItem CreateDataSource()
        {
            return new SysOptionProperties((HercolaSetupV8)Module.Setup, ((BrowserGallerexHercola)Module).DefaultSetup);
        }
    }
}
