using System;

namespace GalleRex.Browsers.Devices.Bindings
{
	#region MDvr485SetupBindingSource
	public abstract class MDvr485SetupBindingSource : System.Windows.Forms.BindingSource
	{
		/// <summary>
		/// ModuleDvr485 must be set before CreateDataSource runs, because the overrides read its
		/// Setup.
		/// </summary>
		public MDvr485SetupBindingSource(IMDvr485SetupItem moduleDvr)
		{
			ModuleDvr485 = moduleDvr;
			DataSource = CreateDataSource();
			// A property change of the data object is shown again, as .NET's BindingSource does for
			// an item that notifies its changes; Mono's leaves the controls as they were.
			System.ComponentModel.INotifyPropertyChanged item = DataSource as System.ComponentModel.INotifyPropertyChanged;
			if (item != null) item.PropertyChanged += delegate { ResetBindings(false); };
		}

		private IMDvr485SetupItem _moduleDvr;
		protected virtual IMDvr485SetupItem ModuleDvr485
		{
			get { return _moduleDvr; }
			set
			{
				// Assigning the same item again returns early, so the handler is not attached
				// twice.
				if (_moduleDvr == value) return;
				_moduleDvr = value;
				ModuleDvr485.SetupChanged += new EventHandler(module_SetupChanged);
			}
		}

		/// <summary>
		/// Aggiorna la configurazione del dispositivo
		/// Da chiamare dopo la lettura del firmware
		/// per aggiornare la configurazione
		/// </summary>
		private void module_SetupChanged(object sender, EventArgs e)
		{
			OnSetupChanged();
		}

		/// <summary>
		/// Copies the module's current setup into the data source. ResetBindings(false) then
		/// refreshes bound values without a schema change.
		/// </summary>
		protected virtual void OnSetupChanged()
		{
			((IMDvr485SetupItem)DataSource).Setup = ModuleDvr485.Setup;
			ResetBindings(false);
		}

		#region Abstract members
		protected abstract IMDvr485SetupItem CreateDataSource();
		#endregion
	}
	#endregion
}
