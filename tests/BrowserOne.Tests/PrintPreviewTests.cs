using System.Reflection;
using System.Windows.Forms;
using GalleRex.Browsers.Modules;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The print preview that Print > Page opens from the main form, as the program joins it.
    /// </summary>
    [Collection("Modules")]
    public class PrintPreviewTests
    {
        [Fact]
        public void ThePreviewsPrintButtonPrintsItsDocumentToThePrinter()
        {
            VoiceMenuTests.WithPanelModule((main, opened) =>
            {
                main.PrintManagement.ShowPrintPage(ModulesManager.Manager.CurrentModule.Pages[1]);
                PrintPreviewDialog preview = Assert.IsAssignableFrom<PrintPreviewDialog>(Assert.Single(opened));
                bool printed = false;
                // The job is cancelled once it starts, so no test leaves a file in the printer's folder.
                preview.Document.BeginPrint += (sender, e) => { printed = !preview.Document.PrintController.IsPreview; e.Cancel = true; };
                foreach (Control control in preview.Controls)
                {
                    ToolBar toolBar = control as ToolBar;
                    if (toolBar != null)
                        typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(toolBar, new object[] { new ToolBarButtonClickEventArgs(toolBar.Buttons[0]) });
                }
                Assert.True(printed);
            });
        }
    }
}
