/*
 * Exposes each area of a HercolaSetupV8 as a bindable HercolaArea and gathers them in a fixed-size
 * AreaList. Each item reads and writes the setup's arrays in place at its own index. Sector names
 * live in one flat array, split into blocks of SectorPerAreaValue names per area. An item can hold
 * a twin built over the default setup, which is used only to check or restore the base operation
 * mode values. AreaList subscribes to the setup's modification events and refreshes every item
 * when they fire. It also raises SectorPerAreaChanged when a new setup is set or the
 * sectors-per-area section changes.
 */
using System;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Modules;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// Un'area: nome, tempo d'uscita, opzioni di visualizzazione e nomi dei suoi settori
    /// </summary>
    internal class HercolaArea : HercolaBindingItem
    {
        /// <summary>
        /// Twin item over the default setup at the same index. It is null when no default data was
        /// given, and it is built with a null default itself, so the nesting stops at one level.
        /// </summary>
        private HercolaArea _default;

        public HercolaArea(HercolaSetupV8 data, HercolaSetupV8 defaultData, int index)
            : base(data, index)
        {
            if (defaultData != null)
            {
                _default = new HercolaArea(defaultData, null, index);
            }
        }

        public string Name
        {
            // Values are not cached in the item: every get and set goes to the current setup, so a
            // new setup shows at once.
            get { return SetupData.AreaName[Index].Value; }
            set { SetupData.AreaName[Index].Value = value; }
        }

        public byte AreaOutTime
        {
            get { return SetupData.AreaOutTime[Index]; }
            set { SetupData.AreaOutTime[Index] = value; }
        }

        public bool VisPartialIns
        {
            get { return SetupData.AreaFlag.GetFlag(Index, AreaFlag.VisPartialIns); }
            set { SetupData.AreaFlag.SetFlag(Index, AreaFlag.VisPartialIns, value); }
        }

        public bool VisInsSector
        {
            get { return SetupData.AreaFlag.GetFlag(Index, AreaFlag.VisInsSector); }
            set { SetupData.AreaFlag.SetFlag(Index, AreaFlag.VisInsSector, value); }
        }

        /// <summary>
        /// Nome del settore n (da 1) dell'area; vuoto, e non modificabile, oltre i settori dell'area
        /// </summary>
        private string GetSector(int sector)
        {
            // Sector numbers start at 1. For example, with 4 sectors per area, sector 3 of area
            // index 2 maps to flat entry 2 * 4 + 3 - 1 = 10, while sector 5 returns an empty
            // string.
            if (sector > SetupData.SectorPerAreaValue)
            {
                return string.Empty;
            }
            return SetupData.SectorName[Index * SetupData.SectorPerAreaValue + sector - 1].Value;
        }

        private void SetSector(int sector, string value)
        {
            // Writes beyond the area's sector count are ignored, which matches the empty value the
            // getter returns for them.
            if (sector <= SetupData.SectorPerAreaValue)
            {
                SetupData.SectorName[Index * SetupData.SectorPerAreaValue + sector - 1].Value = value;
            }
        }

        /// <summary>
        /// Each sector has a fixed property, so it can be bound by name; only the first
        /// SectorPerAreaValue of the 16 are backed by setup data.
        /// </summary>
        public string Sector1 { get { return GetSector(1); } set { SetSector(1, value); } }
        public string Sector2 { get { return GetSector(2); } set { SetSector(2, value); } }
        public string Sector3 { get { return GetSector(3); } set { SetSector(3, value); } }
        public string Sector4 { get { return GetSector(4); } set { SetSector(4, value); } }
        public string Sector5 { get { return GetSector(5); } set { SetSector(5, value); } }
        public string Sector6 { get { return GetSector(6); } set { SetSector(6, value); } }
        public string Sector7 { get { return GetSector(7); } set { SetSector(7, value); } }
        public string Sector8 { get { return GetSector(8); } set { SetSector(8, value); } }
        public string Sector9 { get { return GetSector(9); } set { SetSector(9, value); } }
        public string Sector10 { get { return GetSector(10); } set { SetSector(10, value); } }
        public string Sector11 { get { return GetSector(11); } set { SetSector(11, value); } }
        public string Sector12 { get { return GetSector(12); } set { SetSector(12, value); } }
        public string Sector13 { get { return GetSector(13); } set { SetSector(13, value); } }
        public string Sector14 { get { return GetSector(14); } set { SetSector(14, value); } }
        public string Sector15 { get { return GetSector(15); } set { SetSector(15, value); } }
        public string Sector16 { get { return GetSector(16); } set { SetSector(16, value); } }

        /// <summary>
        /// Nel modo base le opzioni di visualizzazione restano quelle di default
        /// </summary>
        public override bool IsBaseOperationModeCompatible
        {
            // Only the two display flags are compared; name, out time and sector names may differ
            // in base mode. The item must have been built with default data for _default to exist.
            get { return VisPartialIns == _default.VisPartialIns && VisInsSector == _default.VisInsSector; }
            set
            {
                // The assigned value is ignored: setting the property always restores both flags
                // from the default twin.
                VisPartialIns = _default.VisPartialIns;
                VisInsSector = _default.VisInsSector;
            }
        }
    }

    internal class AreaBindingSource : HercolaBindingSource
    {
        public AreaBindingSource(BrowserModule module) : base(module) { }

        protected override IHercolaSetupItem CreateDataSource()
        {
            // The module's current setup becomes the data, and its DefaultSetup supplies the
            // default twin of each area.
            return new AreaList((HercolaSetupV8)Module.Setup, ((BrowserGallerexHercola)Module).DefaultSetup);
        }
    }

    /// <summary>
    /// Le aree del setup
    /// </summary>
    internal class AreaList : HercolaBinding<HercolaArea>
    {
        /// <summary>
        /// Raised after a new setup is set and each time the sectors-per-area section is modified.
        /// </summary>
        public event EventHandler SectorPerAreaChanged;

        private string _initLanguageID;
        private string _currentLanguageID;

        public AreaList(HercolaSetupV8 data, HercolaSetupV8 defaultData)
            : base(data)
        {
            // The base constructor has already set Setup and run OnSetupChanged while the list was
            // still empty. The list then gets one item per area up to MAX_AREA_COUNT, and adding
            // or removing is switched off to keep it fixed.
            for (int i = 0; i < HercolaSetupDataV8.MAX_AREA_COUNT; i++)
            {
                Add(new HercolaArea(data, defaultData, i));
            }
            AllowNew = false;
            AllowRemove = false;
        }

        /// <summary>
        /// Lingua dei nomi di default dei settori al caricamento della pagina
        /// </summary>
        public string InitLanguageID
        {
            get { return _initLanguageID; }
            set
            {
                // Setting the initial language also resets the current one, so both start equal;
                // the current language can later change on its own through CurrentLanguageID.
                _initLanguageID = value;
                _currentLanguageID = value;
            }
        }

        /// <summary>
        /// Lingua in cui sono mostrati i nomi di default dei settori
        /// </summary>
        public string CurrentLanguageID
        {
            get { return _currentLanguageID; }
            set { _currentLanguageID = value; }
        }

        /// <summary>
        /// Nome di default del settore (da 0) nella lingua corrente
        /// </summary>
        private string GetDefaultSectorName(int sector)
        {
            // The 0-based sector is passed as sector + 1 to the SectorName string, so sector 0
            // gets the text for number 1.
            return HercolaLocalization.getInstance().StringManager.GetString("SectorName", sector + 1);
        }

        /// <summary>
        /// Riscrive i nomi dei settori con quelli di default nella lingua corrente: tutti se overwrite,
        /// altrimenti solo quelli vuoti
        /// </summary>
        public void SetSectorNameAll(bool overwrite)
        {
            // Walks all TOTAL_SECTORS names of the flat array, whatever the split per area. With
            // overwrite false, only names that are null or empty are replaced.
            for (int i = 0; i < HercolaSetupDataV8.TOTAL_SECTORS; i++)
            {
                if (overwrite || string.IsNullOrEmpty(SetupData.SectorName[i].Value))
                {
                    SetupData.SectorName[i].Value = GetDefaultSectorName(i);
                }
            }
        }

        protected override void OnSetupChanged()
        {
            base.OnSetupChanged();
            // Handlers are attached to the sections of the setup just set. Any element change in
            // sector names, area names, out times or flags refreshes every area.
            SetupData.SectorPerArea.OnSectionModified += new SectionModifiedEventHandler(SectorPerArea_OnSectionModified);
            SetupData.SectorName.OnElementModified += new IndexedElementModifiedEventHandler(Area_OnElementModified);
            SetupData.AreaName.OnElementModified += new IndexedElementModifiedEventHandler(Area_OnElementModified);
            SetupData.AreaOutTime.OnElementModified += new IndexedElementModifiedEventHandler(Area_OnElementModified);
            SetupData.AreaFlag.OnElementModified += new IndexedElementModifiedEventHandler(Area_OnElementModified);
            // The null check matters because this method also runs from the base constructor,
            // before any listener can have subscribed.
            if (SectorPerAreaChanged != null)
            {
                SectorPerAreaChanged(this, EventArgs.Empty);
            }
        }

        private void Area_OnElementModified(ByteArraySection section, int index)
        {
            // The modified index is not used: every area is notified with an empty property name,
            // which in INotifyPropertyChanged means that all properties may have changed.
            for (int i = 0; i < Count; i++)
            {
                this[i].OnNotifyPropertyChanged(string.Empty);
            }
        }

        private void SectorPerArea_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            // A new sector count changes the sector mapping of every area, so all areas are
            // refreshed before the event is raised.
            Area_OnElementModified(section, 0);
            if (SectorPerAreaChanged != null)
            {
                SectorPerAreaChanged(this, EventArgs.Empty);
            }
        }
    }
}
