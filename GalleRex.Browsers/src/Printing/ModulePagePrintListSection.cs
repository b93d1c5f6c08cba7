/*
 * Print section whose entries are named lists of strings; each name may appear only once, and the
 * section is printed by a ListSectionPrintManager.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.Browsers.Printing
{
    public class ModulePagePrintListSection : ModulePagePrintParamSection
    {
        public ModulePagePrintListSection(string sectionName)
            : base(sectionName)
        {
        }

        protected void AddItem(PrintParamItem item)
        {
            // A name already in the list throws ArgumentException, so each name is unique within
            // the section.
            foreach (PrintParamItem i in itemList)
            {
                if (i.Name == item.Name)
                    throw new ArgumentException("Il parametro " + i.Name + " è già presente nella lista");
            }
            itemList.Add(item);
        }

        public void AddItem(string name, string value, bool additionalInfo)
        {
            if (name == null || value == null)
                throw new ArgumentNullException("Nome e valore del parametro non possono essere null");

            // The single value is wrapped in a one-element list.
            List<string> values = new List<string>();
            values.Add(value);
            AddItem(new PrintListItem(name, values));
        }

        public void AddItem(string name, bool additionalInfo)
        {
            if (name == null)
                throw new ArgumentNullException("Il nome del parametro non può essere null");

            // The item gets a null values list, not an empty one.
            AddItem(new PrintListItem(name, null));
        }

        public void AddItem(string name, List<string> values)
        {
            if (name == null)
                throw new ArgumentNullException("Il nome del parametro non può essere null");

            AddItem(new PrintListItem(name, values));
        }

        public override SectionPrintManager CreatePrintManager(PagePrintInfo info, bool easyReading)
        {
            // The manager receives this section and the page info.
            return new ListSectionPrintManager(this, info);
        }
    }
}
