/*
 * Exposes a Sensorone setup as bindable properties, translating between the setup's sections, bit
 * flags and bytes and the values a user edits. OnSetupChanged subscribes to every section's
 * modification event and to the product-type and default-setup events. Each handler raises
 * property-changed notifications for the properties that read from that section. Numeric setters
 * look up the sensor type, clamp out-of-range input to the type's limit and then throw; some
 * accepted writes also update a dependent section. CheckValuesForType applies the same limits to
 * stored values without throwing, so a whole setup can be brought within range in one pass.
 */
using System;
using GalleRex.Browsers.Devices.Device485Setup;

namespace GalleRex.Browsers.Devices.Bindings
{
    /// <summary>
    /// Holds no state of its own: every property reads and writes the Setup inherited from
    /// SensoroneBindingItem, so two instances over the same setup always agree.
    /// </summary>
    class SensoroneProperties : SensoroneBindingItem
    {
        /// <summary>
        /// Only hands the setup to the base class; event subscriptions are made in OnSetupChanged,
        /// not here.
        /// </summary>
        public SensoroneProperties(SensoroneSetup data)
            : base(data)
        { }

        /// <summary>
        /// Calls the base handling first and then wires each setup section to the handler that
        /// lists the properties derived from it. Because the setters below write through the same
        /// sections, a change made here or anywhere else reaches the UI through these events rather
        /// than through direct notifications in the setters. Each call adds handlers; this method
        /// removes none.
        /// </summary>
        public override void OnSetupChanged()
        {
            base.OnSetupChanged();

            // Flags is one bit set read by ten properties, so any change in it notifies all of
            // them.
            Setup.Flags.OnSectionModified += new SectionModifiedEventHandler(Flags_OnSectionModified);
            // The IR threshold section feeds only IrThreshold, which shows the stored byte plus
            // five.
            Setup.IrThreshold.OnSectionModified += new SectionModifiedEventHandler(IrThreshold_OnSectionModified);
            Setup.MwThreshold.OnSectionModified += new SectionModifiedEventHandler(MwThreshold_OnSectionModified);
            // Integration and CounterReset are each two-byte sections, with the microwave value at
            // index 0 and the IR value at index 1.
            Setup.Integration.OnSectionModified += new SectionModifiedEventHandler(Integration_OnSectionModified);
            Setup.CounterReset.OnSectionModified += new SectionModifiedEventHandler(CounterReset_OnSectionModified);
            Setup.WaitSeconds.OnSectionModified += new SectionModifiedEventHandler(WaitSeconds_OnSectionModified);
            Setup.Flags2.OnSectionModified += new SectionModifiedEventHandler(Flags2_OnSectionModified);
            // TrialCustom is the backing store for three properties, but only on Trial and Trial_V
            // products.
            Setup.TrialCustom.OnSectionModified += new SectionModifiedEventHandler(TrialCustom_OnSectionModified);
            // The product type decides which section SingoloIr, CompensAltaTemperatura and
            // ConfirmWaitSeconds read, so a type change must refresh them even though no section
            // bytes changed.
            Setup.ProductTypeChanged += new EventHandler(Setup_ProductVersionChanged);
            Setup.OnDefaultSetup += new EventHandler(Setup_OnDefaultSetup);
            // The two mask-counting sections and MaskOptions each feed the mask properties at the
            // end of the class.
            Setup.MaskCounting.OnSectionModified += new SectionModifiedEventHandler(MaskCounting_OnSectionModified);
            Setup.MaskCountingMWTh.OnSectionModified += new SectionModifiedEventHandler(MaskCountingMWTh_OnSectionModified);
            Setup.MaskOptions.OnSectionModified += new SectionModifiedEventHandler(MaskOptions_OnSectionModified);
        }

        /// <summary>
        /// IsDefaultSetup has no section behind it; its getter reads Setup.IsDefaultSetup, so only
        /// this event can refresh it.
        /// </summary>
        void Setup_OnDefaultSetup(object sender, EventArgs e)
        {
            OnNotifyPropertyChanged("IsDefaultSetup");
        }

        /// <summary>
        /// MaskOptions holds both the mask microwave threshold and the IR trigger flag, so both are
        /// refreshed. The offset and length of the change are not used; every handler here
        /// refreshes its whole property list.
        /// </summary>
        void MaskOptions_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("MaskMWTh");
            OnNotifyPropertyChanged("MaskTriggerIR");
        }

        /// <summary>
        /// Also raised when the MwThreshold setter or CheckValuesForType derives this threshold
        /// from the microwave threshold.
        /// </summary>
        void MaskCountingMWTh_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("MaskCountingMWTh");
        }

        /// <summary>
        /// MaskCounting backs the enable flag and the impulse count. MaskTriggerIR is notified as
        /// well, because CheckTriggerIR derives it from the mask-counting enable.
        /// </summary>
        void MaskCounting_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("MaskCounting");
            OnNotifyPropertyChanged("MaskCountingImpulseNumber");
            OnNotifyPropertyChanged("MaskTriggerIR");
        }

        /// <summary>
        /// On Trial and Trial_V these three properties read TrialCustom; on other types their
        /// getters read Flags, Flags2 or WaitSeconds instead.
        /// </summary>
        void TrialCustom_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("CompensAltaTemperatura");
            OnNotifyPropertyChanged("SingoloIr");
            OnNotifyPropertyChanged("ConfirmWaitSeconds");
        }

        /// <summary>
        /// Subscribed to ProductTypeChanged in OnSetupChanged. It refreshes the properties whose
        /// backing section is chosen by the sensor type.
        /// </summary>
        void Setup_ProductVersionChanged(object sender, EventArgs e)
        {
            OnNotifyPropertyChanged("CompensAltaTemperatura");
            OnNotifyPropertyChanged("SingoloIr");
            OnNotifyPropertyChanged("ConfirmWaitSeconds");
        }

        /// <summary>
        /// Flags2 backs temperature compensation on non-Trial types, both blinding options and the
        /// arming feedback bit. The two blinding properties are notified together because enabling
        /// either one changes the other's bit.
        /// </summary>
        void Flags2_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("CompensAltaTemperatura");
            OnNotifyPropertyChanged("AccecamentoSuAllarme");
            OnNotifyPropertyChanged("AccecamentoSuManomissione");
            OnNotifyPropertyChanged("ArmingFeedback");
        }

        /// <summary>
        /// WaitSeconds holds both delays; ConfirmWaitSeconds reads it only on non-Trial types.
        /// </summary>
        void WaitSeconds_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("PrealarmWaitSeconds");
            OnNotifyPropertyChanged("ConfirmWaitSeconds");
        }

        /// <summary>
        /// Index 0 is the microwave reset and index 1 the IR reset.
        /// </summary>
        void CounterReset_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("MwCounterReset");
            OnNotifyPropertyChanged("IrCounterReset");
        }

        /// <summary>
        /// Index 0 is microwave integration and index 1 IR integration.
        /// </summary>
        void Integration_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("MwIntegration");
            OnNotifyPropertyChanged("IrIntegration");
        }

        /// <summary>
        /// MwThreshold is stored without offset, so the property shows the byte as is.
        /// </summary>
        void MwThreshold_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("MwThreshold");
        }

        /// <summary>
        /// The section holds the threshold minus five, and the property adds the five back.
        /// </summary>
        void IrThreshold_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("IrThreshold");
        }

        /// <summary>
        /// Lists every property that reads a bit of Flags. MaskTriggerIR is included because
        /// CheckTriggerIR uses Mascheramento and Accecamento, which both live here.
        /// </summary>
        void Flags_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            OnNotifyPropertyChanged("WalkTest");
            OnNotifyPropertyChanged("Led");
            OnNotifyPropertyChanged("Mascheramento");
            OnNotifyPropertyChanged("Accecamento");
            OnNotifyPropertyChanged("And");
            OnNotifyPropertyChanged("Or");
            OnNotifyPropertyChanged("Disorientamento");
            OnNotifyPropertyChanged("DisabilitaMw");
            OnNotifyPropertyChanged("SingoloIr");
            OnNotifyPropertyChanged("MaskTriggerIR");
        }

        #region Setup Properties

        /// <summary>
        /// Read-only; it changes only through the OnDefaultSetup event.
        /// </summary>
        public bool IsDefaultSetup
        {
            get { return Setup.IsDefaultSetup; }
        }

        /// <summary>
        /// Like most flag properties here, the stored bit is the inverse of the exposed value: a
        /// cleared bit means the feature is on. Both the getter and the setter negate.
        /// </summary>
        public bool WalkTest
        {
            //walk test ?
            get { return !Setup.Flags[SensoroneFlags.WalkTest]; }
            set { Setup.Flags[SensoroneFlags.WalkTest] = !value; }
        }

        /// <summary>
        /// Same inverted storage: writing true clears the Led bit.
        /// </summary>
        public bool Led
        {
            //led abilitato ?
            get { return !Setup.Flags[SensoroneFlags.Led]; }
            set { Setup.Flags[SensoroneFlags.Led] = !value; }
        }

        /// <summary>
        /// Writes the inverted bit before calling CheckTriggerIR, so the trigger rule sees the new
        /// value. This overwrites whatever MaskTriggerIR held.
        /// </summary>
        public bool Mascheramento
        {
            //mascheramento abilitato ?
            get { return !Setup.Flags[SensoroneFlags.Mascheramento]; }
            set { Setup.Flags[SensoroneFlags.Mascheramento] = !value; CheckTriggerIR(); }
        }

        /// <summary>
        /// As with Mascheramento, the bit is written first and CheckTriggerIR reads it back.
        /// </summary>
        public bool Accecamento
        {
            //accecamento abilitato ?
            get { return !Setup.Flags[SensoroneFlags.Accecamento]; }
            set { Setup.Flags[SensoroneFlags.Accecamento] = !value; CheckTriggerIR(); }
        }

        /// <summary>
        /// And and Or share the single AndOr bit, And negated and Or not, so the two are always
        /// opposite. Example: setting And to true clears the bit, which makes Or read false.
        /// </summary>
        public bool And
        {
            // and ?
            get { return !Setup.Flags[SensoroneFlags.AndOr]; }
            set { Setup.Flags[SensoroneFlags.AndOr] = !value; }
        }

        /// <summary>
        /// Reads the AndOr bit without inversion; writing either And or Or changes both properties.
        /// </summary>
        public bool Or
        {
            // or ?
            get { return Setup.Flags[SensoroneFlags.AndOr]; }
            set { Setup.Flags[SensoroneFlags.AndOr] = value; }
        }

        /// <summary>
        /// Inverted bit, as for the other enable flags in Flags.
        /// </summary>
        public bool Disorientamento
        {
            //disorientamento abilitato ?
            get { return !Setup.Flags[SensoroneFlags.Disorientamento]; }
            set { Setup.Flags[SensoroneFlags.Disorientamento] = !value; }
        }

        /// <summary>
        /// Also inverted: the property is true while the DisabilitaMw bit is clear.
        /// </summary>
        public bool DisabilitaMw
        {
            //disabilita mw abilitato ?
            get { return !Setup.Flags[SensoroneFlags.DisabilitaMw]; }
            set { Setup.Flags[SensoroneFlags.DisabilitaMw] = !value; }
        }

        /// <summary>
        /// On Trial and Trial_V products the value lives in TrialCustom; on every other type it is
        /// a bit in Flags. Both stores hold the inverse of the exposed value.
        /// </summary>
        public bool SingoloIr
        {
            //singolo ir
            get
            {
                // The type is derived from the current product version on every access, so nothing
                // is cached and a product change takes effect on the next read.
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Trial || sensorType == SensoroneType.Trial_V)
                    return !Setup.TrialCustom.SingoloIr;
                else
                    return !Setup.Flags[SensoroneFlags.SingoloIr];
            }
            // The setter uses the same type test as the getter, so a value is always written to
            // the store it will later be read from.
            set
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Trial || sensorType == SensoroneType.Trial_V)
                    Setup.TrialCustom.SingoloIr = !value;
                else
                    Setup.Flags[SensoroneFlags.SingoloIr] = !value;
            }
        }

        /// <summary>
        /// The section holds the value minus five: 0..50 on Strixo and Grifox, 0..45 on other
        /// types, shown as 5..55 and 5..50. Example: setting 20 stores 15, and reading adds five
        /// back to return 20.
        /// </summary>
        public byte IrThreshold
        {
            // soglia ir
            get { return (byte)(Setup.IrThreshold.Value + 5); }
            // Out-of-range input first writes the nearest stored limit and then throws. The setup
            // therefore keeps a clamped value even though the assignment reports failure. Example
            // on a type other than Strixo and Grifox: 60 stores 45 (shown as 50) and throws.
            set
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Strixo)
                {
                    if (value < 5)
                    {
                        Setup.IrThreshold.Value = 0;
                        throw new Exception();
                    }
                    else if (value > 55)
                    {
                        Setup.IrThreshold.Value = 50;
                        throw new Exception();
                    }
                }
                else if (sensorType == SensoroneType.Grifox)
                {
                    if (value < 5)
                    {
                        Setup.IrThreshold.Value = 0;
                        throw new Exception();
                    }
                    else if (value > 55)
                    {
                        Setup.IrThreshold.Value = 50;
                        throw new Exception();
                    }
                }
                else
                {
                    if (value < 5)
                    {
                        Setup.IrThreshold.Value = 0;
                        throw new Exception();
                    }
                    else if (value > 50)
                    {
                        Setup.IrThreshold.Value = 45;
                        throw new Exception();
                    }
                }
                // The checks above guarantee that value is at least 5 here, so the subtraction
                // stays within 0..50.
                Setup.IrThreshold.Value = (byte)(value - 5);
            }
        }

        public byte MwThreshold
        {
            // soglia mw
            get { return Setup.MwThreshold.Value; }
            // Strixo and Grifox accept 5..50 and other types accept 8..100. An accepted value can
            // also rewrite a dependent section before the threshold itself is stored.
            set
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Strixo)
                {
                    if (value < 5)
                    {
                        Setup.MwThreshold.Value = 5;
                        throw new Exception();
                    }
                    else if (value > 50)
                    {
                        Setup.MwThreshold.Value = 50;
                        throw new Exception();
                    }
                    else if (value > 5)
                    {
                        // On Strixo, any accepted value above 5 sets the mask microwave threshold
                        // to 30. A value of exactly 5 leaves that section unchanged.
                        Setup.MaskOptions.ThresholdMW = 30;
                    }
                }
                else if (sensorType == SensoroneType.Grifox)
                {
                    if (value < 5)
                    {
                        Setup.MwThreshold.Value = 5;
                        throw new Exception();
                    }
                    else if (value > 50)
                    {
                        Setup.MwThreshold.Value = 50;
                        throw new Exception();
                    }
                }
                else
                {
                    if (value < 8)
                    {
                        Setup.MwThreshold.Value = 8;
                        throw new Exception();
                    }
                    else if (value > 100)
                    {
                        Setup.MwThreshold.Value = 100;
                        throw new Exception();
                    }
                    else if (value >= 94)
                    {
                        // On types other than Strixo and Grifox, the mask-counting microwave
                        // threshold follows the chosen value in three bands: 94..100 gives 90,
                        // 43..93 gives 80, and 8..42 gives 43. Example: 60 sets it to 80, which is
                        // above MaskCountingMWTh's own floor of 60 - 5 = 55.
                        Setup.MaskCountingMWTh.Value = 90;
                    }
                    else if (value >= 43)
                    {
                        Setup.MaskCountingMWTh.Value = 80;
                    }
                    else
                    {
                        Setup.MaskCountingMWTh.Value = 43;
                    }
                }
                // Stored only after the dependent section has been updated; an out-of-range value
                // never reaches this line.
                Setup.MwThreshold.Value = value;
            }
        }

        /// <summary>
        /// Reads and writes index 1 of Integration. Every type accepts 1..6; outside that range the
        /// setter stores the nearest limit and throws.
        /// </summary>
        public byte IrIntegration
        {
            get { return Setup.Integration[1]; }
            // The three type branches use identical limits, so the outcome does not depend on the
            // sensor type.
            set
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Strixo)
                {
                    if (value < 1)
                    {
                        Setup.Integration[1] = 1;
                        throw new Exception();
                    }
                    else if (value > 6)
                    {
                        Setup.Integration[1] = 6;
                        throw new Exception();
                    }
                }
                else if (sensorType == SensoroneType.Grifox)
                {
                    if (value < 1)
                    {
                        Setup.Integration[1] = 1;
                        throw new Exception();
                    }
                    else if (value > 6)
                    {
                        Setup.Integration[1] = 6;
                        throw new Exception();
                    }
                }
                else
                {
                    if (value < 1)
                    {
                        Setup.Integration[1] = 1;
                        throw new Exception();
                    }
                    else if (value > 6)
                    {
                        Setup.Integration[1] = 6;
                        throw new Exception();
                    }
                }
                Setup.Integration[1] = value;
            }
        }

        /// <summary>
        /// Uses index 0 of Integration, with a range of 2..12 on every type.
        /// </summary>
        public byte MwIntegration
        {
            get { return Setup.Integration[0]; }
            set
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Strixo)
                {
                    if (value < 2)
                    {
                        Setup.Integration[0] = 2;
                        throw new Exception();
                    }
                    else if (value > 12)
                    {
                        Setup.Integration[0] = 12;
                        throw new Exception();
                    }
                }
                else if (sensorType == SensoroneType.Grifox)
                {
                    if (value < 2)
                    {
                        Setup.Integration[0] = 2;
                        throw new Exception();
                    }
                    else if (value > 12)
                    {
                        Setup.Integration[0] = 12;
                        throw new Exception();
                    }
                }
                else
                {
                    if (value < 2)
                    {
                        Setup.Integration[0] = 2;
                        throw new Exception();
                    }
                    else if (value > 12)
                    {
                        Setup.Integration[0] = 12;
                        throw new Exception();
                    }
                }
                Setup.Integration[0] = value;
            }
        }

        /// <summary>
        /// Index 1 of CounterReset, limited to 3..12 on every type. Out-of-range input is clamped
        /// and then rejected with an exception.
        /// </summary>
        public byte IrCounterReset
        {
            get { return Setup.CounterReset[1]; }
            set
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Strixo)
                {
                    if (value < 3)
                    {
                        Setup.CounterReset[1] = 3;
                        throw new Exception();
                    }
                    else if (value > 12)
                    {
                        Setup.CounterReset[1] = 12;
                        throw new Exception();
                    }
                }
                else if (sensorType == SensoroneType.Grifox)
                {
                    if (value < 3)
                    {
                        Setup.CounterReset[1] = 3;
                        throw new Exception();
                    }
                    else if (value > 12)
                    {
                        Setup.CounterReset[1] = 12;
                        throw new Exception();
                    }
                }
                else
                {
                    if (value < 3)
                    {
                        Setup.CounterReset[1] = 3;
                        throw new Exception();
                    }
                    else if (value > 12)
                    {
                        Setup.CounterReset[1] = 12;
                        throw new Exception();
                    }
                }
                Setup.CounterReset[1] = value;
            }
        }

        /// <summary>
        /// Index 0 of CounterReset, with the same 3..12 limits as the IR reset.
        /// </summary>
        public byte MwCounterReset
        {
            get { return Setup.CounterReset[0]; }
            set
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Strixo)
                {
                    if (value < 3)
                    {
                        Setup.CounterReset[0] = 3;
                        throw new Exception();
                    }
                    else if (value > 12)
                    {
                        Setup.CounterReset[0] = 12;
                        throw new Exception();
                    }
                }
                else if (sensorType == SensoroneType.Grifox)
                {
                    if (value < 3)
                    {
                        Setup.CounterReset[0] = 3;
                        throw new Exception();
                    }
                    else if (value > 12)
                    {
                        Setup.CounterReset[0] = 12;
                        throw new Exception();
                    }
                }
                else
                {
                    if (value < 3)
                    {
                        Setup.CounterReset[0] = 3;
                        throw new Exception();
                    }
                    else if (value > 12)
                    {
                        Setup.CounterReset[0] = 12;
                        throw new Exception();
                    }
                }
                Setup.CounterReset[0] = value;
            }
        }

        /// <summary>
        /// Limited to 3..30 on every type, with the clamp-then-throw behaviour used throughout this
        /// class.
        /// </summary>
        public byte PrealarmWaitSeconds
        {
            get { return Setup.WaitSeconds.Prealarm; }
            set
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Strixo)
                {
                    if (value < 3)
                    {
                        Setup.WaitSeconds.Prealarm = 3;
                        throw new Exception();
                    }
                    else if (value > 30)
                    {
                        Setup.WaitSeconds.Prealarm = 30;
                        throw new Exception();
                    }
                }
                else if (sensorType == SensoroneType.Grifox)
                {
                    if (value < 3)
                    {
                        Setup.WaitSeconds.Prealarm = 3;
                        throw new Exception();
                    }
                    else if (value > 30)
                    {
                        Setup.WaitSeconds.Prealarm = 30;
                        throw new Exception();
                    }
                }
                else
                {
                    if (value < 3)
                    {
                        Setup.WaitSeconds.Prealarm = 3;
                        throw new Exception();
                    }
                    else if (value > 30)
                    {
                        Setup.WaitSeconds.Prealarm = 30;
                        throw new Exception();
                    }
                }
                Setup.WaitSeconds.Prealarm = value;
            }
        }

        /// <summary>
        /// The getter and setter choose the same backing field by type: TrialCustom.Confirm on
        /// Trial and Trial_V, and WaitSeconds.Confirm on every other type.
        /// </summary>
        public byte ConfirmWaitSeconds
        {
            get
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Trial || sensorType == SensoroneType.Trial_V)
                    return Setup.TrialCustom.Confirm;
                else
                    return Setup.WaitSeconds.Confirm;
            }
            // Every type accepts 1..7. A Strixo or Grifox type is never Trial, so those branches
            // write WaitSeconds directly. Only the fallback branch must choose between the two
            // stores when clamping.
            set
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Strixo)
                {
                    if (value < 1)
                    {
                        Setup.WaitSeconds.Confirm = 1;
                        throw new Exception();
                    }
                    else if (value > 7)
                    {
                        Setup.WaitSeconds.Confirm = 7;
                        throw new Exception();
                    }
                }
                else if (sensorType == SensoroneType.Grifox)
                {
                    if (value < 1)
                    {
                        Setup.WaitSeconds.Confirm = 1;
                        throw new Exception();
                    }
                    else if (value > 7)
                    {
                        Setup.WaitSeconds.Confirm = 7;
                        throw new Exception();
                    }
                }
                else
                {
                    if (value < 1)
                    {
                        if (sensorType == SensoroneType.Trial || sensorType == SensoroneType.Trial_V)
                            Setup.TrialCustom.Confirm = 1;
                        else
                            Setup.WaitSeconds.Confirm = 1;
                        throw new Exception();
                    }
                    else if (value > 7)
                    {
                        if (sensorType == SensoroneType.Trial || sensorType == SensoroneType.Trial_V)
                            Setup.TrialCustom.Confirm = 7;
                        else
                            Setup.WaitSeconds.Confirm = 7;
                        throw new Exception();
                    }
                }

                // Final store for accepted values, using the same type test as the getter.
                if (sensorType == SensoroneType.Trial || sensorType == SensoroneType.Trial_V)
                    Setup.TrialCustom.Confirm = value;
                else
                    Setup.WaitSeconds.Confirm = value;
            }
        }

        /// <summary>
        /// Trial and Trial_V keep this flag in TrialCustom, while other types keep it in Flags2.
        /// Both stores hold the inverse of the exposed value.
        /// </summary>
        public bool CompensAltaTemperatura
        {
            get
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Trial || sensorType == SensoroneType.Trial_V)
                    return !Setup.TrialCustom.CompensAltaTemperatura;
                else
                    return !Setup.Flags2[SensoroneFlags2.CompensAltaTemperatura];
            }
            set
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Trial || sensorType == SensoroneType.Trial_V)
                    Setup.TrialCustom.CompensAltaTemperatura = !value;
                else
                    Setup.Flags2[SensoroneFlags2.CompensAltaTemperatura] = !value;
            }
        }

        /// <summary>
        /// Stored inverted. Enabling it also writes false to the AccecamentoSuManomissione bit, so
        /// the two cannot both be on. Example: setting true writes false to both bits, and
        /// AccecamentoSuManomissione then reads false. Disabling it touches only its own bit.
        /// </summary>
        public bool AccecamentoSuAllarme
        {
            //accecamento su allarme abilitato ?
            get { return !Setup.Flags2[SensoroneFlags2.AccecamentoSuAllarme]; }
            set
            {
                Setup.Flags2[SensoroneFlags2.AccecamentoSuAllarme] = !value;
                if (value)
                    Setup.Flags2[SensoroneFlags2.AccecamentoSuManomissione] = !value;
            }
        }

        /// <summary>
        /// Unlike its partner, this property reads its bit without inversion. Enabling it sets the
        /// AccecamentoSuAllarme bit to true, which that property reads as disabled, so the two stay
        /// exclusive.
        /// </summary>
        public bool AccecamentoSuManomissione
        {
            //accecamento su manomissione abilitato ?
            get { return Setup.Flags2[SensoroneFlags2.AccecamentoSuManomissione]; }
            set
            {
                Setup.Flags2[SensoroneFlags2.AccecamentoSuManomissione] = value;
                if (value)
                    Setup.Flags2[SensoroneFlags2.AccecamentoSuAllarme] = value;
            }
        }

        /// <summary>
        /// The setup holds the impulse number in tens, and the property shows it multiplied by ten.
        /// Strixo and Grifox accept only 150 (stored as 15); other types accept 50..200 (stored as
        /// 5..20).
        /// </summary>
        public byte MaskCountingImpulseNumber
        {
            get { return (byte)(Setup.MaskCounting.ImpulseNumber * 10); }
            set
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Strixo)
                {
                    if (value < 150)
                    {
                        Setup.MaskCounting.ImpulseNumber = 15;
                        throw new Exception();
                    }
                    else if (value > 150)
                    {
                        Setup.MaskCounting.ImpulseNumber = 15;
                        throw new Exception();
                    }
                }
                else if (sensorType == SensoroneType.Grifox)
                {
                    if (value < 150)
                    {
                        Setup.MaskCounting.ImpulseNumber = 15;
                        throw new Exception();
                    }
                    else if (value > 150)
                    {
                        Setup.MaskCounting.ImpulseNumber = 15;
                        throw new Exception();
                    }
                }
                else
                {
                    if (value < 50)
                    {
                        Setup.MaskCounting.ImpulseNumber = 5;
                        throw new Exception();
                    }
                    else if (value > 200)
                    {
                        Setup.MaskCounting.ImpulseNumber = 20;
                        throw new Exception();
                    }
                }
                // Integer division truncates. Example: 155 stores 15 and reads back as 150.
                Setup.MaskCounting.ImpulseNumber = (byte)(value / 10);
            }
        }

        /// <summary>
        /// Two lower limits apply: a fixed one per type, and MwThreshold minus five read from the
        /// current setup. Strixo and Grifox accept only 43; other types accept 8..100.
        /// </summary>
        public byte MaskCountingMWTh
        {
            get { return Setup.MaskCountingMWTh.Value; }
            set
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Strixo)
                {
                    if (value < 43)
                    {
                        Setup.MaskCountingMWTh.Value = 43;
                        throw new Exception();
                    }
                    else if (value > 43)
                    {
                        Setup.MaskCountingMWTh.Value = 43;
                        throw new Exception();
                    }
                    else if (value < MwThreshold - 5)
                    {
                        // On Strixo and Grifox, 43 is the only value that passes the first two
                        // checks, yet it is still rejected when MwThreshold is above 48. Example:
                        // with MwThreshold at 50 the floor is 45, so 45 is stored and the setter
                        // throws.
                        Setup.MaskCountingMWTh.Value = (byte)(MwThreshold - 5);
                        throw new Exception();
                    }
                }
                else if (sensorType == SensoroneType.Grifox)
                {
                    if (value < 43)
                    {
                        Setup.MaskCountingMWTh.Value = 43;
                        throw new Exception();
                    }
                    else if (value > 43)
                    {
                        Setup.MaskCountingMWTh.Value = 43;
                        throw new Exception();
                    }
                    else if (value < MwThreshold - 5)
                    {
                        Setup.MaskCountingMWTh.Value = (byte)(MwThreshold - 5);
                        throw new Exception();
                    }
                }
                else
                {
                    if (value < 8)
                    {
                        Setup.MaskCountingMWTh.Value = 8;
                        throw new Exception();
                    }
                    else if (value > 100)
                    {
                        Setup.MaskCountingMWTh.Value = 100;
                        throw new Exception();
                    }
                    else if (value < MwThreshold - 5)
                    {
                        // Example on other types: with MwThreshold at 60 the floor is 55, so
                        // setting 50 stores 55 and throws, while setting 70 is accepted.
                        Setup.MaskCountingMWTh.Value = (byte)(MwThreshold - 5);
                        throw new Exception();
                    }
                }
                Setup.MaskCountingMWTh.Value = value;
            }
        }

        /// <summary>
        /// Strixo and Grifox accept 10..30 and other types accept 20..80. On Strixo, the
        /// MwThreshold setter can also write this section.
        /// </summary>
        public byte MaskMWTh
        {
            get { return Setup.MaskOptions.ThresholdMW; }
            set
            {
                SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
                if (sensorType == SensoroneType.Strixo)
                {
                    if (value < 10)
                    {
                        Setup.MaskOptions.ThresholdMW = 10;
                        throw new Exception();
                    }
                    else if (value > 30)
                    {
                        Setup.MaskOptions.ThresholdMW = 30;
                        throw new Exception();
                    }
                }
                else if (sensorType == SensoroneType.Grifox)
                {
                    if (value < 10)
                    {
                        Setup.MaskOptions.ThresholdMW = 10;
                        throw new Exception();
                    }
                    else if (value > 30)
                    {
                        Setup.MaskOptions.ThresholdMW = 30;
                        throw new Exception();
                    }
                }
                else
                {
                    if (value < 20)
                    {
                        Setup.MaskOptions.ThresholdMW = 20;
                        throw new Exception();
                    }
                    else if (value > 80)
                    {
                        Setup.MaskOptions.ThresholdMW = 80;
                        throw new Exception();
                    }
                }
                Setup.MaskOptions.ThresholdMW = value;
            }
        }

        /// <summary>
        /// Plain pass-through to MaskOptions. CheckTriggerIR also writes it whenever Mascheramento,
        /// Accecamento or MaskCounting is set.
        /// </summary>
        public bool MaskTriggerIR
        {
            get { return Setup.MaskOptions.EnableTriggerIR; }
            set { Setup.MaskOptions.EnableTriggerIR = value; }
        }

        /// <summary>
        /// Maps to the ReplicaInserimentoLed bit of Flags2 without inversion.
        /// </summary>
        public bool ArmingFeedback
        {
            get { return Setup.Flags2[SensoroneFlags2.ReplicaInserimentoLed]; }
            set { Setup.Flags2[SensoroneFlags2.ReplicaInserimentoLed] = value; }
        }

        /// <summary>
        /// Writes the enable first, then recomputes MaskTriggerIR from the new state.
        /// </summary>
        public bool MaskCounting
        {
            get { return Setup.MaskCounting.EnableMaskCounting; }
            set { Setup.MaskCounting.EnableMaskCounting = value; CheckTriggerIR(); }
        }
        #endregion

        /// <summary>
        /// Turns the IR trigger off only when mask counting, masking and blinding are all enabled,
        /// as read through the inverted flag properties; any other combination turns it on. Because
        /// it always writes, it replaces a value set on MaskTriggerIR directly. Example: enabling
        /// Accecamento while the other two are on sets the trigger to false; later disabling any of
        /// them sets it back to true.
        /// </summary>
        private void CheckTriggerIR()
        {
            if (MaskCounting && Mascheramento && Accecamento)
                this.MaskTriggerIR = false;
            else
                this.MaskTriggerIR = true;
        }

        /// <summary>
        /// Clamps every stored value to the current type's limits, using the same bounds as the
        /// setters but in stored units and without throwing. Order matters: MwThreshold is settled
        /// before MaskCountingMWTh, whose floor reads it.
        /// </summary>
        public void CheckValuesForType()
        {
            // The type is computed once and used for the whole pass.
            SensoroneType sensorType = SensoroneSetup.GetSensoroneType(Setup.ProductVersion.ProductFamily, Setup.ProductVersion.ProductType);
            if (sensorType == SensoroneType.Strixo)
            {
                // Compared in stored units, so the limits 50 and 45 correspond to shown values of
                // 55 and 50.
                if (Setup.IrThreshold.Value < 0)
                    Setup.IrThreshold.Value = 0;
                else if (Setup.IrThreshold.Value > 50)
                    Setup.IrThreshold.Value = 50;
            }
            else if (sensorType == SensoroneType.Grifox)
            {
                if (Setup.IrThreshold.Value < 0)
                    Setup.IrThreshold.Value = 0;
                else if (Setup.IrThreshold.Value > 50)
                    Setup.IrThreshold.Value = 50;
            }
            else
            {
                if (Setup.IrThreshold.Value < 0)
                    Setup.IrThreshold.Value = 0;
                else if (Setup.IrThreshold.Value > 45)
                    Setup.IrThreshold.Value = 45;
            }



            if (sensorType == SensoroneType.Strixo)
            {
                if (Setup.MwThreshold.Value < 5)
                    Setup.MwThreshold.Value = 5;
                else if (Setup.MwThreshold.Value > 50)
                    Setup.MwThreshold.Value = 50;
            }
            else if (sensorType == SensoroneType.Grifox)
            {
                if (Setup.MwThreshold.Value < 5)
                    Setup.MwThreshold.Value = 5;
                else if (Setup.MwThreshold.Value > 50)
                    Setup.MwThreshold.Value = 50;
            }
            else
            {
                // After clamping, types other than Strixo and Grifox reset MaskCountingMWTh from
                // the same bands the MwThreshold setter uses, overwriting any stored value. A
                // later block may still raise it. Example: a stored 120 becomes 100, which gives
                // 90; the later floor of 100 - 5 = 95 then lifts it to 95.
                if (Setup.MwThreshold.Value < 8)
                    Setup.MwThreshold.Value = 8;
                else if (Setup.MwThreshold.Value > 100)
                    Setup.MwThreshold.Value = 100;

                if (Setup.MwThreshold.Value >= 94)
                {
                    Setup.MaskCountingMWTh.Value = 90;
                }
                else if (Setup.MwThreshold.Value >= 43)
                {
                    Setup.MaskCountingMWTh.Value = 80;
                }
                else
                {
                    Setup.MaskCountingMWTh.Value = 43;
                }
            }



            // IR integration, index 1, limited to 1..6 on every type.
            if (sensorType == SensoroneType.Strixo)
            {
                if (Setup.Integration[1] < 1)
                    Setup.Integration[1] = 1;
                else if (Setup.Integration[1] > 6)
                    Setup.Integration[1] = 6;
            }
            else if (sensorType == SensoroneType.Grifox)
            {
                if (Setup.Integration[1] < 1)
                    Setup.Integration[1] = 1;
                else if (Setup.Integration[1] > 6)
                    Setup.Integration[1] = 6;
            }
            else
            {
                if (Setup.Integration[1] < 1)
                    Setup.Integration[1] = 1;
                else if (Setup.Integration[1] > 6)
                    Setup.Integration[1] = 6;
            }

           // Microwave integration, index 0, limited to 2..12 on every type.
           if (sensorType == SensoroneType.Strixo)
            {
                if (Setup.Integration[0] < 2)
                    Setup.Integration[0] = 2;
                else if (Setup.Integration[0] > 12)
                    Setup.Integration[0] = 12;
            }
            else if (sensorType == SensoroneType.Grifox)
            {
                if (Setup.Integration[0] < 2)
                    Setup.Integration[0] = 2;
                else if (Setup.Integration[0] > 12)
                    Setup.Integration[0] = 12;
            }
            else
            {
                if (Setup.Integration[0] < 2)
                    Setup.Integration[0] = 2;
                else if (Setup.Integration[0] > 12)
                    Setup.Integration[0] = 12;
            }


            // IR counter reset, index 1, limited to 3..12.
            if (sensorType == SensoroneType.Strixo)
            {
                if (Setup.CounterReset[1] < 3)
                    Setup.CounterReset[1] = 3;
                else if (Setup.CounterReset[1] > 12)
                    Setup.CounterReset[1] = 12;
            }
            else if (sensorType == SensoroneType.Grifox)
            {
                if (Setup.CounterReset[1] < 3)
                    Setup.CounterReset[1] = 3;
                else if (Setup.CounterReset[1] > 12)
                    Setup.CounterReset[1] = 12;
            }
            else
            {
                if (Setup.CounterReset[1] < 3)
                    Setup.CounterReset[1] = 3;
                else if (Setup.CounterReset[1] > 12)
                    Setup.CounterReset[1] = 12;
            }

            // Microwave counter reset, index 0, with the same 3..12 limits.
            if (sensorType == SensoroneType.Strixo)
            {
                if (Setup.CounterReset[0] < 3)
                    Setup.CounterReset[0] = 3;
                else if (Setup.CounterReset[0] > 12)
                    Setup.CounterReset[0] = 12;
            }
            else if (sensorType == SensoroneType.Grifox)
            {
                if (Setup.CounterReset[0] < 3)
                    Setup.CounterReset[0] = 3;
                else if (Setup.CounterReset[0] > 12)
                    Setup.CounterReset[0] = 12;
            }
            else
            {
                if (Setup.CounterReset[0] < 3)
                    Setup.CounterReset[0] = 3;
                else if (Setup.CounterReset[0] > 12)
                    Setup.CounterReset[0] = 12;
            }


            // Prealarm delay, 3..30 seconds on every type.
            if (sensorType == SensoroneType.Strixo)
            {
                if (Setup.WaitSeconds.Prealarm < 3)
                    Setup.WaitSeconds.Prealarm = 3;
                else if (Setup.WaitSeconds.Prealarm > 30)
                    Setup.WaitSeconds.Prealarm = 30;
            }
            else if (sensorType == SensoroneType.Grifox)
            {
                if (Setup.WaitSeconds.Prealarm < 3)
                    Setup.WaitSeconds.Prealarm = 3;
                else if (Setup.WaitSeconds.Prealarm > 30)
                    Setup.WaitSeconds.Prealarm = 30;
            }
            else
            {
                if (Setup.WaitSeconds.Prealarm < 3)
                    Setup.WaitSeconds.Prealarm = 3;
                else if (Setup.WaitSeconds.Prealarm > 30)
                    Setup.WaitSeconds.Prealarm = 30;
            }

            // Confirm delay, limited to 1..7 as in the setter.
            if (sensorType == SensoroneType.Strixo)
            {
                if (Setup.WaitSeconds.Confirm < 1)
                    Setup.WaitSeconds.Confirm = 1;
                else if (Setup.WaitSeconds.Confirm > 7)
                    Setup.WaitSeconds.Confirm = 7;
            }
            else if (sensorType == SensoroneType.Grifox)
            {
                if (Setup.WaitSeconds.Confirm < 1)
                    Setup.WaitSeconds.Confirm = 1;
                else if (Setup.WaitSeconds.Confirm > 7)
                    Setup.WaitSeconds.Confirm = 7;
            }
            else
            {
                if (Setup.WaitSeconds.Confirm < 1)
                {
                    if (sensorType == SensoroneType.Trial || sensorType == SensoroneType.Trial_V)
                        Setup.TrialCustom.Confirm = 1;
                    else
                        Setup.WaitSeconds.Confirm = 1;
                }
                if (Setup.WaitSeconds.Confirm > 7)
                {
                    if (sensorType == SensoroneType.Trial || sensorType == SensoroneType.Trial_V)
                        Setup.TrialCustom.Confirm = 7;
                    else
                        Setup.WaitSeconds.Confirm = 7;
                }
            }

            // Stored in tens: 15 on Strixo and Grifox means 150 shown, and 5..20 on other types
            // means 50..200.
            if (sensorType == SensoroneType.Strixo)
            {
                if (Setup.MaskCounting.ImpulseNumber < 15)
                    Setup.MaskCounting.ImpulseNumber = 15;
                else if (Setup.MaskCounting.ImpulseNumber > 15)
                    Setup.MaskCounting.ImpulseNumber = 15;
            }
            else if (sensorType == SensoroneType.Grifox)
            {
                if (Setup.MaskCounting.ImpulseNumber < 15)
                    Setup.MaskCounting.ImpulseNumber = 15;
                else if (Setup.MaskCounting.ImpulseNumber > 15)
                    Setup.MaskCounting.ImpulseNumber = 15;
            }
            else
            {
                if (Setup.MaskCounting.ImpulseNumber < 5)
                    Setup.MaskCounting.ImpulseNumber = 5;
                else if (Setup.MaskCounting.ImpulseNumber > 20)
                    Setup.MaskCounting.ImpulseNumber = 20;
            }



            // The value is first forced to 43, then raised to MwThreshold - 5 if that is higher.
            // Unlike the setter, this can leave a value other than 43; for example, MwThreshold 50
            // leaves 45.
            if (sensorType == SensoroneType.Strixo)
            {
                if (Setup.MaskCountingMWTh.Value < 43)
                {
                    Setup.MaskCountingMWTh.Value = 43;
                }
                else if (Setup.MaskCountingMWTh.Value > 43)
                {
                    Setup.MaskCountingMWTh.Value = 43;
                }

                if (Setup.MaskCountingMWTh.Value < MwThreshold - 5)
                {
                    Setup.MaskCountingMWTh.Value = (byte)(MwThreshold - 5);
                }
            }
            else if (sensorType == SensoroneType.Grifox)
            {
                if (Setup.MaskCountingMWTh.Value < 43)
                {
                    Setup.MaskCountingMWTh.Value = 43;
                }
                else if (Setup.MaskCountingMWTh.Value > 43)
                {
                    Setup.MaskCountingMWTh.Value = 43;
                }

                if (Setup.MaskCountingMWTh.Value < MwThreshold - 5)
                {
                    Setup.MaskCountingMWTh.Value = (byte)(MwThreshold - 5);
                }
            }
            else
            {
                // Other types clamp to 8..100 first and then apply the MwThreshold - 5 floor,
                // which reads the already clamped threshold.
                if (Setup.MaskCountingMWTh.Value < 8)
                {
                    Setup.MaskCountingMWTh.Value = 8;
                }
                else if (Setup.MaskCountingMWTh.Value > 100)
                {
                    Setup.MaskCountingMWTh.Value = 100;
                }

                if (Setup.MaskCountingMWTh.Value < MwThreshold - 5)
                {
                    Setup.MaskCountingMWTh.Value = (byte)(MwThreshold - 5);
                }
            }



            // Mask microwave threshold, 10..30 on Strixo and Grifox and 20..80 elsewhere. It is
            // checked last, after any Strixo setter write of 30, which already falls inside that
            // range.
            if (sensorType == SensoroneType.Strixo)
            {
                if (Setup.MaskOptions.ThresholdMW < 10)
                    Setup.MaskOptions.ThresholdMW = 10;
                else if (Setup.MaskOptions.ThresholdMW > 30)
                    Setup.MaskOptions.ThresholdMW = 30;
            }
            else if (sensorType == SensoroneType.Grifox)
            {
                if (Setup.MaskOptions.ThresholdMW < 10)
                    Setup.MaskOptions.ThresholdMW = 10;
                else if (Setup.MaskOptions.ThresholdMW > 30)
                    Setup.MaskOptions.ThresholdMW = 30;
            }
            else
            {
                if (Setup.MaskOptions.ThresholdMW < 20)
                    Setup.MaskOptions.ThresholdMW = 20;
                else if (Setup.MaskOptions.ThresholdMW > 80)
                    Setup.MaskOptions.ThresholdMW = 80;
            }
        }
    }
}
