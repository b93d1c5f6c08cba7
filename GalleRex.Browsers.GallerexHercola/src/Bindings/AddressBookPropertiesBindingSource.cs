/*
 * Hands a binding source an AddressBookProperties object built over the module's setup.
 */
namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    using GalleRex.Browsers.Modules;

    internal class AddressBookPropertiesBindingSource : HercolaBindingSource
    {
        // Methods
        public AddressBookPropertiesBindingSource(BrowserModule module) : base(module)
        {
        }

        protected override IHercolaSetupItem CreateDataSource()
        {
            // The cast throws InvalidCastException when the module's Setup is not a
            // HercolaSetupV8.
            return new AddressBookProperties((HercolaSetupV8)this.Module.Setup);
        }
    }
}
