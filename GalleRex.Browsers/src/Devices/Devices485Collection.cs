/*
 * Holds an ordered list of device items, each pairing a Device485 with a setup object that
 * CreateSetup builds from raw bytes according to the device's product name. Items enter through
 * Add, which subscribes the collection to the setup's undo-step and modified notifications and
 * raises ItemAdded; Remove drops both subscriptions and raises ItemRemoved. Those notifications
 * are passed on as the collection's own OnCreateUndoStep and IsModifiedChanged events, and
 * IsModified reads or writes the flag across all setups. Outside code sees the list only through a
 * read-only wrapper, so every change goes through Add and Remove.
 */
using System;
using System.Collections.Generic;
using MultiDRX.Devices485;
using GalleRex.Undo;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Devices
{
    public class Devices485Collection : IUndoable, IEditable
    {
        /// <summary>
        /// Backing list; its insertion order is the order seen through Devices, the indexer and
        /// IndexOf.
        /// </summary>
        List<Device485Item> _devices = new List<Device485Item>();

        public event EventHandler IsModifiedChanged;
        public event EventHandler<Devices485ItemEventArgs> ItemAdded;
        public event EventHandler<Devices485ItemEventArgs> ItemRemoved;

        public IList<Device485Item> Devices
        {
            get
            {
                // A read-only wrapper over the live list: callers see later additions but cannot
                // add or remove through it, which keeps the event subscriptions in step with the
                // list contents.
                return _devices.AsReadOnly();
            }
        }

        /// <summary>
        /// Builds a fresh collection by re-creating each device from its product name and address
        /// and passing its setup Data back through Add, so every setup is built again by
        /// CreateSetup. Subscribers to this collection's events are not carried over. The
        /// two-argument Add is used, so IsPresent is left at whatever a new Device485Item starts
        /// with.
        /// </summary>
        public Devices485Collection Clone()
        {
            Devices485Collection ncoll = new Devices485Collection();
            foreach (Device485Item di in Devices)
            {
                ncoll.Add(MultiDRX.Devices485.Device485.CreateDevice(di.Device.ProductName, di.Device.Address), di.Setup.Data);
            }
            return ncoll;
        }

        /// <summary>
        /// Creates the setup object.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="data">The setup data.</param>
        protected virtual ByteArray CreateSetup(Device485 device, byte[] data)
        {
            // Matches the exact, case-sensitive product name; "River" and any unknown name fall
            // through to a plain ByteArray, so an unknown product never throws here.
            switch (device.ProductName)
            {
                case "RiverFastPlus":
                    return new Device485Setup.River8FastSetup(data);

                case "RiverRF":
                    return new Device485Setup.River8RFSetup(data);

                case "RiverMini4":
                    return new Device485Setup.River4FastSetup(data);

                case "RiverMini2":
                    return new Device485Setup.River2FastSetup(data);

                case "Tres":
                    return new Device485Setup.SensoroneSetup(data);

                case "RiverTH":
                    return new Device485Setup.RiverTHSetup(data);

                case "Leda485":
                    // For these three products the device address is also written into the setup's
                    // Address element. In an unchecked context the byte cast keeps only the low
                    // eight bits, so address 260 would be stored as 4.
                    return new Device485Setup.Siren485Setup(data) { Address = { Value = (byte)device.Address } };

                case "PowerSupply485":
                    return new Device485Setup.Power485Setup(data) { Address = { Value = (byte)device.Address } };
                    
                case "Nebula":
                    return new Device485Setup.NebulaSetup(data) { Address = { Value = (byte)device.Address } };

                case "River":
                default:
                    return new ByteArray(data);
            }
        }

        public virtual void Add(Device485 device, byte[] setup)
        {
            Add(new Device485Item(device, CreateSetup(device, setup)));
        }

        public virtual void Add(Device485 device, byte[] setup, DevicePresence isPresent)
        {
            Device485Item item = new Device485Item(device, CreateSetup(device, setup));
            item.IsPresent = isPresent;
            Add(item);
        }

        /// <summary>
        /// Nothing prevents adding the same item twice; it would then be subscribed twice and its
        /// notifications forwarded twice.
        /// </summary>
        protected virtual void Add(Device485Item device)
        {
            _devices.Add(device);
            // The handlers are attached before ItemAdded is raised, so a handler that edits the
            // new setup already has its undo steps and modified changes forwarded.
            device.Setup.OnCreateUndoStep += new CreateUndoStep(Setup_OnCreateUndoStep);
            device.Setup.IsModifiedChanged += new EventHandler(Setup_IsModifiedChanged);
            OnItemAdded(device);
        }

        protected virtual void Remove(Device485Item device)
        {
            // Removing a freshly built delegate works because delegates compare equal by target
            // and method. Unsubscribing first means a removed setup no longer reaches this
            // collection's events.
            device.Setup.OnCreateUndoStep -= new CreateUndoStep(Setup_OnCreateUndoStep);
            device.Setup.IsModifiedChanged -= new EventHandler(Setup_IsModifiedChanged);
            _devices.Remove(device);
            OnItemRemoved(device);
        }

        public Device485Item this[int index]
        {
            get { return Devices[index]; }
        }

        public int Count
        {
            get { return Devices.Count; }
        }

        /// <summary>
        /// Returns the index of the item.
        /// </summary>
        /// <param name="item">The item.</param>
        public int IndexOf(Device485Item item)
        {
            return _devices.IndexOf(item);
        }

        /// <summary>
        /// Gets the device.
        /// </summary>
        /// <param name="productName">Name of the product.</param>
        /// <param name="address">The address.</param>
        public Device485Item GetDevice(string productName, uint address)
        {
            // Returns the first item whose CheckDevice accepts the name and address, or null when
            // none does.
            foreach (Device485Item di in Devices)
            {
                if (di.CheckDevice(productName, address)) return di;
            }
            return null;
        }




        #region IUndoable Members

        void Setup_OnCreateUndoStep(IUndoAction action)
        {
            // With no subscriber the undo action is dropped; otherwise it is passed on unchanged.
            if (OnCreateUndoStep != null)
            {
                OnCreateUndoStep(action);
            }
        }

        void Setup_IsModifiedChanged(object sender, EventArgs e)
        {
            OnIsModifiedChanged();
        }


        public event CreateUndoStep OnCreateUndoStep;

        #endregion

        #region IEditable Membri di

        /// <summary>
        /// Gets a value indicating whether this instance is modified.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is modified; otherwise, <c>false</c>.
        /// </value>
        public bool IsModified
        {
            // True as soon as any setup reports a change; an empty collection always reads false.
            get
            {
                foreach (Device485Item di in Devices)
                {
                    if (di.Setup.IsModified) return true;
                }
                return false;
            }
            set
            {
                // Pushes the same flag to every setup; for example, setting false clears them all
                // at once.
                foreach (Device485Item di in Devices)
                {
                    di.Setup.IsModified = value;
                }
            }
        }

        /// <summary>
        /// Called when [is modified changed].
        /// </summary>
        protected virtual void OnIsModifiedChanged()
        {
            if (IsModifiedChanged != null)
            {
                IsModifiedChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        public Device485Item FindItem(Device485 device)
        {
            foreach (Device485Item di in Devices)
            {
                // Compares each item's Device with the argument using ==, unlike GetDevice, which
                // matches by product name and address.
                if (di.Device == device) return di;
            }
            return null;
        }

        protected virtual void OnItemAdded(Device485Item item)
        {
            if (ItemAdded != null)
            {
                ItemAdded(this, new Devices485ItemEventArgs(item));
            }
        }

        protected virtual void OnItemRemoved(Device485Item item)
        {
            if (ItemRemoved != null)
            {
                ItemRemoved(this, new Devices485ItemEventArgs(item));
            }
        }
    }

    /// <summary>
    /// Event data naming the item that was added or removed; the setter is protected, so only the
    /// constructor or a subclass can change Item.
    /// </summary>
    public class Devices485ItemEventArgs : EventArgs
    {
        private Device485Item _item;

        public Devices485ItemEventArgs(Device485Item item)
        {
            Item = item;
        }

        public Device485Item Item
        {
            get { return _item; }
            protected set { _item = value; }
        }
    }
}
