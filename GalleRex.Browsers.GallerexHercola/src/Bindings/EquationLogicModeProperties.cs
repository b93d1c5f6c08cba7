/*
 * Exposes the eight equation slots of a HercolaSetupV8 setup as bindable properties. Each slot has
 * a byte mode stored at EquationMode[0..7] and a 16-entry flag array that is read from and written
 * to the setup's logic functions. A slot counts as enabled only when more than one flagged
 * function has an id other than 1; reading a slot's enabled property clears its mode when that
 * test fails. An optional second instance, built over default data, is the reference for
 * IsBaseOperationModeCompatible, which either compares against it or copies it back.
 * OnSetupChanged attaches handlers to the setup's sections, and these turn section edits into
 * property-change notifications and the EquationModeChanged event.
 */
using System;

using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// Binding item whose properties read and write equation data through SetupData on every
    /// access. No values are cached here, so each get reflects the current setup.
    /// </summary>
    internal class EquationLogicModeProperties : HercolaBindingItem
    {                                  
        /// <summary>
        /// Raised from OnSetupChanged and from the equation mode section handler, with empty
        /// EventArgs. It is not raised when only logic function flags change.
        /// </summary>
        public event EventHandler EquationModeChanged;
        
        /// <summary>
        /// Reference copy built over the default setup. It stays null when the one-argument
        /// constructor is used, and it is itself built with that constructor, so it has no default
        /// of its own.
        /// </summary>
        private EquationLogicModeProperties _default;   

        /// <summary>
        /// Chains to the two-argument form with no default data, which leaves _default null.
        /// </summary>
        public EquationLogicModeProperties(HercolaSetupV8 data) : this(data, null) { }
        public EquationLogicModeProperties(HercolaSetupV8 data,HercolaSetupV8 defaultData) : base(data) 
        {
            if (defaultData != null)
            {
                // The default instance wraps defaultData with the same property logic, so
                // IsBaseOperationModeCompatible reads the same slots and flags from both setups.
                _default = new EquationLogicModeProperties(defaultData);
            }
        }

        /// <summary>
        /// Runs the base handling first, so that SetupData is in place before handlers are attached
        /// to its EquationMode and LogicFunction sections. It then raises EquationModeChanged so
        /// that listeners re-read the modes.
        /// </summary>
        public override void OnSetupChanged() 
        {
            base.OnSetupChanged();            
            SetupData.EquationMode.OnElementModified += EquationMode_OnElementModified;
            SetupData.LogicFunction.OnElementModified += LogicFunction_OnElementModified;
            // The null check skips raising the event when no handler is subscribed.
            if (EquationModeChanged != null)
            {
                EquationModeChanged(this, new EventArgs());
            }           
        }

        /// <summary>
        /// Returns true only when all eight modes and all eight flag arrays match _default exactly;
        /// the first difference found returns false. Assigning true copies the default's values
        /// into this setup, while assigning false changes nothing. Both directions read _default,
        /// so they rely on default data having been passed to the constructor.
        /// </summary>
        public override bool IsBaseOperationModeCompatible
        {
            get
            {
                if (Equation1Mode != _default.Equation1Mode)
                {
                    return false;
                }
                else if (Equation2Mode != _default.Equation2Mode)
                {
                    return false;
                }
                else if (Equation3Mode != _default.Equation3Mode)
                {
                    return false;
                }
                else if (Equation4Mode != _default.Equation4Mode)
                {
                    return false;
                }
                else if (Equation5Mode != _default.Equation5Mode)
                {
                    return false;
                }
                else if (Equation6Mode != _default.Equation6Mode)
                {
                    return false;
                }
                else if (Equation7Mode != _default.Equation7Mode)
                {
                    return false;
                }
                else if (Equation8Mode != _default.Equation8Mode)
                {
                    return false;
                }
                else
                {
                    // Flag arrays are compared only after all eight mode bytes match. Each getter
                    // returns 16 entries for both setups, so index x is always in range for the
                    // default's array. Example: if only flag 4 of equation 2 differs, the equation
                    // 1 loop passes and the second loop returns false at x = 4.
                    for (int x = 0; x < Equation1FunctionLogic.Length; x++)
                    {
                        if(Equation1FunctionLogic[x]!=_default.Equation1FunctionLogic[x])
                        {
                            return false;
                        }
                    }
                    for (int x = 0; x < Equation2FunctionLogic.Length; x++)
                    {
                        if (Equation2FunctionLogic[x] != _default.Equation2FunctionLogic[x])
                        {
                            return false;
                        }
                    }
                    for (int x = 0; x < Equation3FunctionLogic.Length; x++)
                    {
                        if (Equation3FunctionLogic[x] != _default.Equation3FunctionLogic[x])
                        {
                            return false;
                        }
                    }
                    for (int x = 0; x < Equation4FunctionLogic.Length; x++)
                    {
                        if (Equation4FunctionLogic[x] != _default.Equation4FunctionLogic[x])
                        {
                            return false;
                        }
                    }
                    for (int x = 0; x < Equation5FunctionLogic.Length; x++)
                    {
                        if (Equation5FunctionLogic[x] != _default.Equation5FunctionLogic[x])
                        {
                            return false;
                        }
                    }
                    for (int x = 0; x < Equation6FunctionLogic.Length; x++)
                    {
                        if (Equation6FunctionLogic[x] != _default.Equation6FunctionLogic[x])
                        {
                            return false;
                        }
                    }
                    for (int x = 0; x < Equation7FunctionLogic.Length; x++)
                    {
                        if (Equation7FunctionLogic[x] != _default.Equation7FunctionLogic[x])
                        {
                            return false;
                        }
                    }
                    for (int x = 0; x < Equation8FunctionLogic.Length; x++)
                    {
                        if (Equation8FunctionLogic[x] != _default.Equation8FunctionLogic[x])
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            set
            {
                // Only true acts; any other assignment leaves the setup untouched.
                if (value == true)
                {
                    // Modes are restored first, then the flags. Each default getter builds a new
                    // array, and the setter below writes it flag by flag into this setup's logic
                    // functions.
                    Equation1Mode = _default.Equation1Mode;
                    Equation2Mode = _default.Equation2Mode;
                    Equation3Mode = _default.Equation3Mode;
                    Equation4Mode = _default.Equation4Mode;
                    Equation5Mode = _default.Equation5Mode;
                    Equation6Mode = _default.Equation6Mode;
                    Equation7Mode = _default.Equation7Mode;
                    Equation8Mode = _default.Equation8Mode;

                    Equation1FunctionLogic = _default.Equation1FunctionLogic;
                    Equation2FunctionLogic = _default.Equation2FunctionLogic;
                    Equation3FunctionLogic = _default.Equation3FunctionLogic;
                    Equation4FunctionLogic = _default.Equation4FunctionLogic;
                    Equation5FunctionLogic = _default.Equation5FunctionLogic;
                    Equation6FunctionLogic = _default.Equation6FunctionLogic;
                    Equation7FunctionLogic = _default.Equation7FunctionLogic;
                    Equation8FunctionLogic = _default.Equation8FunctionLogic;
                }
            }
        }
        #region equaion logic functions
        /// <summary>
        /// Each get builds a new 16-entry array from the Equation1 flag of logic functions 0
        /// through 15. Editing the returned array does not change the setup; the array must be
        /// assigned back to store it.
        /// </summary>
        public bool[] Equation1FunctionLogic
        {
            get
            {
                bool[] logicFunctions = new bool[16];
                for (int x = 0; x < logicFunctions.Length; x++)
                {
                    logicFunctions[x] = SetupData.LogicFunction[x].GetLogicEqFlag(LogicEquation.Equation1);
                }
                return logicFunctions;
            }
            // Writes one flag per element of value, so a shorter array updates only the first
            // functions and leaves the rest as they were. The loop bound comes from value, not
            // from 16.
            set
            {
                for (int x = 0; x < value.Length; x++)
                {
                    SetupData.LogicFunction[x].SetLogicEqFlag(LogicEquation.Equation1, value[x]);
                }
            }
        }
        /// <summary>
        /// Same pattern as Equation1FunctionLogic, reading and writing the Equation2 flag instead.
        /// </summary>
        public bool[] Equation2FunctionLogic
        {
            get
            {
                bool[] logicFunctions = new bool[16];
                for (int x = 0; x < logicFunctions.Length; x++)
                {
                    logicFunctions[x] = SetupData.LogicFunction[x].GetLogicEqFlag(LogicEquation.Equation2);
                }
                return logicFunctions;
            }
            set
            {
                for (int x = 0; x < value.Length; x++)
                {
                    SetupData.LogicFunction[x].SetLogicEqFlag(LogicEquation.Equation2, value[x]);
                }
            }
        }
        public bool[] Equation3FunctionLogic
        {
            get
            {
                bool[] logicFunctions = new bool[16];
                for (int x = 0; x < logicFunctions.Length; x++)
                {
                    logicFunctions[x] = SetupData.LogicFunction[x].GetLogicEqFlag(LogicEquation.Equation3);
                }
                return logicFunctions;
            }
            set
            {
                for (int x = 0; x < value.Length; x++)
                {
                    SetupData.LogicFunction[x].SetLogicEqFlag(LogicEquation.Equation3, value[x]);
                }
            }
        }
        public bool[] Equation4FunctionLogic
        {
            get
            {
                bool[] logicFunctions = new bool[16];
                for (int x = 0; x < logicFunctions.Length; x++)
                {
                    logicFunctions[x] = SetupData.LogicFunction[x].GetLogicEqFlag(LogicEquation.Equation4);
                }
                return logicFunctions;
            }
            set
            {
                for (int x = 0; x < value.Length; x++)
                {
                    SetupData.LogicFunction[x].SetLogicEqFlag(LogicEquation.Equation4, value[x]);
                }
            }
        }
        public bool[] Equation5FunctionLogic
        {
            get
            {
                bool[] logicFunctions = new bool[16];
                for (int x = 0; x < logicFunctions.Length; x++)
                {
                    logicFunctions[x] = SetupData.LogicFunction[x].GetLogicEqFlag(LogicEquation.Equation5);
                }
                return logicFunctions;
            }
            set
            {
                for (int x = 0; x < value.Length; x++)
                {
                    SetupData.LogicFunction[x].SetLogicEqFlag(LogicEquation.Equation5, value[x]);
                }
            }
        }

        public bool[] Equation6FunctionLogic
        {
            get
            {
                bool[] logicFunctions = new bool[16];
                for (int x = 0; x < logicFunctions.Length; x++)
                {
                    logicFunctions[x] = SetupData.LogicFunction[x].GetLogicEqFlag(LogicEquation.Equation6);
                }
                return logicFunctions;
            }
            set
            {
                for (int x = 0; x < value.Length; x++)
                {
                    SetupData.LogicFunction[x].SetLogicEqFlag(LogicEquation.Equation6, value[x]);
                }
            }
        }
        public bool[] Equation7FunctionLogic
        {
            get
            {
                bool[] logicFunctions = new bool[16];
                for (int x = 0; x < logicFunctions.Length; x++)
                {
                    logicFunctions[x] = SetupData.LogicFunction[x].GetLogicEqFlag(LogicEquation.Equation7);
                }
                return logicFunctions;
            }
            set
            {
                for (int x = 0; x < value.Length; x++)
                {
                    SetupData.LogicFunction[x].SetLogicEqFlag(LogicEquation.Equation7, value[x]);
                }
            }
        }
        public bool[] Equation8FunctionLogic
        {
            get
            {
                bool[] logicFunctions = new bool[16];
                for (int x = 0; x < logicFunctions.Length; x++)
                {
                    logicFunctions[x] = SetupData.LogicFunction[x].GetLogicEqFlag(LogicEquation.Equation8);
                }
                return logicFunctions;
            }
            set
            {
                for (int x = 0; x < value.Length; x++)
                {
                    SetupData.LogicFunction[x].SetLogicEqFlag(LogicEquation.Equation8, value[x]);
                }
            }
        }
        #endregion
        #region equation mode enable properties
        /// <summary>
        /// Reading this property has a side effect. When fewer than two qualifying functions use
        /// equation 1, Equation1Mode is set to 0 in the setup before false is returned, so a bound
        /// view that only reads it can still change the data.
        /// </summary>
        public bool Equation1ModeEnabled
        {
            get
            {
                bool isEnabled = EquationModeEnabled(Equation1FunctionLogic);
                if (!isEnabled)
                {
                    Equation1Mode = 0;
                }
                return isEnabled;
            }
        }

        /// <summary>
        /// Same check and reset as Equation1ModeEnabled, applied to equation 2's flags and mode.
        /// </summary>
        public bool Equation2ModeEnabled
        {
            get
            {
                bool isEnabled = EquationModeEnabled(Equation2FunctionLogic);
                if (!isEnabled)
                {
                    Equation2Mode = 0;
                }
                return isEnabled;
            }
        }
        public bool Equation3ModeEnabled
        {
            get
            {
                bool isEnabled = EquationModeEnabled(Equation3FunctionLogic);
                if (!isEnabled)
                {
                    Equation3Mode = 0;
                }
                return isEnabled;
            }
        }
        public bool Equation4ModeEnabled
        {
            get
            {
                bool isEnabled = EquationModeEnabled(Equation4FunctionLogic);
                if (!isEnabled)
                {
                    Equation4Mode = 0;
                }
                return isEnabled;
            }
        }
        public bool Equation5ModeEnabled
        {
            get
            {
                bool isEnabled = EquationModeEnabled(Equation5FunctionLogic);
                if (!isEnabled)
                {
                    Equation5Mode = 0;
                }
                return isEnabled;
            }
        }
        public bool Equation6ModeEnabled
        {
            get
            {
                bool isEnabled = EquationModeEnabled(Equation6FunctionLogic);
                if (!isEnabled)
                {
                    Equation6Mode = 0;
                }
                return isEnabled;
            }
        }
        public bool Equation7ModeEnabled
        {
            get
            {
                bool isEnabled = EquationModeEnabled(Equation7FunctionLogic);
                if (!isEnabled)
                {
                    Equation7Mode = 0;
                }
                return isEnabled;
            }
        }
        public bool Equation8ModeEnabled
        {
            get
            {
                bool isEnabled = EquationModeEnabled(Equation8FunctionLogic);
                if (!isEnabled)
                {
                    Equation8Mode = 0;
                }
                return isEnabled;
            }
        }
        #endregion 
        #region equation mode properties
        /// <summary>
        /// Equation N maps to EquationMode[N - 1], so equation 1 is index 0 and equation 8 is index
        /// 7. Values pass through as raw bytes with no range check here.
        /// </summary>
        public byte Equation1Mode
        {
            get { return SetupData.EquationMode[0]; }
            set { SetupData.EquationMode[0] = value; }
        }
        public byte Equation2Mode
        {
            get { return SetupData.EquationMode[1]; }
            set { SetupData.EquationMode[1] = value; }
        }
        public byte Equation3Mode
        {
            get { return SetupData.EquationMode[2]; }
            set { SetupData.EquationMode[2] = value; }
        }
        public byte Equation4Mode
        {
            get { return SetupData.EquationMode[3]; }
            set { SetupData.EquationMode[3] = value; }
        }
        public byte Equation5Mode
        {
            get { return SetupData.EquationMode[4]; }
            set { SetupData.EquationMode[4] = value; }
        }
        public byte Equation6Mode
        {
            get { return SetupData.EquationMode[5]; }
            set { SetupData.EquationMode[5] = value; }
        }
        public byte Equation7Mode
        {
            get { return SetupData.EquationMode[6]; }
            set { SetupData.EquationMode[6] = value; }
        }
        public byte Equation8Mode
        {
            get { return SetupData.EquationMode[7]; }
            set { SetupData.EquationMode[7] = value; }
        }
        #endregion
        #region private members
        /// <summary>
        /// Counts the entries flagged in func whose logic function at the same index has a
        /// FunctionId other than 1, and reports enabled only when that count is above one. Example:
        /// flags at indices 0, 3 and 5 with ids 1, 2 and 4 give c = 2 and true; flags at 0 and 3
        /// with ids 1 and 2 give c = 1 and false. An empty or all-false array gives false.
        /// </summary>
        private bool EquationModeEnabled(bool[] func)
        {
            int c = 0;
            for(int x=0;x<func.Length;x++)
            {
                if (func[x] && SetupData.LogicFunction[x].FunctionId != 1) // ignore single / direct logic functions
                {
                    c++;
                }
            }
            if (c > 1)
            {
                return true; // enabled, more than 1 logic function uses equation
            }

            return false; // not enabled
        }
        /// <summary>
        /// Any edit to the mode section notifies all eight modes and all eight enabled states,
        /// because section and index are not used to narrow the change. It then raises
        /// EquationModeChanged.
        /// </summary>
        private void EquationMode_OnElementModified(ByteArraySection section, int index)
        {
            OnNotifyPropertyChanged("Equation1Mode");
            OnNotifyPropertyChanged("Equation2Mode");
            OnNotifyPropertyChanged("Equation3Mode");
            OnNotifyPropertyChanged("Equation4Mode");
            OnNotifyPropertyChanged("Equation5Mode");
            OnNotifyPropertyChanged("Equation6Mode");
            OnNotifyPropertyChanged("Equation7Mode");
            OnNotifyPropertyChanged("Equation8Mode");
            
            // Enabled states are announced again so that bound views re-read them, and each such
            // read can reset a mode to 0 through the getters above.
            OnNotifyPropertyChanged("Equation1ModeEnabled");
            OnNotifyPropertyChanged("Equation2ModeEnabled");
            OnNotifyPropertyChanged("Equation3ModeEnabled");
            OnNotifyPropertyChanged("Equation4ModeEnabled");
            OnNotifyPropertyChanged("Equation5ModeEnabled");
            OnNotifyPropertyChanged("Equation6ModeEnabled");
            OnNotifyPropertyChanged("Equation7ModeEnabled");
            OnNotifyPropertyChanged("Equation8ModeEnabled");
            if (EquationModeChanged != null)
            {
                EquationModeChanged(this, new EventArgs());
            }            
        }

        /// <summary>
        /// A flag edit changes both the flag arrays and which equations count as enabled, so both
        /// sets of names are notified. Unlike the mode handler, this one does not raise
        /// EquationModeChanged.
        /// </summary>
        private void LogicFunction_OnElementModified(ByteArraySection section, int index)
        {
            OnNotifyPropertyChanged("Equation1FunctionLogic");
            OnNotifyPropertyChanged("Equation2FunctionLogic");
            OnNotifyPropertyChanged("Equation3FunctionLogic");
            OnNotifyPropertyChanged("Equation4FunctionLogic");
            OnNotifyPropertyChanged("Equation5FunctionLogic");
            OnNotifyPropertyChanged("Equation6FunctionLogic");
            OnNotifyPropertyChanged("Equation7FunctionLogic");
            OnNotifyPropertyChanged("Equation8FunctionLogic");
            OnNotifyPropertyChanged("Equation1ModeEnabled");
            OnNotifyPropertyChanged("Equation2ModeEnabled");
            OnNotifyPropertyChanged("Equation3ModeEnabled");
            OnNotifyPropertyChanged("Equation4ModeEnabled");
            OnNotifyPropertyChanged("Equation5ModeEnabled");
            OnNotifyPropertyChanged("Equation6ModeEnabled");
            OnNotifyPropertyChanged("Equation7ModeEnabled");
            OnNotifyPropertyChanged("Equation8ModeEnabled");
        }
       #endregion
    }
}
