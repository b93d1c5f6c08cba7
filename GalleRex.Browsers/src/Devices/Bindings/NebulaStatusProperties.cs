/*
 * Presents a NebulaStatus, with its NebulaSetup, as display strings and colours for data binding.
 * NebulaStatusBindingItem holds the two objects and raises StatusChanged whenever Status is
 * assigned. NebulaStatusProperties derives its getters from alarm flags, switch states and raw
 * readings, and uses the setup only to choose how input states are worded. The getters compute on
 * each read and cache nothing, so the view updates when the bindings are refreshed after new
 * objects are assigned.
 */
using System.Drawing;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Properties;
using GalleRex.Localization;
using System;

namespace GalleRex.Browsers.Devices.Bindings
{
    /// <summary>
    /// PropertyChanged is raised only when OnNotifyPropertyChanged is called; neither class here
    /// calls it, so bound values are renewed through StatusChanged or an outside binding reset.
    /// </summary>
    public class NebulaStatusBindingItem : INebulaStatusBindingItem
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public event System.EventHandler StatusChanged;

        private NebulaStatus _status = null;
        private NebulaSetup _setup = null;

        public NebulaStatusBindingItem(NebulaStatus status)
        {
            // Status is set through the property, so StatusChanged fires before any handler can be
            // attached; Setup stays null until assigned.
            Status = status;
        }

        public NebulaStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                // Every assignment raises StatusChanged, even when the same object or null is
                // assigned again.
                _status = value;

                OnStatusChanged();
            }
        }

        public NebulaSetup Setup
        {
            get
            {
                return _setup;
            }
            set
            {
                // Unlike Status, assigning Setup raises no event. The input-state getters read it,
                // so it must be set before they are evaluated, or they throw
                // NullReferenceException.
                _setup = value;
            }
        }

        public virtual void OnNotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public virtual void OnStatusChanged()
        {
            if (StatusChanged != null)
                StatusChanged(this, new System.EventArgs());
        }
    }

    internal class NebulaStatusProperties : NebulaStatusBindingItem
    {
        public NebulaStatusProperties(NebulaStatus data)
            : base(data)
        { 
        }

        /// <summary>
        /// Adds nothing to the base behaviour; the base call is what raises StatusChanged.
        /// </summary>
        public override void OnStatusChanged()
        {
            base.OnStatusChanged();
        }

        public string NebulaTemperaturePercentString
        {
            get
            {
                // The raw heater percentage is shown with a % sign appended and no scaling.
                return Status.HeaterPercent.Value + "%";
            }
        }

        public string NebulaTemperatureValueString
        {
            get
            {
                // The raw value is divided by 100.0, so 2345 formats as "(23.45 °C)". The
                // parentheses, space and unit are literal parts of the custom format, and the
                // decimal separator follows the current culture.
                return (Status.HeaterTemperature.Value / 100.0).ToString("(0.00 °C)");
            }
        }

        public string NebulaArmingStateString
        {
            get
            {
                // Erogazione is tested first and wins over Armato, which gives three outcomes.
                // NebulaArmingStateColor uses the same order, so a change to one getter must be
                // mirrored in the other to keep text and colour matching.
                if (Status.Alarms[NebulaStatusAlarmsEnum.Erogazione])
                    return BSLocalization.getInstance().StringManager.GetString("NEBULA_EROGAZIONE");
            
                if (Status.Alarms[NebulaStatusAlarmsEnum.Armato])
                    return BSLocalization.getInstance().StringManager.GetString("NEBULA_ARMING"); 
                else
                    return BSLocalization.getInstance().StringManager.GetString("NEBULA_DISARMING"); 
            }
        }

        public Color NebulaArmingStateColor
        {
            get
            {
                // Fuchsia for Erogazione, then red when Armato is set, green otherwise, in the
                // same precedence as the text.
                if (Status.Alarms[NebulaStatusAlarmsEnum.Erogazione])
                    return System.Drawing.Color.Fuchsia;
            
                if (Status.Alarms[NebulaStatusAlarmsEnum.Armato])
                    return System.Drawing.Color.Red;
                else
                    return System.Drawing.Color.Green;
            }
        }

        public string NebulaBatteryVoltageString
        {
            get
            {
                // The raw value is divided by 10.0, so 125 formats as "12.5 V", with the current
                // culture's decimal separator.
                return (Status.BatteryVoltage.Value / 10.0).ToString("0.0 V");
            }
        }

        public string NebulaPowerSourceString
        {
            get
            {
                // A set Alimentazione flag selects NEBULA_POWERNETWORK here and green in
                // NebulaPowerSourceColor; a clear flag selects NEBULA_BATTERY and red.
                if (Status.Alarms[NebulaStatusAlarmsEnum.Alimentazione])
                    return BSLocalization.getInstance().StringManager.GetString("NEBULA_POWERNETWORK"); 
                else
                    return BSLocalization.getInstance().StringManager.GetString("NEBULA_BATTERY"); 
            }
        }

        public System.Drawing.Color NebulaPowerSourceColor
        {
            get
            {
                if (Status.Alarms[NebulaStatusAlarmsEnum.Alimentazione])
                    return System.Drawing.Color.Green;
                else
                    return System.Drawing.Color.Red;
            }
        }

        public string NebulaBatteryChargeStateString
        {
            get
            {
                if (Status.Alarms[NebulaStatusAlarmsEnum.Caricabatterie])
                    return BSLocalization.getInstance().StringManager.GetString("NEBULA_ENABLED");
                else
                    return BSLocalization.getInstance().StringManager.GetString("NEBULA_DISABLED"); 
            }
        }

        public System.Drawing.Color NebulaBatteryChargeStateColor
        {
            get
            {
                if (Status.Alarms[NebulaStatusAlarmsEnum.Caricabatterie])
                    return System.Drawing.Color.Green;
                else
                    return System.Drawing.Color.Red;
            }
        }

        public string NebulaBatteryStateString
        {
            get
            {
                if (Status.Alarms[NebulaStatusAlarmsEnum.StatoBatteria])
                    return BSLocalization.getInstance().StringManager.GetString("NEBULA_BATTERY_OK"); 
                else
                    return BSLocalization.getInstance().StringManager.GetString("NEBULA_BATTERY_KO"); 
            }
        }

        public string NebulaTankStateString
        {
            get
            {
                if (Status.Switch[NebulaStatusSwitchEnum.StatoSerbatoio])
                    return BSLocalization.getInstance().StringManager.GetString("NEBULA_TANK_OK"); 
                else
                    return BSLocalization.getInstance().StringManager.GetString("NEBULA_TANK_KO"); 
            }
        }

        public Color NebulaTankStateColor
        {
            get
            {
                if (Status.Switch[NebulaStatusSwitchEnum.StatoSerbatoio])
                    return System.Drawing.Color.Green;
                else
                    return System.Drawing.Color.Red;
            }
        }

        public string NebulaTankLevelString
        {
            get
            {
                // The percentage is shown only while the StatoSerbatoio switch is set. Otherwise
                // the literal "N/A" is returned, which, unlike the other texts, is not looked up
                // through the localization strings.
                if (Status.Switch[NebulaStatusSwitchEnum.StatoSerbatoio])
                    return Status.TankPercent.Value + "%"; 
                else
                    return "N/A";
            }
        }

        public string NebulaMacAddressString
        {
            get
            {
                // Reads the first six entries of MacAddress, so at least six are needed. Each byte
                // becomes two upper-case hex digits, 10 giving "0A" and 255 giving "FF", joined by
                // colons.
                return Status.MacAddress[0].ToString("X2") + ":" +
                    Status.MacAddress[1].ToString("X2") + ":" +
                    Status.MacAddress[2].ToString("X2") + ":" +
                    Status.MacAddress[3].ToString("X2") + ":" +
                    Status.MacAddress[4].ToString("X2") + ":" +
                    Status.MacAddress[5].ToString("X2");
            }
        }
        #region Inputs / Outputs

        //Outputs: Idle Alarm

        private string GetAlarmInputString(int value)
        {
            // Used for the tamper input, which has no configured function: -1 matches no case in
            // the switch, so a value of 1 always reads as NEBULA_ALARM.
            return GetAlarmInputString(value, -1);
        }

        /// <summary>
        /// Maps a raw input state to text: 0 gives NEBULA_IDLE, 2 gives NEBULA_UNBALANCED, and any
        /// value outside 0 to 2 gives "?". For 1 the configured function decides, so StateIn1 = 1
        /// with FunctionIn1 = 2 reads NEBULA_ARM, while function 0 or 3 reads NEBULA_ALARM.
        /// </summary>
        private string GetAlarmInputString(int value, int function)
        {
            if (value == 0)
                return BSLocalization.getInstance().StringManager.GetString("NEBULA_IDLE");

            if (value == 1)
            {
                switch (function)
                {
                    case 1:
                    case 2:
                        return BSLocalization.getInstance().StringManager.GetString("NEBULA_ARM"); 
                    default:
                        return BSLocalization.getInstance().StringManager.GetString("NEBULA_ALARM"); 
                }
            }
            if (value == 2)
                return BSLocalization.getInstance().StringManager.GetString("NEBULA_UNBALANCED"); 

            return "?";
        }

        /// <summary>
        /// Outputs have two states. Callers pass 0 or 1 converted from a switch flag, so the "?"
        /// branch is reached only by other values.
        /// </summary>
        private string GetAlarmOuputString(int value)
        {
            if (value == 0)
                return BSLocalization.getInstance().StringManager.GetString("NEBULA_IDLE");

            if (value == 1)
                return BSLocalization.getInstance().StringManager.GetString("NEBULA_ALARM");

            return "?";
        }

        /// <summary>
        /// Shared by inputs and outputs: 0 is green, 1 red, 2 orange and anything else black. The
        /// colour ignores the input's function, so an input whose text reads NEBULA_ARM is still
        /// shown red.
        /// </summary>
        private Color GetAlarmColor(int value)
        {
            if (value == 0)
                return System.Drawing.Color.Green;

            if (value == 1)
                return System.Drawing.Color.Red;

            if (value == 2)
                return System.Drawing.Color.Orange;

            return System.Drawing.Color.Black;
        }

        public string NebulaStatusInput1
        {
            get
            {
                // The function comes from Setup, so this getter needs Setup assigned, while the
                // matching colour getter reads Status only.
                return GetAlarmInputString((int)Status.StateIn1.Value, (int)Setup.FunctionIn1.Value);
            }
        }

        public string NebulaStatusInput2
        {
            get
            {
                return GetAlarmInputString((int)Status.StateIn2.Value, (int)Setup.FunctionIn2.Value);
            }
        }

        public string NebulaStatusInput3
        {
            get
            {
                return GetAlarmInputString((int)Status.StateIn3.Value, (int)Setup.FunctionIn3.Value);
            }
        }

        public string NebulaStatusInput4
        {
            get
            {
                return GetAlarmInputString((int)Status.StateIn4.Value, (int)Setup.FunctionIn4.Value);
            }
        }

        public string NebulaStatusInput5
        {
            get
            {
                // The tamper switch is turned into 0 or 1, so this input can show only NEBULA_IDLE
                // or NEBULA_ALARM and never NEBULA_UNBALANCED.
                return GetAlarmInputString(Status.Switch[NebulaStatusSwitchEnum.StatoTAMPER]?1:0);
            }
        }

        public string NebulaStatusOutput1
        {
            get
            {
                // Each output state is a switch flag turned into 0 or 1 before the lookup.
                return GetAlarmOuputString(Status.Switch[NebulaStatusSwitchEnum.StatoOUT1]?1:0);
            }
        }

        public string NebulaStatusOutput2
        {
            get
            {
                return GetAlarmOuputString(Status.Switch[NebulaStatusSwitchEnum.StatoOUT2]?1:0);
            }
        }

        public string NebulaStatusOutput3
        {
            get
            {
                return GetAlarmOuputString(Status.Switch[NebulaStatusSwitchEnum.StatoOUT3]?1:0);
            }
        }

        public string NebulaStatusOutput4
        {
            get
            {
                return GetAlarmOuputString(Status.Switch[NebulaStatusSwitchEnum.StatoOUT4]?1:0);
            }
        }

        public System.Drawing.Color NebulaStatusInput1Color
        {
            get 
            {
                return GetAlarmColor(Status.StateIn1.Value );
            }
        }

        public System.Drawing.Color NebulaStatusInput2Color
        {
            get 
            {
                return GetAlarmColor(Status.StateIn2.Value );
            }
        }

        public System.Drawing.Color NebulaStatusInput3Color
        {
            get 
            {
                return GetAlarmColor(Status.StateIn3.Value );
            }
        }

        public System.Drawing.Color NebulaStatusInput4Color
        {
            get 
            {
                return GetAlarmColor(Status.StateIn4.Value );
            }
        }

        public System.Drawing.Color NebulaStatusInput5Color
        {
            get 
            {
                // Same 0 or 1 conversion as the text getter, so tamper and the four outputs can
                // show only green or red.
                return GetAlarmColor(Status.Switch[NebulaStatusSwitchEnum.StatoTAMPER]?1:0);
            }
        }

        public System.Drawing.Color NebulaStatusOutput1Color
        {
            get 
            {
                return GetAlarmColor(Status.Switch[NebulaStatusSwitchEnum.StatoOUT1]?1:0);
            }
        }

        public System.Drawing.Color NebulaStatusOutput2Color
        {
            get 
            {
                return GetAlarmColor(Status.Switch[NebulaStatusSwitchEnum.StatoOUT2]?1:0);
            }
        }

        public System.Drawing.Color NebulaStatusOutput3Color
        {
            get 
            {
                return GetAlarmColor(Status.Switch[NebulaStatusSwitchEnum.StatoOUT3]?1:0);
            }
        }

        public System.Drawing.Color NebulaStatusOutput4Color
        {
            get 
            {
                return GetAlarmColor(Status.Switch[NebulaStatusSwitchEnum.StatoOUT4]?1:0);
            }
        }
        #endregion
    }
}
