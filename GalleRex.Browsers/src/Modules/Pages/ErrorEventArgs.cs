using System;

namespace GalleRex.Browsers.Modules.Pages
{
    /// <summary>
    /// Error reported by a device page, with its message.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
