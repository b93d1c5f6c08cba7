using System;
using System.Collections.ObjectModel;

namespace GalleRex.BrowserOne.Updater
{
    /// <summary>
    /// A list that raises ItemAdded, with the added item as sender, for every item that Add or
    /// Insert puts in it.
    /// </summary>
    public class ListWithEvents<T> : Collection<T>
    {
        public event EventHandler ItemAdded;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (ItemAdded != null)
            {
                ItemAdded(item, EventArgs.Empty);
            }
        }
    }
}
