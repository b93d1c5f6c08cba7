/*
 * Event data carrying a stored history record and an index, both fixed at construction.
 */
using System;

namespace GalleRex.Browsers.PlantManagement
{
    public class DeviceHistoryEventArgs : EventArgs
    {
        private DatabaseDeviceHistory _deviceHistory;
        private int _index;
        
        public DeviceHistoryEventArgs(DatabaseDeviceHistory deviceHistory, int index)
        {
            _deviceHistory = deviceHistory;
            _index = index;
        }

        public DatabaseDeviceHistory DeviceHistory
        {
            get
            {
                return _deviceHistory;
            }
        }

        public int Index
        {
            get { return _index; }
        }
    }
}
