/*
 * Supplies a Siren485StatusProperties built from the page's status at construction; later status
 * changes reach it through the base class handler.
 */
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;

namespace GalleRex.Browsers.Devices.Bindings
{
	class Siren485StatusPropertiesBindingSource : Siren485StatusBindingSource
	{
		public Siren485StatusPropertiesBindingSource(Siren485Page page)
			: base(page)
		{
		}

		protected override ISiren485StatusItem CreateDataSource()
		{
			return new Siren485StatusProperties(Page.Status);
		}
	}
}
