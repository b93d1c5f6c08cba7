/*
 * Keeps bound controls in step with a module: the module's SetupChanged copies its current setup
 * into the data-source item and refreshes the bindings.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.Browsers.Devices.Bindings
{
	public abstract class NebulaSetupBindingSource : BindingSource
	{
		INebulaSetupItem _module;

		public NebulaSetupBindingSource(INebulaSetupItem module)
		{
			// Module is set first because CreateDataSource overrides such as
			// NebulaSetupPropertiesBindingSource read Module.Setup.
			this.Module = module;
			this.DataSource = this.CreateDataSource();
		}

		protected abstract INebulaSetupItem CreateDataSource();

		protected virtual INebulaSetupItem Module
		{
			get { return _module; }
			set
			{
				if (_module == value) return;
				_module = value;
				this.Module.SetupChanged += new EventHandler(module_SetupChanged);
			}
		}

		void module_SetupChanged(object sender, EventArgs e)
		{
			this.OnSetupChanged();
		}

		protected virtual void OnSetupChanged()
		{
			((INebulaSetupItem)this.DataSource).Setup = this.Module.Setup;
			this.ResetBindings(false);
		}
	}
}
