/*
 * Concrete setup source whose data item is a Siren485SetupProperties wrapping the module's setup,
 * read when the base constructor calls CreateDataSource.
 */
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Modules;

namespace GalleRex.Browsers.Devices.Bindings
{
	class Siren485SetupPropertiesBindingSource : Siren485SetupBindingSource
	{
		public Siren485SetupPropertiesBindingSource(ISiren485SetupItem module)
			: base(module)
		{
		}

		protected override ISiren485SetupItem CreateDataSource()
		{
			return new Siren485SetupProperties(this.Module.Setup);
		}
	}
}
