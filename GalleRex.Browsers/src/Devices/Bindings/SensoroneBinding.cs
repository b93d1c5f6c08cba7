/*
 * Holds a bindable list of items that all share one SensoroneSetup. Assigning Setup stores it,
 * copies it into every item currently in the list and then raises SetupChanged so listeners can
 * react. ToArray returns a snapshot of the items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Devices.Bindings 
{
    internal class SensoroneBinding<T> : BindingList<T>, ISensoroneSetupItem where T: ISensoroneBindingItem
    {
        #region Event
        public event EventHandler SetupChanged;
        #endregion

        #region Construction
        /// <summary>
        /// The constructor goes through the Setup setter, so the initial setup is also pushed to
        /// any items and SetupChanged is raised, though no handler can be attached yet at that
        /// point.
        /// </summary>
        public SensoroneBinding(GalleRex.Browsers.Devices.Device485Setup.SensoroneSetup setup)
        {
            Setup = setup;
        }
        #endregion

        #region Property

        private SensoroneSetup _data;
        public SensoroneSetup Setup
        {
            set 
            {
                _data = value;
                // Only items already in the list receive the new setup here; this setter does
                // nothing for items added afterwards.
                foreach (T item in Items)
                {
                    ISensoroneBindingItem it = (ISensoroneBindingItem)item;
                    it.Setup = value;
                }
                OnSetupChanged();
            }
            get 
            {
                return _data;
            }
        }
        #endregion

        #region Function

        protected virtual void OnSetupChanged()
        {
            if (SetupChanged != null)
                SetupChanged(this, new EventArgs());
        }

        /// <summary>
        /// Copies the current items into a new List and then into a new array, so changing the
        /// array later does not alter this binding list.
        /// </summary>
        public T[] ToArray()
        {
            return (new List<T>(this)).ToArray();
        }
        #endregion
    }
}
