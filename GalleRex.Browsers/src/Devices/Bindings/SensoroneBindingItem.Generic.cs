using System;
using System.ComponentModel;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Localization;

namespace GalleRex.Browsers.Devices.Bindings
{
    /// <summary>
    /// Classe base per i binding delle proprietà specifiche dei Sensorone.
    /// </summary>
    public class SensoroneBindingItem : StringItem, ISensoroneBindingItem, INotifyPropertyChanged, ISensoroneSetupItem
    {
        /// <summary>
        /// Costruttore senza indice.
        /// </summary>
        /// <param name="setup">Configurazione.</param>
        public SensoroneBindingItem(SensoroneSetup setup)
            : this(setup, -1) { }

        #region Data item

        /// <summary>
        /// Backing field for Setup. The constructor writes it through the property so the same
        /// equality check and event apply.
        /// </summary>
        private SensoroneSetup _data;
        /// <summary>
        /// -1 marks an item with no associated index. The single-argument constructor passes this
        /// value.
        /// </summary>
        private int _index = -1;

        /// <summary>
        /// Indice di associazione a delle collezioni in particolari applicazioni.
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Configurazione.
        /// </summary>
        public SensoroneSetup Setup
        {
            get { return _data; }
            set
            {
                // Assigning the setup already held raises no SetupChanged, so listeners reset only
                // on a real change.
                if (_data == value)
                {
                    return;
                }
                _data = value;
                OnSetupChanged();
            }
        }
        #endregion

        /// <summary>
        /// Costruttore.
        /// </summary>
        /// <param name="setup">Configurazione.</param>
        /// <param name="index">Indice di associazione.</param>
        public SensoroneBindingItem(SensoroneSetup setup, int index)
            : base(string.Empty, index + 1)
        {
            // The base receives index + 1, so an item without an index (-1) passes 0 to it.
            _index = index;
            // Any SetupChanged raised here reaches only handlers already attached, so none from
            // outside yet.
            Setup = setup;
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Evento di cambiamento di proprietà in configurazione.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Richiama l'evento PropertyChanged.
        /// </summary>
        /// <param name="propertyName">Proprietà che ha subito il cambiamento.</param>
        public virtual void OnNotifyPropertyChanged(string propertyName)
        {
            // With no subscribers, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region ISensoroneSetupItem Members

        /// <summary>
        /// Evento di cambiamento della mappa.
        /// Destinato agli oggetti che espongono le proprietà di setup e richiedono la notifica di cambio setup globale.
        /// </summary>
        public event EventHandler SetupChanged;

        /// <summary>
        /// Evento di cambiamento di setup.
        /// </summary>
        public virtual void OnSetupChanged()
        {
            if (SetupChanged != null)
            {
                // The sender is always this item.
                SetupChanged(this, new EventArgs());
            }
        }
        #endregion
    }
}
