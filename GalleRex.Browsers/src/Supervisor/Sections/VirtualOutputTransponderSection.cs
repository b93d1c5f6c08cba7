using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Supervisor.Sections
{
    /// <summary>
    /// Sezione Trasponder delle uscite virutali.
    /// </summary>
    public class VirtualOutputTransponderSection : DeviceSupervisorSection<VirtualOutputTransponderItem>
    {
        /// <summary>
        /// Inizializza una nuova sezione Trasponder delle uscite virutali.
        /// </summary>
        /// <param name="elementCount">Item count.</param>
        public VirtualOutputTransponderSection(uint elementCount)
            : base(elementCount)
        { }
        /// <summary>
        /// Crea un elemento di questa sezione.
        /// </summary>
        /// <param name="args">Parametri di inizializzazione dell'elemento.</param>
        /// <returns>Elemento di questa sezione.</returns>
        public override VirtualOutputTransponderItem CreateElement(params object[] args)
        {
           // args is ignored; every element starts from the defaults of DeviceItem.
           return new VirtualOutputTransponderItem();
        }
        /// <summary>
        /// Restituisce la sezione come sezione ini.
        /// </summary>
        /// <returns>Sezione ini.</returns>
        public override FileIniSection ToIniSection()
        {
            // The base builds the section; the VirtualOutputTransponder kind selects the ini
            // section and item names.
            return base.ToIniSection(IniForSupervisorSection.VirtualOutputTransponder);
        }
    }
    /// <summary>
    /// Item della sezione Trasponder delle uscite virutali.
    /// </summary>
    public class VirtualOutputTransponderItem : DeviceItem
    {
        /// <summary>
        /// Inizializza un nuovo item della sezione Trasponder delle uscite virutali.
        /// </summary>
        public VirtualOutputTransponderItem()
        { }
    }
}
