/*
 * Exposes one alarm zone of a HercolaSetupV8 as bindable properties, each reading or writing the
 * setup's per-input arrays and flag sets at this zone's Index. Several setters keep rules across
 * properties. Delayed and PreAlarm exclude each other, Type refuses to replace an acquired radio
 * code, H24 stays set for H24 radio codes, and InputAnd links two zones in both directions. An
 * optional second instance, built from default setup data at the same index, is the reference that
 * IsBaseOperationModeCompatible compares against and copies from. ZoneBindingSource builds the
 * zone list from the browser module's current and default setups.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.GallerexHercola.Bindings;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// One zone of the setup, addressed by the zero-based Index held by the base class; every
    /// property goes straight to SetupData, so several instances over the same data and index see
    /// each other's writes.
    /// </summary>
    public class HercolaZone : HercolaBindingItem
    {
        /// <summary>
        /// Raised by the Event setter only when a change stores the key-zone event value 65025, not
        /// when a zone stops being a key zone.
        /// </summary>
        public event EventHandler KeyZonePropertyChanged;

        /// <summary>
        /// Builds a zone with no default reference; the constructor below uses it for the default
        /// zone, which therefore has no default of its own.
        /// </summary>
        public HercolaZone(HercolaSetupV8 data, int index, HercolaVersion hercolaVersion)
            : this(data, null, index, hercolaVersion)
        {
        }
        /// <summary>
        /// Display items for the three RF code types, each pairing a localization key with its
        /// RfCodeTypes value; RfCodeTypeAsString searches them by value, and each zone instance
        /// builds its own array.
        /// </summary>
        public StringItem[] RfCodeTypeItems = new StringItem[]
        {
            new StringItem(HercolaLocalization.getInstance().StringManager, "lblZoneRfAlarm", RfCodeTypes.Alarm),
            new StringItem(HercolaLocalization.getInstance().StringManager, "lblZoneRfAlarmReset", RfCodeTypes.AlarmReset),
            new StringItem(HercolaLocalization.getInstance().StringManager, "lblZoneRf24h", RfCodeTypes.H24)
        };
        /// <summary>
        /// Zone at the same index in the default setup data; it stays null when the constructor
        /// gets no default data.
        /// </summary>
        private HercolaZone _default = null;
        private HercolaVersion _hercolaVersion = HercolaVersion.Hercola;
        /// <summary>
        /// Event codes allowed in basic operation mode; the Event getter and
        /// IsBaseOperationModeCompatible test membership against this list.
        /// </summary>
        private List<ushort> _basicEvents = new List<ushort> 
        {
            0,
            2,
            3,
            4,
            6,
            8,
            9,
            11,
            43,
            44,
            46,
            80,
            81,
            82,
            83,
            84,
            85,
            86,
            87,
            65025 
        };
        public HercolaZone(HercolaSetupV8 data, HercolaSetupV8 defaultData, int index, HercolaVersion hercolaVersion)
            : base(data, index)
        {
            _hercolaVersion = hercolaVersion;

            // Only the zone for the current setup gets a reference copy; a null defaultData leaves
            // _default null.
            if (defaultData != null)
            {
                _default = new HercolaZone(defaultData, index, hercolaVersion);
            }

            // Zones start in advanced mode, so Event returns the stored code unfiltered until a
            // caller sets this to false.
            IsAdvancedOperationMode = true;
        }
        
        /// <summary>
        /// When false, the Event getter reports 0 for any stored event that is not in _basicEvents;
        /// the stored value itself is left unchanged.
        /// </summary>
        public bool IsAdvancedOperationMode
        {
            get;
            set;
        }

        public string Name
        {
            get { return SetupData.InputName[Index].Value; }
            // A '·' in the new name is replaced by a space before storing, so "Front·Door" is
            // saved as "Front Door"; a null value is stored unchanged.
            set
            {
                if (value != null)
                {
                    SetupData.InputName[Index].Value = value.Replace('·', ' ');
                }
                else
                {
                    SetupData.InputName[Index].Value = value;
                }
            }
        }
        public byte AssociatedUser
        {
            get { return SetupData.InputAssociatedUser[Index]; }
            set
            {
                SetupData.InputAssociatedUser[Index] = value;
            }
        }

        public string Info
        {
            // The key is built from the one-based index padded to two digits, so Index 0 uses
            // "InfoIngresso01" and Index 11 uses "InfoIngresso12".
            get { return Setup.AdditionalInfo.GetString("InfoIngresso" + (Index + 1).ToString("00")); }
            set
            {
                Setup.AdditionalInfo.SetString("InfoIngresso" + (Index + 1).ToString("00"), value);
            }
        }
       
        /// <summary>
        /// A zone counts as having an RF code exactly when its stored type reads as Radio.
        /// </summary>
        public bool RfCodeAcquired
        {
            get { return Type == InputType.Radio; }
        }
        public string RfCodeTypeAsString
        {
            // Returns the text of the item whose data equals the current RfCodeType, calling
            // UpdateText on it first. If the zone has no RF code, or no item matches, it returns
            // the localized "lblZoneNotAcquired" text instead.
            get 
            {
                if (RfCodeAcquired)
                {
                    foreach (StringItem item in RfCodeTypeItems)
                    {
                        if (item.Data.Equals(RfCodeType))
                        {
                            item.UpdateText();
                            return item.Text;
                        }
                    }
                }

                return new StringItem(HercolaLocalization.getInstance().StringManager, "lblZoneNotAcquired").Text;
            }
        }
        public RfCodeTypes RfCodeType
        {
            get { return SetupData.InputRfCode.GetType(Index); }
        }
        /// <summary>
        /// Clearing the code also sets the raw type to 0 and drops the Connected flag, so
        /// RfCodeAcquired turns false and the Type setter accepts other values afterwards.
        /// </summary>
        public void DeleteRfCode()
        {
            SetupData.InputRfCode.DeleteCode(Index);
            SetupData.InputType[Index] = 0;
            SetupData.InputFlag.SetFlag(Index, InputFlag.Connected, false);
        }

        public InputType Type
        {
            // The reported type is normalized. A Wired value on any zone from index 2 upward is
            // shown as NotAcquired, and all nine River variants are shown as TransponderCable.
            // Reading a River zone and writing the result back therefore stores TransponderCable's
            // byte.
            get 
            {
                var type = (InputType)(SetupData.InputType[Index]);

                uint value = 2;
                if (type == InputType.Wired && Index >= value)
                {
                    type = InputType.NotAcquired;
                }

                if (type == InputType.River2Bal ||
                    type == InputType.River2Na ||
                    type == InputType.River2Nc ||
                    type == InputType.River4Bal ||
                    type == InputType.River4Na ||
                    type == InputType.River4Nc ||
                    type == InputType.River8Bal ||
                    type == InputType.River8Na ||
                    type == InputType.River8Nc)
                {
                    type = InputType.TransponderCable;
                }
                return type;
            }
            set
            {
                // Radio cannot be set through this property and is ignored without error.
                if (value == InputType.Radio)
                {
                    return;
                }
                // While an RF code is acquired, any other type throws an exception whose message
                // starts with the zone name; DeleteRfCode must run first.
                if (value != InputType.Radio && RfCodeAcquired)
                {
                    StringItem riempimento = new StringItem(HercolaLocalization.getInstance().StringManager, "ZP_RfCodeExcpetion");
                    string message = SetupData.InputName[Index].Value + ": " + riempimento.Text;
                    throw new Exception(message);
                }

                // NotAcquired is always stored as the raw byte 0.
                if (value == InputType.NotAcquired)
                {
                    SetupData.InputType[Index] = 0;
                }
                else
                {
                    SetupData.InputType[Index] = (byte)value;
                }

                uint value2 = 2;
                // Dropping a zone from index 2 upward to NotAcquired also clears its Connected
                // flag; zones 0 and 1 keep it.
                if (Index >= value2 && value == InputType.NotAcquired)
                {
                    Connected = false;
                }
            }
        }
        public UInt16 Timer
        {
            get { return SetupData.InputTimer[Index]; }
            set { SetupData.InputTimer[Index] = value; }
        }

        public bool Connected
        {
            get { return SetupData.InputFlag.GetFlag(Index, InputFlag.Connected); }
            set { SetupData.InputFlag.SetFlag(Index, InputFlag.Connected, value); }
        }
        public bool Delayed
        {
            get { return SetupData.InputFlag.GetFlag(Index, InputFlag.Delayed); }
            set
            {
                // Delayed and PreAlarm cannot both be set: turning this on clears PreAlarm first.
                // Turning it off leaves PreAlarm alone.
                if (value == true)
                {
                    PreAlarm = false;
                }
                SetupData.InputFlag.SetFlag(Index, InputFlag.Delayed, value);
            }
        }
        public bool MultiGroup
        {
            get { return SetupData.InputFlag.GetFlag(Index, InputFlag.MultiGroup); }
            set { SetupData.InputFlag.SetFlag(Index, InputFlag.MultiGroup, value); }
        }
        public bool H24
        {
            get { return SetupData.InputFlag.GetFlag(Index, InputFlag.H24); }
            set
            {
                // A request to clear H24 is ignored while the zone's RF code type is H24, so such
                // zones stay 24-hour.
                if (RfCodeType == RfCodeTypes.H24 && value == false)
                {
                    return;
                }
                SetupData.InputFlag.SetFlag(Index, InputFlag.H24, value);
            }
        }
        public bool OutputPath
        {
            get { return SetupData.InputFlag.GetFlag(Index, InputFlag.OutputPath); }
            set { SetupData.InputFlag.SetFlag(Index, InputFlag.OutputPath, value); }
        }
        public bool PreAlarm
        {
            get { return SetupData.InputFlag.GetFlag(Index, InputFlag.PreAlarm); }
            set
            {
                // Mirror of the Delayed setter: enabling pre-alarm first clears Delayed.
                if (value == true)
                {
                    Delayed = false;
                }
                SetupData.InputFlag.SetFlag(Index, InputFlag.PreAlarm, value);
            }
        }
        public bool AutoExclusion
        {
            get { return SetupData.InputFlag.GetFlag(Index, InputFlag.AutoExclusion); }
            set { SetupData.InputFlag.SetFlag(Index, InputFlag.AutoExclusion, value); }
        }
        public bool DinDon
        {
            get { return SetupData.InputFlag.GetFlag(Index, InputFlag.DinDon); }
            set { SetupData.InputFlag.SetFlag(Index, InputFlag.DinDon, value); }
        }
        public bool WalkTest
        {
            get { return SetupData.InputFlag.GetFlag(Index, InputFlag.WalkTest); }
            set { SetupData.InputFlag.SetFlag(Index, InputFlag.WalkTest, value); }
        }
        public bool OutputPort
        {
            get { return SetupData.InputFlag.GetFlag(Index, InputFlag.OutputPort); }
            set { SetupData.InputFlag.SetFlag(Index, InputFlag.OutputPort, value); }
        }
        public bool FollowOn
        {
            get { return SetupData.InputFlag.GetFlag(Index, InputFlag.FollowOn); }
            set { SetupData.InputFlag.SetFlag(Index, InputFlag.FollowOn, value); }
        }
        public bool Dual
        {
            get { return SetupData.InputFlag.GetFlag(Index, InputFlag.Dual); }
            set { SetupData.InputFlag.SetFlag(Index, InputFlag.Dual, value); }
        }
        public bool Anomaly
        {
            get { return SetupData.InputFlag.GetFlag(Index, InputFlag.Anomaly); }
            set { SetupData.InputFlag.SetFlag(Index, InputFlag.Anomaly, value); }
        }
        public bool KeySetReset
        {
            get { return SetupData.InputFlag.GetFlag(Index, InputFlag.KeySetReset); }
            set { SetupData.InputFlag.SetFlag(Index, InputFlag.KeySetReset, value); }
        }

        /// <summary>
        /// Areas 1 to 4 pass indexes 0 to 3 to InputGroup, with SetupData.SectorPerAreaValue
        /// setting the size of each bool array.
        /// </summary>
        public bool[] Area1
        {
            get { return SetupData.InputGroup.GetAreaAsBool(Index, 0, SetupData.SectorPerAreaValue); }
            set { SetupData.InputGroup.SetAreaFromBool(Index, 0, value, SetupData.SectorPerAreaValue); }
        }
        public bool[] Area2
        {
            get { return SetupData.InputGroup.GetAreaAsBool(Index, 1, SetupData.SectorPerAreaValue); }
            set { SetupData.InputGroup.SetAreaFromBool(Index, 1, value, SetupData.SectorPerAreaValue); }
        }
        public bool[] Area3
        {
            get { return SetupData.InputGroup.GetAreaAsBool(Index, 2, SetupData.SectorPerAreaValue); }
            set { SetupData.InputGroup.SetAreaFromBool(Index, 2, value, SetupData.SectorPerAreaValue); }
        }
        public bool[] Area4
        {
            get { return SetupData.InputGroup.GetAreaAsBool(Index, 3, SetupData.SectorPerAreaValue); }
            set { SetupData.InputGroup.SetAreaFromBool(Index, 3, value, SetupData.SectorPerAreaValue); }
        }

        public bool Fast
        {
            get
            {
                if (Type == InputType.Fast)
                {
                    return true;
                }

                return false;
            }
        }
        public int Sensibility
        {
            get
            {
                // Returns -1 for any zone that is not Fast. Only indexes 0 to 7 have InputFast
                // entries; a Fast zone at index 8 or above reads 0.
                if (Type != InputType.Fast)
                {
                    return -1;
                }

                if (Index < 8)
                {
                    return SetupData.InputFast[Index].Sensibility;                    
                }

                return 0;
            }
            set
            {
                // Negative values are ignored, and so are writes for zones from index 8 upward.
                // The byte cast wraps values above 255, so 300 is stored as 44.
                if (value < 0)
                {
                    return;
                }

                if (Index < 8)
                {
                    SetupData.InputFast[Index].Sensibility = (byte)value;        
                }
            }
        }
        public int Integration
        {
            get
            {
                // Same rules as Sensibility: -1 when the zone is not Fast, and 0 for a Fast zone
                // outside the first eight.
                if (Type != InputType.Fast)
                {
                    return -1;
                }

                if (Index < 8)
                {
                    return SetupData.InputFast[Index].Integration;
                }

                return 0;
            }
            set
            {
                // Same as Sensibility: negative values and indexes from 8 upward are ignored, and
                // the value is truncated to a byte.
                if (value < 0)
                {
                    return;
                }

                if (Index < 8)
                {
                    SetupData.InputFast[Index].Integration = (byte)value;
                }
            }
        }

        public byte MaxAlarm
        {
            get { return SetupData.InputMaxAlarm[Index]; }
            set
            {
                // The stored byte is written only when it differs from the current one.
                if (SetupData.InputMaxAlarm[Index] == value)
                {
                    return;
                }

                SetupData.InputMaxAlarm[Index] = value;
            }
        }

        public ushort Event
        {
            get 
            {
                // Outside advanced mode, events missing from _basicEvents read as 0; this applies
                // both to callers and to KeyZone, which reads through this getter.
                if (!IsAdvancedOperationMode && !_basicEvents.Contains(SetupData.InputEvent[Index]))
                {
                    return 0;
                }

                return SetupData.InputEvent[Index]; 
            }
            set
            {
                // Writes happen only on change, so setting the same event again never raises
                // KeyZonePropertyChanged.
                if (SetupData.InputEvent[Index] == value)
                {
                    return;
                }
                SetupData.InputEvent[Index] = value;

                if (value == 65025)
                {
                    if (KeyZonePropertyChanged != null)
                    {
                        KeyZonePropertyChanged(this, new EventArgs());
                    }
                }
            }
        }

        public bool KeyZone
        {
            // A key zone is one whose event is 65025. Clearing it sets event 2, even if the event
            // held some other value before.
            get { return Event == 65025; }
            set
            {
                Event = (ushort)(value == true ? 65025 : 2);
            }
        }

        /// <summary>
        /// Links are stored one-based in both directions. If zone Index 3 is set to 6, InputAnd[3]
        /// becomes 6 and InputAnd[5] becomes 4. A value of 0 removes both ends of the link.
        /// </summary>
        public byte InputAnd
        {
            get { return SetupData.InputAnd[Index]; }
            set
            {
                if (SetupData.InputAnd[Index] == value)
                {
                    //nessuna modifica
                }
                else if (value > 0)
                {
                    // Throws if this zone is already linked to a different zone, so an existing
                    // link must be cleared with 0 before a new one is made.
                    if ((SetupData.InputAnd[Index] > 0) && (SetupData.InputAnd[Index] - 1 != Index))
                    {
                        throw new Exception(HercolaLocalization.getInstance().StringManager.GetString("ZP_ERROR_INPUT_AND_1"));
                    }
                    // Throws if the target zone already has a link of its own. The check runs
                    // before anything is written, so a failed call leaves both entries unchanged.
                    if (SetupData.InputAnd[value - 1] > 0)
                    {
                        throw new Exception(HercolaLocalization.getInstance().StringManager.GetString("ZP_ERROR_INPUT_AND_2"));
                    }
                    SetupData.InputAnd[Index] = value;
                    SetupData.InputAnd[value - 1] = (byte)(Index + 1);
                }
                else
                {
                    // Clears the partner's entry through the stored one-based link before clearing
                    // this zone's own entry.
                    SetupData.InputAnd[SetupData.InputAnd[Index] - 1] = 0;
                    SetupData.InputAnd[Index] = 0;
                }
            }
        }

        /// <summary>
        /// True when the zone's setup matches what basic mode can show. The raw stored event, read
        /// without the basic-mode filter, must be in _basicEvents. InputAnd, the listed flags,
        /// key-zone state, areas 2 to 4 and the associated user must also equal the default zone's
        /// values. Area 1, Name, Timer and the other flags are not compared. Setting it to true
        /// copies those defaults in; setting it to false throws.
        /// </summary>
        public override bool IsBaseOperationModeCompatible
        {
            get
            {
                if (!_basicEvents.Contains(SetupData.InputEvent[Index]))
                {
                    return false;
                }
                if (InputAnd != _default.InputAnd)
                {
                    return false;
                }
                if (Delayed != _default.Delayed)
                {
                    return false;
                }
                if (MultiGroup != _default.MultiGroup)
                {
                    return false;
                }
                if (OutputPort != _default.OutputPort)
                {
                    return false;
                }
                if (FollowOn != _default.FollowOn)
                {
                    return false;
                }
                if (Anomaly != _default.Anomaly)
                {
                    return false;
                }
                if (KeyZone != _default.KeyZone)
                {
                    return false;
                }
                if (KeySetReset != _default.KeySetReset)
                {
                    return false;
                }
                // Array lengths come from SectorPerAreaValue in each setup, so the loops below
                // compare element by element only after the sizes are known to match.
                if (Area2.Length != _default.Area2.Length)
                {
                    return false;
                }
                for (int i = 0; i < Area2.Length; i++)
                {
                    if (Area2[i] != _default.Area2[i])
                    {
                        return false;
                    }
                }
                if (Area3.Length != _default.Area3.Length)
                {
                    return false;
                }
                for (int i = 0; i < Area3.Length; i++)
                {
                    if (Area3[i] != _default.Area3[i])
                    {
                        return false;
                    }
                }
                if (Area4.Length != _default.Area4.Length)
                {
                    return false;
                }
                for (int i = 0; i < Area4.Length; i++)
                {
                    if (Area4[i] != _default.Area4[i])
                    {
                        return false;
                    }
                }
                if (AssociatedUser != _default.AssociatedUser)
                {
                    return false;
                }

                return true;
            }
            set
            {
                // The property can only push the zone toward the default configuration; there is
                // no reverse operation.
                if (value == false)
                {
                    throw new NotSupportedException("BasicControlSetting is one way syncronization");
                }

                // The default zone is built in advanced mode, so _default.Event returns its stored
                // event unfiltered. Each assignment below goes through the normal setter, so
                // InputAnd may still throw when its pairing rules are broken, which stops the
                // remaining copies.
                Event = _default.Event;
                InputAnd = _default.InputAnd;
                Delayed = _default.Delayed;
                MultiGroup = _default.MultiGroup;
                OutputPort = _default.OutputPort;
                FollowOn = _default.FollowOn;
                Anomaly = _default.Anomaly;
                // KeyZone writes Event again, so the default event is written once more right
                // after it.
                KeyZone = _default.KeyZone;
                Event = _default.Event;
                KeySetReset = _default.KeySetReset;
                // The default zone's area arrays are handed to SetAreaFromBool, which writes them
                // into this zone's InputGroup at areas 1 to 3.
                Area2 = _default.Area2;
                Area3 = _default.Area3;
                Area4 = _default.Area4;
                AssociatedUser = _default.AssociatedUser;
            }
        }
    }

    /// <summary>
    /// Binding source for the zone grid; the base class calls CreateDataSource to get the list that
    /// zone rows are bound to.
    /// </summary>
    class ZoneBindingSource : HercolaBindingSource
    {
        public ZoneBindingSource(BrowserModule module)
            : base(module)
        { }

        /// <summary>
        /// Module must be a BrowserGallerexHercola whose Setup is a HercolaSetupV8; otherwise the
        /// casts throw.
        /// </summary>
        protected override IHercolaSetupItem CreateDataSource()
        {
            // The ZoneList gets the current setup, the browser's default setup and the device
            // version, which HercolaZone needs to build each zone's default reference copy.
            return new ZoneList(
                (HercolaSetupV8)Module.Setup, 
                ((BrowserGallerexHercola)Module).DefaultSetup,
                ((BrowserGallerexHercola)Module).HercolaVersion);
        }
    }
}
