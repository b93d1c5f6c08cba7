using System.Drawing.Printing;
using System.Windows.Forms;
using GalleRex.Browsers.Printing;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// Printing matches fonts through fontconfig, which crashes when other tests match fonts at
    /// the same time: these tests run alone.
    /// </summary>
    [CollectionDefinition("Printing", DisableParallelization = true)]
    public class PrintingCollection { }

    [Collection("Printing")]
    public class BrowsersTests
    {
        static ModulePagePrintData PageData(string zoneName, int rows)
        {
            ModulePagePrintData data = new ModulePagePrintData("Zones");
            ModulePagePrintParamSection options = new ModulePagePrintParamSection("Options");
            options.AddItem("Zone name", zoneName, false);
            options.AddItem("Alarm delay", "30", false);
            data.AddSection(options);
            ModulePagePrintTableSection table = new ModulePagePrintTableSection("Zone list");
            table.AddHeader("Zone", HorizontalAlignment.Left);
            table.AddHeader("Area", HorizontalAlignment.Center);
            table.AddHeader("Description", HorizontalAlignment.Left);
            for (int i = 0; i < rows; i++)
                table.AddItem(new PrintTableItem(new[] { (i + 1).ToString(), "1", "Zone number " + (i + 1) }, false, false));
            data.AddSection(table);
            return data;
        }

        static int PrintedPages(params ModulePagePrintData[] blocks)
        {
            BrowserOnePrintDocument doc = new BrowserOnePrintDocument();
            doc.DocumentTitle = "Setup";
            doc.DataSource = blocks;
            PreviewPrintController preview = new PreviewPrintController();
            doc.PrintController = preview;
            doc.Print();
            return preview.GetPreviewPageInfo().Length;
        }

        [Fact]
        public void PrintLaysOutSectionsOverAsManyPagesAsTheyNeed()
        {
            Assert.Equal(1, PrintedPages(PageData("Door", 3)));
            int pages = PrintedPages(PageData("Door", 200));
            Assert.InRange(pages, 3, 20);
        }

        [Fact]
        public void CompareKeepsOnlyTheValuesThatDifferAndPrintsThem()
        {
            ModulePagePrintData diff = PageData("Door", 5).CompareData(PageData("Window", 5), false);
            ModulePagePrintSection options = diff.GetSection(0);
            Assert.Equal(1, options.ItemCount);
            Assert.Equal("Zone name", ((PrintParamItem)options.GetItem(0)).Name);
            Assert.Equal(1, PrintedPages(diff));
        }
    }
}
