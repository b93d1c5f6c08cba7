/*
 * Event data carrying one integer index, which is set by the constructor and can still be changed
 * afterwards through the public setter.
 */
using System;

namespace GalleRex.Browsers.GallerexHercola
{
    public class KeypadWrapperEventArgs : EventArgs
    {
        #region Construction and initialization

        public KeypadWrapperEventArgs(Int32 index)
        {
            Index = index;
        }

        #endregion

        #region Public Proiperties

        public Int32 Index
        {
            get;
            set;
        }

        #endregion
    }
}
