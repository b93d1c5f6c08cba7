/*
 * Keeps a data item built by a subclass in step with a module. Each SetupChanged from the module
 * copies the module's setup into the item, then ResetBindings(false) makes bound controls reread
 * its values.
 */
using System;
using System.ComponentModel.Design;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Modules;

namespace GalleRex.Browsers.Devices.Bindings
{
	public abstract class Siren485SetupBindingSource : System.Windows.Forms.BindingSource
	{
		private ISiren485SetupItem _module;

		public Siren485SetupBindingSource(ISiren485SetupItem module)
		{
			Module = module;
			// Module must be set first, because CreateDataSource implementations read
			// Module.Setup.
			DataSource = CreateDataSource();
		}

		protected virtual ISiren485SetupItem Module
		{
			get
			{
				return _module;
			}
			set
			{
				if (_module == value)
				{
					return;
				}
				_module = value;
				Module.SetupChanged += new EventHandler(module_SetupChanged);
			}
		}

		private void module_SetupChanged(object sender, EventArgs e)
		{
			OnSetupChanged();
		}

		protected virtual void OnSetupChanged()
		{
			((ISiren485SetupItem)DataSource).Setup = Module.Setup;
			ResetBindings(false);
		}

		protected abstract ISiren485SetupItem CreateDataSource();
	}
}
