/*
 * Keeps a bindable list of items that all share one Siren485Setup. Assigning Setup stores the
 * value, pushes it to every item already in the list, then raises SetupChanged. The constructor
 * runs that setter while the list is still empty, so at that point it only stores the value. Items
 * added later get the setup only when Setup is assigned again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GalleRex.Browsers.Devices.Bindings
{
    class Siren485SetupBinding<T> : BindingList<T>, ISiren485SetupItem
        where T : ISiren485SetupBindingItem
    {
        public Siren485SetupBinding(Device485Setup.Siren485Setup setup)
        {
            this.Setup = setup; 
        }

        private Device485Setup.Siren485Setup _data;

        public Device485Setup.Siren485Setup Setup
        {
            get { return this._data; }
            set 
            { 
                this._data = value;
                foreach (T item in Items)
                {
                    ((ISiren485SetupBindingItem)item).Setup = value;
                }
                OnSetupChanged();
            }
        }

        public event EventHandler SetupChanged;

        protected virtual void OnSetupChanged()
        {
            if (SetupChanged != null)
            {
                SetupChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Copies through a new List&lt;T&gt;, so the returned array is a snapshot that later list
        /// changes do not affect.
        /// </summary>
        public T[] ToArray()
        {
            List<T> aux = new List<T>(this);
            return aux.ToArray();
        }
    }
}
