/*
 * Keeps a fixed list of 32 zone rows and turns changes in the underlying status and setup byte
 * sections into property-change notifications on the affected rows, plus list-wide events.
 * OnStatusChanged attaches handlers to the input status, input memory, no-supervision memory and
 * exclusion sections. OnSetupChanged attaches a handler to input names. A change to one element
 * notifies only the row at that index, while a section-wide change notifies every row. The
 * Header*Color properties fold one indicator across all rows into a single color.
 */
using System;

using GalleRex.Browsers.Forms;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;
using System.Drawing;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    internal class StatusZoneList : HercolaStatusBinding<HercolaStatusZone>
    {
        public event EventHandler InputExclusionChanged;
        public event EventHandler InputStatusChanged;
        public event EventHandler InputNameChanged;

        // Methods
        public StatusZoneList(HercolaSetupV8 setup, HercolaStatus status, HercolaVersion hercolaVersion)
            : base(setup, status)
        {
            // 0x20 is 32, so rows 0..31 are created, each given its own index. The handlers below
            // rely on a row's list position matching the element index.
            uint num = 0x20;
            for (int i = 0; ((long)i) < num; i++)
            {
                base.Add(new HercolaStatusZone(setup, status, i));
            }
            // With AllowNew and AllowRemove off, bound controls cannot add or remove rows, so the
            // row count and the index-to-row mapping stay fixed.
            this.AllowNew = false;
            this.AllowRemove = false;
        }

        public override void OnStatusChanged()
        {
            base.OnStatusChanged();
            // Each handler is removed before it is added, so calling OnStatusChanged again does
            // not attach it twice. A duplicate handler would raise every notification twice.
            // Removing a handler that is not attached does nothing.
            this.Status.InputStatus.OnElementModified -= new IndexedElementModifiedEventHandler(InputStatus_OnElementModified);
            this.Status.InputStatus.OnElementModified += new IndexedElementModifiedEventHandler(InputStatus_OnElementModified);
            this.Status.InputMemory.OnElementModified -= new IndexedElementModifiedEventHandler(InputMemory_OnElementModified);
            this.Status.InputMemory.OnElementModified += new IndexedElementModifiedEventHandler(InputMemory_OnElementModified);
            this.Status.NoSupervisionMemory.OnSectionModified -= new SectionModifiedEventHandler(NoSupervisionMemory_OnSectionModified);
            this.Status.NoSupervisionMemory.OnSectionModified += new SectionModifiedEventHandler(NoSupervisionMemory_OnSectionModified);
            this.Status.InputExclusion.OnSectionModified -= new SectionModifiedEventHandler(InputExclusion_OnSectionModified);
            this.Status.InputExclusion.OnSectionModified += new SectionModifiedEventHandler(InputExclusion_OnSectionModified);
            // Raising the event after rewiring lets listeners redraw from the newly attached
            // status, even before any section reports a change.
            if (this.InputStatusChanged != null) { InputStatusChanged(this, new EventArgs()); }
        }

        /// <summary>
        /// The offset and length are not used, so every row is notified rather than only the rows
        /// the changed bytes belong to.
        /// </summary>
        void NoSupervisionMemory_OnSectionModified(GalleRex.Browsers.Devices.ByteArraySection section, uint offset, uint length)
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].OnNotifyPropertyChanged("NoSupervisionMemory");
            }
            if (InputStatusChanged != null) { InputStatusChanged(this, new EventArgs()); }
        }

        void InputExclusion_OnSectionModified(GalleRex.Browsers.Devices.ByteArraySection section, uint offset, uint length)
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].OnNotifyPropertyChanged("InputExclusion");
                this[i].OnNotifyPropertyChanged("InputExclusionValue");
            }
            // InputExclusionChanged is raised before InputStatusChanged, so exclusion listeners
            // see the change first.
            if (this.InputExclusionChanged != null) { InputExclusionChanged(this, new EventArgs()); }
            if (this.InputStatusChanged != null) { InputStatusChanged(this, new EventArgs()); }
        }

        /// <summary>
        /// The element index is used directly as the list position; the sections hold 64 entries
        /// and the list 32 rows, so indexes past the rows are left out.
        /// </summary>
        private void InputMemory_OnElementModified(ByteArraySection section, int index)
        {
            // For example, an index of 40 is at or above the count of 32 and is ignored, while an
            // index of 5 refreshes row 5.
            if (index >= Count) { return; }
            // Unlike the input status handler, this one also notifies "InputStatus", since the
            // memory change can alter that property too.
            this[index].OnNotifyPropertyChanged("Failure");
            this[index].OnNotifyPropertyChanged("LowBattery");
            this[index].OnNotifyPropertyChanged("InputStatus");
            this[index].OnNotifyPropertyChanged("StatusText");
            this[index].OnNotifyPropertyChanged("Alarm");
            this[index].OnNotifyPropertyChanged("Tamper");
            if (this.InputStatusChanged != null) { InputStatusChanged(this, new EventArgs()); }
        }

        private void InputStatus_OnElementModified(ByteArraySection section, int index)
        {
            // The same bound check as for input memory applies here, so indexes 32 and above are
            // dropped.
            if (index >= Count) { return; }
            this[index].OnNotifyPropertyChanged("Failure");
            this[index].OnNotifyPropertyChanged("LowBattery");
            this[index].OnNotifyPropertyChanged("StatusText");
            this[index].OnNotifyPropertyChanged("Alarm");
            this[index].OnNotifyPropertyChanged("Tamper");
            if (this.InputStatusChanged != null) { InputStatusChanged(this, new EventArgs()); }

        }

        protected override void OnSetupChanged()
        {
            base.OnSetupChanged();
            // The handler is added without a prior removal, unlike in OnStatusChanged.
            SetupData.InputName.OnElementModified += new IndexedElementModifiedEventHandler(InputName_OnElementModified);
            // Raising InputNameChanged once lets listeners reload every name after the setup is
            // replaced.
            if (InputNameChanged != null)
            {
                InputNameChanged(this, EventArgs.Empty);
            }
        }

        void InputName_OnElementModified(GalleRex.Browsers.Devices.ByteArraySection section, int index)
        {
            // Only the row whose index changed is told to refresh its Name; indexes beyond the row
            // count are ignored.
            if (index >= Count) { return; }
            this[index].OnNotifyPropertyChanged("Name");
            if (InputNameChanged != null) { InputNameChanged(this, EventArgs.Empty); }
        }
        public Color HeaderAlarmColor
        {
            get
            {
                // The getter returns Color.Red on the first red row without scanning the rest. A
                // yellow row only sets the flag, so red outranks yellow. For example, with row 3
                // yellow and row 10 red, the result is red when row 10 is reached. If no row is
                // red or yellow, including when the list is empty, the result is
                // SystemColors.Control.
                bool _Warning = false;
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].Alarm == LedColor.RED) { return Color.Red; }
                    if (this[i].Alarm == LedColor.YELLOW) { _Warning = true; }
                }
                if (_Warning) { return Color.Yellow; } else { return SystemColors.Control; }
            }
        }
        public Color HeaderTamperColor
        {
            get
            {
                // This uses the same red-over-yellow-over-Control folding as HeaderAlarmColor,
                // here over Tamper.
                bool _Warning = false;
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].Tamper == LedColor.RED) { return Color.Red; }
                    if (this[i].Tamper == LedColor.YELLOW) { _Warning = true; }
                }
                if (_Warning) { return Color.Yellow; } else { return SystemColors.Control; }
            }
        }
        public Color HeaderInputExclusionColor
        {
            get
            {
                // Exclusion is folded the same way. These values change through
                // InputExclusion_OnSectionModified, which notifies every row.
                bool _Warning = false;
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].InputExclusion == LedColor.RED) { return Color.Red; }
                    if (this[i].InputExclusion == LedColor.YELLOW) { _Warning = true; }
                }
                if (_Warning) { return Color.Yellow; } else { return SystemColors.Control; }
            }
        }
        public Color HeaderFailureColor
        {
            get
            {
                // Failure is folded the same way. These values are refreshed by both the input
                // status and the input memory handlers.
                bool _Warning = false;
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].Failure == LedColor.RED) { return Color.Red; }
                    if (this[i].Failure == LedColor.YELLOW) { _Warning = true; }
                }
                if (_Warning) { return Color.Yellow; } else { return SystemColors.Control; }
            }
        }
        public Color HeaderLowBatteryColor
        {
            get
            {
                // LowBattery is folded the same way, with red first, then yellow, then Control.
                bool _Warning = false;
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].LowBattery == LedColor.RED) { return Color.Red; }
                    if (this[i].LowBattery == LedColor.YELLOW) { _Warning = true; }
                }
                if (_Warning) { return Color.Yellow; } else { return SystemColors.Control; }
            }
        }
        public Color HeaderSensorNotLearnedColor
        {
            get
            {
                // SensorNotLearned is folded the same way. None of the handlers above sends a
                // change notification for it.
                bool _Warning = false;
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].SensorNotLearned == LedColor.RED) { return Color.Red; }
                    if (this[i].SensorNotLearned == LedColor.YELLOW) { _Warning = true; }
                }
                if (_Warning) { return Color.Yellow; } else { return SystemColors.Control; }
            }
        }
        public Color HeaderNoSupervisionMemoryColor
        {
            get
            {
                // NoSupervisionMemory is folded the same way. Its rows are refreshed together by
                // the section-wide handler.
                bool _Warning = false;
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].NoSupervisionMemory == LedColor.RED) { return Color.Red; }
                    if (this[i].NoSupervisionMemory == LedColor.YELLOW) { _Warning = true; }
                }
                if (_Warning) { return Color.Yellow; } else { return SystemColors.Control; }
            }
        }
    }
}
