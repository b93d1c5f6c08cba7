/*
 * Builds the rows and lists that the status page binds to; each row reads live flags from the
 * panel status and names from the setup. The binding sources create one list per grid by casting
 * the module's setup and the page's status. Rows turn a current flag and a memory flag into a led
 * through StatusHeaderColor.Led, and lists fold their rows' leds into a column header colour
 * through StatusHeaderColor.Get. In OnStatusChanged the lists hook status sections, removing each
 * handler before adding it. When a hooked section changes, they notify every row and then raise
 * their own changed event.
 */
using System;
using System.Drawing;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.Forms;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// Sorgente delle proprietà generali di stato (temperatura, credito, segnali, anomalie di sistema)
    /// </summary>
    internal class StatusPropertiesBindingSource : HercolaStatusBindingSource
    {
        public StatusPropertiesBindingSource(StatusPage page) : base(page) { }

        /// <summary>
        /// Module.Setup must be a HercolaSetupV8 and Page.Status a HercolaStatus; any other type
        /// makes the cast throw InvalidCastException when the data source is created.
        /// </summary>
        protected override IHercolaStatusItem CreateDataSource()
        {
            return new StatusProperties((HercolaSetupV8)Module.Setup, (HercolaStatus)Page.Status);
        }
    }

    internal class StatusZoneListBindingSource : HercolaStatusBindingSource
    {
        public StatusZoneListBindingSource(StatusPage page) : base(page) { }

        protected override IHercolaStatusItem CreateDataSource()
        {
            // The zone list also needs the panel version, taken by casting the module to
            // BrowserGallerexHercola, so this source only works inside that module.
            return new StatusZoneList((HercolaSetupV8)Module.Setup, (HercolaStatus)Page.Status,
                ((BrowserGallerexHercola)Module).HercolaVersion);
        }
    }

    internal class StatusAreaListBindingSource : HercolaStatusBindingSource
    {
        public StatusAreaListBindingSource(StatusPage page) : base(page) { }

        protected override IHercolaStatusItem CreateDataSource()
        {
            return new StatusAreaList((HercolaSetupV8)Module.Setup, (HercolaStatus)Page.Status);
        }
    }

    internal class StatusRemoteKeypadListBindingSource : HercolaStatusBindingSource
    {
        public StatusRemoteKeypadListBindingSource(StatusPage page) : base(page) { }

        protected override IHercolaStatusItem CreateDataSource()
        {
            return new StatusRemoteKeypadList((HercolaSetupV8)Module.Setup, (HercolaStatus)Page.Status);
        }
    }

    /// <summary>
    /// Colore dell'intestazione di una colonna di led: rosso se un led è rosso, giallo se uno è in memoria
    /// </summary>
    internal static class StatusHeaderColor
    {
        /// <summary>
        /// Red wins over yellow: a red led returns at once, while a yellow one only sets a flag and
        /// the scan goes on looking for red. For {OFF, YELLOW, RED} the result is red at the third
        /// element; for {OFF, YELLOW} it is yellow. An empty array, or one with only other colours,
        /// gives the neutral SystemColors.Control.
        /// </summary>
        public static Color Get(LedColor[] leds)
        {
            bool memory = false;
            foreach (LedColor led in leds)
            {
                if (led == LedColor.RED) { return Color.Red; }
                if (led == LedColor.YELLOW) { memory = true; }
            }
            return memory ? Color.Yellow : SystemColors.Control;
        }

        /// <summary>
        /// Rosso se attivo, giallo se solo in memoria, altrimenti spento
        /// </summary>
        public static LedColor Led(bool value, bool memory)
        {
            // The current condition is tested first, so an active condition stays red even when
            // its memory is also set: Led(true, true) is RED, Led(false, true) is YELLOW and
            // Led(false, false) is OFF.
            if (value) { return LedColor.RED; }
            if (memory) { return LedColor.YELLOW; }
            return LedColor.OFF;
        }
    }

    /// <summary>
    /// Riga di stato di una zona
    /// </summary>
    internal class HercolaStatusZone : HercolaStatusBindingItem
    {
        /// <summary>
        /// One index serves both the setup's InputName entries and every per-input status section,
        /// so row i always describes zone i.
        /// </summary>
        private int _index;

        public HercolaStatusZone(HercolaSetupV8 setup, HercolaStatus status, int index)
            : base(setup, status)
        {
            _index = index;
        }

        public string Name
        {
            get { return SetupData.InputName[_index].Value; }
        }

        public InputStatusValue InputStatus
        {
            get { return Status.InputStatus.Status(_index); }
        }

        public string StatusText
        {
            // The resource key is built from the numeric value of InputStatus. A status whose
            // value is 3 reads "SP_InputStatus3", so each enum value needs a matching localized
            // string.
            get { return HercolaLocalization.getInstance().StringManager.GetString("SP_InputStatus" + (int)InputStatus); }
        }

        public LedColor Alarm
        {
            get { return StatusHeaderColor.Led(Status.InputAlarm.GetFlag(_index), Status.InputAlarmMemory.GetFlag(_index)); }
        }

        public LedColor Tamper
        {
            // The current state comes from the single InputStatus value, so Tamper, Failure,
            // LowBattery and SensorNotLearned can never be red together. Only their memory flags,
            // read from InputMemory, can light several of them in yellow at once.
            get { return StatusHeaderColor.Led(InputStatus == InputStatusValue.Tamper, Status.InputMemory.GetFlag(_index, InputMemory.Tamper)); }
        }

        public LedColor Failure
        {
            get { return StatusHeaderColor.Led(InputStatus == InputStatusValue.Failure, Status.InputMemory.GetFlag(_index, InputMemory.Failure)); }
        }

        public LedColor LowBattery
        {
            get { return StatusHeaderColor.Led(InputStatus == InputStatusValue.LowBattery, Status.InputMemory.GetFlag(_index, InputMemory.LowBattery)); }
        }

        public LedColor SensorNotLearned
        {
            // Memory is passed as false, so this led is either red or off and never yellow.
            get { return StatusHeaderColor.Led(InputStatus == InputStatusValue.SensorNotLearned, false); }
        }

        public LedColor NoSupervisionMemory
        {
            // Current is passed as false, so only the supervision memory shows; this led is yellow
            // or off and never red.
            get { return StatusHeaderColor.Led(false, Status.NoSupervisionMemory.GetFlag(_index)); }
        }

        /// <summary>
        /// The raw exclusion flag is exposed alongside the led form, which can only be red or off.
        /// </summary>
        public bool InputExclusionValue
        {
            get { return Status.InputExclusion.GetFlag(_index); }
        }

        public LedColor InputExclusion
        {
            get { return StatusHeaderColor.Led(InputExclusionValue, false); }
        }
    }

    /// <summary>
    /// Riga di stato di un'area: inserimento, tempi, allarmi e anomalie dell'area
    /// </summary>
    internal class HercolaStatusArea : HercolaStatusBindingItem
    {
        private int _index;

        public HercolaStatusArea(HercolaSetupV8 setup, HercolaStatus status, int index)
            : base(setup, status)
        {
            _index = index;
        }

        public string Name
        {
            get { return SetupData.AreaName[_index].Value; }
        }

        /// <summary>
        /// Vero se almeno uno dei settori dell'area è attivo nella sezione di stato (un bit per settore)
        /// </summary>
        private bool AnySector(BitmapSection sectors)
        {
            // Sectors are assigned to areas in contiguous blocks: area k owns sectors k*n through
            // (k+1)*n-1. With 4 sectors per area, area 2 checks sectors 8 to 11. If the value is
            // 0, the loop never runs and the result is false.
            int sectorPerArea = SetupData.SectorPerAreaValue;
            for (int i = _index * sectorPerArea; i < (_index + 1) * sectorPerArea; i++)
            {
                if (sectors.GetFlag(i)) { return true; }
            }
            return false;
        }

        private LedColor SectorLed(BitmapSection sectors)
        {
            // Sector-based leds have no memory section, so they are only red or off.
            return AnySector(sectors) ? LedColor.RED : LedColor.OFF;
        }

        public LedColor InsertStatus
        {
            // A single armed sector is enough to show the whole area as armed, so a partly armed
            // area reads ARMED, not DISARMED.
            get { return AnySector(Status.InsertStatus) ? LedColor.ARMED : LedColor.DISARMED; }
        }

        /// <summary>
        /// Icona della massima sicurezza: inserita da utente, da programmatore orario o nessuna
        /// </summary>
        public Image MaxSecurityIcon
        {
            get
            {
                // The user check comes first, so when both the user and the calendar have set
                // maximum security on the area's sectors, the user icon is shown.
                if (AnySector(Status.MaxSecurityUser)) { return Properties.Resources.User; }
                if (AnySector(Status.MaxSecurityCalendar)) { return Properties.Resources.UserTimer; }
                return Properties.Resources.None;
            }
        }

        public LedColor OutTime
        {
            // This led has no memory part. OutputTime further down returns the same value, while
            // the header colour is computed from this property.
            get { return StatusHeaderColor.Led(Status.AreaStatus.GetFlag(_index, AreaStatus.OutputTime), false); }
        }

        public LedColor Alarm
        {
            get
            {
                // The two path alarms are merged. The led is red if either one is active now, and
                // yellow if neither is active but either one is in memory.
                return StatusHeaderColor.Led(
                    Status.AreaStatus.GetFlag(_index, AreaStatus.InputNotInOutputPathAlarm) || Status.AreaStatus.GetFlag(_index, AreaStatus.InputInOutputPathAlarm),
                    Status.AreaStatusMemory.GetFlag(_index, AreaStatusMemory.InputNotInOutputPathAlarm) || Status.AreaStatusMemory.GetFlag(_index, AreaStatusMemory.InputInOutputPathAlarm));
            }
        }

        public LedColor Tamper
        {
            get { return StatusHeaderColor.Led(Status.AreaStatus.GetFlag(_index, AreaStatus.InputTamper), Status.AreaStatusMemory.GetFlag(_index, AreaStatusMemory.InputTamper)); }
        }

        private bool AnyAnomaly(AreaAnomaliesWrapper anomalies)
        {
            // Every value of the AreaAnomalies enum is scanned, so a member added to the enum is
            // counted in Anomaly with no change here. The scan stops at the first flag that is
            // set.
            foreach (AreaAnomalies anomaly in Enum.GetValues(typeof(AreaAnomalies)))
            {
                if (anomalies.GetFlag(_index, anomaly)) { return true; }
            }
            return false;
        }

        public LedColor Anomaly
        {
            // The led is red if any anomaly of the area is active, and yellow only when none is
            // active but at least one is in memory.
            get { return StatusHeaderColor.Led(AnyAnomaly(Status.AreaAnomalies), AnyAnomaly(Status.AreaAnomaliesMemory)); }
        }

        public LedColor PrealarmDisabled { get { return SectorLed(Status.PrealarmDisabled); } }
        public LedColor SwitchAlarmDisabled { get { return SectorLed(Status.SwitchAlarmDisabled); } }
        public LedColor SirenDisabled { get { return SectorLed(Status.SirenDisabled); } }
        public LedColor DialerAlarmDisabled { get { return SectorLed(Status.DialerAlarmDisabled); } }

        /// <summary>
        /// These leds test a single anomaly, unlike Anomaly, which merges all of them; each one
        /// reads the same two sections.
        /// </summary>
        private LedColor AnomalyLed(AreaAnomalies anomaly)
        {
            return StatusHeaderColor.Led(Status.AreaAnomalies.GetFlag(_index, anomaly), Status.AreaAnomaliesMemory.GetFlag(_index, anomaly));
        }

        public LedColor SystemTamper { get { return AnomalyLed(AreaAnomalies.SystemTamper); } }
        public LedColor GSMAnomaly { get { return AnomalyLed(AreaAnomalies.GSMAnomaly); } }
        public LedColor PowerFailure { get { return AnomalyLed(AreaAnomalies.PowerFailure); } }
        public LedColor LowBattery { get { return AnomalyLed(AreaAnomalies.LowBattery); } }
        public LedColor ZoneAnomaly { get { return AnomalyLed(AreaAnomalies.ZoneAnomaly); } }
        public LedColor KeypadAnomaly { get { return AnomalyLed(AreaAnomalies.KeypadAnomaly); } }
        public LedColor DeviceAnomaly { get { return AnomalyLed(AreaAnomalies.DeviceAnomaly); } }
        public LedColor RfInteference { get { return AnomalyLed(AreaAnomalies.RfInteference); } }
        public LedColor KeypadAntiscramble { get { return AnomalyLed(AreaAnomalies.KeypadAntiscramble); } }
        public LedColor CommunicationFailed { get { return AnomalyLed(AreaAnomalies.CommunicationFailed); } }
        public LedColor PlantTest { get { return AnomalyLed(AreaAnomalies.PlantTest); } }
        public LedColor SimBalanceAnomaly { get { return AnomalyLed(AreaAnomalies.SimBalanceAnomaly); } }
        public LedColor BoilerAnomaly { get { return AnomalyLed(AreaAnomalies.BoilerAnomaly); } }

        /// <summary>
        /// These leds pair a current AreaStatus flag with the AreaStatusMemory flag of the same
        /// name, for the area at this row's index.
        /// </summary>
        private LedColor StatusLed(AreaStatus flag, AreaStatusMemory memory)
        {
            return StatusHeaderColor.Led(Status.AreaStatus.GetFlag(_index, flag), Status.AreaStatusMemory.GetFlag(_index, memory));
        }

        public LedColor InputNotInOutputPathAlarm { get { return StatusLed(AreaStatus.InputNotInOutputPathAlarm, AreaStatusMemory.InputNotInOutputPathAlarm); } }
        public LedColor InputInOutputPathAlarm { get { return StatusLed(AreaStatus.InputInOutputPathAlarm, AreaStatusMemory.InputInOutputPathAlarm); } }
        public LedColor InputTamper { get { return StatusLed(AreaStatus.InputTamper, AreaStatusMemory.InputTamper); } }
        public LedColor OutputTime { get { return StatusHeaderColor.Led(Status.AreaStatus.GetFlag(_index, AreaStatus.OutputTime), false); } }
        public LedColor InputTime { get { return StatusHeaderColor.Led(Status.AreaStatus.GetFlag(_index, AreaStatus.InputTime), false); } }

        /// <summary>
        /// Titoli dei riquadri delle anomalie e dello stato, con il nome dell'area selezionata
        /// </summary>
        public string AreaAnomaliesGroupText
        {
            // The area's name is passed to the localized format, so the group titles follow the
            // selected row and the current setup name.
            get { return HercolaLocalization.getInstance().StringManager.GetString("SP_AreaAnomaliesGroup", Name); }
        }

        public string AreaStatusGroupText
        {
            get { return HercolaLocalization.getInstance().StringManager.GetString("SP_AreaStatusGroup", Name); }
        }
    }

    /// <summary>
    /// Stato delle aree; le righe visibili seguono il numero di aree del setup
    /// </summary>
    internal class StatusAreaList : HercolaStatusBinding<HercolaStatusArea>
    {
        /// <summary>
        /// Raised after a new status is attached and after any hooked status section changes, so
        /// the page can refresh things that bindings do not cover, such as header colours.
        /// </summary>
        public event EventHandler AreaStatusChanged;
        /// <summary>
        /// Raised when a setup is attached and whenever the setup's sectors-per-area value changes,
        /// since AnySector depends on it.
        /// </summary>
        public event EventHandler SectorPerAreaChanged;

        /// <summary>
        /// One row is created for each possible area, whatever the setup holds. Adding and removing
        /// rows is disabled, so a bound grid cannot change the count.
        /// </summary>
        public StatusAreaList(HercolaSetupV8 setup, HercolaStatus status)
            : base(setup, status)
        {
            for (int i = 0; i < HercolaSetupDataV8.MAX_AREA_COUNT; i++)
            {
                Add(new HercolaStatusArea(setup, status, i));
            }
            AllowNew = false;
            AllowRemove = false;
        }

        /// <summary>
        /// Each handler is removed before it is added, so repeated calls on the same status object
        /// keep exactly one subscription per section. The closing event lets the page redraw right
        /// away, without waiting for a change.
        /// </summary>
        public override void OnStatusChanged()
        {
            base.OnStatusChanged();
            Status.InsertStatus.OnSectionModified -= new SectionModifiedEventHandler(Status_OnSectionModified);
            Status.InsertStatus.OnSectionModified += new SectionModifiedEventHandler(Status_OnSectionModified);
            Status.AreaStatus.OnSectionModified -= new SectionModifiedEventHandler(Status_OnSectionModified);
            Status.AreaStatus.OnSectionModified += new SectionModifiedEventHandler(Status_OnSectionModified);
            Status.AreaStatusMemory.OnSectionModified -= new SectionModifiedEventHandler(Status_OnSectionModified);
            Status.AreaStatusMemory.OnSectionModified += new SectionModifiedEventHandler(Status_OnSectionModified);
            Status.AreaAnomalies.OnSectionModified -= new SectionModifiedEventHandler(Status_OnSectionModified);
            Status.AreaAnomalies.OnSectionModified += new SectionModifiedEventHandler(Status_OnSectionModified);
            Status.AreaAnomaliesMemory.OnSectionModified -= new SectionModifiedEventHandler(Status_OnSectionModified);
            Status.AreaAnomaliesMemory.OnSectionModified += new SectionModifiedEventHandler(Status_OnSectionModified);
            Status.MaxSecurityUser.OnSectionModified -= new SectionModifiedEventHandler(Status_OnSectionModified);
            Status.MaxSecurityUser.OnSectionModified += new SectionModifiedEventHandler(Status_OnSectionModified);
            Status.MaxSecurityCalendar.OnSectionModified -= new SectionModifiedEventHandler(Status_OnSectionModified);
            Status.MaxSecurityCalendar.OnSectionModified += new SectionModifiedEventHandler(Status_OnSectionModified);
            if (AreaStatusChanged != null) { AreaStatusChanged(this, EventArgs.Empty); }
        }

        /// <summary>
        /// Any change, at any offset or length in any hooked section, refreshes every row. The
        /// empty property name is used because one section backs several properties of each row.
        /// </summary>
        private void Status_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].OnNotifyPropertyChanged(string.Empty);
            }
            if (AreaStatusChanged != null) { AreaStatusChanged(this, EventArgs.Empty); }
        }

        /// <summary>
        /// Listens to the new setup's sectors-per-area and area-name sections, then raises
        /// SectorPerAreaChanged so listeners re-read the sector layout at once.
        /// </summary>
        protected override void OnSetupChanged()
        {
            base.OnSetupChanged();
            SetupData.SectorPerArea.OnSectionModified += new SectionModifiedEventHandler(SectorPerArea_OnSectionModified);
            SetupData.AreaName.OnElementModified += new IndexedElementModifiedEventHandler(AreaName_OnElementModified);
            if (SectorPerAreaChanged != null) { SectorPerAreaChanged(this, EventArgs.Empty); }
        }

        private void SectorPerArea_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            if (SectorPerAreaChanged != null) { SectorPerAreaChanged(this, EventArgs.Empty); }
        }

        /// <summary>
        /// The modified element's index is used directly as the row index, and only Name is
        /// notified, since the other properties come from status.
        /// </summary>
        private void AreaName_OnElementModified(ByteArraySection section, int index)
        {
            this[index].OnNotifyPropertyChanged("Name");
        }

        /// <summary>
        /// Applies the selector to every row and reduces the leds with StatusHeaderColor.Get. If
        /// the Alarm leds of three areas are OFF, YELLOW and OFF, the header is yellow; one RED
        /// anywhere makes it red.
        /// </summary>
        private Color HeaderColor(Func<HercolaStatusArea, LedColor> led)
        {
            LedColor[] leds = new LedColor[Count];
            for (int i = 0; i < Count; i++) { leds[i] = led(this[i]); }
            return StatusHeaderColor.Get(leds);
        }

        public Color HeaderOutTimeColor { get { return HeaderColor(a => a.OutTime); } }
        public Color HeaderAlarmColor { get { return HeaderColor(a => a.Alarm); } }
        public Color HeaderTamperColor { get { return HeaderColor(a => a.Tamper); } }
        public Color HeaderAnomalyColor { get { return HeaderColor(a => a.Anomaly); } }
    }

    /// <summary>
    /// Stato delle sirene radio
    /// </summary>
    internal class StatusSirenList : HercolaStatusBinding<HercolaStatusSiren>
    {
        public event EventHandler SirenStatusChanged;

        /// <summary>
        /// One row is created per siren slot, up to SIREN_COUNT. Adding and removing rows is
        /// disabled, so the grid keeps that fixed size.
        /// </summary>
        public StatusSirenList(HercolaSetupV8 setup, HercolaStatus status)
            : base(setup, status)
        {
            for (int i = 0; i < HercolaSetupDataV8.SIREN_COUNT; i++)
            {
                Add(new HercolaStatusSiren(setup, status, i));
            }
            AllowNew = false;
            AllowRemove = false;
        }

        /// <summary>
        /// Hooks the current and memory sections that the siren rows read, using the same
        /// remove-then-add pattern as the area list. It then raises SirenStatusChanged once, so the
        /// page redraws right away.
        /// </summary>
        public override void OnStatusChanged()
        {
            base.OnStatusChanged();
            Status.SirenTamperMemory.OnSectionModified -= new SectionModifiedEventHandler(Siren_OnSectionModified);
            Status.SirenTamperMemory.OnSectionModified += new SectionModifiedEventHandler(Siren_OnSectionModified);
            Status.SirenLowBattery.OnSectionModified -= new SectionModifiedEventHandler(Siren_OnSectionModified);
            Status.SirenLowBattery.OnSectionModified += new SectionModifiedEventHandler(Siren_OnSectionModified);
            Status.SirenLowBatteryMemory.OnSectionModified -= new SectionModifiedEventHandler(Siren_OnSectionModified);
            Status.SirenLowBatteryMemory.OnSectionModified += new SectionModifiedEventHandler(Siren_OnSectionModified);
            Status.SirenNoSupervisionMemory.OnSectionModified -= new SectionModifiedEventHandler(Siren_OnSectionModified);
            Status.SirenNoSupervisionMemory.OnSectionModified += new SectionModifiedEventHandler(Siren_OnSectionModified);
            if (SirenStatusChanged != null) { SirenStatusChanged(this, EventArgs.Empty); }
        }

        /// <summary>
        /// Any change in a hooked siren section refreshes every row with an empty property name,
        /// then raises SirenStatusChanged so the header colours can be recomputed.
        /// </summary>
        private void Siren_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].OnNotifyPropertyChanged(string.Empty);
            }
            if (SirenStatusChanged != null) { SirenStatusChanged(this, EventArgs.Empty); }
        }

        /// <summary>
        /// Builds the header colour the same way as the area list does: each row's led is picked by
        /// the selector, then the array is reduced by StatusHeaderColor.Get.
        /// </summary>
        private Color HeaderColor(Func<HercolaStatusSiren, LedColor> led)
        {
            LedColor[] leds = new LedColor[Count];
            for (int i = 0; i < Count; i++) { leds[i] = led(this[i]); }
            return StatusHeaderColor.Get(leds);
        }

        public Color HeaderLowBatteryColor { get { return HeaderColor(s => s.LowBattery); } }
        public Color HeaderNoSupervisionMemoryColor { get { return HeaderColor(s => s.NoSupervisionMemory); } }
        public Color HeaderTamperMemoryColor { get { return HeaderColor(s => s.TamperMemory); } }
    }

    /// <summary>
    /// Riga di stato di un telecomando: il telecomando dell'utente con lo stesso indice
    /// </summary>
    internal class HercolaStatusRemoteKeypad : HercolaStatusBindingItem
    {
        /// <summary>
        /// The same index selects the user name in the setup and the remote flag in the status, so
        /// row i shows the remote of user i.
        /// </summary>
        private int _index;

        public HercolaStatusRemoteKeypad(HercolaSetupV8 setup, HercolaStatus status, int index)
            : base(setup, status)
        {
            _index = index;
        }

        public string Name
        {
            get { return SetupData.UserName[_index].Value; }
        }

        public LedColor LowBattery
        {
            // No memory flag is passed, so this led is red or off and never yellow.
            get { return StatusHeaderColor.Led(Status.RemoteLowBattery.GetFlag(_index), false); }
        }
    }

    internal class StatusRemoteKeypadList : HercolaStatusBinding<HercolaStatusRemoteKeypad>
    {
        public event EventHandler KeypadStatusChanged;

        public StatusRemoteKeypadList(HercolaSetupV8 setup, HercolaStatus status)
            : base(setup, status)
        {
            // One row is created per user slot, since each remote belongs to the user with the
            // same index.
            for (int i = 0; i < HercolaSetupDataV8.USER_COUNT; i++)
            {
                Add(new HercolaStatusRemoteKeypad(setup, status, i));
            }
            AllowNew = false;
            AllowRemove = false;
        }

        public override void OnStatusChanged()
        {
            base.OnStatusChanged();
            Status.RemoteLowBattery.OnSectionModified -= new SectionModifiedEventHandler(RemoteLowBattery_OnSectionModified);
            Status.RemoteLowBattery.OnSectionModified += new SectionModifiedEventHandler(RemoteLowBattery_OnSectionModified);
            if (KeypadStatusChanged != null) { KeypadStatusChanged(this, EventArgs.Empty); }
        }

        private void RemoteLowBattery_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            for (int i = 0; i < Count; i++)
            {
                // Only LowBattery depends on status in these rows, so only that property is
                // notified; the names come from the setup.
                this[i].OnNotifyPropertyChanged("LowBattery");
            }
            if (KeypadStatusChanged != null) { KeypadStatusChanged(this, EventArgs.Empty); }
        }

        public Color HeaderLowBatteryColor
        {
            get
            {
                // The rows are never yellow, so this header is either red, when any remote has a
                // low battery, or the neutral control colour.
                LedColor[] leds = new LedColor[Count];
                for (int i = 0; i < Count; i++) { leds[i] = this[i].LowBattery; }
                return StatusHeaderColor.Get(leds);
            }
        }
    }
}
