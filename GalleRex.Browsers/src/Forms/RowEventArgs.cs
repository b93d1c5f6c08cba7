/*
 * Event data carrying the index of the row concerned.
 */
namespace GalleRex.Browsers.Forms
{
    public class RowEventArgs : System.EventArgs
    {
        public RowEventArgs(int row)
        {
            RowIndex = row;
        }

        public int RowIndex
        {
            get;
            set;
        }
    }
}
