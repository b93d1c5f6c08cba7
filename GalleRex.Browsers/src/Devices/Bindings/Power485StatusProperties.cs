/*
 * Turns one Power485Status snapshot into display values for data binding. Flag bits become
 * LedColor values, numeric codes become localized strings from BSLocalization resource keys plus
 * black or red text colors, and raw analog readings become floats through GetPowerAnalogValue.
 * Every property reads the Status object from the Power485StatusBindingItem base on each get, and
 * nothing is cached here, so results follow whatever that object holds when read. OnStatusChanged
 * runs the base handling and then raises StatusNoExtPowerChanged. Private helpers build the
 * multi-flag tamper text and map output codes to text and color.
 */
using GalleRex.Browsers.Devices.Device485Status;
using System;
using System.Drawing;
using System.Text;
using GalleRex.Browsers.Forms;

namespace GalleRex.Browsers.Devices.Bindings
{
    class Power485StatusProperties : Power485StatusBindingItem
    {
        #region General events
        /// <summary>
        /// Raised on every OnStatusChanged call, with this instance as sender and empty args; no
        /// comparison with earlier external power values is made before raising it.
        /// </summary>
        public event EventHandler StatusNoExtPowerChanged;
        #endregion

        #region General Constructors

        /// <summary>
        /// The snapshot goes only to the base, which exposes it as Status to every property below;
        /// this class stores nothing of its own.
        /// </summary>
        public Power485StatusProperties(Power485Status data)
            : base(data)
        {

        }
        #endregion

        #region --- Event handlers ---
        public override void OnStatusChanged()
        {
            // The base call comes first, so its handling of the change has finished before
            // StatusNoExtPowerChanged subscribers are notified.
            base.OnStatusChanged();
            // Skips raising when nobody has subscribed, because invoking a null delegate would
            // throw NullReferenceException.
            if (StatusNoExtPowerChanged != null)
                StatusNoExtPowerChanged(this, EventArgs.Empty);
        }

        #endregion

        #region DataBinding

        #region Led colors

        /// <summary>
        /// Each LED in this group reads one bit of Status.Flags and shows OFF when the bit is
        /// clear. A set bit gives RED for the fault-type flags, while TestBatteriaInCorso,
        /// RipristinoUscita and EsclusioneIngressoNoRete use BLUE instead.
        /// </summary>
        public LedColor MancataInterrogazione485
        {
            get
            {
                return Status.Flags[Power485StatusFlagsEnum.MancataInterrogazione485] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        public LedColor GuastoUsciteAlimentazione
        {
            get
            {
                return Status.Flags[Power485StatusFlagsEnum.GuastoUsciteAlimentazione] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        public LedColor GuastoIngressiAlimentazione
        {
            get
            {
                return Status.Flags[Power485StatusFlagsEnum.GuastoIngressiAlimentazione] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        public LedColor GuastoBatteria
        {
            get
            {
                return Status.Flags[Power485StatusFlagsEnum.GuastoBatteria] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        public LedColor AnomaliaTemperatura
        {
            get
            {
                return Status.Flags[Power485StatusFlagsEnum.AnomaliaTemperatura] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        public LedColor TestBatteriaInCorso
        {
            get
            {
                return Status.Flags[Power485StatusFlagsEnum.TestBatteriaInCorso] == false
                    ? LedColor.OFF : LedColor.BLUE;
            }
        }

        public LedColor RipristinoUscita
        {
            get
            {
                return Status.Flags[Power485StatusFlagsEnum.RipristinoUscita] == false
                    ? LedColor.OFF : LedColor.BLUE;
            }
        }

        public LedColor EsclusioneIngressoNoRete
        {
            get
            {
                return Status.Flags[Power485StatusFlagsEnum.EsclusioneIngressoNoRete] == false
                    ? LedColor.OFF : LedColor.BLUE;
            }
        }

        public LedColor FaultUscita14Sir
        {
            get
            {
                return Status.Flags[Power485StatusFlagsEnum.FaultUscita14Sir] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        /// <summary>
        /// Unlike the other LEDs this one is never OFF: a clear Installazione bit shows GREEN and a
        /// set bit shows YELLOW.
        /// </summary>
        public LedColor StatusOperationMode
        {
            get
            {
                return Status.Flags[Power485StatusFlagsEnum.Installazione] == false
                    ? LedColor.GREEN : LedColor.YELLOW;
            }
        }

        /// <summary>
        /// Tests the same Installazione bit as StatusOperationMode, so the LED color and this label
        /// always change together.
        /// </summary>
        public string StatusOperationModeString
        {
            get
            {
                return Status.Flags[Power485StatusFlagsEnum.Installazione] == false
                    ? BSLocalization.getInstance().StringManager.GetString("LEDA_OM_Normal") : BSLocalization.getInstance().StringManager.GetString("POWER_OM_Maintenance");
            }
        }

        public LedColor BloccoImpianto
        {
            get
            {
                return Status.Flags[Power485StatusFlagsEnum.BloccoImpianto] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        public LedColor GaustoReteRitardato
        {
            get
            {
                return Status.Flags[Power485StatusFlagsEnum.GaustoReteRitardato] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }


        #endregion

        #region Demands

        /// <summary>
        /// Each IsStatusOutNCC property is true only for an output code of exactly 1, and every
        /// other code gives false. Example: Out3.Value 1 makes IsStatusOut3CC true, while
        /// GetStatusOut maps the same code to the Power485OutStatus1 text.
        /// </summary>
        public bool IsStatusOut1CC
        {
            get { return Status.Out1.Value == 1; }
        }
        public bool IsStatusOut2CC
        {
            get { return Status.Out2.Value == 1; }
        }
        public bool IsStatusOut3CC
        {
            get { return Status.Out3.Value == 1; }
        }
        public bool IsStatusOut4CC
        {
            get { return Status.Out4.Value == 1; }
        }
        public bool IsStatusOut5CC
        {
            get { return Status.Out5.Value == 1; }
        }

        #endregion

        #region Output Status
        /// <summary>
        /// The six output texts and the six colors below all go through GetStatusOut and
        /// GetStatusOutColor, so a given code shows the same text and color on every output, siren
        /// included. Example: Out2.Value 3 shows the Power485OutStatus3 text in red, and Out2.Value
        /// 0 shows the Power485OutStatus0 text in black.
        /// </summary>
        public string StatusOut1
        {
            get
            {
                return GetStatusOut(Status.Out1.Value);
            }
        }
        public string StatusOut2
        {
            get
            {
                return GetStatusOut(Status.Out2.Value);
            }
        }
        public string StatusOut3
        {
            get
            {
                return GetStatusOut(Status.Out3.Value);
            }
        }
        public string StatusOut4
        {
            get
            {
                return GetStatusOut(Status.Out4.Value);
            }
        }
        public string StatusOut5
        {
            get
            {
                return GetStatusOut(Status.Out5.Value);
            }
        }
        public string StatusOutSiren
        {
            get
            {
                return GetStatusOut(Status.OutSiren.Value);
            }
        }

        public Color StatusColorOut1
        {
            get
            {
                return GetStatusOutColor(Status.Out1.Value);
            }
        }
        public Color StatusColorOut2
        {
            get
            {
                return GetStatusOutColor(Status.Out2.Value);
            }
        }
        public Color StatusColorOut3
        {
            get
            {
                return GetStatusOutColor(Status.Out3.Value);
            }
        }
        public Color StatusColorOut4
        {
            get
            {
                return GetStatusOutColor(Status.Out4.Value);
            }
        }
        public Color StatusColorOut5
        {
            get
            {
                return GetStatusOutColor(Status.Out5.Value);
            }
        }
        public Color StatusColorOutSiren
        {
            get
            {
                return GetStatusOutColor(Status.OutSiren.Value);
            }
        }

        /// <summary>
        /// A code of 0 gives the fixed Power485Tamper0 text, and any other value is decoded bit by
        /// bit in GetStatusTamper. A nonzero value with none of the four decoded bits set therefore
        /// shows an empty string, while StatusTamperColor still turns red.
        /// </summary>
        public string StatusTamper
        {
            get
            {
                return Status.Tamper.Value == 0 ? BSLocalization.getInstance().StringManager.GetString("Power485Tamper0") : GetStatusTamper(Status.Tamper);
            }
        }
        public Color StatusTamperColor
        {
            get
            {
                return Status.Tamper.Value == 0 ? Color.Black : Color.Red;
            }
        }

        /// <summary>
        /// Only a whole AlimExt value of 0 counts as normal. Any nonzero value gives the shared
        /// Power485_Fault text and red color, without saying which bit is set.
        /// </summary>
        public string StatusAlimExt
        {
            get
            {
                return Status.AlimExt.Value == 0 ? BSLocalization.getInstance().StringManager.GetString("Power485AlimExt0") : BSLocalization.getInstance().StringManager.GetString("Power485_Fault");
            }
        }
        public Color StatusAlimExtColor
        {
            get
            {
                return Status.AlimExt.Value == 0 ? Color.Black : Color.Red;
            }
        }

        /// <summary>
        /// Same rule applied to the whole PowerFlag value, and it shares the same Power485_Fault
        /// text as the external power status.
        /// </summary>
        public string StatusPower
        {
            get
            {
                return Status.PowerFlag.Value == 0 ? BSLocalization.getInstance().StringManager.GetString("Power485PowerNormal") : BSLocalization.getInstance().StringManager.GetString("Power485_Fault");
            }
        }
        public Color StatusPowerColor
        {
            get
            {
                return Status.PowerFlag.Value == 0 ? Color.Black : Color.Red;
            }
        }

        /// <summary>
        /// The resource key is built by appending the numeric code, so each code needs its own
        /// resource entry. Example: Battery.Value 2 looks up "Power485Battery2".
        /// </summary>
        public string StatusBattery
        {
            get
            {
                return BSLocalization.getInstance().StringManager.GetString("Power485Battery" + Status.Battery.Value);
            }
        }
        /// <summary>
        /// Codes 0 and 1 are both drawn black and any other code red, unlike the other status
        /// colors, where only 0 is black.
        /// </summary>
        public Color StatusBatteryColor
        {
            get
            {
                if (Status.Battery.Value == 0 || Status.Battery.Value == 1)
                    return Color.Black;
                else
                    return Color.Red;
            }
        }

        public string StatusLastTestBattery
        {
            get
            {
                // Same key-building scheme: BatteryTest.Value 1 looks up
                // "Power485LastTestBattery1", and only code 0 is drawn black by
                // StatusLastTestBatteryColor.
                return BSLocalization.getInstance().StringManager.GetString("Power485LastTestBattery" + Status.BatteryTest.Value);
            }
        }
        public Color StatusLastTestBatteryColor
        {
            get
            {
                return Status.BatteryTest.Value == 0 ? Color.Black : Color.Red;
            }
        }

        public string StatusTemperature
        {
            get
            {
                // The temperature code is appended the same way, e.g. 0 reads
                // "Power485Temperature0"; this is a status code and is not the NTC reading shown
                // by StatusTemperatureValue.
                return BSLocalization.getInstance().StringManager.GetString("Power485Temperature" + Status.Temperature.Value);
            }
        }
        public Color StatusTemperatureColor
        {
            get
            {
                return Status.Temperature.Value == 0 ? Color.Black : Color.Red;
            }
        }
        #endregion

        #region Led for switch status
        /// <summary>
        /// The switch LEDs read Status.SwitchFlag bits, with a set bit showing RED and a clear bit
        /// OFF.
        /// </summary>
        public LedColor StatusSwitchAllarme
        {
            get
            {
                return Status.SwitchFlag[Power485StatusSwitchFlagsEnum.Allarme] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        public LedColor StatusSwitchTecnologico
        {
            get
            {
                return Status.SwitchFlag[Power485StatusSwitchFlagsEnum.Tecnologico] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        public LedColor StatusSwitchSirena
        {
            get
            {
                return Status.SwitchFlag[Power485StatusSwitchFlagsEnum.Sirena] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        public LedColor StatusSwitchTamper
        {
            get
            {
                return Status.SwitchFlag[Power485StatusSwitchFlagsEnum.Tamper] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        #endregion

        #region LedHistory

        /// <summary>
        /// The history LEDs read Status.HistoryFlag and show a set bit as YELLOW, unlike the RED
        /// used for the Flags and SwitchFlag faults.
        /// </summary>
        public LedColor Power485HistoryResetOut1
        {
            get
            {
                return Status.HistoryFlag[Power485StatusHistoryFlagsEnum.RipristinoUscita1] == false
                    ? LedColor.OFF : LedColor.YELLOW;
            }
        }

        public LedColor Power485HistoryResetOut2
        {
            get
            {
                return Status.HistoryFlag[Power485StatusHistoryFlagsEnum.RipristinoUscita2] == false
                    ? LedColor.OFF : LedColor.YELLOW;
            }
        }

        public LedColor Power485HistoryResetOut3
        {
            get
            {
                return Status.HistoryFlag[Power485StatusHistoryFlagsEnum.RipristinoUscita3] == false
                    ? LedColor.OFF : LedColor.YELLOW;
            }
        }

        public LedColor Power485HistoryResetOut4
        {
            get
            {
                return Status.HistoryFlag[Power485StatusHistoryFlagsEnum.RipristinoUscita4] == false
                    ? LedColor.OFF : LedColor.YELLOW;
            }
        }

        public LedColor Power485HistoryResetOut5
        {
            get
            {
                return Status.HistoryFlag[Power485StatusHistoryFlagsEnum.RipristinoUscita5] == false
                    ? LedColor.OFF : LedColor.YELLOW;
            }
        }

        public LedColor Power485StaccoBatteria
        {
            get
            {
                return Status.HistoryFlag[Power485StatusHistoryFlagsEnum.StaccoBatteria] == false
                    ? LedColor.OFF : LedColor.YELLOW;
            }
        }

        public LedColor Power485ResetHardware
        {
            get
            {
                return Status.HistoryFlag[Power485StatusHistoryFlagsEnum.ResetHardware] == false
                    ? LedColor.OFF : LedColor.YELLOW;
            }
        }

        public LedColor Power485SgancioTemperatura
        {
            get
            {
                return Status.HistoryFlag[Power485StatusHistoryFlagsEnum.SgancioTemperatura] == false
                    ? LedColor.OFF : LedColor.YELLOW;
            }
        }

        #endregion

        #region LedAlimExternalHistory

        /// <summary>
        /// These read single bits of the same AlimExt wrapper whose whole value StatusAlimExt
        /// compares with 0, so each external input condition gets its own LED.
        /// </summary>
        public LedColor Power485SovratensioneIn1
        {
            get
            {
                return Status.AlimExt[Power485StatusExtPowerFlagsEnum.SovratensioneIn1] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        public LedColor Power485SottotensioneIn1
        {
            get
            {
                return Status.AlimExt[Power485StatusExtPowerFlagsEnum.SottotensioneIn1] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        public LedColor Power485MancancaAlimIn1
        {
            get
            {
                return Status.AlimExt[Power485StatusExtPowerFlagsEnum.MancancaAlimIn1] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        public LedColor Power485SovratensioneIn2
        {
            get
            {
                return Status.AlimExt[Power485StatusExtPowerFlagsEnum.SovratensioneIn2] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        public LedColor Power485SottotensioneIn2
        {
            get
            {
                return Status.AlimExt[Power485StatusExtPowerFlagsEnum.SottotensioneIn2] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        public LedColor Power485MancancaAlimIn2
        {
            get
            {
                return Status.AlimExt[Power485StatusExtPowerFlagsEnum.MancancaAlimIn2] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        #endregion

        #region LedPowerHistory

        /// <summary>
        /// Single bits of the PowerFlag wrapper whose whole value StatusPower compares with 0.
        /// GetPowerStatus reads these same two bits.
        /// </summary>
        public LedColor Power485AssenzaReteIstantanea
        {
            get
            {
                return Status.PowerFlag[Power485StatusPowerFlagsEnum.AssenzaReteIstantanea] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }
        public LedColor Power485AssenzaReteRitardata
        {
            get
            {
                return Status.PowerFlag[Power485StatusPowerFlagsEnum.AssenzaReteRitardata] == false
                    ? LedColor.OFF : LedColor.RED;
            }
        }

        #endregion

        #region Labeled values
        public string StatusTemperatureValue
        {
            get
            {
                // Readings from -10 to 127 inclusive print as the value followed by " °C", e.g. 25
                // gives "25 °C". Values of -11 or 128 show the localized out-of-range text
                // instead.
                return (Status.NTCtemperatura.Value < -10 || Status.NTCtemperatura.Value > 127 ? BSLocalization.getInstance().StringManager.GetString("Power485_TemperatureOutOfRange") : Status.NTCtemperatura.Value + " °C");
            }
        }
        /// <summary>
        /// All analog readings, voltages and currents alike, use the same GetPowerAnalogValue
        /// scaling; for example, a raw 1234 displays as 12.3.
        /// </summary>
        public float Power485Alim1
        {
            get
            {
                return GetPowerAnalogValue(Status.TensioneAlim1.Value);
            }
        }
        public float Power485Alim2
        {
            get
            {
                return GetPowerAnalogValue(Status.TensioneAlim2.Value);
            }
        }
        public float Power485Output1
        {
            get
            {
                return GetPowerAnalogValue(Status.TensioneOut1.Value);
            }
        }
        public float Power485Output2
        {
            get
            {
                return GetPowerAnalogValue(Status.TensioneOut2.Value);
            }
        }
        public float Power485Output3
        {
            get
            {
                return GetPowerAnalogValue(Status.TensioneOut3.Value);
            }
        }
        public float Power485Output4
        {
            get
            {
                return GetPowerAnalogValue(Status.TensioneOut4.Value);
            }
        }
        public float Power485Output5
        {
            get
            {
                return GetPowerAnalogValue(Status.TensioneOut5.Value);
            }
        }
        public float Power485OutputSiren
        {
            get
            {
                return GetPowerAnalogValue(Status.TensioneOutSiren.Value);
            }
        }
        public float Power485OutputCurrent
        {
            get
            {
                return GetPowerAnalogValue(Status.CorrenteUscite.Value);
            }
        }
        public float Power485ChargeBatteryVoltage
        {
            get
            {
                return GetPowerAnalogValue(Status.TensioneCaricaBatteria.Value);
            }
        }
        public float Power485BatteryVoltage
        {
            get
            {
                return GetPowerAnalogValue(Status.TensioneBatteria.Value);
            }
        }
        public float Power485BatteryCurrent
        {
            get
            {
                // The current is chosen by priority. When both MancancaAlimIn1 and MancancaAlimIn2
                // are set, it equals Power485OutputCurrent. Otherwise, during a battery test, it
                // is derived from battery voltage, e.g. 13.0 * 2 / 39 ≈ 0.67. Otherwise the raw
                // CorrenteBatteria reading is scaled and negated, e.g. 250 gives -2.5. Only this
                // last branch reads CorrenteBatteria at all.
                if (Status.AlimExt[Power485StatusExtPowerFlagsEnum.MancancaAlimIn1] && Status.AlimExt[Power485StatusExtPowerFlagsEnum.MancancaAlimIn2])
                    return Power485OutputCurrent;
                else if (Status.Flags[Power485StatusFlagsEnum.TestBatteriaInCorso])
                    return Power485BatteryVoltage * 2 / 39;
                else
                    return (float)(-1.0) * GetPowerAnalogValue(Status.CorrenteBatteria.Value);
            }
        }
        public float Power485VoltageCom
        {
            get
            {
                return GetPowerAnalogValue(Status.TensioneOutCom.Value);
            }
        }
        #endregion
        #endregion

        #region Private Methods
        /// <summary>
        /// Checks the four tamper bits in the fixed order Allarme, Aperto, Corto, No485 and joins
        /// the texts of the set ones with "/". Example: Aperto and Corto set gives the
        /// Power485Tamper2 text, "/", then the Power485Tamper3 text. With no bit set the result is
        /// an empty string.
        /// </summary>
        private string GetStatusTamper(Power485StatusTamperFlagsWrapper tamper)
        {
            string retString = string.Empty;
            if (tamper[Power485StatusTamperFlagsEnum.Allarme])
            {
                // The empty-string check keeps a "/" from appearing before the first text; each
                // later block repeats it for the same reason.
                if (retString == string.Empty)
                    retString += BSLocalization.getInstance().StringManager.GetString("Power485Tamper1");
                else
                    retString += @"/" + BSLocalization.getInstance().StringManager.GetString("Power485Tamper1");
            }
            if (tamper[Power485StatusTamperFlagsEnum.Aperto])
            {
                if (retString == string.Empty)
                    retString += BSLocalization.getInstance().StringManager.GetString("Power485Tamper2");
                else
                    retString += @"/" + BSLocalization.getInstance().StringManager.GetString("Power485Tamper2");
            }
            if (tamper[Power485StatusTamperFlagsEnum.Corto])
            {
                if (retString == string.Empty)
                    retString += BSLocalization.getInstance().StringManager.GetString("Power485Tamper3");
                else
                    retString += @"/" + BSLocalization.getInstance().StringManager.GetString("Power485Tamper3");
            }
            if (tamper[Power485StatusTamperFlagsEnum.No485])
            {
                if (retString == string.Empty)
                    retString += BSLocalization.getInstance().StringManager.GetString("Power485Tamper4");
                else
                    retString += @"/" + BSLocalization.getInstance().StringManager.GetString("Power485Tamper4");
            }
            return retString;
        }

        private string GetStatusOut(int status)
        {
            // Codes 0 to 5 map to the keys Power485OutStatus0 to Power485OutStatus5. Any other
            // code, including negatives, returns non-localized text, e.g. 7 gives "?? unknown
            // (7)".
            switch (status)
            {
                case 0:
                    return BSLocalization.getInstance().StringManager.GetString("Power485OutStatus0");
                case 1:
                    return BSLocalization.getInstance().StringManager.GetString("Power485OutStatus1");
                case 2:
                    return BSLocalization.getInstance().StringManager.GetString("Power485OutStatus2");
                case 3:
                    return BSLocalization.getInstance().StringManager.GetString("Power485OutStatus3");
                case 4:
                    return BSLocalization.getInstance().StringManager.GetString("Power485OutStatus4");
                case 5:
                    return BSLocalization.getInstance().StringManager.GetString("Power485OutStatus5");
                default:
                    return "?? unknown (" + status + ")";
            }
        }

        private Color GetStatusOutColor(int status)
        {
            // Only code 0 is black; every other value is red, including the unknown codes that
            // GetStatusOut shows as "?? unknown".
            switch (status)
            {
                case 0:
                    return Color.Black;
                default:
                    return Color.Red;
            }
        }

        /// <summary>
        /// Returns at most one text. The AssenzaReteRitardata bit takes priority and gives the
        /// Power485Power1 text; otherwise a set AssenzaReteIstantanea bit gives the Power485Power0
        /// text. With neither bit set, the result is an empty string.
        /// </summary>
        private string GetPowerStatus()
        {
            string retString = string.Empty;
            if (Status.PowerFlag[Power485StatusPowerFlagsEnum.AssenzaReteRitardata])
            {
                if (retString == string.Empty)
                    retString += BSLocalization.getInstance().StringManager.GetString("Power485Power1");
                else
                    retString += @"/" + BSLocalization.getInstance().StringManager.GetString("Power485Power1");
            }
            else if (Status.PowerFlag[Power485StatusPowerFlagsEnum.AssenzaReteIstantanea])
            {
                if (retString == string.Empty)
                    retString += BSLocalization.getInstance().StringManager.GetString("Power485Power0");
                else
                    retString += @"/" + BSLocalization.getInstance().StringManager.GetString("Power485Power0");
            }
            return retString;
        }

        /// <summary>
        /// 10 * (value / 100.0) / 10 reduces to value / 100, rounded to one decimal by Math.Round.
        /// Example: 1234 becomes 12.34, then 12.3. Being public static, it can be called without an
        /// instance.
        /// </summary>
        public static float GetPowerAnalogValue(UInt16 value)
        {
            return 
                (float)(Math.Round(10 * (value / 100.0) / 10, 1));

        }
        #endregion
    }
}
