using System;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// Binding source for a single thermostat
    /// </summary>
    class ThermostatListBindingSource : HercolaBindingSource
    {
        /// <summary>
        /// Fixed at construction; the data source is built for this one slot and never moved to
        /// another.
        /// </summary>
        int _index = -1;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="module">The <see cref="BrowserModule"/></param>
        /// <param name="index">The index of the thermostat time slot</param>
        public ThermostatListBindingSource(GalleRex.Browsers.Modules.BrowserModule module, int index)
            : base(module)
        {
            _index = index;

            // Built here so the source is bound before any caller reads it.
            this.DataSource = this.CreateDataSource();
        }

        /// <summary>
        /// Creates new instance of the thermostat binging list source class and assigns it 
        /// as datasource object for this binding source
        /// </summary>
        /// <returns>New instance of the data source</returns>
        protected override IHercolaSetupItem CreateDataSource()
        {
            // The cast throws if the module's setup is not a HercolaSetupV8.
            return new HercolaThermostat((HercolaSetupV8)Module.Setup, _index);
        }

    }

    /// <summary>
    /// This class generates a list of ThermostatListBindingSource objects
    /// </summary>
    class ThermostatList
    {
        private ThermostatListBindingSource[] _sourceThermostat;
        private GalleRex.Browsers.Modules.BrowserModule _module;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ThermostatList(GalleRex.Browsers.Modules.BrowserModule module)
        {
            // Create thermostats
            _sourceThermostat = new ThermostatListBindingSource[7 * 24];
            // One source per hour of the week: slot index = day * 24 + hour, e.g. day 2, hour 5
            // gives 53.
            for (int sourceIndex = 0; sourceIndex < 7 * 24; sourceIndex++)
                this._sourceThermostat[sourceIndex] = new ThermostatListBindingSource(
                    module, sourceIndex);

            // Save module
            _module = module;
            // Subscribed last, after all 168 sources exist, so a setup change never finds a partly
            // filled array.
            _module.SetupChanged += new EventHandler(module_SetupChanged);
            // Attach to the setup already present, if any
            if (_module.Setup != null)
                module_SetupChanged(_module, EventArgs.Empty);
        }

        /// <summary>
        /// The indexer
        /// </summary>
        public ThermostatListBindingSource this[int index]
        {
            // Throws IndexOutOfRangeException outside 0 to 167; there are no bounds checks beyond
            // the array's own.
            get { return this._sourceThermostat[index]; }
        }

        // When the module's setup has changed, attach our code to new contained setup
        void module_SetupChanged(object sender, EventArgs e)
        {
            ((HercolaSetupDataV8)this._module.Setup.Setup).ThermostatTimeSlots.OnElementModified +=
                new GalleRex.Browsers.Devices.IndexedElementModifiedEventHandler(ThermostatTimeSlots_OnElementModified);
        }

        /// <summary>
        /// Called when time slots change
        /// </summary>
        void ThermostatTimeSlots_OnElementModified(GalleRex.Browsers.Devices.ByteArraySection section, int index)
        {
            ((HercolaThermostat)this._sourceThermostat[index].DataSource).OnNotifyPropertyChanged("TimeSlotValue");
        }
    }
}
