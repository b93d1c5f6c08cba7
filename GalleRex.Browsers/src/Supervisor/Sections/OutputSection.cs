using System;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Supervisor.Sections
{
    /// <summary>
    /// Sezione descrittiva delle uscite.
    /// </summary>
    public class OutputSection : DeviceSupervisorSection<OutputItem>
    {
        /// <summary>
        /// Inizializza una nuova sezione descrttiva delle uscite.
        /// </summary>
        /// <param name="elementCount">Numero di elementi di cui è composta la sezione.</param>
        public OutputSection(uint elementCount)
            : base(elementCount)
        { }
        /// <summary>
        /// Crea un elemento di questa sezione.
        /// </summary>
        /// <param name="args">Parametri di inizializzazione dell'elemento.</param>
        /// <returns>Elemento di questa sezione.</returns>
        public override OutputItem CreateElement(params object[] args)
        {
            // args is ignored; every output starts from the defaults of DeviceItem.
            return new OutputItem();
        }
        /// <summary>
        /// Convert to ini section.
        /// </summary>
        /// <returns>Ini section.</returns>
        public override FileIniSection ToIniSection()
        {
            // The base builds the section; the OutName kind selects the ini section and item
            // names.
            return base.ToIniSection(IniForSupervisorSection.OutName);
        }
    }
    /// <summary>
    /// Item della sezione descrittiva delle uscite.
    /// </summary>
    public class OutputItem : DeviceItem
    {
        /// <summary>
        /// Inizializza un nuovo item della sezione descrttiva delle uscite.
        /// </summary>
        public OutputItem()
        { }
    }
}
