using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Supervisor.Sections
{
    /// <summary>
    /// Sezione Trasponder degli ingressi virtuali.
    /// </summary>
    public class VirtualInputTransponderSection : DeviceSupervisorSection<VirtualInputTransponderItem>
    {
        /// <summary>
        /// Inizializza una nuova sezione Trasponder degli ingressi virtuali.
        /// </summary>
        /// <param name="elementCount">Item count.</param>
        public VirtualInputTransponderSection(uint elementCount)
            : base(elementCount)
        { }
        /// <summary>
        /// Crea un elemento di questa sezione.
        /// </summary>
        /// <param name="args">Parametri di inizializzazione dell'elemento.</param>
        /// <returns>Elemento di questa sezione.</returns>
        public override VirtualInputTransponderItem CreateElement(params object[] args)
        {
            return new VirtualInputTransponderItem();
        }
        /// <summary>
        /// Restituisce la sezione come sezione ini.
        /// </summary>
        /// <returns>Sezione ini.</returns>
        public override FileIniSection ToIniSection()
        {
            return base.ToIniSection(IniForSupervisorSection.VirtualInputTransponder);
        }
    }
    /// <summary>
    /// Item della sezione Trasponder degli ingressi virtuali.
    /// </summary>
    public class VirtualInputTransponderItem : DeviceItem
    {
        /// <summary>
        /// Inizializza un nuovo item della sezione Trasponder degli ingressi virtuali.
        /// </summary>
        public VirtualInputTransponderItem()
        { }
    }
}
