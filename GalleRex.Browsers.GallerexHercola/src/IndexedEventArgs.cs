/*
 * Event arguments carrying a single integer index, which stays writable after construction.
 */
using System;

namespace GalleRex.Browsers.GallerexHercola
{
    public class IndexedEventArgs : EventArgs
    {
        public IndexedEventArgs(int index)
        {
            Index = index;
        }
        public int Index { get; set; }
    }
}
