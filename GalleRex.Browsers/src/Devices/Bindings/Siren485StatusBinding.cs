/*
 * Keeps a bindable list of items that all share one Siren485Status. Assigning Status stores the
 * value, assigns it to every item currently in the list, and raises StatusChanged. The constructor
 * runs this on an empty list, so it only stores the value. OnStatusChanged is public, so callers
 * can raise the event without replacing Status.
 */
using System;
using System.ComponentModel;

namespace GalleRex.Browsers.Devices.Bindings
{
    public class Siren485StatusBinding<T> : BindingList<T>, ISiren485StatusItem
        where T : ISiren485StatusBindingItem
    {
        public Siren485StatusBinding(Device485Status.Siren485Status status)
        {
            this.Status = status; 
        }

        private Device485Status.Siren485Status _status;

        public Device485Status.Siren485Status Status
        {
            get { return this._status; }
            set 
            { 
                this._status = value;
                foreach (T item in Items)
                {
                    ((ISiren485StatusBindingItem)item).Status = value;
                }
                OnStatusChanged();
            }
        }

        public event EventHandler StatusChanged;

        public virtual void OnStatusChanged()
        {
            if (StatusChanged != null)
            {
                StatusChanged(this, new EventArgs());
            }
        }
    }
}
