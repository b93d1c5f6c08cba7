/*
 * Turns a Siren485Status record into values a form can bind to: LED colours, localized text and
 * formatted readings. The constructor hands the record to the base class, and every property reads
 * it through Status each time it is called, so it always reflects the latest data. The colour
 * properties test single status flags, or OR several flags together, and fall back to OFF. The
 * operation mode maps to both a colour and a localized label. Temperature and voltage readings
 * arrive in tenths and are scaled and formatted here. OnStatusChanged lets listeners know when to
 * read again.
 */
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Forms;

namespace GalleRex.Browsers.Devices.Bindings
{
	internal class Siren485StatusProperties : Siren485StatusBindingItem
	{
        /// <summary>
        /// Raised from OnStatusChanged on every status change, not only when the NO_ALIMENTAZIONE
        /// flag flips, so handlers must re-read StatusNoExtPower themselves.
        /// </summary>
        public event System.EventHandler StatusNoExtPowerChanged;

		public Siren485StatusProperties(Siren485Status data)
			: base(data)
		{
		}

        /// <summary>
        /// Runs the base handling first, so that binding notifications come before the extra event.
        /// </summary>
        public override void OnStatusChanged()
        {
            base.OnStatusChanged();
            // Skips the call when no handler is attached, since invoking a null delegate would
            // throw.
            if (StatusNoExtPowerChanged != null)
            {
                StatusNoExtPowerChanged(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Maps the raw operation mode to an LED colour. OutMaintenance and WaitForClosure share
        /// YELLOW, so the colour alone cannot tell them apart. Any value outside the enum shows as
        /// OFF, the same as Disconnected.
        /// </summary>
        public LedColor StatusOperationMode
        {
            get
            {
                switch ((StatusOperationModeEnum)Status.OperationMode.Value)
                {
                    case StatusOperationModeEnum.Disconnected:
                        return LedColor.OFF;

                    case StatusOperationModeEnum.Normal:
                        return LedColor.GREEN;

                    case StatusOperationModeEnum.Maintenance:
                        return LedColor.RED;

                    case StatusOperationModeEnum.OutMaintenance:
                        return LedColor.YELLOW;

                    case StatusOperationModeEnum.WaitForClosure:
                        return LedColor.YELLOW;
                        
                    default:
                        return LedColor.OFF;
                }
            }
        }

        /// <summary>
        /// Gives the localized label for the same mode switch as StatusOperationMode, so the two
        /// cases should be kept in step. Unknown values fall back to the Disconnected text rather
        /// than an empty string.
        /// </summary>
        public string StatusOperationModeString
        {
            get
            {
                switch ((StatusOperationModeEnum)Status.OperationMode.Value)
                {
                    case StatusOperationModeEnum.Disconnected:
                        return BSLocalization.getInstance().StringManager.GetString("LEDA_OM_Disconnected");

                    case StatusOperationModeEnum.Normal:
                        return BSLocalization.getInstance().StringManager.GetString("LEDA_OM_Normal");

                    case StatusOperationModeEnum.Maintenance:
                        return BSLocalization.getInstance().StringManager.GetString("LEDA_OM_Maintenance");

                    case StatusOperationModeEnum.OutMaintenance:
                        return BSLocalization.getInstance().StringManager.GetString("LEDA_OM_OutMaintenance");

                    case StatusOperationModeEnum.WaitForClosure:
                        return BSLocalization.getInstance().StringManager.GetString("LEDA_OM_Wait");

                    default:
                        return BSLocalization.getInstance().StringManager.GetString("LEDA_OM_Disconnected");
                }
            }
        }
        
        /// <summary>
        /// Each single-flag property below follows the same pattern: the flag lights its own colour
        /// (RED here), and the LED is OFF otherwise.
        /// </summary>
        public LedColor StatusAntiTamper
		{
			get
			{
				if (Status.Flags[Siren485StatusFlags.ANTIAPERTURA])
				{
					return LedColor.RED;
				}
				return LedColor.OFF;
			}
		}

        public LedColor StatusProximityAlert
        {
            get
            {
                if (Status.Flags[Siren485StatusFlags.ANTIAVVICINAMENTO])
                {
                    return LedColor.YELLOW;
                }
                return LedColor.OFF;
            }
        }

        public LedColor StatusArming
        {
            get
            {
                if (Status.Flags[Siren485StatusFlags.INSERIMENTO])
                {
                    return LedColor.YELLOW;
                }
                return LedColor.OFF;
            }
        }

        public LedColor StatusAntiFoam
        {
            get
            {
                if (Status.Flags[Siren485StatusFlags.ANTISCHIUMA])
                {
                    return LedColor.RED;
                }
                return LedColor.OFF;
            }
        }

        public LedColor StatusSelfDiagnosis
        {
            get
            {
                if (Status.Flags[Siren485StatusFlags.AUTODIAGNOSI])
                {
                    return LedColor.YELLOW;
                }
                return LedColor.OFF;
            }
        }

        /// <summary>
        /// Lights YELLOW if any one of the three SEGNAL flags is set; which flag caused it is not
        /// exposed.
        /// </summary>
        public LedColor StatusSegnSonAlerts
        {
            get
            {
                if (Status.Flags[Siren485StatusFlags.SEGNAL_ALLARME]
                    || Status.Flags[Siren485StatusFlags.SEGNAL_MANOMISSIONE]
                    || Status.Flags[Siren485StatusFlags.SEGNAL_GUASTO])
                {
                    return LedColor.YELLOW;
                }
                return LedColor.OFF;
            }
        }

        /// <summary>
        /// Like StatusSegnSonAlerts, but ORs the four LED_ flags, so any single one turns it
        /// YELLOW.
        /// </summary>
        public LedColor StatusSegnVisAlerts
        {
            get
            {
                if (Status.Flags[Siren485StatusFlags.LED_ALLARME]
                    || Status.Flags[Siren485StatusFlags.LED_MANOMISSIONE]
                    || Status.Flags[Siren485StatusFlags.LED_GUASTO]
                    || Status.Flags[Siren485StatusFlags.LED_MEMORIA])
                {
                    return LedColor.YELLOW;
                }
                return LedColor.OFF;
            }
        }

        /// <summary>
        /// Combines LED_INSERIMENTO and LED_ESISTENZA_VITA into one indicator: either flag lights
        /// it YELLOW.
        /// </summary>
        public LedColor LedStatus
        {
            get
            {
                if (Status.Flags[Siren485StatusFlags.LED_INSERIMENTO]
                    || Status.Flags[Siren485StatusFlags.LED_ESISTENZA_VITA])
                {
                    return LedColor.YELLOW;
                }
                return LedColor.OFF;
            }
        }

        /// <summary>
        /// ORs the four SEGNAL_SERVIZIO flags, 0 to 3, into one YELLOW indicator.
        /// </summary>
        public LedColor StatusSegnSonService
        {
            get
            {
                if (Status.Flags[Siren485StatusFlags.SEGNAL_SERVIZIO_0]
                    || Status.Flags[Siren485StatusFlags.SEGNAL_SERVIZIO_1]
                    || Status.Flags[Siren485StatusFlags.SEGNAL_SERVIZIO_2]
                    || Status.Flags[Siren485StatusFlags.SEGNAL_SERVIZIO_3])
                {
                    return LedColor.YELLOW;
                }
                return LedColor.OFF;
            }
        }

        /// <summary>
        /// ORs the four LUCE_SERVIZIO flags, 0 to 3, into one YELLOW indicator.
        /// </summary>
        public LedColor StatusSegnVisService
        {
            get
            {
                if (Status.Flags[Siren485StatusFlags.LUCE_SERVIZIO_0]
                    || Status.Flags[Siren485StatusFlags.LUCE_SERVIZIO_1]
                    || Status.Flags[Siren485StatusFlags.LUCE_SERVIZIO_2]
                    || Status.Flags[Siren485StatusFlags.LUCE_SERVIZIO_3])
                {
                    return LedColor.YELLOW;
                }
                return LedColor.OFF;
            }
        }

        public LedColor StatusNoExtPower
        {
            get
            {
                if (Status.Flags[Siren485StatusFlags.NO_ALIMENTAZIONE])
                {
                    return LedColor.RED;
                }
                return LedColor.OFF;
            }
        }

        public LedColor StatusNoBattery
        {
            get
            {
                if (Status.Flags[Siren485StatusFlags.NO_BATTERIA])
                {
                    return LedColor.RED;
                }
                return LedColor.OFF;
            }
        }

        public LedColor StatusLowBattery
        {
            get
            {
                if (Status.Flags[Siren485StatusFlags.BATTERIA_SCARICA])
                {
                    return LedColor.RED;
                }
                return LedColor.OFF;
            }
        }

        public LedColor StatusFaultBattery
        {
            get
            {
                if (Status.Flags[Siren485StatusFlags.GUASTO_BATTERIA])
                {
                    return LedColor.RED;
                }
                return LedColor.OFF;
            }
        }

        public string Temperature
        {
            get
            {
                // The raw value is in tenths of a degree. The format sections handle positive,
                // negative and zero values in turn: 235 gives "+23.5", -12 gives "-1.2", and 0
                // gives "0" with no sign or decimals. The current culture's decimal separator is
                // used.
                string temp = ((decimal)Status.Temperature.Value / 10).ToString("+0.0;-0.0;0");
                // The formatted number is passed as the argument of the localized format string,
                // so the unit and wording come from the resource.
                return BSLocalization.getInstance().StringManager.GetString("lblPlotStatusTemp", new object[] { temp });
            }
        }

        public string StatusSirenVoltage
        {
            get
            {
                // The raw value is narrowed to short, so it is read as a signed 16-bit number,
                // then divided by ten. For example, 138 becomes "13.8". With the default format,
                // whole values show without a decimal, so 120 becomes "12".
                string volt = ((decimal)(short)Status.ExtPowerSupply.Value / 10).ToString();
                return BSLocalization.getInstance().StringManager.GetString("lblStatusSirenVoltage", new object[] { volt });
            }
        }

        public string StatusBatteryVoltage
        {
            get
            {
                // Uses the same scaling as StatusSirenVoltage: a signed 16-bit value in tenths of
                // a volt, so 127 becomes "12.7".
                string volt = ((decimal)(short)Status.BatteryVoltage.Value / 10).ToString();
                return BSLocalization.getInstance().StringManager.GetString("lblStatusBatteryVoltage", new object[] { volt });
            }
        }
    }
}
