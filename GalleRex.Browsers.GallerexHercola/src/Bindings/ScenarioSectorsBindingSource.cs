/*
 * Supplies a binding source whose data is a fixed list of four scenario-sector entries, indices 0
 * to 3. Each entry is built from the module's setup, cast to HercolaSetupV8.
 */
using GalleRex.Browsers.Modules;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
	class ScenarioSectorsBindingSource : HercolaBindingSource
	{
		public ScenarioSectorsBindingSource(BrowserModule module) 
			: base(module)
		{

		}

		protected override IHercolaSetupItem CreateDataSource()
		{
			// The cast throws InvalidCastException when Module.Setup is not a HercolaSetupV8, so
			// this binding only works on modules whose setup has that type.
			return new ScenarioSectorsList((HercolaSetupV8)Module.Setup);
		}
	}

	class ScenarioSectorsList : HercolaBinding<HercolaScenarioSectors>
	{
		public ScenarioSectorsList(HercolaSetupV8 data) : base(data)
		{
			for (int i = 0; i < 4; i++)
				Add(new HercolaScenarioSectors(data, i));

			AllowNew = false;
			AllowRemove = false;
		}

		protected override void OnSetupChanged()
		{
			base.OnSetupChanged();
		}
	}
}
