/*
 * Event data for a database status change: a message text, whether to show a lock icon, and the
 * lock state.
 */
using System;

namespace GalleRex.BrowserOne.DatabaseSync
{
    public class CustomDbStatusEventArgs : EventArgs
    {
        public string Message { get; set; }

        public bool ShowLockIcon { get; set; }

        public bool LockStatus { get; set; }
    }
}
