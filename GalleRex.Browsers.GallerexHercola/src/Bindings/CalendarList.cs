/*
 * Presents each time program of a HercolaSetupV8 as a bindable HercolaCalendar and gathers them in
 * a fixed-size CalendarList. Each item reads and writes the calendar wrapper and the name at its
 * own index. Its timer is split into hours and minutes, and its sector selection into four
 * per-area bool arrays sized by the sectors-per-area value. CalendarList subscribes to the setup's
 * events and refreshes the item touched. It then raises typed events for program, output name,
 * user name and sector count changes. The binding sources build these lists from the module's
 * setup, with its DefaultSetup supplying the base mode twins.
 */
using System;
using System.Collections.Generic;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Modules;
using GalleRex.Localization;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// Un programma orario
    /// </summary>
    internal class HercolaCalendar : HercolaBindingItem
    {
        /// <summary>
        /// Twin over the default setup at the same index. It is null when no default data was
        /// given, and it never holds a twin of its own.
        /// </summary>
        private HercolaCalendar _default;

        public HercolaCalendar(HercolaSetupV8 data, HercolaSetupV8 defaultData, int index)
            : base(data, index)
        {
            if (defaultData != null)
            {
                _default = new HercolaCalendar(defaultData, null, index);
            }
        }

        private CalendarProgramWrapper Program
        {
            // Fetched from the current setup on each access, so the item has no state to update
            // when the setup changes.
            get { return SetupData.Calendar[Index]; }
        }

        public string Name
        {
            get { return SetupData.CalendarName[Index]; }
            set { SetupData.CalendarName[Index] = value; }
        }

        public bool Enabled
        {
            get { return Program.Enabled; }
            set { Program.Enabled = value; }
        }

        public bool EditableByUser
        {
            get { return Program.EditableByUser; }
            set { Program.EditableByUser = value; }
        }

        public CalendarFunction Function
        {
            get { return Program.Function; }
            set { Program.Function = value; }
        }

        public bool[] Days
        {
            get { return Program.Days; }
            set { Program.Days = value; }
        }

        public decimal TimerHours
        {
            // The timer counts minutes: for a timer of 135, TimerHours reads 2 and TimerMinutes
            // reads 15.
            get { return Program.Timer / 60; }
            // Keeps the minutes part: setting hours to 3 on a timer of 135 stores 3 * 60 + 15 =
            // 195, cast to UInt16.
            set { Program.Timer = (UInt16)(value * 60 + Program.Timer % 60); }
        }

        public decimal TimerMinutes
        {
            get { return Program.Timer % 60; }
            // Keeps the whole hours: setting minutes to 40 on a timer of 135 stores 135 / 60 * 60
            // + 40 = 160.
            set { Program.Timer = (UInt16)(Program.Timer / 60 * 60 + value); }
        }

        public byte Element
        {
            get { return Program.Element; }
            set { Program.Element = value; }
        }

        /// <summary>
        /// Area1 to Area4 hold the sector selection of areas 0 to 3. Each array has one bool per
        /// sector and is sized by the current sectors per area.
        /// </summary>
        public bool[] Area1 { get { return GetArea(0); } set { SetArea(0, value); } }
        public bool[] Area2 { get { return GetArea(1); } set { SetArea(1, value); } }
        public bool[] Area3 { get { return GetArea(2); } set { SetArea(2, value); } }
        public bool[] Area4 { get { return GetArea(3); } set { SetArea(3, value); } }

        private bool[] GetArea(int area)
        {
            return Program.GetAreaAsBool(area, SetupData.SectorPerAreaValue);
        }

        private void SetArea(int area, bool[] value)
        {
            Program.SetAreaFromBool(area, value, SetupData.SectorPerAreaValue);
        }

        /// <summary>
        /// Avviso per un programma abilitato che non scatta in nessun giorno
        /// </summary>
        public string ParameterWarning
        {
            get
            {
                // An Array.IndexOf result of -1 means that no day is set; a disabled program never
                // warns.
                if (Enabled && Array.IndexOf(Days, true) < 0)
                {
                    return HercolaLocalization.getInstance().StringManager.GetString("CP_NoDaysWarning");
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Nel modo base i programmi non sono modificabili dall'utente
        /// </summary>
        public override bool IsBaseOperationModeCompatible
        {
            // Only EditableByUser is compared. Setting the property restores it from the default
            // twin, whatever value is assigned.
            get { return EditableByUser == _default.EditableByUser; }
            set { EditableByUser = _default.EditableByUser; }
        }
    }

    internal class CalendarBindingSource : HercolaBindingSource
    {
        public CalendarBindingSource(BrowserModule module) : base(module) { }

        protected override IHercolaSetupItem CreateDataSource()
        {
            return new CalendarList((HercolaSetupV8)Module.Setup, ((BrowserGallerexHercola)Module).DefaultSetup);
        }
    }

    internal class CalendarPropertiesBindingSource : HercolaBindingSource
    {
        public CalendarPropertiesBindingSource(BrowserModule module) : base(module) { }

        protected override IHercolaSetupItem CreateDataSource()
        {
            return new CalendarProperties((HercolaSetupV8)Module.Setup, ((BrowserGallerexHercola)Module).DefaultSetup);
        }
    }

    /// <summary>
    /// I programmi orari del setup
    /// </summary>
    internal class CalendarList : HercolaBinding<HercolaCalendar>
    {
        /// <summary>
        /// Raised after a new setup is set and on every change to a calendar or calendar name
        /// element.
        /// </summary>
        public event EventHandler CalendarProgramChanged;
        public event EventHandler OutputNameChanged;
        public event EventHandler UserNameChanged;
        public event EventHandler SectorPerAreaChanged;

        public CalendarList(HercolaSetupV8 data, HercolaSetupV8 defaultData)
            : base(data)
        {
            // One item per program up to CALENDAR_PROGRAM_COUNT; adding and removing are switched
            // off.
            for (int i = 0; i < HercolaSetupDataV8.CALENDAR_PROGRAM_COUNT; i++)
            {
                Add(new HercolaCalendar(data, defaultData, i));
            }
            AllowNew = false;
            AllowRemove = false;
        }

        /// <summary>
        /// Uscite proposte come parametro dei programmi che le abilitano o disabilitano
        /// </summary>
        public StringItem[] OutputNameArray
        {
            get { return Bindings.OutputParameterNames.Get(SetupData, OutputParameterValues.Output); }
        }

        /// <summary>
        /// Utenti proposti come parametro dei programmi che sospendono o ripristinano le autorizzazioni
        /// </summary>
        public StringItem[] UserNameArray
        {
            get { return Bindings.OutputParameterNames.Get(SetupData, OutputParameterValues.User); }
        }

        protected override void OnSetupChanged()
        {
            base.OnSetupChanged();
            // Program data and program names share one handler, which refreshes the item. Output
            // names, user names and the sector count only relay their own events.
            SetupData.Calendar.OnElementModified += Calendar_OnElementModified;
            SetupData.CalendarName.OnElementModified += Calendar_OnElementModified;
            SetupData.OutputName.OnElementModified += (s, i) => Raise(OutputNameChanged);
            SetupData.UserName.OnElementModified += (s, i) => Raise(UserNameChanged);
            SetupData.SectorPerArea.OnSectionModified += (s, o, l) => Raise(SectorPerAreaChanged);
            Raise(CalendarProgramChanged);
        }

        private void Calendar_OnElementModified(ByteArraySection section, int index)
        {
            // The guard keeps an index beyond the items away from the list indexer; the
            // program-changed event is raised in either case.
            if (index < Count)
            {
                this[index].OnNotifyPropertyChanged(string.Empty);
            }
            Raise(CalendarProgramChanged);
        }

        private void Raise(EventHandler handler)
        {
            // The null check covers the call from the base constructor, when nothing has
            // subscribed yet.
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
