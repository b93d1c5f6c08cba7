/*
 * Binding source whose data source, built in the CreateDataSource override, is a
 * Power485SetupProperties wrapping the module's Setup.
 */
using GalleRex.Browsers.Modules.Pages;

namespace GalleRex.Browsers.Devices.Bindings
{
	internal class Power485SetupPropertiesBindingSource: Power485SetupBindingSource
	{
      public Power485SetupPropertiesBindingSource(IPower485SetupItem module)
			: base(module)
		{
		}

      protected override IPower485SetupItem CreateDataSource()
		{
         return new Power485SetupProperties(Module.Setup);
		}
	}
}
