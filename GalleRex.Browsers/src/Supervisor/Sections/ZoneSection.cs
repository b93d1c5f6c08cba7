/*
 * Holds the supervisor zone table and writes it out as several INI sections. Besides the general
 * zone-name section from the base class, it builds sections listing the names of "fast" zones,
 * each enabled zone's sector list and each enabled zone's info text. Every section starts with the
 * element count, and each entry key comes from the section id plus the zone index.
 */
namespace GalleRex.Browsers.Supervisor.Sections 
{
    public class ZoneSection : DeviceSupervisorSection<ZoneItem>
    {
        const string MAXBASE_TAG_FOR_INI = "MAX BASE";

        uint _maxBase;
        /// <summary>
        /// Numero massimo di basi per questo tipo di impianto
        /// </summary>
        public uint MaxBase
        {
            get { return _maxBase; }
            protected set { _maxBase = value; }
        }

        public ZoneSection(uint elementCount, uint maxBase) : base(elementCount)
        {
            MaxBase = maxBase;
        }

        public override ZoneItem CreateElement(params object[] args)
        {
            return (new ZoneItem());
        }

        public override Devices.FileIniSection ToIniSection()
        {
            return base.ToIniSection(IniForSupervisorSection.ZoneName);
        }

        /// <summary>
        /// Writes MAX and MAX BASE first, then names only the zones flagged Fast; skipped zones
        /// leave gaps in the keys because each key uses the zone's own index i.
        /// </summary>
        public Devices.FileIniSection ToIniSectionFast()
        {
            IniForSupervisorSection section = IniForSupervisorSection.FastZoneName;
            Devices.FileIniSection res = new Devices.FileIniSection(IniForSupervisorManager.GetIniForSupervisorSectionName(section));
            res.Add(new Devices.FileIniItem(MAX_TAG_FOR_INI, ElementCount.ToString()));
            res.Add(new Devices.FileIniItem(MAXBASE_TAG_FOR_INI, MaxBase.ToString()));
            for (int i = 0; i < ElementCount; i++)
            {
                if (!this[i].Fast)
                    continue;
                res.Add(new Devices.FileIniItem(IniForSupervisorManager.GetIniForSupervisorItemName(section, (uint)i), this[i].Name));
            }
            return res;
        }

        /// <summary>
        /// Each enabled zone gets a comma-separated list of the indices of its true sectors; for
        /// example {false,true,false,true} gives "1,3". An enabled zone with no sector set is still
        /// written, with an empty value.
        /// </summary>
        public Devices.FileIniSection ToIniSectionAreaAssociation()
        {
            IniForSupervisorSection section = IniForSupervisorSection.ZoneAreaAssociation;
            Devices.FileIniSection res = new Devices.FileIniSection(IniForSupervisorManager.GetIniForSupervisorSectionName(section));
            res.Add(new Devices.FileIniItem(MAX_TAG_FOR_INI, ElementCount.ToString()));
            for (int i = 0; i < ElementCount; i++)
            {
                if (!this[i].Enabled)
                    continue;
                string value = string.Empty;
                for (int y = 0; y < this[i].Sectors.Length; y++)
                {
                    if (this[i].Sectors[y])
                    {
                        if (value.Length > 0)
                            value +=",";
                        value += y.ToString();
                    }
                }
                res.Add(new Devices.FileIniItem(IniForSupervisorManager.GetIniForSupervisorItemName(section, (uint)i), value));
            }
            return res;
        }

        /// <summary>
        /// Writes the Info text of enabled zones only; disabled zones are left out.
        /// </summary>
        public Devices.FileIniSection ToIniSectionInfo()
        {
            IniForSupervisorSection section = IniForSupervisorSection.InfoZone;
            Devices.FileIniSection res = new Devices.FileIniSection(IniForSupervisorManager.GetIniForSupervisorSectionName(section));
            res.Add(new Devices.FileIniItem(MAX_TAG_FOR_INI, ElementCount.ToString()));
            for (int i = 0; i < ElementCount; i++)
            {
                if (!this[i].Enabled)
                    continue;
                res.Add(new Devices.FileIniItem(IniForSupervisorManager.GetIniForSupervisorItemName(section, (uint)i), this[i].Info));
                
            }
            return res;
        }
    }

    public class ZoneItem : DeviceItem
    {
        string _info = string.Empty;
        public string Info { get { return _info; } set { _info = value; } }

        bool _fast = false;
        public bool Fast { get { return _fast; } set { _fast = value; } }

        /// <summary>
        /// Starts empty rather than null, so the association loop sees zero sectors for zones that
        /// were never assigned any.
        /// </summary>
        bool[] _sectors = new bool[0];
        public bool[] Sectors { get { return _sectors; } set { _sectors = value; } }

        public ZoneItem() : base()
        {
        }
    }
}
