/*
 * Builds the status page's siren list from the module setup and page status, cast to their Hercola
 * types.
 */
namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    internal class StatusSirenListBindingSource : HercolaStatusBindingSource
    {
        public StatusSirenListBindingSource(StatusPage page) :
            base(page)
        {
        }

        protected override IHercolaStatusItem CreateDataSource()
        {
            return new StatusSirenList((HercolaSetupV8)Module.Setup, (HercolaStatus)Page.Status);
        }
    }
}
