/*
 * Keeps a status item built by a subclass in step with a page. The constructor hooks the page's
 * StatusChanged before creating the item, and each event copies Page.Status into it, then calls
 * ResetBindings(false).
 */
using System;
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;

namespace GalleRex.Browsers.Devices.Bindings
{
	abstract class Siren485StatusBindingSource : System.Windows.Forms.BindingSource
	{
		private Siren485Page _page;

		public Siren485StatusBindingSource(Siren485Page page)
		{
			Page = page;
			DataSource = CreateDataSource();
		}

		protected BrowserModule Module
		{
			get
			{
				return _page.Module;
			}
		}

		protected Siren485Page Page
		{
			get
			{
				return _page;
			}
			// This setter has no equality check, so every assignment adds another StatusChanged
			// subscription.
			set
			{
				_page = value;
				_page.StatusChanged += new EventHandler(Page_StatusChanged);
			}
		}

		private void Page_StatusChanged(object sender, EventArgs e)
		{
			((ISiren485StatusItem)DataSource).Status = Page.Status;
			ResetBindings(false);
		}

		protected abstract ISiren485StatusItem CreateDataSource();
	}
}
