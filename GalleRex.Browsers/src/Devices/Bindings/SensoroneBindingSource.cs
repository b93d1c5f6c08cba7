using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.Browsers.Devices.Bindings
{
    /// <summary>
    /// Binding centrale che utilizza la corrispondente classe di item per il binding e sincronizzazione con i pannelli di esposizione delle proprietà.
    /// </summary>
    public abstract class SensoroneBindingSource : BindingSource
    {
        private ISensoroneSetupItem _module;

        /// <summary>
        /// Crea la classe da utilizzare come DataSource.
        /// </summary>
        /// <returns>Oggetto DataSource.</returns>
        protected abstract ISensoroneSetupItem CreateDataSource();

        /// <summary>
        /// Costruttore.
        /// </summary>
        /// <param name="module">Modulo di riferimento.</param>
        public SensoroneBindingSource(ISensoroneSetupItem module)
        {
            // Module must be set before CreateDataSource runs, because derived overrides read
            // Module.Setup.
            Module = module;
            // Abstract call from the base constructor: it runs before the derived constructor
            // body.
            DataSource = CreateDataSource();
            // A property change of the data object is shown again, as .NET's BindingSource does for
            // an item that notifies its changes; Mono's leaves the controls as they were.
            ((INotifyPropertyChanged)DataSource).PropertyChanged += delegate { ResetBindings(false); };
        }

        /// <summary>
        /// Oggetto setup di riferimento.
        /// </summary>
        protected virtual ISensoroneSetupItem Module
        {
            get
            {
                return _module;
            }
            set
            {
                // Reassigning the same module returns early, so the handler is not attached twice.
                if (_module == value)
                {
                    return;
                }
                _module = value;
                Module.SetupChanged += new EventHandler(module_SetupChanged);
            }
        }

        /// <summary>
        /// Relays the module's SetupChanged so the data object and bindings follow the new setup.
        /// </summary>
        void module_SetupChanged(object sender, EventArgs e)
        {
            OnSetupChanged();
        }

        /// <summary>
        /// Aggiorna il riferimento al setup e resetta i binding.
        /// </summary>
        protected virtual void OnSetupChanged()
        {
            // Imposta il setup nel data object.
            ((ISensoroneSetupItem)DataSource).Setup = Module.Setup;

            // Resetta i binding.
            ResetBindings(false);
        }
    }
}
