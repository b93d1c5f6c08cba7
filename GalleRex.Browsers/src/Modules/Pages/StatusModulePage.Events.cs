/*
 * Raises the status page's events. A change of Connected adds or removes status polling before
 * notifying listeners. Each successful status read either creates the Status byte array from the
 * first data or overwrites the existing one in place.
 */
using System;

namespace GalleRex.Browsers.Modules.Pages
{
    public partial class StatusModulePage
    {
        #region Protected Functions
        protected virtual void OnConnectedChanged()
        {
            // The poller is switched before listeners run, so a ConnectedChanged handler already
            // sees polling in its new state.
            if (Connected)
                StartPoller();
            else
                StopPoller();
            if (ConnectedChanged != null)
                ConnectedChanged(this, EventArgs.Empty);
        }

        protected virtual void OnStatusChanged()
        {
            if (StatusChanged != null)
                StatusChanged(this, EventArgs.Empty);
        }

        protected virtual void OnReadStatus(MultiDRX.DataEventArgs args)
        {
            try
            {
                if (args.IsSuccessful && args.Data != null)
                {
                    // Only the first read goes through the Status setter and so raises
                    // StatusChanged. Later reads update the existing array through SetBytes, and
                    // this method raises no StatusChanged for them.
                    if (Status == null)
                        Status = CreateStatus(args.Data);
                    else
                        Status.SetBytes(0, args.Data);
                }
            }
            catch (Exception ex)
            {
                // Polling is stopped before the modal dialog blocks. The page then gets no status
                // updates until StartPoller runs again, for example when Connected goes back to
                // true.
                StopPoller();
                Forms.ExceptionDialog dialog = new GalleRex.Browsers.Forms.ExceptionDialog(ex);
                dialog.ShowDialog(this);
            }

        }
        #endregion
    }
}
