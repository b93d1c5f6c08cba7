/*
 * Holds the supervisor section of virtual Nirva devices: it creates plain VirtualNirvaItem
 * elements and serializes them under the VirtualNirva INI section id.
 */
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Supervisor.Sections 
{
    /// <summary>
    /// Nirva virtuali (gestite lato centrale, tramite il programmatore radio
    /// </summary>
    public class VirtualNirvaSection : DeviceSupervisorSection<VirtualNirvaItem>
    {
        public VirtualNirvaSection(uint elementCount) : base(elementCount)
        {
        }

        /// <summary>
        /// Ignores args; each element starts as a default item.
        /// </summary>
        public override VirtualNirvaItem CreateElement(params object[] args)
        {
            return (new VirtualNirvaItem());
        }

        public override FileIniSection ToIniSection()
        {
            return base.ToIniSection(IniForSupervisorSection.VirtualNirva);
        }
    }

    public class VirtualNirvaItem : DeviceItem
    {
        public VirtualNirvaItem()
            : base()
        {
        }
    }
}
