using System;

namespace GalleRex.Browsers.Modules.Pages
{
    /// <summary>
    /// Descrive il reset di un'uscita Power485
    /// </summary>
    public class Power485ResetOutEventArgs : EventArgs
    {
        /// <summary>
        /// Descrive il reset di un'uscita Power485
        /// </summary>
        /// <param name="output">Numero di uscita resettata</param>
        public Power485ResetOutEventArgs(byte output)
        {
            // The output number is stored as given, with no range check. After construction, only
            // derived classes can change it.
            Output = output;
        }

        /// <summary>
        /// Restituisce il numero di uscita resettata
        /// </summary>
        public byte Output { get; protected set; }
    }
}
