using System;

namespace GalleRex.Browsers.Printing
{
    /// <summary>
    /// Prints a list section like a parameter section, each item's values one under the other in
    /// the value half.
    /// </summary>
    public class ListSectionPrintManager : ParamSectionPrintManager
    {
        public ListSectionPrintManager(ModulePagePrintListSection ps, PagePrintInfo pi)
            : base(ps, pi)
        {
        }

        protected override string GetValueText(PrintParamItem item)
        {
            PrintListItem listItem = item as PrintListItem;
            if (listItem == null || listItem.Values == null)
            {
                return base.GetValueText(item);
            }
            return String.Join(Environment.NewLine, listItem.Values.ToArray());
        }
    }
}
