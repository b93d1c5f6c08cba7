/*
 * Has the same shape as the Mft section: SirenSection creates a new SirenItem per element,
 * ignoring the arguments, and exports itself under IniForSupervisorSection.SirenName.
 */
using System;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Supervisor.Sections
{
    public class SirenSection : DeviceSupervisorSection<SirenItem>
    {
        public SirenSection(UInt32 elementCount) : base (elementCount) { }

        override public SirenItem CreateElement(params object[] args)
        {
            return new SirenItem();
        }

        override public FileIniSection ToIniSection()
        {
            return base.ToIniSection(IniForSupervisorSection.SirenName);
        }
    }

    public class SirenItem : DeviceItem
    {
        public SirenItem() : base()
        { }
    }
}
