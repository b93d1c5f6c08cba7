// Stand-in for the CoolPrintPreview library (not served by any registry): the print preview dialog
// that PrintManagement opens, on WinForms' own PrintPreviewDialog. Only the members the program
// calls (Document, bounds, ShowDialog) are used, and the base class provides them.
using System.Drawing;
using System.Windows.Forms;

namespace CoolPrintPreview
{
    public class CoolPrintPreviewDialog : PrintPreviewDialog
    {
        public CoolPrintPreviewDialog()
        {
            MinimumSize = new Size(400, 300);
            ShowIcon = false;
        }
    }
}
