/*
 * Builds the access-control INI section for Id-Teck devices, writing the family, the element
 * count, and the names and timers of enabled elements. For iCon100 each element maps to its own
 * 0-based item name and a "TIMERi" key. For the other family, elements are paired as two doors per
 * unit: element i belongs to unit i/2 and door i%2, only even elements write a name, and every
 * enabled element writes a "TIMERnportad" key.
 */
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Supervisor.Sections
{
    public class IdTeckSection : DeviceSupervisorSection<IdTeckItem>
    {
        #region Constructor

        public IdTeckSection(uint elementCount) : base(elementCount) { }

        #endregion

        #region Supervisor

        public override IdTeckItem CreateElement(params object[] args)
        {
            return new IdTeckItem();
        }

        public override FileIniSection ToIniSection()
        {
            var section = IniForSupervisorSection.AccessControl;
            FileIniSection res = new FileIniSection(IniForSupervisorManager.GetIniForSupervisorSectionName(section));
            // Any family other than iCon100 is written as "ITDC".
            res.Add(new FileIniItem("Famiglia", Family == IdTeckFamily.iCon100 ? "ICON100" : "ITDC"));
            res.Add(new FileIniItem(IdTeckSection.MAX_TAG_FOR_INI, ElementCount.ToString()));
            if (Family == IdTeckFamily.iCon100)
            {
                for (int i = 0; i < ElementCount; ++i)
                    if (this[i].Enabled)
                        res.Add(new FileIniItem(IniForSupervisorManager.GetIniForSupervisorItemName0Based(section, (uint)i), this[i].Name));

                for (int i = 0; i < ElementCount; ++i)
                    if (this[i].Enabled)
                        res.Add(new FileIniItem("TIMER" + i.ToString(), this[i].Timer.ToString()));
            }
            else
            {
                // Only door 0 of each pair contributes the unit name, so a unit whose element for
                // door 0 is disabled gets no name entry even if door 1 is enabled.
                for (int i = 0; i < ElementCount; ++i)
                    if ((this[i].Enabled) && (i % 2) == 0)
                        res.Add(new FileIniItem(IniForSupervisorManager.GetIniForSupervisorItemName0Based(section, (uint)(i / 2)), this[i].Name));

                for (int i = 0; i < ElementCount; ++i)
                    if (this[i].Enabled)
                        res.Add(new FileIniItem("TIMER" + (i / 2).ToString() + "porta" + (i % 2).ToString(), this[i].Timer.ToString()));
            }
            return res;
        }
        #endregion

        #region Properties
        private IdTeckFamily _family;
        public IdTeckFamily Family { get { return _family; } set { _family = value; } }
        #endregion

    }

    /// <summary>
    /// Id-Teck items
    /// </summary>
    public class IdTeckItem : DeviceItem
    {
        #region Properties
        private byte _timer;
        public byte Timer
        {
            get { return _timer; }
            set { _timer = value; }
        }
        #endregion
    }
}
