// Stand-in for the CoolPrintPreview library (not served by any registry): the print preview dialog
// that PrintManagement opens, on WinForms' own PrintPreviewDialog. Only the members the program
// calls (Document, bounds, ShowDialog) are used, and the base class provides them. Its print button
// prints the document, as the library's does: .NET's dialog (a ToolStrip) does so itself, while
// Mono's keeps its buttons in a ToolBar whose print button, the first, prints nothing (and its
// preview leaves its own print controller on the document).
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace CoolPrintPreview
{
    public class CoolPrintPreviewDialog : PrintPreviewDialog
    {
        public CoolPrintPreviewDialog()
        {
            MinimumSize = new Size(400, 300);
            ShowIcon = false;
            foreach (Control control in Controls)
            {
                ToolBar toolBar = control as ToolBar;
                if (toolBar != null)
                {
                    toolBar.ButtonClick += toolBar_ButtonClick;
                }
            }
        }

        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button == ((ToolBar)sender).Buttons[0] && Document != null)
            {
                Document.PrintController = new StandardPrintController();
                Document.Print();
            }
        }
    }
}
