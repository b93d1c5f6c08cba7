/*
 * Presents the raw bytes of an MDvr485Setup as typed properties for data binding, turning section
 * values into enums, booleans and bounded 16-bit times. OnSetupChanged hooks the OnSectionModified
 * event of each watched section, and the handlers turn a change anywhere in a section into
 * notifications for every property read from it. Setters only write into Setup and never notify by
 * themselves, so bound views learn of a change through those section events. Some setters also
 * apply rules: a channel change is checked against per-channel compatibility maps, and moving the
 * type to None first clears events, bitmaps and outputs. Selecting None can be vetoed by
 * RiverTypeNoneChanged subscribers.
 */
using GalleRex.Browsers.Devices.Device485Setup;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GalleRex.Browsers.Devices.Bindings
{
    /// <summary>
    /// Binding item for one device setup, reading and writing through the inherited Setup rather
    /// than keeping copies of its values.
    /// </summary>
    class MDvr485SetupProperties : MDvr485SetupBindingItem
    {
        /// <summary>
        /// Raised after the video input section changes, in addition to the ChannelNumber
        /// notification.
        /// </summary>
        public event EventHandler ChannelNumberChanged;
        /// <summary>
        /// Raised by the Type setter after a new type has been written.
        /// </summary>
        public event EventHandler RiverTypeChanged;
        /// <summary>
        /// Raised by the RiverNoneSelect setter before it writes anything; a handler that sets
        /// Cancel stops the switch to None.
        /// </summary>
        public event CancelEventHandler RiverTypeNoneChanged;

        public MDvr485SetupProperties(MDvr485Setup data)
            : base(data)
        {

        }

        /// <summary>
        /// Handlers are added with +=, not replaced, so each call on the same Setup adds one more
        /// subscription to every section listed here.
        /// </summary>
        public override void OnSetupChanged()
        {
            // Runs first, so the handlers below attach to whatever Setup holds once the base has
            // finished.
            base.OnSetupChanged();
            this.Setup.MDDVR485Address.OnSectionModified
                += new SectionModifiedEventHandler(MDDVR485Address_OnSectionModified);
            Setup.DvrManagerId.OnSectionModified
                += new SectionModifiedEventHandler(DvrManagerId_OnSectionModified);
            Setup.DvrId.OnSectionModified
                += new SectionModifiedEventHandler(DvrId_OnSectionModified);
            Setup.DvrIngressiVideo.OnSectionModified
                += new SectionModifiedEventHandler(DvrIngressiVideo_OnSectionModified);
            Setup.RiverType.OnSectionModified
                += new SectionModifiedEventHandler(RiverType_OnSectionModified);
            Setup.StatusRelay.OnSectionModified
                += new SectionModifiedEventHandler(StatusRelay_OnSectionModified);
            Setup.Alimentazione.OnSectionModified
                += new SectionModifiedEventHandler(Alimentazione_OnSectionModified);
            Setup.CmdToLocalInput1.OnSectionModified
                += new SectionModifiedEventHandler(CmdToLocalInput1_OnSectionModified);
            Setup.CmdToLocalInput2.OnSectionModified
                += new SectionModifiedEventHandler(CmdToLocalInput2_OnSectionModified);
            Setup.Flags.OnSectionModified
                += new SectionModifiedEventHandler(Flags_OnSectionModified);
        }

        /// <summary>
        /// Both board inputs share the single Flags byte, so any change to it refreshes all six
        /// input options; offset and length are not used.
        /// </summary>
        void Flags_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("BoardInput1Balanced");
            OnNotifyPropertyChanged("BoardInput1NC");
            OnNotifyPropertyChanged("BoardInput1NA");
            OnNotifyPropertyChanged("BoardInput2Balanced");
            OnNotifyPropertyChanged("BoardInput2NC");
            OnNotifyPropertyChanged("BoardInput2NA");
        }

        /// <summary>
        /// The only property stored in CmdToLocalInput2.
        /// </summary>
        void CmdToLocalInput2_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("InputBoardEvents2");
        }

        void CmdToLocalInput1_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("InputBoardEvents1");
        }

        /// <summary>
        /// Alimentazione holds both the shutdown and the low level time, so each of their value,
        /// disable and enabled views is refreshed together.
        /// </summary>
        void Alimentazione_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("MDvrShutDownTime");
            OnNotifyPropertyChanged("MDvrLowLevelTime");
            OnNotifyPropertyChanged("MDvrShutDownTimeDisable");
            OnNotifyPropertyChanged("MDvrLowLevelTimeDisable");
            OnNotifyPropertyChanged("MDvrShutDownTimeEnabled");
            OnNotifyPropertyChanged("MDvrLowLevelTimeEnabled");
        }

        /// <summary>
        /// StatusRelay spans all four relay records, and the handler ignores offset and length, so
        /// a change to any one relay refreshes all 28 derived relay properties.
        /// </summary>
        void StatusRelay_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("OutputBoardEvents1");
            OnNotifyPropertyChanged("OutputBoardEvents2");
            OnNotifyPropertyChanged("OutputBoardEvents3");
            OnNotifyPropertyChanged("OutputBoardEvents4");
            OnNotifyPropertyChanged("EnableOutputBoardEvents1");
            OnNotifyPropertyChanged("EnableOutputBoardEvents2");
            OnNotifyPropertyChanged("EnableOutputBoardEvents3");
            OnNotifyPropertyChanged("EnableOutputBoardEvents4");
            OnNotifyPropertyChanged("StateActivationTime1");
            OnNotifyPropertyChanged("OutputBoardActivationTime1");
            OnNotifyPropertyChanged("EnabledOutputBoardActivationTime1");
            OnNotifyPropertyChanged("StateActivationTime2");
            OnNotifyPropertyChanged("OutputBoardActivationTime2");
            OnNotifyPropertyChanged("EnabledOutputBoardActivationTime2");
            OnNotifyPropertyChanged("StateActivationTime3");
            OnNotifyPropertyChanged("OutputBoardActivationTime3");
            OnNotifyPropertyChanged("EnabledOutputBoardActivationTime3");
            OnNotifyPropertyChanged("StateActivationTime4");
            OnNotifyPropertyChanged("OutputBoardActivationTime4");
            OnNotifyPropertyChanged("EnabledOutputBoardActivationTime4");
            OnNotifyPropertyChanged("BoardOutputNA1");
            OnNotifyPropertyChanged("BoardOutputNA2");
            OnNotifyPropertyChanged("BoardOutputNA3");
            OnNotifyPropertyChanged("BoardOutputNA4");
            OnNotifyPropertyChanged("BoardOutputNC1");
            OnNotifyPropertyChanged("BoardOutputNC2");
            OnNotifyPropertyChanged("BoardOutputNC3");
            OnNotifyPropertyChanged("BoardOutputNC4");
        }

        /// <summary>
        /// RiverNoneSelected is listed along with RiverNoneSelect because it only mirrors it and
        /// would otherwise never be refreshed.
        /// </summary>
        void RiverType_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("RiverNoneSelected");
            OnNotifyPropertyChanged("RiverNoneSelect");
            OnNotifyPropertyChanged("River8Select");
            OnNotifyPropertyChanged("River4Select");
            OnNotifyPropertyChanged("River2Select");
        }

        /// <summary>
        /// Notifies the bound property first, then raises ChannelNumberChanged whatever the new
        /// value is.
        /// </summary>
        void DvrIngressiVideo_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("ChannelNumber");
            if (ChannelNumberChanged != null)
            {
                ChannelNumberChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Each single-value section below maps to exactly one property of the same name.
        /// </summary>
        void MDDVR485Address_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("MDDVR485Address");
        }

        void DvrManagerId_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("DvrManagerId");
        }

        void DvrId_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("DvrId");
        }

        #region properties

        /// <summary>
        /// Plain pass-through of the byte; any value from 0 to 255 is written unchecked.
        /// </summary>
        public byte MDDVR485Address
        {
            get { return Setup.MDDVR485Address.Value; }
            set
            {
                Setup.MDDVR485Address.Value = value;
            }
        }

        public byte DvrManagerId
        {
            get { return Setup.DvrManagerId.Value; }
            set
            {
                Setup.DvrManagerId.Value = value;
            }
        }

        public byte DvrId
        {
            get { return Setup.DvrId.Value; }
            set
            {
                Setup.DvrId.Value = value;
            }
        }

        /// <summary>
        /// The getter casts the stored byte directly, so a byte outside the enum still comes back
        /// as an unnamed enum value.
        /// </summary>
        public MDvr485DvrChannelEnum ChannelNumber
        {
            get
            {
                return (MDvr485DvrChannelEnum)Setup.DvrIngressiVideo.Value;
            }
            set
            {
                // Writing the current value again returns here, before the compatibility check, so
                // re-selecting the same channel can never throw.
                if (Setup.DvrIngressiVideo.Value == (byte)value)
                {
                    return;
                }

                //controllare se il canale di ingresso video sia compatibile con la config corrente
                if (!ChannelNumberCompatibleWithSelectedEvents(value))
                {
                    // A plain Exception with no message is thrown before any write, so Setup keeps
                    // the old channel and the binding sees the failure.
                    throw new Exception();
                }
                Setup.DvrIngressiVideo.Value = (byte)value;
            }
        }
        /// <summary>
        /// Read-only alias of RiverNoneSelect, for bindings that need a property they cannot write.
        /// </summary>
        public bool RiverNoneSelected
        {
            get { return RiverNoneSelect; }
        }
        /// <summary>
        /// The four Select properties work like radio buttons over Type: setting false is ignored,
        /// because clearing one option does not say which other one to pick.
        /// </summary>
        public bool RiverNoneSelect
        {
            get { return Type == MDvr485Type.None; }
            set
            {
                if (value == false)
                {
                    return;
                }

                // The veto is asked even when Type is already None, because this runs before the
                // Type setter's equality check.
                CancelEventArgs e = new CancelEventArgs();
                if (RiverTypeNoneChanged != null)
                {
                    RiverTypeNoneChanged(this, e);
                }
                if (e.Cancel == true)
                {
                    // Throwing leaves Type and every reset section untouched.
                    throw new Exception();
                }

                // The Type setter does the resets; this property only adds the veto step.
                Type = MDvr485Type.None;
            }
        }
        /// <summary>
        /// Selecting River8, River4 or River2 goes straight to the Type setter, with no veto and no
        /// reset.
        /// </summary>
        public bool River8Select
        {
            get { return Type == MDvr485Type.River8; }
            set
            {
                if (value == false)
                {
                    return;
                }
                Type = MDvr485Type.River8;
            }
        }
        public bool River4Select
        {
            get { return Type == MDvr485Type.River4; }
            set
            {
                if (value == false)
                {
                    return;
                }
                Type = MDvr485Type.River4;
            }
        }
        public bool River2Select
        {
            get { return Type == MDvr485Type.River2; }
            set
            {
                if (value == false)
                {
                    return;
                }
                Type = MDvr485Type.River2;
            }
        }
        /// <summary>
        /// The getter casts the RiverType byte directly to the enum.
        /// </summary>
        public MDvr485Type Type
        {
            get
            {
                return (MDvr485Type)Setup.RiverType.Value;
            }
            set
            {
                // Writing the current type returns at once, so neither the resets nor
                // RiverTypeChanged happen.
                if (Setup.RiverType.Value == (byte)value)
                {
                    return;
                }

                // The resets run before the new type is written, so when the RiverType section
                // change is announced, events, bitmaps and outputs are already cleared. Moving
                // between two non-None types clears nothing.
                if (value == MDvr485Type.None)
                {
                    //resettare eventi
                    ResetEvents(Setup);
                    //resttare mappa
                    ResetRiverBitmap(Setup);
                    //resettare uscite
                    ResetOutputs(Setup);
                }

                Setup.RiverType.Value = (byte)value;

                if (RiverTypeChanged != null)
                {
                    // The args are a CancelEventArgs, but Cancel is not read after the call, so a
                    // handler cannot undo the change here.
                    RiverTypeChanged(this, new CancelEventArgs());
                }
            }
        }

        /// <summary>
        /// Returns true as soon as any event or output entry differs from the empty markers that
        /// ResetEvents and ResetOutputs write; right after both resets it returns false.
        /// </summary>
        public bool ConfiguratedEvents()
        {
            for (int i = 0; i < 1024; i++)
            {
                // 0xff is the byte that ResetEvents stores for an unmapped entry.
                if (Setup.EventToInputCentrale[i] != 0xff)
                {
                    return true;
                }
            }

            // Scans the same 34 output entries that ResetOutputs clears, and either a set event or
            // a set output number counts as configured.
            for (int i = 0; i < 34; i++)
            {
                if (Setup.OutToCmd[i].Evento.Value != 0xff)
                {
                    return true;
                }
                if (Setup.OutToCmd[i].NumeroUscitaCentrale.Value != 0xffff)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the relay 1 event byte, recomputes the river bitmaps from the whole Setup, then
        /// ties the activation time to the event.
        /// </summary>
        public MDvr485EventListEnum OutputBoardEvents1
        {
            get
            {
                return (MDvr485EventListEnum)Setup.StatusRelay[0].Event.Value;
            }
            set
            {
                Setup.StatusRelay[0].Event.Value = (byte)value;
                //aggiornare le bitmap di river8 4 2
                MDvrMaps.SetDVREventBitmaps(Setup);
                // Reads back through the getter; choosing EV_NONE forces the activation state to
                // Disabled, which stores 0xffff in TempoOn.
                if (OutputBoardEvents1 == MDvr485EventListEnum.EV_NONE)
                {
                    StateActivationTime1 = MDvr485DvrActivationTimeEnum.Disabled;
                }

            }
        }
        /// <summary>
        /// Read-only flag for enabling the relay 1 controls; it is refreshed by the StatusRelay
        /// handler.
        /// </summary>
        public bool EnableOutputBoardEvents1
        {
            get
            {
                return !(OutputBoardEvents1 == MDvr485EventListEnum.EV_NONE);
            }
        }
        /// <summary>
        /// Same as relay 1 on StatusRelay[1], but the activation time is left as it is when the
        /// event becomes EV_NONE.
        /// </summary>
        public MDvr485EventListEnum OutputBoardEvents2
        {
            get
            {
                return (MDvr485EventListEnum)Setup.StatusRelay[1].Event.Value;
            }
            set
            {
                Setup.StatusRelay[1].Event.Value = (byte)value;
                //aggiornare le bitmap di river8 4 2
                MDvrMaps.SetDVREventBitmaps(Setup);
            }
        }
        public bool EnableOutputBoardEvents2
        {
            get
            {
                return !(OutputBoardEvents2 == MDvr485EventListEnum.EV_NONE);
            }
        }
        /// <summary>
        /// Relay 3 on StatusRelay[2]; the activation time is not touched here.
        /// </summary>
        public MDvr485EventListEnum OutputBoardEvents3
        {
            get
            {
                return (MDvr485EventListEnum)Setup.StatusRelay[2].Event.Value;
            }
            set
            {
                Setup.StatusRelay[2].Event.Value = (byte)value;
                //aggiornare le bitmap di river8 4 2
                MDvrMaps.SetDVREventBitmaps(Setup);
            }
        }
        public bool EnableOutputBoardEvents3
        {
            get
            {
                return !(OutputBoardEvents3 == MDvr485EventListEnum.EV_NONE);
            }
        }
        /// <summary>
        /// Relay 4 on StatusRelay[3]; the activation time is not touched here.
        /// </summary>
        public MDvr485EventListEnum OutputBoardEvents4
        {
            get
            {
                return (MDvr485EventListEnum)Setup.StatusRelay[3].Event.Value;
            }
            set
            {
                Setup.StatusRelay[3].Event.Value = (byte)value;
                //aggiornare le bitmap di river8 4 2
                MDvrMaps.SetDVREventBitmaps(Setup);
            }
        }
        public bool EnableOutputBoardEvents4
        {
            get
            {
                return !(OutputBoardEvents4 == MDvr485EventListEnum.EV_NONE);
            }
        }
        /// <summary>
        /// TempoOn holds both mode and duration: 0 means instantaneous, 0xffff means disabled, and
        /// any other value is an active time of that many units.
        /// </summary>
        public MDvr485DvrActivationTimeEnum StateActivationTime1
        {
            get
            {
                if (Setup.StatusRelay[0].TempoOn.Value == 0)
                {
                    return MDvr485DvrActivationTimeEnum.Istantaneous;
                }
                if (Setup.StatusRelay[0].TempoOn.Value == 0xffff)
                {
                    return MDvr485DvrActivationTimeEnum.Disabled;
                }
                return MDvr485DvrActivationTimeEnum.Active;
            }
            set
            {
                // Re-selecting the current state returns here, so an active time such as 30 is not
                // reset to 1 when Active is chosen again.
                if (StateActivationTime1 == value)
                {
                    return;
                }
                if(value == MDvr485DvrActivationTimeEnum.Istantaneous)
                {
                    Setup.StatusRelay[0].TempoOn.Value = 0;
                    return;
                }
                if (value == MDvr485DvrActivationTimeEnum.Disabled)
                {
                    Setup.StatusRelay[0].TempoOn.Value = 0xffff;
                    return;
                }
                // Active starts at 1, the smallest value that is neither sentinel; for example,
                // Disabled (0xffff) then Active gives 1.
                Setup.StatusRelay[0].TempoOn.Value = 1;
            }
        }
        /// <summary>
        /// Both sentinels read as 1, the same value the Active setter writes, so 0xffff and 0 show
        /// 1 while 45 shows 45.
        /// </summary>
        public UInt16 OutputBoardActivationTime1
        {
            get
            {
                if (Setup.StatusRelay[0].TempoOn.Value == 0xffff)
                {
                    return 1;
                }
                if (Setup.StatusRelay[0].TempoOn.Value == 0)
                {
                    return 1;
                }
                return Setup.StatusRelay[0].TempoOn.Value;
            }
            set
            {
                // Unchecked: writing 0 or 0xffff here also changes StateActivationTime1 to
                // Instantaneous or Disabled.
                Setup.StatusRelay[0].TempoOn.Value = value;
            }
        }
        /// <summary>
        /// True only when TempoOn holds a real duration, so the time field is editable just in the
        /// Active state.
        /// </summary>
        public bool EnabledOutputBoardActivationTime1
        {
            get { return StateActivationTime1 == MDvr485DvrActivationTimeEnum.Active; }
        }
        /// <summary>
        /// Same TempoOn encoding as relay 1, applied to StatusRelay[1].
        /// </summary>
        public MDvr485DvrActivationTimeEnum StateActivationTime2
        {
            get
            {
                if (Setup.StatusRelay[1].TempoOn.Value == 0)
                {
                    return MDvr485DvrActivationTimeEnum.Istantaneous;
                }
                if (Setup.StatusRelay[1].TempoOn.Value == 0xffff)
                {
                    return MDvr485DvrActivationTimeEnum.Disabled;
                }
                return MDvr485DvrActivationTimeEnum.Active;
            }
            set
            {
                if (StateActivationTime2 == value)
                {
                    return;
                }
                if (value == MDvr485DvrActivationTimeEnum.Istantaneous)
                {
                    Setup.StatusRelay[1].TempoOn.Value = 0;
                    return;
                }
                if (value == MDvr485DvrActivationTimeEnum.Disabled)
                {
                    Setup.StatusRelay[1].TempoOn.Value = 0xffff;
                    return;
                }
                Setup.StatusRelay[1].TempoOn.Value = 1;
            }
        }
        /// <summary>
        /// Same sentinel handling as OutputBoardActivationTime1, for relay 2.
        /// </summary>
        public UInt16 OutputBoardActivationTime2
        {
            get
            {
                if (Setup.StatusRelay[1].TempoOn.Value == 0xffff)
                {
                    return 1;
                }
                if (Setup.StatusRelay[1].TempoOn.Value == 0)
                {
                    return 1;
                }
                return Setup.StatusRelay[1].TempoOn.Value;
            }
            set
            {
                Setup.StatusRelay[1].TempoOn.Value = value;
            }
        }
        public bool EnabledOutputBoardActivationTime2
        {
            get { return StateActivationTime2 == MDvr485DvrActivationTimeEnum.Active; }
        }
        /// <summary>
        /// Same TempoOn encoding as relay 1, applied to StatusRelay[2].
        /// </summary>
        public MDvr485DvrActivationTimeEnum StateActivationTime3
        {
            get
            {
                if (Setup.StatusRelay[2].TempoOn.Value == 0)
                {
                    return MDvr485DvrActivationTimeEnum.Istantaneous;
                }
                if (Setup.StatusRelay[2].TempoOn.Value == 0xffff)
                {
                    return MDvr485DvrActivationTimeEnum.Disabled;
                }
                return MDvr485DvrActivationTimeEnum.Active;
            }
            set
            {
                if (StateActivationTime3 == value)
                {
                    return;
                }
                if (value == MDvr485DvrActivationTimeEnum.Istantaneous)
                {
                    Setup.StatusRelay[2].TempoOn.Value = 0;
                    return;
                }
                if (value == MDvr485DvrActivationTimeEnum.Disabled)
                {
                    Setup.StatusRelay[2].TempoOn.Value = 0xffff;
                    return;
                }
                Setup.StatusRelay[2].TempoOn.Value = 1;
            }
        }
        /// <summary>
        /// Same sentinel handling as OutputBoardActivationTime1, for relay 3.
        /// </summary>
        public UInt16 OutputBoardActivationTime3
        {
            get
            {
                if (Setup.StatusRelay[2].TempoOn.Value == 0xffff)
                {
                    return 1;
                }
                if (Setup.StatusRelay[2].TempoOn.Value == 0)
                {
                    return 1;
                }
                return Setup.StatusRelay[2].TempoOn.Value;
            }
            set
            {
                Setup.StatusRelay[2].TempoOn.Value = value;
            }
        }
        public bool EnabledOutputBoardActivationTime3
        {
            get { return StateActivationTime3 == MDvr485DvrActivationTimeEnum.Active; }
        }
        /// <summary>
        /// Same TempoOn encoding as relay 1, applied to StatusRelay[3].
        /// </summary>
        public MDvr485DvrActivationTimeEnum StateActivationTime4
        {
            get
            {
                if (Setup.StatusRelay[3].TempoOn.Value == 0)
                {
                    return MDvr485DvrActivationTimeEnum.Istantaneous;
                }
                if (Setup.StatusRelay[3].TempoOn.Value == 0xffff)
                {
                    return MDvr485DvrActivationTimeEnum.Disabled;
                }
                return MDvr485DvrActivationTimeEnum.Active;
            }
            set
            {
                if (StateActivationTime4 == value)
                {
                    return;
                }
                if (value == MDvr485DvrActivationTimeEnum.Istantaneous)
                {
                    Setup.StatusRelay[3].TempoOn.Value = 0;
                    return;
                }
                if (value == MDvr485DvrActivationTimeEnum.Disabled)
                {
                    Setup.StatusRelay[3].TempoOn.Value = 0xffff;
                    return;
                }
                Setup.StatusRelay[3].TempoOn.Value = 1;
            }
        }
        /// <summary>
        /// Same sentinel handling as OutputBoardActivationTime1, for relay 4.
        /// </summary>
        public UInt16 OutputBoardActivationTime4
        {
            get
            {
                if (Setup.StatusRelay[3].TempoOn.Value == 0xffff)
                {
                    return 1;
                }
                if (Setup.StatusRelay[3].TempoOn.Value == 0)
                {
                    return 1;
                }
                return Setup.StatusRelay[3].TempoOn.Value;
            }
            set
            {
                Setup.StatusRelay[3].TempoOn.Value = value;
            }
        }
        public bool EnabledOutputBoardActivationTime4
        {
            get { return StateActivationTime4 == MDvr485DvrActivationTimeEnum.Active; }
        }
        /// <summary>
        /// Bit 7 of the relay option bitmap picks the contact type: clear reads as NA and set reads
        /// as NC, so exactly one of each NA and NC pair is true.
        /// </summary>
        public bool BoardOutputNA1
        {
            get { return !Setup.StatusRelay[0].OptionBmpt[7]; }
            set
            {
                // Setting false is ignored; the choice changes only by setting the other property
                // of the pair to true.
                if (value == false)
                {
                    return;
                }
                Setup.StatusRelay[0].OptionBmpt[7] = false;
            }
        }
        /// <summary>
        /// Sets bit 7 of relay 1's option bitmap to choose NC.
        /// </summary>
        public bool BoardOutputNC1
        {
            get { return Setup.StatusRelay[0].OptionBmpt[7]; }
            set
            {
                if (value == false)
                {
                    return;
                }
                Setup.StatusRelay[0].OptionBmpt[7] = true;
            }
        }

        /// <summary>
        /// Relay 2 pair, on bit 7 of StatusRelay[1].
        /// </summary>
        public bool BoardOutputNA2
        {
            get { return !Setup.StatusRelay[1].OptionBmpt[7]; }
            set
            {
                if (value == false)
                {
                    return;
                }
                Setup.StatusRelay[1].OptionBmpt[7] = false;
            }
        }
        public bool BoardOutputNC2
        {
            get { return Setup.StatusRelay[1].OptionBmpt[7]; }
            set
            {
                if (value == false)
                {
                    return;
                }
                Setup.StatusRelay[1].OptionBmpt[7] = true;
            }
        }

        /// <summary>
        /// Relay 3 pair, on bit 7 of StatusRelay[2].
        /// </summary>
        public bool BoardOutputNA3
        {
            get { return !Setup.StatusRelay[2].OptionBmpt[7]; }
            set
            {
                if (value == false)
                {
                    return;
                }
                Setup.StatusRelay[2].OptionBmpt[7] = false;
            }
        }
        public bool BoardOutputNC3
        {
            get { return Setup.StatusRelay[2].OptionBmpt[7]; }
            set
            {
                if (value == false)
                {
                    return;
                }
                Setup.StatusRelay[2].OptionBmpt[7] = true;
            }
        }
        /// <summary>
        /// Relay 4 pair, on bit 7 of StatusRelay[3].
        /// </summary>
        public bool BoardOutputNA4
        {
            get { return !Setup.StatusRelay[3].OptionBmpt[7]; }
            set
            {
                if (value == false)
                {
                    return;
                }
                Setup.StatusRelay[3].OptionBmpt[7] = false;
            }
        }
        public bool BoardOutputNC4
        {
            get { return Setup.StatusRelay[3].OptionBmpt[7]; }
            set
            {
                if (value == false)
                {
                    return;
                }
                Setup.StatusRelay[3].OptionBmpt[7] = true;
            }
        }

        /// <summary>
        /// Input 1 mode is the two-bit field at bits 1 and 2 of Flags (mask 0x06): 0 is balanced, 1
        /// is NC, 2 is NA. A field value of 3 makes all three properties false.
        /// </summary>
        public bool BoardInput1Balanced
        {
            get { return ((Setup.Flags.Value & 0x06) >> 1) == 0; }
            set
            {
                if (value == false)
                {
                    return;
                }
                // Clears only bits 1 and 2, so every other bit of Flags is kept.
                Setup.Flags.Value = (byte)(Setup.Flags.Value & ~(0x6));
            }
        }

        public bool BoardInput1NC
        {
            get { return ((Setup.Flags.Value & 0x06) >> 1) == 1; }
            set
            {
                if (value == false)
                {
                    return;
                }
                // The shift binds tighter than |, so this ORs in 0x02; for example Flags 0x1F
                // becomes 0x19 and then 0x1B.
                Setup.Flags.Value = (byte)((Setup.Flags.Value & ~(0x6)) | 0x1 << 1);
            }
        }

        public bool BoardInput1NA
        {
            get { return ((Setup.Flags.Value & 0x06) >> 1) == 2; }
            set
            {
                if (value == false)
                {
                    return;
                }
                // Clears the field, then ORs in 0x04 for code 2.
                Setup.Flags.Value = (byte)((Setup.Flags.Value & ~(0x6)) | 0x2 << 1);
            }
        }
        /// <summary>
        /// Input 2 uses the same codes in bits 3 and 4 (mask 0x18).
        /// </summary>
        public bool BoardInput2Balanced
        {
            get { return ((Setup.Flags.Value & 0x18) >> 3) == 0; }
            set
            {
                if (value == false)
                {
                    return;
                }
                Setup.Flags.Value = (byte)(Setup.Flags.Value & ~(0x18));
            }
        }

        public bool BoardInput2NC
        {
            get { return ((Setup.Flags.Value & 0x18) >> 3) == 1; }
            set
            {
                if (value == false)
                {
                    return;
                }
                // ORs in 0x08 after clearing bits 3 and 4.
                Setup.Flags.Value = (byte)((Setup.Flags.Value & ~(0x18)) | 0x1 << 3);
            }
        }

        public bool BoardInput2NA
        {
            get { return ((Setup.Flags.Value & 0x18) >> 3) == 2; }
            set
            {
                if (value == false)
                {
                    return;
                }
                // ORs in 0x10; for example Flags 0x1B is cleared to 0x03 and becomes 0x13.
                Setup.Flags.Value = (byte)((Setup.Flags.Value & ~(0x18)) | 0x2 << 3);
            }
        }

        /// <summary>
        /// 0xffff in TShutDown means disabled. Turning it off writes 0, so any earlier time is lost
        /// and the time starts again from 0.
        /// </summary>
        public bool MDvrShutDownTimeDisable
        {
            get { return Setup.Alimentazione.TShutDown.Value == 0xffff; }
            set
            {
                if (value)
                {
                    Setup.Alimentazione.TShutDown.Value = 0xffff;
                }
                else
                {
                    Setup.Alimentazione.TShutDown.Value = 0;
                }
            }
        }

        /// <summary>
        /// Read-only inverse of the disable flag; the Alimentazione handler refreshes it.
        /// </summary>
        public bool MDvrShutDownTimeEnabled
        {
            get { return !MDvrShutDownTimeDisable; }
        }
        /// <summary>
        /// Values above 3600 read as 0, so the disabled marker 0xffff shows 0. A stored value from
        /// 3601 to 0xfffe also reads as 0, yet the disable flag stays false.
        /// </summary>
        public UInt16 MDvrShutDownTime
        {
            get
            {
                if (Setup.Alimentazione.TShutDown.Value > 3600)
                {
                    return 0;
                }
                return Setup.Alimentazione.TShutDown.Value;
            }
            set
            {
                // 3600 is accepted and 3601 throws a plain Exception before any write; a valid
                // write also clears the disabled state.
                if (value > 3600)
                {
                    throw new Exception();
                }
                Setup.Alimentazione.TShutDown.Value = value;
            }
        }

        /// <summary>
        /// Same scheme as the shutdown time, on TlowLevel: 0xffff is disabled, and turning it off
        /// writes 0.
        /// </summary>
        public bool MDvrLowLevelTimeDisable
        {
            get { return Setup.Alimentazione.TlowLevel.Value == 0xffff; }
            set
            {
                if (value)
                {
                    Setup.Alimentazione.TlowLevel.Value = 0xffff;
                }
                else
                {
                    Setup.Alimentazione.TlowLevel.Value = 0;
                }
            }
        }

        /// <summary>
        /// Read-only inverse of MDvrLowLevelTimeDisable.
        /// </summary>
        public bool MDvrLowLevelTimeEnabled
        {
            get { return !MDvrLowLevelTimeDisable; }
        }
        /// <summary>
        /// Same 0 to 3600 range and read-back rule as MDvrShutDownTime.
        /// </summary>
        public UInt16 MDvrLowLevelTime
        {
            get
            {
                if (Setup.Alimentazione.TlowLevel.Value > 3600)
                {
                    return 0;
                }
                return Setup.Alimentazione.TlowLevel.Value;
            }
            set
            {
                if (value > 3600)
                {
                    throw new Exception();
                }
                Setup.Alimentazione.TlowLevel.Value = value;
            }
        }

        /// <summary>
        /// Command for local input 1, written as a raw byte with no check against the selected
        /// channel; only a later channel change checks it.
        /// </summary>
        public MDvr485CommandListEnum InputBoardEvents1
        {
            get
            {
                return (MDvr485CommandListEnum)Setup.CmdToLocalInput1.Value;
            }
            set
            {
                Setup.CmdToLocalInput1.Value = (byte)value;
            }
        }
        /// <summary>
        /// Command for local input 2, with the same raw byte handling as input 1.
        /// </summary>
        public MDvr485CommandListEnum InputBoardEvents2
        {
            get
            {
                return (MDvr485CommandListEnum)Setup.CmdToLocalInput2.Value;
            }
            set
            {
                Setup.CmdToLocalInput2.Value = (byte)value;
            }
        }
        #endregion

        /// <summary>
        /// Takes the event and command maps for the requested channel and returns false at the
        /// first stored value whose entry is false. Every stored value, including the 0xff empty
        /// marker, must be a key in these dictionaries, or the indexer throws KeyNotFoundException.
        /// </summary>
        private bool ChannelNumberCompatibleWithSelectedEvents(MDvr485DvrChannelEnum channel)
        {
            Dictionary<MDvr485EventListEnum, bool> eCM =
                MDvrMaps.ChannelEventCompabilityMap[channel];
            Dictionary<MDvr485CommandListEnum, bool> cCM =
                MDvrMaps.ChannelCommandCompabilityMap[channel];

            // Unlike ConfiguratedEvents, this walks the whole EventToInputCentrale list by its
            // Count.
            for (int i = 0; i < Setup.EventToInputCentrale.Count; i++)
            {
                if (eCM[(MDvr485EventListEnum)Setup.EventToInputCentrale[i]] == false)
                {
                    return false;
                }
            }
            // The Evento byte of each of the 34 outputs is looked up in the command map.
            for (int i = 0; i < 34; i++)
            {
                if (cCM[(MDvr485CommandListEnum)Setup.OutToCmd[i].Evento.Value] == false)
                {
                    return false;
                }
            }

            // Both local input commands must be allowed on the new channel as well.
            if (cCM[(MDvr485CommandListEnum)Setup.CmdToLocalInput1.Value] == false)
            {
                return false;
            }

            if (cCM[(MDvr485CommandListEnum)Setup.CmdToLocalInput2.Value] == false)
            {
                return false;
            }

            // The four relay events go through the event map.
            if (eCM[(MDvr485EventListEnum)Setup.StatusRelay[0].Event.Value] == false)
            {
                return false;
            }

            if (eCM[(MDvr485EventListEnum)Setup.StatusRelay[1].Event.Value] == false)
            {
                return false;
            }

            if (eCM[(MDvr485EventListEnum)Setup.StatusRelay[2].Event.Value] == false)
            {
                return false;
            }

            if (eCM[(MDvr485EventListEnum)Setup.StatusRelay[3].Event.Value] == false)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Puts all 34 outputs back to the markers that ConfiguratedEvents treats as empty:
        /// argument 0, event 255, output number 65535.
        /// </summary>
        public static void ResetOutputs(MDvr485Setup setup)
        {
            for (int i = 0; i < 34; i++)
            {
                setup.OutToCmd[i].Argomento.Value = 0;
                setup.OutToCmd[i].Evento.Value = 255;
                setup.OutToCmd[i].NumeroUscitaCentrale.Value = 65535;
            }
        }
        /// <summary>
        /// Sets every entry to 255, the unmapped marker checked by ConfiguratedEvents.
        /// </summary>
        public static void ResetEvents(MDvr485Setup setup)
        {
            for (int i = 0; i < setup.EventToInputCentrale.Count; i++)
            {
                setup.EventToInputCentrale[i] = 255;
            }
        }
        /// <summary>
        /// Clears 128 bits of River8Bmp and 254 bits each of River4Bmp and River2Bmp.
        /// </summary>
        public static void ResetRiverBitmap(MDvr485Setup setup)
        {
            for (int i = 0; i < 128; i++)
            {
                setup.River8Bmp[i] = false;
            }
            for (int i = 0; i < 254; i++)
            {
                setup.River4Bmp[i] = false;
            }
            for (int i = 0; i < 254; i++)
            {
                setup.River2Bmp[i] = false;
            }
        }
    }
}
