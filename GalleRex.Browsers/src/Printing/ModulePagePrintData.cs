using System;
using System.Collections.Generic;

namespace GalleRex.Browsers.Printing
{
    /// <summary>
    /// Rappresenta un riepilogo con i dati da stampare di una pagina di sistema
    /// </summary>
    public class ModulePagePrintData
    {
        private string _pageTitle;
        /// <summary>
        /// Restituisce il titolo della pagina
        /// </summary>
        public string PageTitle
        {
            get { return _pageTitle; }
        }

        /// <summary>
        /// Insertion order matters: CompareData pairs sections by index, not by name.
        /// </summary>
        List<ModulePagePrintSection> _sections = new List<ModulePagePrintSection>();

        /// <summary>
        /// Restituisce il numero di sezioni contenute
        /// </summary>
        public int SectionCount
        {
            get { return _sections.Count; }
        }

        /// <summary>
        /// Inizializza una nuova istanza della classe con il titolo specificato
        /// </summary>
        /// <param name="pageTitle">Titolo della pagina</param>
        public ModulePagePrintData(string pageTitle)
        {
            // A null or empty title is rejected, but a title made only of spaces is accepted.
            if (pageTitle == null)
            {
                throw new ArgumentNullException("Il titolo della pagina non può essere null");
            }
            if (pageTitle == String.Empty)
            {
                throw new ArgumentException("Il titolo della pagina non può essere vuoto");
            }
            _pageTitle = pageTitle;
        }

        /// <summary>
        /// Aggiunge la sezione specificata
        /// </summary>
        /// <param name="section">Sezione da aggiungere</param>
        /// <remarks>Il metodo controlla che il nome delle sezioni sia univoco</remarks>
        public void AddSection(ModulePagePrintSection section)
        {
            if (section == null)
            {
                throw new ArgumentNullException("La sezione di stampa non può essere null");
            }
            if (section.SectionName != String.Empty) //Le sezioni senza titolo sono permesse e possono essere multiple
            { //Controlliamo infatti che non ci siano sezioni con lo stesso nome
                foreach (ModulePagePrintSection s in _sections)
                {
                    // Ordinal, case-sensitive compare, so "Zone" and "zone" may both be added.
                    if (s.SectionName == section.SectionName)
                    {
                        throw new ArgumentException("La sezione " + section.SectionName + " è già presente nei dati di stampa");
                    }
                }
            }
            _sections.Add(section);
        }

        /// <summary>
        /// Aggiunge range di sezioni
        /// </summary>
        /// <param name="sections">Array di sezioni da aggiungere</param>
        /// <remarks>Il metodo controlla che il nome delle sezioni sia univoco</remarks>
        public void AddSectionRange(ModulePagePrintSection[] sections)
        {
            // Sections are added one at a time. If one fails, the ones before it stay added.
            foreach (ModulePagePrintSection section in sections)
            {
                AddSection(section);
            }
        }

        /// <summary>
        /// Restituisce la sezione specificata dall'indice
        /// </summary>
        /// <param name="index">Indice della sezione</param>
        /// <returns>Sezione specificata</returns>
        public ModulePagePrintSection GetSection(int index)
        {
            return _sections[index];
        }

        /// <summary>
        /// Crea un istanza contenente la differenza tra due riepiloghi di stampa basandosi sulla presenza/assenza delle informazioni
        /// </summary>
        /// <param name="cmpData">Dati di stampa da confrontare</param>
        /// <param name="compareInfo">Se true confronta anche gli elementi di tipo MPPItemType.Information altrimenti no</param>
        /// <returns>Se il riepilogo di stampa del dispositivo corrisponde con quello specificato restituisce un's'instanza vuota altrimenti restituisce instanza valorizzata con i dati che differiscono</returns>
        /// <exception cref="System.ArgumentException">I riepiloghi di stampas sono incompatibili (sezioni diverse, ecc)</exception>
        public ModulePagePrintData CompareData(ModulePagePrintData cmpData, bool compareInfo)
        {
            // Only the title and section count are checked for compatibility; section names are
            // not. A null cmpData throws NullReferenceException here.
            if (PageTitle != cmpData.PageTitle
                || SectionCount != cmpData.SectionCount)
            {
                throw new ArgumentException("Le pagine confrontate non sono compatibili");
            }
            ModulePagePrintData retData = new ModulePagePrintData(PageTitle);
            for (int index = 0; index < SectionCount; index++)
            {
                ModulePagePrintSection section = GetSection(index).CompareData(cmpData.GetSection(index), compareInfo);
                // Sections with no differences are dropped, so indices in the result need not
                // match the source. A result with SectionCount 0 means the pages match.
                if (section.ItemCount > 0)
                {
                    retData.AddSection(section);
                }
            }
            return retData;
        }
    } //End ModulePagePrintData
}
