/*
 * Lays out each parameter as one row, with the name in the regular font on the left half and the
 * value in bold on the right half. The row height is the taller of the two wrapped texts, but
 * never less than TextSpacing. The base manager uses that height to decide whether the row fits,
 * then passes bounds of that height to DrawElement. Derived managers override GetValueText to
 * change the value text.
 */
using System;
using System.Drawing;

namespace GalleRex.Browsers.Printing
{
    /// <summary>
    /// Prints a parameter section one parameter per line: the name in the left half of the page,
    /// the value in bold in the right half. Long names and values wrap inside their half.
    /// </summary>
    public class ParamSectionPrintManager : SectionPrintManager
    {
        public ParamSectionPrintManager(ModulePagePrintParamSection ps, PagePrintInfo pi)
            : base(ps, pi)
        {
        }

        protected virtual string GetValueText(PrintParamItem item)
        {
            // A null value becomes empty, so measuring and drawing never receive null.
            return item.Value ?? String.Empty;
        }

        private SizeF HalfArea
        {
            // Width limits wrapping to one half; full page height lets tall text measure fully.
            get { return new SizeF(printInfo.PrintingBounds.Width / 2f, printInfo.PrintingBounds.Height); }
        }

        protected override float GetNextElementRequiredSpace()
        {
            PrintParamItem item = (PrintParamItem)printSection.GetItem(elementIndex);
            float nameHeight = printInfo.Graphics.MeasureString(item.Name, printInfo.TextFont, HalfArea, textFormat).Height;
            float valueHeight = printInfo.Graphics.MeasureString(GetValueText(item), printInfo.BoldFont, HalfArea, textFormat).Height;
            // Example: name 14, value 28, TextSpacing 16 gives Max(16, Max(14, 28)) = 28.
            return Math.Max(printInfo.TextSpacing, Math.Max(nameHeight, valueHeight));
        }

        protected override void DrawElement(PrintItem item, RectangleF bounds)
        {
            PrintParamItem param = (PrintParamItem)item;
            // The base bounds span the full printing width, so each half matches HalfArea and
            // drawn text wraps as measured.
            RectangleF nameBounds = new RectangleF(bounds.Left, bounds.Top, bounds.Width / 2f, bounds.Height);
            RectangleF valueBounds = new RectangleF(bounds.Left + bounds.Width / 2f, bounds.Top, bounds.Width / 2f, bounds.Height);
            printInfo.Graphics.DrawString(param.Name, printInfo.TextFont, Brushes.Black, nameBounds, textFormat);
            printInfo.Graphics.DrawString(GetValueText(param), printInfo.BoldFont, Brushes.Black, valueBounds, textFormat);
        }
    }
}
