/*
 * Binds the outputs and logic functions of a HercolaSetupV8 for the pages. HercolaFunctionItem
 * holds the common part: function id, mode, timer, element and sector selection, read through an
 * OutputFunctionWrapper that each subclass takes from its own setup array. OutputParameterNames
 * builds (name, index) choices for each parameter kind from the setup's name tables. HercolaOutput
 * adds name, description, history exclusion and interlock, and HercolaFunctionLogic adds its
 * membership in the logic equations. The lists subscribe to setup change events, refresh the
 * affected items and their ElementAsString, re-raise typed events and check outputs against the
 * logic functions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Modules;
using GalleRex.Localization;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// Tipi di parametro di una funzione d'uscita: bit della maschera OutputFunction.Parameter
    /// </summary>
    public enum OutputParameterValues : short
    {
        /// <summary>
        /// Each value is a single bit, so a function's Parameter mask can combine kinds; for
        /// example, 36 is User plus Output.
        /// </summary>
        Area = 1,
        Input = 2,
        User = 4,
        UserAndInstaller = 8,
        Address = 16,
        Output = 32,
        Tecnological = 64,
        Key = 128,
        ControlDevice = 256
    }

    /// <summary>
    /// Parte comune di un'uscita e di una funzione logica: funzione, modo, timer, elemento e settori
    /// </summary>
    internal abstract class HercolaFunctionItem : HercolaBindingItem
    {
        protected HercolaFunctionItem(HercolaSetupV8 data, int index)
            : base(data, index)
        {
        }

        /// <summary>
        /// Each subclass returns the wrapper at Index from its own setup array, read anew on every
        /// access.
        /// </summary>
        protected abstract OutputFunctionWrapper Function { get; }

        /// <summary>
        /// Chooses which OutputFunctionManager catalogue resolves FunctionId into a function
        /// definition.
        /// </summary>
        protected abstract OutputFunctionUsage Usage { get; }

        public byte FunctionId
        {
            get { return Function.FunctionId; }
            set { Function.FunctionId = value; }
        }

        public OutputModeValues Mode
        {
            get { return (OutputModeValues)Function.Mode; }
            set { Function.Mode = (byte)value; }
        }

        public UInt16 Timer
        {
            get { return Function.Timer; }
            set { Function.Timer = value; }
        }

        public byte Element
        {
            get { return Function.Element; }
            set { Function.Element = value; }
        }

        /// <summary>
        /// Nome dell'elemento secondo il tipo di parametro della funzione
        /// </summary>
        public string ElementAsString
        {
            get
            {
                // A function id the catalogue does not know yields an empty text.
                OutputFunction function = OutputFunctionManager.GetInstance(Usage).OutputFunction(FunctionId);
                if (function == null)
                {
                    return string.Empty;
                }
                // Enum.GetValues lists the kinds in ascending order. With mask 36, the user names
                // are therefore searched before the output names, and the first entry whose index
                // equals Element wins. Area is always skipped.
                foreach (OutputParameterValues kind in Enum.GetValues(typeof(OutputParameterValues)))
                {
                    if (kind != OutputParameterValues.Area && (function.Parameter & (short)kind) != 0)
                    {
                        foreach (StringItem item in OutputParameterNames.Get(SetupData, kind))
                        {
                            // Data holds the byte index that was given to the StringItem, and it
                            // is compared by value with Element.
                            if (item.Data.Equals(Element))
                            {
                                return item.Text;
                            }
                        }
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Immagine del modo d'uscita
        /// </summary>
        public Image OutputImage
        {
            get
            {
                // Any mode without its own case, including unlisted values, falls back to the None
                // image.
                switch (Mode)
                {
                    case OutputModeValues.NRTP: return Properties.Resources.NRT_Pos_pulse;
                    case OutputModeValues.RTP: return Properties.Resources.RT_Pos_pulse;
                    case OutputModeValues.NRTN: return Properties.Resources.NRT_Neg_pulse;
                    case OutputModeValues.RTN: return Properties.Resources.RT_Neg_pulse;
                    case OutputModeValues.C: return Properties.Resources.Toogle;
                    default: return Properties.Resources.None;
                }
            }
        }

        /// <summary>
        /// The same per-area sector arrays as the calendar programs, sized by the current sectors
        /// per area.
        /// </summary>
        public bool[] Area1 { get { return GetArea(0); } set { SetArea(0, value); } }
        public bool[] Area2 { get { return GetArea(1); } set { SetArea(1, value); } }
        public bool[] Area3 { get { return GetArea(2); } set { SetArea(2, value); } }
        public bool[] Area4 { get { return GetArea(3); } set { SetArea(3, value); } }

        private bool[] GetArea(int area)
        {
            return Function.GetAreaAsBool(area, SetupData.SectorPerAreaValue);
        }

        private void SetArea(int area, bool[] value)
        {
            Function.SetAreaFromBool(area, value, SetupData.SectorPerAreaValue);
        }
    }

    /// <summary>
    /// Nomi degli elementi proposti come parametro di una funzione d'uscita
    /// </summary>
    internal static class OutputParameterNames
    {
        /// <summary>
        /// Each entry pairs a display name with its 0-based index as a byte, which is the value an
        /// Element holds. Area, and any kind not handled below, gives an empty array.
        /// </summary>
        public static StringItem[] Get(HercolaSetupDataV8 setup, OutputParameterValues kind)
        {
            List<StringItem> items = new List<StringItem>();
            switch (kind)
            {
                case OutputParameterValues.Input:
                    for (int i = 0; i < HercolaSetupDataV8.ZONE_COUNT; i++)
                        items.Add(new StringItem(setup.InputName[i].Value, (byte)i));
                    break;
                case OutputParameterValues.Output:
                    for (int i = 0; i < HercolaSetupDataV8.OUTPUTNAME_ELEMENT_COUNT; i++)
                        items.Add(new StringItem(setup.OutputName[i].Value, (byte)i));
                    break;
                case OutputParameterValues.UserAndInstaller:
                case OutputParameterValues.User:
                    for (int i = 0; i < HercolaSetupDataV8.USER_COUNT; i++)
                        items.Add(new StringItem(setup.UserName[i].Value, (byte)i));
                    // The installer is added after the users with index USER_COUNT, one past the
                    // last user index.
                    if (kind == OutputParameterValues.UserAndInstaller)
                        items.Add(new StringItem(HercolaLocalization.getInstance().StringManager.GetString("GNR_Installer"), (byte)HercolaSetupDataV8.USER_COUNT));
                    break;
                case OutputParameterValues.Address:
                    for (int i = 0; i < HercolaSetupDataV8.DEVICE485_ELEMENT_COUNT; i++)
                        items.Add(new StringItem(setup.Device485Name[i], (byte)i));
                    break;
                case OutputParameterValues.Tecnological:
                    for (int i = 0; i < HercolaSetupDataV8.TECNOLOGICAL_NAME_ELEMENT_COUNT; i++)
                        items.Add(new StringItem(setup.TecnologicalName[i], (byte)i));
                    break;
                case OutputParameterValues.Key:
                // Key and ControlDevice share the keypad name table.
                case OutputParameterValues.ControlDevice:
                    for (int i = 0; i < HercolaSetupDataV8.CONTROLDEVICE_COUNT; i++)
                        items.Add(new StringItem(setup.KeypadName[i], (byte)i));
                    break;
            }
            return items.ToArray();
        }
    }

    /// <summary>
    /// Un'uscita: nome, descrizione, funzione e interblocco
    /// </summary>
    internal class HercolaOutput : HercolaFunctionItem
    {
        /// <summary>
        /// Twin over the default setup. It is null when no default data was given, and it has no
        /// twin of its own.
        /// </summary>
        private HercolaOutput _default;

        public HercolaOutput(HercolaSetupV8 data, HercolaSetupV8 defaultData, int index)
            : base(data, index)
        {
            if (defaultData != null)
            {
                _default = new HercolaOutput(defaultData, null, index);
            }
        }

        protected override OutputFunctionWrapper Function
        {
            get { return SetupData.OutputFunction[Index]; }
        }

        protected override OutputFunctionUsage Usage
        {
            get { return OutputFunctionUsage.OutputFunction; }
        }

        public string Name
        {
            get { return SetupData.OutputName[Index].Value; }
            set { SetupData.OutputName[Index].Value = value; }
        }

        /// <summary>
        /// Descrizione libera, salvata nelle informazioni aggiuntive del setup
        /// </summary>
        public string Description
        {
            // The key uses the 1-based, two-digit output number: index 0 uses "InfoUscita01" and
            // index 11 uses "InfoUscita12".
            get { return Setup.AdditionalInfo.GetString("InfoUscita" + (Index + 1).ToString("00")); }
            set { Setup.AdditionalInfo.SetString("InfoUscita" + (Index + 1).ToString("00"), value); }
        }

        /// <summary>
        /// Esclusione dell'uscita dallo storico, salvata nelle informazioni aggiuntive del setup
        /// </summary>
        public bool NoOutputHistory
        {
            // Only the stored text "1" reads as true; clearing the flag stores an empty string.
            get { return Setup.AdditionalInfo.GetString("NoStoricoUscita" + (Index + 1).ToString("00")) == "1"; }
            set { Setup.AdditionalInfo.SetString("NoStoricoUscita" + (Index + 1).ToString("00"), value ? "1" : string.Empty); }
        }

        public bool InterLockOutput
        {
            get { return SetupData.InterLockOutput[Index]; }
            set { SetupData.InterLockOutput[Index] = value; }
        }

        public string InterLockOutputText
        {
            get { return HercolaLocalization.getInstance().StringManager.GetString("outputInterLockOutput"); }
        }

        /// <summary>
        /// Nel modo base la funzione dell'uscita resta quella di default
        /// </summary>
        public override bool IsBaseOperationModeCompatible
        {
            // Only the function id and the interlock are compared. Setting the property also
            // restores mode, timer and element, and the assigned value is ignored.
            get { return FunctionId == _default.FunctionId && InterLockOutput == _default.InterLockOutput; }
            set
            {
                FunctionId = _default.FunctionId;
                Mode = _default.Mode;
                Timer = _default.Timer;
                Element = _default.Element;
                InterLockOutput = _default.InterLockOutput;
            }
        }
    }

    /// <summary>
    /// Una funzione logica, con le equazioni a cui partecipa
    /// </summary>
    internal class HercolaFunctionLogic : HercolaFunctionItem
    {
        private HercolaFunctionLogic _default;

        public HercolaFunctionLogic(HercolaSetupV8 data, HercolaSetupV8 defaultData, int index)
            : base(data, index)
        {
            if (defaultData != null)
            {
                _default = new HercolaFunctionLogic(defaultData, null, index);
            }
        }

        protected override OutputFunctionWrapper Function
        {
            get { return SetupData.LogicFunction[Index]; }
        }

        protected override OutputFunctionUsage Usage
        {
            get { return OutputFunctionUsage.LogicFunction; }
        }

        public bool[] LogicEquation
        {
            get
            {
                // A new array is built on every read, with one flag per equation. Changing its
                // elements writes nothing back; only assigning the whole property does.
                bool[] values = new bool[HercolaSetupDataV8.EQUATIONMODE_COUNT];
                for (int i = 0; i < values.Length; i++)
                    values[i] = SetupData.LogicFunction[Index].GetLogicEqFlag((LogicEquation)i);
                return values;
            }
            set
            {
                // Writes as many flags as the assigned array holds, starting at equation 0.
                for (int i = 0; i < value.Length; i++)
                    SetupData.LogicFunction[Index].SetLogicEqFlag((LogicEquation)i, value[i]);
            }
        }

        public override bool IsBaseOperationModeCompatible
        {
            // Only the function id is compared. Setting the property restores id, mode, timer,
            // element and equation flags from the default twin.
            get { return FunctionId == _default.FunctionId; }
            set
            {
                FunctionId = _default.FunctionId;
                Mode = _default.Mode;
                Timer = _default.Timer;
                Element = _default.Element;
                LogicEquation = _default.LogicEquation;
            }
        }
    }

    /// <summary>
    /// Lista di uscite o funzioni logiche, con gli eventi dei nomi che le loro colonne mostrano
    /// </summary>
    internal abstract class HercolaFunctionList<T> : HercolaBinding<T> where T : HercolaFunctionItem
    {
        public event EventHandler InputNameChanged;
        public event EventHandler OutputNameChanged;
        public event EventHandler UserNameChanged;
        public event EventHandler TecnologicalNameChanged;
        public event EventHandler KeypadChanged;
        public event EventHandler OutputFunctionChanged;
        public event EventHandler SectorPerAreaChanged;

        protected HercolaFunctionList(HercolaSetupV8 data)
            : base(data)
        {
        }

        /// <summary>
        /// Returns the choice list for any parameter kind, built from the current setup on each
        /// call.
        /// </summary>
        public StringItem[] ParameterNameArray(OutputParameterValues kind)
        {
            return OutputParameterNames.Get(SetupData, kind);
        }

        protected override void OnSetupChanged()
        {
            base.OnSetupChanged();
            // Every name table change goes through Raise, which refreshes ElementAsString on all
            // items because any of these tables may supply that text.
            SetupData.InputName.OnElementModified += (s, i) => Raise(InputNameChanged);
            SetupData.OutputName.OnElementModified += (s, i) => Raise(OutputNameChanged);
            SetupData.UserName.OnElementModified += (s, i) => Raise(UserNameChanged);
            SetupData.TecnologicalName.OnElementModified += (s, i) => Raise(TecnologicalNameChanged);
            SetupData.KeypadName.OnElementModified += (s, i) => Raise(KeypadChanged);
            SetupData.SectorPerArea.OnSectionModified += (s, o, l) => Raise(SectorPerAreaChanged);
        }

        /// <summary>
        /// Shared by the function events each subclass subscribes; the index guard keeps unknown
        /// indexes away from the list indexer.
        /// </summary>
        protected void OnFunctionChanged(object sender, IndexedEventArgs e)
        {
            if (e.Index < Count)
            {
                this[e.Index].OnNotifyPropertyChanged(string.Empty);
            }
            Raise(OutputFunctionChanged);
        }

        private void Raise(EventHandler handler)
        {
            // ElementAsString is notified on every item before the event is raised, so a function
            // change also refreshes those texts.
            for (int i = 0; i < Count; i++)
            {
                this[i].OnNotifyPropertyChanged("ElementAsString");
            }
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    internal class OutputBindingSource : HercolaBindingSource
    {
        public OutputBindingSource(BrowserModule module) : base(module) { }

        protected override IHercolaSetupItem CreateDataSource()
        {
            return new OutputList((HercolaSetupV8)Module.Setup, ((BrowserGallerexHercola)Module).DefaultSetup);
        }
    }

    /// <summary>
    /// Le uscite del setup
    /// </summary>
    internal class OutputList : HercolaFunctionList<HercolaOutput>
    {
        /// <summary>
        /// Il mittente è l'uscita il cui interblocco è cambiato
        /// </summary>
        public event EventHandler InterLockChanged;

        public OutputList(HercolaSetupV8 data, HercolaSetupV8 defaultData)
            : base(data)
        {
            // One item per output up to OUTPUTFUNCTION_COUNT; adding and removing are switched
            // off.
            for (int i = 0; i < HercolaSetupDataV8.OUTPUTFUNCTION_COUNT; i++)
            {
                Add(new HercolaOutput(data, defaultData, i));
            }
            AllowNew = false;
            AllowRemove = false;
        }

        protected override void OnSetupChanged()
        {
            base.OnSetupChanged();
            // Changes to function id, mode or element refresh the output at the event index and
            // raise OutputFunctionChanged.
            SetupData.OutputFunction.FunctionIdChanged += OnFunctionChanged;
            SetupData.OutputFunction.ModeChanged += OnFunctionChanged;
            SetupData.OutputFunction.ElementChanged += OnFunctionChanged;
            SetupData.InterLockOutput.OnSectionModified += InterLockOutput_OnSectionModified;
        }

        private void InterLockOutput_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            // Offset and length are not used. Every output is notified, and InterLockChanged fires
            // once per output, with that output as sender.
            for (int i = 0; i < Count; i++)
            {
                this[i].OnNotifyPropertyChanged("InterLockOutput");
                if (InterLockChanged != null)
                {
                    InterLockChanged(this[i], EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Falso se un'uscita segue le equazioni logiche (funzione 1) ma nessuna funzione logica partecipa a un'equazione
        /// </summary>
        public bool CheckEquationLogicPresence()
        {
            // Example: if no output has FunctionId 1, the check passes at once. If one output has
            // it, the check passes only when some logic function has at least one equation flag
            // set.
            bool followsEquation = false;
            foreach (HercolaOutput output in this)
            {
                if (output.FunctionId == 1)
                {
                    followsEquation = true;
                }
            }
            if (!followsEquation)
            {
                return true;
            }
            // Flags are read straight from the setup, so this check needs no FunctionLogicList.
            for (int i = 0; i < HercolaSetupDataV8.LOGICFUNCTION_COUNT; i++)
            {
                for (int eq = 0; eq < HercolaSetupDataV8.EQUATIONMODE_COUNT; eq++)
                {
                    if (SetupData.LogicFunction[i].GetLogicEqFlag((LogicEquation)eq))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    internal class FunctionLogicBindingSource : HercolaBindingSource
    {
        public FunctionLogicBindingSource(BrowserModule module) : base(module) { }

        protected override IHercolaSetupItem CreateDataSource()
        {
            return new FunctionLogicList((HercolaSetupV8)Module.Setup, ((BrowserGallerexHercola)Module).DefaultSetup);
        }
    }

    /// <summary>
    /// Le funzioni logiche del setup
    /// </summary>
    internal class FunctionLogicList : HercolaFunctionList<HercolaFunctionLogic>
    {
        public FunctionLogicList(HercolaSetupV8 data, HercolaSetupV8 defaultData)
            : base(data)
        {
            for (int i = 0; i < HercolaSetupDataV8.LOGICFUNCTION_COUNT; i++)
            {
                // One item per logic function up to LOGICFUNCTION_COUNT; adding and removing are
                // switched off.
                Add(new HercolaFunctionLogic(data, defaultData, i));
            }
            AllowNew = false;
            AllowRemove = false;
        }

        protected override void OnSetupChanged()
        {
            base.OnSetupChanged();
            SetupData.LogicFunction.FunctionIdChanged += OnFunctionChanged;
            SetupData.LogicFunction.ModeChanged += OnFunctionChanged;
            SetupData.LogicFunction.ElementChanged += OnFunctionChanged;
            // Equation flag changes also refresh the logic function at the event index.
            SetupData.LogicFunction.EquationChanged += OnFunctionChanged;
        }

        /// <summary>
        /// Falso se un'equazione ha una sola funzione logica non diretta: un'equazione ne combina almeno due
        /// </summary>
        public bool CheckEquationLogicPresence()
        {
            for (int eq = 0; eq < HercolaSetupDataV8.EQUATIONMODE_COUNT; eq++)
            {
                int count = 0;
                foreach (HercolaFunctionLogic function in this)
                {
                    // Functions with FunctionId 1 are not counted. Each read of LogicEquation
                    // builds the whole flag array again.
                    if (function.LogicEquation[eq] && function.FunctionId != 1)
                    {
                        count++;
                    }
                }
                // Example: an equation with functions 2 and 5, neither with id 1, counts 2 and
                // passes. With only function 2 it counts 1 and the check fails, while an equation
                // with no members passes.
                if (count == 1)
                {
                    return false;
                }
            }
            return true;
        }
    }

    internal class EquationLogicModeBindingSource : HercolaBindingSource
    {
        public EquationLogicModeBindingSource(BrowserModule module) : base(module) { }

        protected override IHercolaSetupItem CreateDataSource()
        {
            return new EquationLogicModeProperties((HercolaSetupV8)Module.Setup, ((BrowserGallerexHercola)Module).DefaultSetup);
        }
    }
}
