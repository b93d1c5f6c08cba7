/*
 * Holds a list of status binding items that share one setup and one status. Assigning Setup or
 * Status writes the value into each item already in the list, then raises SetupChanged or
 * StatusChanged. The constructor assigns Setup before Status.
 */
namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    using System;
    using System.ComponentModel;

    public class HercolaStatusBinding<T> : BindingList<T>, IHercolaStatusItem where T: IHercolaStatusBindingItem
    {
        // Events
        public event EventHandler SetupChanged;
        public event EventHandler StatusChanged;

        // Fields
        private HercolaSetupV8 _setup;
        private HercolaStatus _status;

        // Methods
        public HercolaStatusBinding(HercolaSetupV8 setup, HercolaStatus status)
        {
            this.Setup = setup;
            this.Status = status;
        }

        protected virtual void OnSetupChanged()
        {
            // With no handler attached, nothing is raised.
            if (this.SetupChanged != null)
            {
                this.SetupChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Being public, this lets other code raise StatusChanged without assigning Status again.
        /// </summary>
        public virtual void OnStatusChanged()
        {
            if (this.StatusChanged != null)
            {
                this.StatusChanged(this, new EventArgs());
            }
        }

        // Properties
        public HercolaSetupV8 Setup
        {
            get
            {
                return this._setup;
            }
            set
            {
                this._setup = value;
                // Each item gets the new setup before the event fires, so handlers see the items
                // already updated.
                foreach (T local in base.Items)
                {
                    IHercolaStatusBindingItem item = (IHercolaStatusBindingItem)local;
                    item.Setup = value;
                }
                this.OnSetupChanged();
            }
        }

        public HercolaSetupDataV8 SetupData
        {
            get
            {
                // Throws InvalidCastException when the setup's data is not a HercolaSetupDataV8.
                return (HercolaSetupDataV8)this.Setup.Setup;
            }
        }

        public HercolaStatus Status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
                foreach (T local in base.Items)
                {
                    IHercolaStatusBindingItem item = (IHercolaStatusBindingItem)local;
                    item.Status = value;
                }
                this.OnStatusChanged();
            }
        }
    }
}
