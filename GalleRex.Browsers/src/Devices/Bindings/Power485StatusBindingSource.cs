/*
 * Follows a Power485Page's status: on each StatusChanged from the page, the page's Status is
 * copied into the data source the subclass built in CreateDataSource, and the bound controls are
 * refreshed. Power485StatusBinding<T> hands each new status to every item and then raises
 * StatusChanged, even when the value is unchanged.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Localization;

namespace GalleRex.Browsers.Devices.Bindings
{
	[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Windows.Forms.BindingSource.set_DataSource(System.Object)", Justification = "Di solito la stringa passata e' fatta da un array di qualcosa")]
	internal abstract class Power485StatusBindingSource : BindingSource
	{
		private Power485Page _page;
		protected abstract IPower485StatusItem CreateDataSource();

		public Power485StatusBindingSource(Power485Page page)
		{
			// Page is set before CreateDataSource so overrides can read Page and Module; a null
			// page throws when the handler is attached.
			Page = page;
			DataSource = CreateDataSource();
		}

		protected BrowserModule Module
		{
			// Read through the current page each time, so it follows a page swap.
			get { return _page.Module; }
		}

		protected Power485Page Page
		{
			get { return _page; }
			set
			{
				_page = value;
				_page.StatusChanged += Page_StatusChanged;
			}
		}

		private void Page_StatusChanged(object sender, EventArgs e)
		{
			((IPower485StatusItem)DataSource).Status = Page.Status;
			ResetBindings(false);
		}
	}

	public class Power485StatusBinding<T> : BindingList<T>, IPower485StatusItem where T : IPower485StatusBindingItem
	{
		private Power485Status _status;

		public event EventHandler StatusChanged;

		public Power485StatusBinding(Power485Status status)
		{
			Status  = status;
		}

		public Power485Status Status
		{
			get { return _status; }
			set
			{
				_status = value;
				foreach (var item in Items)
				{
				    var pre = (IPower485StatusBindingItem) item;
					pre.Status = value;
				}
				OnStatusChanged();
			}
		}

		public virtual void OnStatusChanged()
		{
			if (StatusChanged != null)
				StatusChanged(this, new EventArgs());
		}
	}
}
