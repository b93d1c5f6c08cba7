/*
 * Exposes three boolean setup flags, each stored in a different flag section of the setup data, as
 * bindable properties. Once OnSetupChanged subscribes to the sections, any change to a section
 * raises a property-changed notification for the flag it holds. A second instance built over
 * default setup data lets the compatibility property compare the flags with their defaults and
 * reset them.
 */
using GalleRex.Browsers;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    class CalendarProperties : HercolaBindingItem
    {
        /// <summary>
        /// Built over the default setup data; the one-argument constructor leaves it null.
        /// </summary>
        CalendarProperties _default;
        public CalendarProperties(HercolaSetupV8 data)
            : this(data, null)
        {
        }

        public CalendarProperties(HercolaSetupV8 data, HercolaSetupV8 defaultData)
            : base(data)
        {
            // The default copy uses the one-argument constructor, so it gets no default of its own
            // and the chain stops after one level.
            if (defaultData != null)
                _default = new CalendarProperties(defaultData);
        }

        public override void OnSetupChanged()
        {
            base.OnSetupChanged();
            // Each handler ignores offset and length, so any change in a section reports its
            // single flag as changed.
            SetupData.CallFlag.OnSectionModified += new Devices.SectionModifiedEventHandler(CallFlag_OnSectionModified);
            SetupData.SystemFlag.OnSectionModified += new Devices.SectionModifiedEventHandler(SystemFlag_OnSectionModified);
            SetupData.SystemFlag2.OnSectionModified += new GalleRex.Browsers.Devices.SectionModifiedEventHandler(SystemFlag2_OnSectionModified);
        }

        void SystemFlag2_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("DoNotDisarmMaxSecurity");
        }

        void SystemFlag_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("DisableAutoDaylightSavingTime");
        }

        void CallFlag_OnSectionModified(Devices.ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("NoSmsForArmAndDisarmCalendar");
        }

        public override bool IsBaseOperationModeCompatible
        {
            get
            {
                // True only when all three flags equal their defaults; the first mismatch returns
                // false.
                if (this.NoSmsForArmAndDisarmCalendar != _default.NoSmsForArmAndDisarmCalendar)
                    return false;
                if (this.DisableAutoDaylightSavingTime != _default.DisableAutoDaylightSavingTime)
                    return false;
                if (this.DoNotDisarmMaxSecurity != _default.DoNotDisarmMaxSecurity)
                    return false;                
                return true;
            }
            set
            {
                // Assigning false does nothing, so only true has an effect: it copies the three
                // default values back into this setup.
                if (!value) return;
                this.NoSmsForArmAndDisarmCalendar = _default.NoSmsForArmAndDisarmCalendar;
                this.DisableAutoDaylightSavingTime = _default.DisableAutoDaylightSavingTime;
                this.DoNotDisarmMaxSecurity = _default.DoNotDisarmMaxSecurity;
            }
        }

        /// <summary>
        /// Each property reads and writes one flag, indexed by its enum member, in its section of
        /// the current setup data.
        /// </summary>
        public bool NoSmsForArmAndDisarmCalendar { get { return this.SetupData.CallFlag[CallFlag.NoSmsForArmAndDisarmCalendar]; } set { this.SetupData.CallFlag[CallFlag.NoSmsForArmAndDisarmCalendar] = value; } }
        public bool DisableAutoDaylightSavingTime { get { return SetupData.SystemFlag[SystemFlag.DisableAutoDaylightSavingTime]; } set { SetupData.SystemFlag[SystemFlag.DisableAutoDaylightSavingTime] = value; } }
        public bool DoNotDisarmMaxSecurity { get { return SetupData.SystemFlag2[SystemFlag2.DoNotDisarmMaxSecurity]; } set { SetupData.SystemFlag2[SystemFlag2.DoNotDisarmMaxSecurity] = value; } }
    }
}
