using System.Windows.Forms;
using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Devices.Bindings
{
    /// <summary>
    /// Binding centrale che utilizza la corrispondente classe di item per il binding e sincronizzazione con i pannelli di esposizione delle proprietà.
    /// </summary>
    internal class SensoronePropertiesBindingSource : SensoroneBindingSource
    {
        /// <summary>
        /// Costruttore.
        /// </summary>
        /// <param name="module">Modulo di riferimento.</param>
        public SensoronePropertiesBindingSource(ISensoroneSetupItem module)
            : base(module) { }

        /// <summary>
        /// Crea la classe da utilizzare come DataSource.
        /// </summary>
        /// <returns>Oggetto DataSource.</returns>
        protected override ISensoroneSetupItem CreateDataSource()
        {
            // Starts from the module's current setup. Later setup changes reach this object
            // through the base OnSetupChanged, which replaces its Setup.
            return new SensoroneProperties(Module.Setup);
        }
    }
}
