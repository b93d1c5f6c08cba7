/*
 * Event argument types for 485-bus device events: two carry a single Device485Item, one of them
 * cancellable, and ReportEventArgs carries a report list together with the entries whose IsFailed
 * is true. ReportEventArgs works out that failed subset once, each time Devices is assigned, and
 * returns the stored result from then on.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.Browsers.Devices
{
    #region Custom EventArgs

    public class Device485EventArgs : EventArgs
    {
        #region Fields

        private Device485Item _device;

        #endregion

        #region Event Arguments Constructor

        public Device485EventArgs(Device485Item device)
        {
            Device485 = device;
        }

        #endregion

        #region Properties

        public Device485Item Device485
        {
            get
            {
                return _device;
            }

            protected set
            {
                _device = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Same payload as Device485EventArgs, but it inherits Cancel, so a handler can set it for the
    /// code that raised the event to read.
    /// </summary>
    public class Device485CancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        #region Fields

        private Device485Item _device;

        #endregion

        #region Event Arguments Constructor

        public Device485CancelEventArgs(Device485Item device)
        {
            Device485 = device;
        }

        #endregion

        #region Properties

        public Device485Item Device485
        {
            get
            {
                return _device;
            }

            protected set
            {
                _device = value;
            }
        }

        #endregion
    }

    public class ReportEventArgs : EventArgs
    {
        private List<Device485ReportItem> _items;

        private List<Device485ReportItem> _failed;

        public ReportEventArgs(Device485ReportItem[] items)
        {
            // The array is copied into a new list. A null array makes the List constructor throw
            // before the setter runs, so the setter's own null check is reached only through
            // derived classes.
            this.Devices = new List<Device485ReportItem>(items);
        }

        public List<Device485ReportItem> Devices
        {
            get { return _items; }
            protected set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("La lista dei dispositivi non può essere nulla");
                }
                _items = value;

                // _items must be assigned first because BuildFailed reads it through the Devices
                // getter. The failed list is a snapshot, so it does not reflect items added to
                // Devices later or items whose IsFailed changes later.
                _failed = BuildFailed();
            }
        }

        public List<Device485ReportItem> FailedDevices
        {
            get
            {
                return _failed;
            }
        }

        /// <summary>
        /// True when at least one entry failed; an empty report is not failed.
        /// </summary>
        public bool IsFailed
        {
            get
            {
                return FailedDevices.Count > 0;
            }
        }

        /// <summary>
        /// Rebuild the failed list based on current items
        /// </summary>
        /// <returns>An initialized list of failed device</returns>
        private List<Device485ReportItem> BuildFailed()
        {
            List<Device485ReportItem> _tmp = new List<Device485ReportItem>();

            for (int i = 0; i < this.Devices.Count; i++)
            {
                if (Devices[i].IsFailed)
                {
                    _tmp.Add(Devices[i]);
                }
            }

            return _tmp;
        }
    }
    #endregion
}
