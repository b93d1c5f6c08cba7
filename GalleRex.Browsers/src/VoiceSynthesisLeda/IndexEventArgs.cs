/*
 * Event data carrying one integer index, set at construction and writable afterwards.
 */
using System;

namespace GalleRex.Browsers.VoiceSynthesisLeda
{
    public class IndexEventArgs : EventArgs
    {
        public IndexEventArgs(int index)
        {
            Index = index;
        }

        public int Index
        {
            get;
            set;
        }
    }
}
