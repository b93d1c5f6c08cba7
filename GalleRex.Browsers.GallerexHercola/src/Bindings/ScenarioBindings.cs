/*
 * Exposes scenario settings of the remote controls, the board keypad and SMS as editable
 * properties over shared sections of a V8 setup: the ControlDeviceFlag entries, the
 * SectorPermissionMask and SectorProposedMask bitmaps, the sector-per-area layout and the scenario
 * names. Every mask property goes through GetMask and SetMask of a common base, which turns an
 * area and a sector into a bit position using the current sector-per-area value. Each item listens
 * for modifications of the sections it reads and raises property-change notifications. Remote, SMS
 * and keypad items keep a second copy built over the default setup, so they can compare their
 * masks with the defaults or restore them. Binding sources build the items from the module's
 * current setup when asked for a data source.
 */
using System;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.Modules;
using GalleRex.Localization;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// Posizioni degli organi di comando non tastiera nelle sezioni dei flag e delle maschere di
    /// settori: dopo i CONTROLDEVICE_COUNT organi di comando vengono telecomandi, tastiera di bordo
    /// e sms. Le maschere proposte dei telecomandi e degli sms sono due.
    /// </summary>
    internal static class ScenarioIndexes
    {
        /// <summary>
        /// Flag indexes and mask indexes address different collections: REMOTE_FLAGS and
        /// REMOTE_PERMISSION are both 16 but select an entry in ControlDeviceFlag and in
        /// SectorPermissionMask respectively. No SMS flag index is defined, and ScenarioSms reads
        /// no flags.
        /// </summary>
        public const int REMOTE_FLAGS = 16;
        public const int BOARD_KEYPAD_FLAGS = 17;
        public const int REMOTE_PERMISSION = 16;
        public const int BOARD_KEYPAD_PERMISSION = 17;
        public const int SMS_PERMISSION = 18;
        /// <summary>
        /// Proposed-mask slots run consecutively from 16 to 20: remotes and SMS take two each and
        /// the keypad one. Inserting a slot would shift every later index.
        /// </summary>
        public const int REMOTE_PROPOSED1 = 16;
        public const int REMOTE_PROPOSED2 = 17;
        public const int BOARD_KEYPAD_PROPOSED = 18;
        public const int SMS_PROPOSED1 = 19;
        public const int SMS_PROPOSED2 = 20;
    }

    /// <summary>
    /// Elemento con maschere di settori per area: il settore x dell'area a è il bit a * settori per area + x
    /// </summary>
    internal abstract class ScenarioMaskItem : HercolaBindingItem
    {
        protected ScenarioMaskItem(HercolaSetupV8 data)
            : base(data)
        {
        }

        /// <summary>
        /// Builds a new array with one entry per sector of the area, copied from the selected mask.
        /// For example, with 8 sectors per area, area 1 reads bits 8 to 15 of mask number index.
        /// The array is a copy, so changing its elements does not write back; callers must assign
        /// it again through the matching setter.
        /// </summary>
        protected bool[] GetMask(BitmapSectionCollection masks, int index, int area)
        {
            int sectorPerArea = SetupData.SectorPerAreaValue;
            bool[] values = new bool[sectorPerArea];
            // If the requested area would extend past the last sector, an all-false array of the
            // right length is returned instead of reading out of range. With 8 sectors per area
            // this happens as soon as (area + 1) * 8 exceeds TOTAL_SECTORS.
            if ((area + 1) * sectorPerArea > HercolaSetupDataV8.TOTAL_SECTORS)
                return values;
            for (int x = 0; x < sectorPerArea; x++)
                values[x] = masks[index][area * sectorPerArea + x];
            return values;
        }

        /// <summary>
        /// Writes one area's sectors back into mask number index, bit area * sectorPerArea + x for
        /// each x. Nothing is written unless the area fits and the array length matches the current
        /// layout. A stale array kept from before a layout change is therefore dropped without
        /// notice.
        /// </summary>
        protected void SetMask(BitmapSectionCollection masks, int index, int area, bool[] values)
        {
            int sectorPerArea = SetupData.SectorPerAreaValue;
            // The range test comes first, so an out-of-range area returns before values is
            // touched. Otherwise a null values throws NullReferenceException on values.Length.
            if ((area + 1) * sectorPerArea > HercolaSetupDataV8.TOTAL_SECTORS || values.Length != sectorPerArea)
                return;
            for (int x = 0; x < sectorPerArea; x++)
                masks[index][area * sectorPerArea + x] = values[x];
        }

        /// <summary>
        /// Vero se le maschere indicate sono uguali a quelle del setup di default
        /// </summary>
        protected bool MasksEqual(HercolaSetupDataV8 defaultData, BitmapSectionCollection masks, BitmapSectionCollection defaultMasks, params int[] indexes)
        {
            // Returns false at the first differing bit of any listed mask. With no indexes it
            // returns true.
            foreach (int index in indexes)
            {
                // The comparison covers all TOTAL_SECTORS bits and does not depend on the current
                // sector-per-area layout. Bits outside the complete areas must also match the
                // default.
                for (int bit = 0; bit < HercolaSetupDataV8.TOTAL_SECTORS; bit++)
                {
                    if (masks[index][bit] != defaultMasks[index][bit])
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Overwrites every bit of each listed mask with the default setup's bit at the same index.
        /// Masks that are not listed stay as they are.
        /// </summary>
        protected void CopyMasks(BitmapSectionCollection masks, BitmapSectionCollection defaultMasks, params int[] indexes)
        {
            foreach (int index in indexes)
            {
                for (int bit = 0; bit < HercolaSetupDataV8.TOTAL_SECTORS; bit++)
                    masks[index][bit] = defaultMasks[index][bit];
            }
        }

        /// <summary>
        /// Subscribes after the base has handled the new setup, so the handlers attach to the
        /// sections of the setup now in use.
        /// </summary>
        public override void OnSetupChanged()
        {
            base.OnSetupChanged();
            // The flag section is included because the Flag and ScenarioPredef properties of the
            // derived items read ControlDeviceFlag. Without it, their changes would raise no
            // notification.
            SetupData.SectorPermissionMask.OnSectionModified += Masks_OnSectionModified;
            SetupData.SectorProposedMask.OnSectionModified += Masks_OnSectionModified;
            SetupData.ControlDeviceFlag.OnSectionModified += Masks_OnSectionModified;
        }

        private void Masks_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            // An empty name is passed rather than a property name, because one modified range of
            // these sections can affect any mask, flag or default-scenario property of the item.
            OnNotifyPropertyChanged(string.Empty);
        }
    }

    /// <summary>
    /// Scenari dei telecomandi: opzioni, scenario predefinito e maschere dei settori permessi e proposti
    /// </summary>
    internal class ScenarioRemoteControls : ScenarioMaskItem
    {
        /// <summary>
        /// A copy of this item built over the default setup. It is used only to reach the default
        /// setup's mask sections.
        /// </summary>
        private ScenarioRemoteControls _default;

        public ScenarioRemoteControls(HercolaSetupV8 data, HercolaSetupV8 defaultData)
            : base(data)
        {
            // The copy is built with a null default, so nesting stops after one level.
            if (defaultData != null)
                _default = new ScenarioRemoteControls(defaultData, null);
        }

        /// <summary>
        /// Only Flag3 and Flag6 of the remote-control entry in ControlDeviceFlag are exposed here.
        /// </summary>
        public bool Flag3
        {
            get { return SetupData.ControlDeviceFlag.GetFlag(ScenarioIndexes.REMOTE_FLAGS, ControlDeviceFlag.Flag3); }
            set { SetupData.ControlDeviceFlag.SetFlag(ScenarioIndexes.REMOTE_FLAGS, ControlDeviceFlag.Flag3, value); }
        }

        public bool Flag6
        {
            get { return SetupData.ControlDeviceFlag.GetFlag(ScenarioIndexes.REMOTE_FLAGS, ControlDeviceFlag.Flag6); }
            set { SetupData.ControlDeviceFlag.SetFlag(ScenarioIndexes.REMOTE_FLAGS, ControlDeviceFlag.Flag6, value); }
        }

        public ScenarioEnum ScenarioPredef
        {
            get { return SetupData.ControlDeviceFlag.GetPredefScenario(ScenarioIndexes.REMOTE_FLAGS); }
            set { SetupData.ControlDeviceFlag.SetPredefScenario(ScenarioIndexes.REMOTE_FLAGS, value); }
        }

        /// <summary>
        /// Each pair of getter and setter covers one area: getters return a fresh copy, and setters
        /// ignore arrays whose length differs from SectorPerAreaValue.
        /// </summary>
        public bool[] PermittedArea1 { get { return GetMask(SetupData.SectorPermissionMask, ScenarioIndexes.REMOTE_PERMISSION, 0); } set { SetMask(SetupData.SectorPermissionMask, ScenarioIndexes.REMOTE_PERMISSION, 0, value); } }
        public bool[] PermittedArea2 { get { return GetMask(SetupData.SectorPermissionMask, ScenarioIndexes.REMOTE_PERMISSION, 1); } set { SetMask(SetupData.SectorPermissionMask, ScenarioIndexes.REMOTE_PERMISSION, 1, value); } }
        public bool[] PermittedArea3 { get { return GetMask(SetupData.SectorPermissionMask, ScenarioIndexes.REMOTE_PERMISSION, 2); } set { SetMask(SetupData.SectorPermissionMask, ScenarioIndexes.REMOTE_PERMISSION, 2, value); } }
        public bool[] PermittedArea4 { get { return GetMask(SetupData.SectorPermissionMask, ScenarioIndexes.REMOTE_PERMISSION, 3); } set { SetMask(SetupData.SectorPermissionMask, ScenarioIndexes.REMOTE_PERMISSION, 3, value); } }
        public bool[] Proposed1Area1 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED1, 0); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED1, 0, value); } }
        public bool[] Proposed1Area2 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED1, 1); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED1, 1, value); } }
        public bool[] Proposed1Area3 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED1, 2); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED1, 2, value); } }
        public bool[] Proposed1Area4 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED1, 3); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED1, 3, value); } }
        public bool[] Proposed2Area1 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED2, 0); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED2, 0, value); } }
        public bool[] Proposed2Area2 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED2, 1); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED2, 1, value); } }
        public bool[] Proposed2Area3 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED2, 2); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED2, 2, value); } }
        public bool[] Proposed2Area4 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED2, 3); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED2, 3, value); } }

        /// <summary>
        /// Nel modo base le maschere dei telecomandi restano quelle di default
        /// </summary>
        public override bool IsBaseOperationModeCompatible
        {
            // True only when the permission mask and both proposed masks match the default setup
            // bit for bit over all sectors.
            get
            {
                return MasksEqual(_default.SetupData, SetupData.SectorPermissionMask, _default.SetupData.SectorPermissionMask, ScenarioIndexes.REMOTE_PERMISSION)
                    && MasksEqual(_default.SetupData, SetupData.SectorProposedMask, _default.SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED1, ScenarioIndexes.REMOTE_PROPOSED2);
            }
            // The assigned value is not read: assigning true or false alike copies the default
            // permission mask and both proposed masks into the current setup.
            set
            {
                CopyMasks(SetupData.SectorPermissionMask, _default.SetupData.SectorPermissionMask, ScenarioIndexes.REMOTE_PERMISSION);
                CopyMasks(SetupData.SectorProposedMask, _default.SetupData.SectorProposedMask, ScenarioIndexes.REMOTE_PROPOSED1, ScenarioIndexes.REMOTE_PROPOSED2);
            }
        }
    }

    /// <summary>
    /// Scenari comandati da sms: maschere dei settori permessi e proposti
    /// </summary>
    internal class ScenarioSms : ScenarioMaskItem
    {
        /// <summary>
        /// A copy of this item built over the default setup, with a null default of its own, used
        /// only to compare or restore the SMS masks.
        /// </summary>
        private ScenarioSms _default;

        public ScenarioSms(HercolaSetupV8 data, HercolaSetupV8 defaultData)
            : base(data)
        {
            if (defaultData != null)
                _default = new ScenarioSms(defaultData, null);
        }

        /// <summary>
        /// Same area-by-area pattern as the remote controls, on the SMS permission slot 18 and the
        /// proposed slots 19 and 20.
        /// </summary>
        public bool[] PermittedArea1 { get { return GetMask(SetupData.SectorPermissionMask, ScenarioIndexes.SMS_PERMISSION, 0); } set { SetMask(SetupData.SectorPermissionMask, ScenarioIndexes.SMS_PERMISSION, 0, value); } }
        public bool[] PermittedArea2 { get { return GetMask(SetupData.SectorPermissionMask, ScenarioIndexes.SMS_PERMISSION, 1); } set { SetMask(SetupData.SectorPermissionMask, ScenarioIndexes.SMS_PERMISSION, 1, value); } }
        public bool[] PermittedArea3 { get { return GetMask(SetupData.SectorPermissionMask, ScenarioIndexes.SMS_PERMISSION, 2); } set { SetMask(SetupData.SectorPermissionMask, ScenarioIndexes.SMS_PERMISSION, 2, value); } }
        public bool[] PermittedArea4 { get { return GetMask(SetupData.SectorPermissionMask, ScenarioIndexes.SMS_PERMISSION, 3); } set { SetMask(SetupData.SectorPermissionMask, ScenarioIndexes.SMS_PERMISSION, 3, value); } }
        public bool[] Proposed1Area1 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED1, 0); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED1, 0, value); } }
        public bool[] Proposed1Area2 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED1, 1); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED1, 1, value); } }
        public bool[] Proposed1Area3 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED1, 2); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED1, 2, value); } }
        public bool[] Proposed1Area4 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED1, 3); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED1, 3, value); } }
        public bool[] Proposed2Area1 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED2, 0); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED2, 0, value); } }
        public bool[] Proposed2Area2 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED2, 1); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED2, 1, value); } }
        public bool[] Proposed2Area3 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED2, 2); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED2, 2, value); } }
        public bool[] Proposed2Area4 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED2, 3); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED2, 3, value); } }

        /// <summary>
        /// Compares and restores only the three SMS masks. Remote and keypad masks are handled by
        /// their own items.
        /// </summary>
        public override bool IsBaseOperationModeCompatible
        {
            get
            {
                return MasksEqual(_default.SetupData, SetupData.SectorPermissionMask, _default.SetupData.SectorPermissionMask, ScenarioIndexes.SMS_PERMISSION)
                    && MasksEqual(_default.SetupData, SetupData.SectorProposedMask, _default.SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED1, ScenarioIndexes.SMS_PROPOSED2);
            }
            // As for the remotes, any assignment restores the default SMS masks regardless of the
            // value given.
            set
            {
                CopyMasks(SetupData.SectorPermissionMask, _default.SetupData.SectorPermissionMask, ScenarioIndexes.SMS_PERMISSION);
                CopyMasks(SetupData.SectorProposedMask, _default.SetupData.SectorProposedMask, ScenarioIndexes.SMS_PROPOSED1, ScenarioIndexes.SMS_PROPOSED2);
            }
        }
    }

    /// <summary>
    /// Scenari della tastiera di bordo: area di presentazione, opzioni, scenario predefinito e maschere
    /// </summary>
    internal class ScenarioBoardKeypadControl : ScenarioMaskItem
    {
        /// <summary>
        /// A copy of this item over the default setup, with a null default of its own, used for the
        /// mask comparison.
        /// </summary>
        private ScenarioBoardKeypadControl _default;

        public ScenarioBoardKeypadControl(HercolaSetupV8 data, HercolaSetupV8 defaultData)
            : base(data)
        {
            if (defaultData != null)
                _default = new ScenarioBoardKeypadControl(defaultData, null);
        }

        /// <summary>
        /// Raw byte stored in the setup. No range is checked here, so whatever is assigned is
        /// written unchanged.
        /// </summary>
        public byte KeypadPresentationArea
        {
            get { return SetupData.KeypadPresentationArea.Value; }
            set { SetupData.KeypadPresentationArea.Value = value; }
        }

        /// <summary>
        /// The default scenario is kept in the keypad's ControlDeviceFlag entry (index 17),
        /// separate from the remotes' entry.
        /// </summary>
        public ScenarioEnum ScenarioPredef
        {
            get { return SetupData.ControlDeviceFlag.GetPredefScenario(ScenarioIndexes.BOARD_KEYPAD_FLAGS); }
            set { SetupData.ControlDeviceFlag.SetPredefScenario(ScenarioIndexes.BOARD_KEYPAD_FLAGS, value); }
        }

        /// <summary>
        /// Helpers that fix the ControlDeviceFlag entry to the keypad index, so the flag properties
        /// differ only in the flag they pass.
        /// </summary>
        private bool GetFlag(ControlDeviceFlag flag)
        {
            return SetupData.ControlDeviceFlag.GetFlag(ScenarioIndexes.BOARD_KEYPAD_FLAGS, flag);
        }

        private void SetFlag(ControlDeviceFlag flag, bool value)
        {
            SetupData.ControlDeviceFlag.SetFlag(ScenarioIndexes.BOARD_KEYPAD_FLAGS, flag, value);
        }

        /// <summary>
        /// Exposes Flag1 to Flag4 and Flag6 of the keypad entry. Changes are notified through the
        /// base subscription to ControlDeviceFlag.
        /// </summary>
        public bool Flag1 { get { return GetFlag(ControlDeviceFlag.Flag1); } set { SetFlag(ControlDeviceFlag.Flag1, value); } }
        public bool Flag2 { get { return GetFlag(ControlDeviceFlag.Flag2); } set { SetFlag(ControlDeviceFlag.Flag2, value); } }
        public bool Flag3 { get { return GetFlag(ControlDeviceFlag.Flag3); } set { SetFlag(ControlDeviceFlag.Flag3, value); } }
        public bool Flag4 { get { return GetFlag(ControlDeviceFlag.Flag4); } set { SetFlag(ControlDeviceFlag.Flag4, value); } }
        public bool Flag6 { get { return GetFlag(ControlDeviceFlag.Flag6); } set { SetFlag(ControlDeviceFlag.Flag6, value); } }

        public bool[] PermittedArea1 { get { return GetMask(SetupData.SectorPermissionMask, ScenarioIndexes.BOARD_KEYPAD_PERMISSION, 0); } set { SetMask(SetupData.SectorPermissionMask, ScenarioIndexes.BOARD_KEYPAD_PERMISSION, 0, value); } }
        public bool[] PermittedArea2 { get { return GetMask(SetupData.SectorPermissionMask, ScenarioIndexes.BOARD_KEYPAD_PERMISSION, 1); } set { SetMask(SetupData.SectorPermissionMask, ScenarioIndexes.BOARD_KEYPAD_PERMISSION, 1, value); } }
        public bool[] PermittedArea3 { get { return GetMask(SetupData.SectorPermissionMask, ScenarioIndexes.BOARD_KEYPAD_PERMISSION, 2); } set { SetMask(SetupData.SectorPermissionMask, ScenarioIndexes.BOARD_KEYPAD_PERMISSION, 2, value); } }
        public bool[] PermittedArea4 { get { return GetMask(SetupData.SectorPermissionMask, ScenarioIndexes.BOARD_KEYPAD_PERMISSION, 3); } set { SetMask(SetupData.SectorPermissionMask, ScenarioIndexes.BOARD_KEYPAD_PERMISSION, 3, value); } }
        /// <summary>
        /// The keypad has a single proposed mask (slot 18), unlike remotes and SMS, which have two.
        /// </summary>
        public bool[] ProposedArea1 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.BOARD_KEYPAD_PROPOSED, 0); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.BOARD_KEYPAD_PROPOSED, 0, value); } }
        public bool[] ProposedArea2 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.BOARD_KEYPAD_PROPOSED, 1); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.BOARD_KEYPAD_PROPOSED, 1, value); } }
        public bool[] ProposedArea3 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.BOARD_KEYPAD_PROPOSED, 2); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.BOARD_KEYPAD_PROPOSED, 2, value); } }
        public bool[] ProposedArea4 { get { return GetMask(SetupData.SectorProposedMask, ScenarioIndexes.BOARD_KEYPAD_PROPOSED, 3); } set { SetMask(SetupData.SectorProposedMask, ScenarioIndexes.BOARD_KEYPAD_PROPOSED, 3, value); } }

        public override void OnSetupChanged()
        {
            base.OnSetupChanged();
            // The presentation area lies in its own section, which the base does not watch, so a
            // change is reported here under its property name.
            SetupData.KeypadPresentationArea.OnSectionModified += (s, o, l) => OnNotifyPropertyChanged("KeypadPresentationArea");
        }

        public override bool IsBaseOperationModeCompatible
        {
            get
            {
                // Only the keypad's permission mask and its single proposed mask take part.
                // Presentation area, flags and default scenario are not compared.
                return MasksEqual(_default.SetupData, SetupData.SectorPermissionMask, _default.SetupData.SectorPermissionMask, ScenarioIndexes.BOARD_KEYPAD_PERMISSION)
                    && MasksEqual(_default.SetupData, SetupData.SectorProposedMask, _default.SetupData.SectorProposedMask, ScenarioIndexes.BOARD_KEYPAD_PROPOSED);
            }
            // Any assignment restores both keypad masks from the default setup, whatever the
            // value.
            set
            {
                CopyMasks(SetupData.SectorPermissionMask, _default.SetupData.SectorPermissionMask, ScenarioIndexes.BOARD_KEYPAD_PERMISSION);
                CopyMasks(SetupData.SectorProposedMask, _default.SetupData.SectorProposedMask, ScenarioIndexes.BOARD_KEYPAD_PROPOSED);
            }
        }
    }

    /// <summary>
    /// Proprietà generali degli scenari: la ripartizione dei settori nelle aree
    /// </summary>
    internal class ScenarioProperties : HercolaBindingItem
    {
        /// <summary>
        /// Raised together with the SectorPerArea property notification, so listeners can rebuild
        /// views whose mask arrays depend on the number of sectors per area.
        /// </summary>
        public event EventHandler SectorPerAreaChanged;

        public ScenarioProperties(HercolaSetupV8 data)
            : base(data)
        {
        }

        /// <summary>
        /// Read-only here: the layout is changed through the setup section, and the mask items size
        /// their arrays from SectorPerAreaValue.
        /// </summary>
        public ScenarioType SectorPerArea
        {
            get { return SetupData.SectorPerAreaType; }
        }

        public override void OnSetupChanged()
        {
            base.OnSetupChanged();
            SetupData.SectorPerArea.OnSectionModified += SectorPerArea_OnSectionModified;
            // Calling the handler once directly makes listeners receive the layout of the newly
            // loaded setup, not only later edits.
            SectorPerArea_OnSectionModified(null, 0, 0);
        }

        private void SectorPerArea_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("SectorPerArea");
            // The null check skips raising when nobody has subscribed.
            if (SectorPerAreaChanged != null)
                SectorPerAreaChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// I quattro scenari con i loro nomi, proposti come scenario predefinito degli organi di comando
    /// </summary>
    internal class ScenarioControlsList : HercolaBinding<HercolaScenarioSectors>
    {
        /// <summary>
        /// Raised on any modification of any scenario name, without saying which one.
        /// </summary>
        public event EventHandler ScenarioNameChanged;

        public ScenarioControlsList(HercolaSetupV8 data)
            : base(data)
        {
            // One HercolaScenarioSectors per scenario name, each given its position i.
            for (int i = 0; i < HercolaSetupDataV8.SCENARIO_NAME_COUNT; i++)
                Add(new HercolaScenarioSectors(data, i));
            // The list is fixed: the binding refuses adding and removing rows.
            AllowNew = false;
            AllowRemove = false;
        }

        public StringItem[] ScenarioStrings
        {
            get
            {
                // Builds a new array on each read, pairing the name at position i with
                // ScenarioEnum value i. ScenarioEnum values must therefore follow the order of the
                // names, starting at 0.
                StringItem[] items = new StringItem[Count];
                for (int i = 0; i < Count; i++)
                    items[i] = new StringItem(SetupData.ScenarioName[i].Value, (ScenarioEnum)i);
                return items;
            }
        }

        protected override void OnSetupChanged()
        {
            base.OnSetupChanged();
            // Forwards name edits, for example so that lists of default-scenario choices built
            // from ScenarioStrings can be rebuilt.
            SetupData.ScenarioName.OnElementModified += (s, i) => { if (ScenarioNameChanged != null) ScenarioNameChanged(this, EventArgs.Empty); };
        }
    }

    internal class ScenarioSource : HercolaBindingSource
    {
        public ScenarioSource(BrowserModule module) : base(module) { }

        /// <summary>
        /// The module's setup is cast to HercolaSetupV8; a module with another setup type throws
        /// InvalidCastException here.
        /// </summary>
        protected override IHercolaSetupItem CreateDataSource()
        {
            return new ScenarioProperties((HercolaSetupV8)Module.Setup);
        }
    }

    internal class ScenarioControlsBindingSource : HercolaBindingSource
    {
        public ScenarioControlsBindingSource(BrowserModule module) : base(module) { }

        protected override IHercolaSetupItem CreateDataSource()
        {
            // Builds the scenario list over the module's current setup, with one row per scenario
            // name.
            return new ScenarioControlsList((HercolaSetupV8)Module.Setup);
        }
    }

    internal class ScenarioRemoteControlsSource : HercolaBindingSource
    {
        public ScenarioRemoteControlsSource(BrowserModule module) : base(module) { }

        protected override IHercolaSetupItem CreateDataSource()
        {
            // The module must be a BrowserGallerexHercola, because the default setup it provides
            // is passed on for the mask comparison and restore.
            return new ScenarioRemoteControls((HercolaSetupV8)Module.Setup, ((BrowserGallerexHercola)Module).DefaultSetup);
        }
    }

    internal class ScenarioBoardKeypadControlSource : HercolaBindingSource
    {
        public ScenarioBoardKeypadControlSource(BrowserModule module) : base(module) { }

        protected override IHercolaSetupItem CreateDataSource()
        {
            // Like the remote-control source, passes the module's default setup so the keypad item
            // can compare and restore its masks.
            return new ScenarioBoardKeypadControl((HercolaSetupV8)Module.Setup, ((BrowserGallerexHercola)Module).DefaultSetup);
        }
    }
}
