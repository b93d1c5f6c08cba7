/*
 * Supplies the user list to the binding: CreateDataSource wraps the module's setup, cast to
 * HercolaSetupV8, and the module's default setup in a UserList.
 */
namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    using GalleRex.Browsers;

    internal class UserBindingSource : HercolaBindingSource
    {
        public UserBindingSource(GalleRex.Browsers.Modules.BrowserModule module) : base(module)
        {
        }

        protected override IHercolaSetupItem CreateDataSource()
        {
            return new UserList((HercolaSetupV8)this.Module.Setup, ((GalleRex.Browsers.GallerexHercola.BrowserGallerexHercola)this.Module).DefaultSetup);
        }
    }
}
