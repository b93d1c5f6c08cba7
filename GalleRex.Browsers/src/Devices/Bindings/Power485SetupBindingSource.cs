/*
 * Keeps a bound data source in step with a module's setup. The subclass builds the data source in
 * CreateDataSource, and each SetupChanged from the module copies the module's Setup into it and
 * refreshes the bound controls. Power485SetupBinding<T> is the list side: it hands its Setup to
 * every item and then raises its own SetupChanged.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Devices.Bindings
{
	[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Windows.Forms.BindingSource.set_DataSource(System.Object)", Justification = "Di solito la stringa passata e' fatta da un array di qualcosa")]
	public abstract class Power485SetupBindingSource : BindingSource
	{
		private IPower485SetupItem _module;
		protected abstract IPower485SetupItem CreateDataSource();

		public Power485SetupBindingSource(IPower485SetupItem module)
		{
			// Module is set first so that CreateDataSource overrides can use it; the object they
			// return must implement INotifyPropertyChanged or the cast below throws.
			Module = module;
			DataSource = CreateDataSource();
			// A property change of the data object is shown again, as .NET's BindingSource does for
			// an item that notifies its changes; Mono's leaves the controls as they were.
			((INotifyPropertyChanged)DataSource).PropertyChanged += delegate { ResetBindings(false); };
		}

		protected virtual IPower485SetupItem Module
		{
			get { return _module; }
			set
			{
				if (_module == value) return;

				_module = value;
				Module.SetupChanged += module_SetupChanged;
			}
		}

		private void module_SetupChanged(object sender, EventArgs e)
		{
			OnSetupChanged();
		}

		protected virtual void OnSetupChanged()
		{
			((IPower485SetupItem)DataSource).Setup = Module.Setup;
			// false tells the BindingSource that only values changed, not the list's schema.
			ResetBindings(false);
		}
	}

	internal class Power485SetupBinding<T> : BindingList<T>, IPower485SetupItem where T :IPower485SetupBindingItem
	{
		private Power485Setup _data;

		public event EventHandler SetupChanged;

		public Power485SetupBinding(Power485Setup setup)
		{
			Setup = setup;
		}

		public Power485Setup Setup
		{
			get { return _data; }
			set
			{
				// No equality check here: each assignment pushes the value to every item and
				// raises SetupChanged, though items that already hold the same object raise
				// nothing.
				_data = value;
				foreach (var item in Items)
				{
				    var pre = (IPower485SetupBindingItem) item;
					pre.Setup = value;
				}
				OnSetupChanged();
			}
		}

		protected virtual void OnSetupChanged()
		{
			if (SetupChanged != null)
				SetupChanged(this, new EventArgs());
		}

		public T[] ToArray()
		{
			return this.ToList().ToArray();
		}
	}
}
