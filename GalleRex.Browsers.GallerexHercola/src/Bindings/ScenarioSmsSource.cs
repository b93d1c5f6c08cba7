namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    using GalleRex.Browsers.Modules;

    internal class ScenarioSmsSource : HercolaBindingSource
    {
        // Methods
        public ScenarioSmsSource(BrowserModule module) : base(module)
        {
        }

        protected override IHercolaSetupItem CreateDataSource()
        {
            // Throws InvalidCastException when the module is not a BrowserGallerexHercola or its
            // Setup is not HercolaSetupV8.
            return new ScenarioSms((HercolaSetupV8)this.Module.Setup, ((BrowserGallerexHercola)this.Module).DefaultSetup);
        }
    }
}
