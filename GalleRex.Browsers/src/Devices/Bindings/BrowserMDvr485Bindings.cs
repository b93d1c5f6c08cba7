/*
 * Binds the 34 output-to-command rows of an MDvr485Setup to the UI, one MDvr485SetupOutput per row
 * index, each reading and writing Setup.OutToCmd[Index] directly. The output list fills itself
 * with those rows and, once the setup is attached, re-raises property changes for the row whose
 * OutToCmd element was modified. Assigning an output checks it against the other 33 rows.
 * Assigning an event checks the output against the limit for the current RiverType and updates the
 * River2/4/8 availability bitmaps.
 */
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Modules;

namespace GalleRex.Browsers.Devices.Bindings
{
    #region Output-Command

    internal class MDvr485SetupOutput : MDvr485SetupBindingItem
    {
        #region Constructor

        public MDvr485SetupOutput(MDvr485Setup data, BrowserModule module, int index) : base(data, module, index) { }
        #endregion

        #region UI-Properties

        public ushort Output
        {
            get { return Setup.OutToCmd[Index].NumeroUscitaCentrale.Value; }
            set
            {
                // 0xFFFF clears the row. The Event setter then runs while the row still holds its
                // previous output, so ResetRiverBmp gets the old number. For example, a row
                // holding 300 set to 0xFFFF resets output 300, stores CMD_NONE, and only then
                // stores 0xFFFF.
                if (value == 0xFFFF)
                    Event = MDvr485CommandListEnum.CMD_NONE;
                else
                    for (var i = 0; i < 34; ++i)
                        if (i != Index && Setup.OutToCmd[i].NumeroUscitaCentrale.Value == value)
                            throw new System.Exception();

                Setup.OutToCmd[Index].NumeroUscitaCentrale.Value = value;
            }
        }

        public MDvr485CommandListEnum Event
        {
            get { return (MDvr485CommandListEnum)Setup.OutToCmd[Index].Evento.Value; }
            set
            {
                // The check uses the row's current output, so Output has to be assigned before
                // Event for a new output to be validated.
                var currentRiverType = (MDvr485Type)Setup.RiverType.Value;
                var output = Setup.OutToCmd[Index].NumeroUscitaCentrale.Value;
                var setting = value != MDvr485CommandListEnum.CMD_NONE;
                switch (currentRiverType)
                {
                    // Limits per type: River2 takes outputs below 508, River4 below 1016 and
                    // River8 below 1024. Setting CMD_NONE passes at any output, but an
                    // unrecognised RiverType throws even when clearing.
                    case MDvr485Type.River2:
                        if (setting && output >= 508) throw new System.Exception();
                        break;
                    case MDvr485Type.River4:
                        if (setting && output >= 1016) throw new System.Exception();
                        break;
                    case MDvr485Type.River8:
                        if (setting && output >= 1024) throw new System.Exception();
                        break;
                    default:
                        throw new System.Exception();
                }

                // update bmp mask
                if (value == MDvr485CommandListEnum.CMD_NONE)
                {
                    Setup.ResetRiverBmp(output);
                }
                else
                {
                    // update output available:
                    if (output < 508) Setup.River2Bmp[output / 2] = true;
                    // Each bitmap covers a group of outputs: output 300 marks River2Bmp[150],
                    // River4Bmp[75] and River8Bmp[37].
                    if (output < 1016) Setup.River4Bmp[output / 4] = true;
                    if (output < 1024) Setup.River8Bmp[output / 8] = true;
                }

                // The event byte is written last, after the limit check has passed and the bitmaps
                // are updated.
                Setup.OutToCmd[Index].Evento.Value = (byte)value;
            }
        }

        #endregion
    }

    internal class MDvr485SetupOutputBindingSource : MDvr485SetupBindingSource
    {
        public MDvr485SetupOutputBindingSource(IMDvr485SetupItem mdvr) : base(mdvr) { }

        protected override IMDvr485SetupItem CreateDataSource()
        {
            // Each call builds a new list of 34 rows over the module's current Setup.
            return new MDvr485SetupOutputList(ModuleDvr485.Setup, ModuleDvr485.Module);
        }
    }

    internal class MDvr485SetupOutputList : MDvr485SetupBinding<MDvr485SetupOutput>
    {
        public event System.EventHandler OutputPropertyChanged;

        public MDvr485SetupOutputList(MDvr485Setup data, BrowserModule module) : base(data, module)
        {
            // Exactly 34 rows are created, indexed 0 to 33, matching the range the Output
            // duplicate check scans; the list is then fixed in size.
            for (var i = 0; i < 34; ++i)
                Add(new MDvr485SetupOutput(data, module, i));

            AllowNew = false;
            AllowRemove = false;
        }

        protected override void OnSetupChanged()
        {
            base.OnSetupChanged();
            // The handler is added each time OnSetupChanged runs.
            Setup.OutToCmd.OnElementModified += new IndexedElementModifiedEventHandler(OutToCmd_OnElementModified);
        }

        private void OutToCmd_OnElementModified(ByteArraySection section, int index)
        {
            // The element index is used directly as the row index, which relies on it being in the
            // range 0 to 33.
            this[index].OnNotifyPropertyChanged("Output");
            this[index].OnNotifyPropertyChanged("Event");

            if (OutputPropertyChanged != null) OutputPropertyChanged(this, System.EventArgs.Empty);
        }
    }

    #endregion
}
