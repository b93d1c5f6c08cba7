/*
 * Supervisor section holding MftItem elements, together with the item type. CreateElement ignores
 * its arguments and returns a new item. The section exports itself to ini under
 * IniForSupervisorSection.MftName.
 */
using System;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Supervisor.Sections
{
    public class MftSection : DeviceSupervisorSection<MftItem>
    {
        public MftSection(UInt32 elementCount)
            : base(elementCount)
        {
        }

        override public MftItem CreateElement(params object[] args)
        {
            return new MftItem();
        }

        override public FileIniSection ToIniSection()
        {
            return base.ToIniSection(IniForSupervisorSection.MftName);
        }
    }

    public class MftItem : DeviceItem
    {
        public MftItem()
            : base()
        { }
    }
}
