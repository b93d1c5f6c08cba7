using System;
using System.Drawing;

namespace GalleRex.Browsers.Printing
{
    /// <summary>
    /// Prints one section of a page: its title, then one element per PrintNextElement call, each
    /// element being the text of a print item. Derived managers lay out parameters, lists and
    /// tables. The print info changes with every page, so BrowserOnePrintDocument attaches the
    /// current page's info before printing and detaches it at the end of the page.
    /// </summary>
    public class SectionPrintManager
    {
        protected ModulePagePrintSection printSection;
        protected PagePrintInfo printInfo;

        /// <summary>
        /// Index of the next item to print.
        /// </summary>
        protected int elementIndex;

        private bool headerPrinted;
        private bool newPage = true;
        private int lastPageIndex = -1;

        protected StringFormat textFormat;

        public SectionPrintManager(ModulePagePrintSection ps, PagePrintInfo pi)
        {
            if (ps == null || pi == null)
            {
                throw new ArgumentNullException("La sezione e le informazioni di stampa non possono essere null");
            }

            printSection = ps;
            printInfo = pi;

            textFormat = new StringFormat();
            textFormat.FormatFlags = StringFormatFlags.NoClip;
            textFormat.Trimming = StringTrimming.EllipsisCharacter;
        }

        public PagePrintInfo PrintInfo
        {
            get { return printInfo; }
        }

        public bool HeaderPrinted
        {
            get { return headerPrinted; }
        }

        /// <summary>
        /// True when the element being printed is the first of this section on its page.
        /// Updated by ManagePageIndex.
        /// </summary>
        protected bool NewPage
        {
            get { return newPage; }
        }

        public void AttachPrintInfo(PagePrintInfo pi)
        {
            if (pi == null)
            {
                throw new ArgumentNullException("Le informazioni di stampa non possono essere null");
            }
            printInfo = pi;
        }

        public void DetachPrintInfo()
        {
            printInfo = null;
        }

        /// <summary>
        /// Called before each element: notes whether the page changed since the last element.
        /// </summary>
        protected void ManagePageIndex()
        {
            newPage = printInfo.PageIndex != lastPageIndex;
            lastPageIndex = printInfo.PageIndex;
        }

        public bool CheckRemainingPageSpace(float space)
        {
            return printInfo.CheckRemainingPageSpace(space);
        }

        public void MarkPageAsCompleted()
        {
            printInfo.MarkPageAsCompleted();
        }

        /// <summary>
        /// The section title line with half a base spacing under it. An untitled section takes no
        /// space.
        /// </summary>
        public float GetHeaderRequiredSpace()
        {
            if (printSection.SectionName == String.Empty)
            {
                return 0f;
            }
            return printInfo.SectionSpacing + printInfo.BaseSpacing / 2f;
        }

        public void PrintHeader()
        {
            float space = GetHeaderRequiredSpace();
            if (space > 0f)
            {
                RectangleF rect = new RectangleF(printInfo.PrintingBounds.Left,
                                                 printInfo.PrintingBounds.Top + printInfo.VerticalPos,
                                                 printInfo.PrintingBounds.Width, printInfo.SectionSpacing);
                printInfo.Graphics.DrawString(printSection.SectionName, printInfo.SectionFont, Brushes.Black, rect, textFormat);
                printInfo.IcreaseVerticalPos(space);
            }
            headerPrinted = true;
        }

        public virtual bool PrintFinished()
        {
            return elementIndex >= printSection.ItemCount;
        }

        /// <summary>
        /// Prints the next element if it fits in the rest of the page, else marks the page as
        /// completed so that the element goes on the next one. An element taller than a whole page
        /// is printed cut at the bottom of an empty page.
        /// </summary>
        public virtual void PrintNextElement()
        {
            ManagePageIndex();

            if (PrintFinished())
            {
                throw new ApplicationException("La sezione non contiene ulteriori elementi da stampare");
            }

            float space = GetNextElementRequiredSpace();
            bool emptyPage = printInfo.VerticalPos <= 0f;
            if (printInfo.CheckRemainingPageSpace(space) || emptyPage)
            {
                space = Math.Min(space, printInfo.PrintingBounds.Height - printInfo.VerticalPos);
                RectangleF bounds = new RectangleF(printInfo.PrintingBounds.Left,
                                                   printInfo.PrintingBounds.Top + printInfo.VerticalPos,
                                                   printInfo.PrintingBounds.Width, space);
                PrintItem item = printSection.GetItem(elementIndex);
                if (item.Highlighted)
                {
                    printInfo.Graphics.FillRectangle(Brushes.Orange, bounds);
                }
                DrawElement(item, bounds);
                printInfo.IcreaseVerticalPos(space);
                elementIndex++;
            }
            else
            {
                printInfo.MarkPageAsCompleted();
            }
        }

        protected virtual float GetNextElementRequiredSpace()
        {
            PrintItem item = printSection.GetItem(elementIndex);
            SizeF area = new SizeF(printInfo.PrintingBounds.Width, printInfo.PrintingBounds.Height);
            return Math.Max(printInfo.TextSpacing,
                            printInfo.Graphics.MeasureString(item.ToString(), printInfo.TextFont, area, textFormat).Height);
        }

        protected virtual void DrawElement(PrintItem item, RectangleF bounds)
        {
            printInfo.Graphics.DrawString(item.ToString(), printInfo.TextFont, Brushes.Black, bounds, textFormat);
        }
    }
}
