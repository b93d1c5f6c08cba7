/*
 * Binding source for a Power485Page that supplies, through the CreateDataSource override, a
 * Power485StatusProperties wrapping the page's Status as its data source.
 */
using GalleRex.Browsers.Modules.Pages;

namespace GalleRex.Browsers.Devices.Bindings
{
   internal class Power485StatusPropertiesBindingSource : Power485StatusBindingSource
   {
      public Power485StatusPropertiesBindingSource(Power485Page page)
         : base(page)
      {
      }

      protected override IPower485StatusItem CreateDataSource()
      {
         return new Power485StatusProperties(Page.Status);
      }
   }
}
