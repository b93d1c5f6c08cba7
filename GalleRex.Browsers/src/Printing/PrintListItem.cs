/*
 * Print parameter whose value is a list of strings; the base value is always empty.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GalleRex.Browsers.Printing
{
    public class PrintListItem : PrintParamItem
    {
        protected List<string> valuesList;

        public PrintListItem(string name, List<string> values)
            : base(name, string.Empty)
        {
            valuesList = values;
        }

        public List<string> Values
        {
            get
            {
                return valuesList;
            }
        }

        /// <summary>
        /// Writes the name, a colon and "\n", then each value on its own line; for example "A" with
        /// ["x", "y"] gives "A:\nx" and "y", each followed by a line break.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            
            result.Append(Name);
            result.Append(":");
            result.Append("\n");

            for (int i = 0; i < Values.Count; ++i)
                result.AppendLine(Values[i]);

            return result.ToString();
        }

        public override bool CompareData(PrintItem cmpItem, bool compareInfo)
        {
            if (cmpItem == null)
                throw new ArgumentNullException("L'elemento di stampa da confrontare non può essere null");

            // Items of different runtime types cannot be compared and throw.
            if (GetType() != cmpItem.GetType())
                throw new ArgumentException("Gli elementi confrontati non sono compatibili");

            PrintListItem compare = (PrintListItem)cmpItem;
            bool result = true;

            // Compares count, name and each value in order when compareInfo is set or the
            // inherited addInfo flag is off; otherwise returns true without comparing.
            if (compareInfo || !addInfo)
            {
                if (Values.Count != compare.Values.Count)
                    return false;

                result &= Name == compare.Name;
                for (int i = 0; i < Values.Count; ++i)
                    result &= Values[i] == compare.Values[i];
            }

            return result;
        }
    }
}
