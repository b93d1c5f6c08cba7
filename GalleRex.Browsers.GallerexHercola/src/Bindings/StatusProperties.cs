/*
 * Turns raw panel status sections into values a view can bind to: LED colors, formatted
 * temperature and credit strings, and signal levels. OnStatusChanged subscribes to the
 * modification events of six status sections. Each handler raises change notifications for the
 * properties derived from its section, naming them by string. The getters read Status afresh on
 * every call and cache nothing, so the notified names must match the property names exactly.
 */
using System;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.Forms;

namespace GalleRex.Browsers.GallerexHercola.Bindings {
    internal class StatusProperties : HercolaStatusBindingItem {
        public StatusProperties(HercolaSetupV8 setup, HercolaStatus status)
            : base(setup, status) {
        }

        public override void OnStatusChanged() {
            base.OnStatusChanged();
            // Each section is unsubscribed before it is subscribed, so calling OnStatusChanged
            // again on the same sections leaves one subscription per handler rather than stacking
            // duplicates that would fire notifications twice.
            Status.SystemAnomalies.OnSectionModified -= new SectionModifiedEventHandler(SystemAnomalies_OnSectionModified);
            Status.SystemAnomalies.OnSectionModified += new SectionModifiedEventHandler(SystemAnomalies_OnSectionModified);
            Status.Temperature.OnSectionModified -= new SectionModifiedEventHandler(Temperature_OnSectionModified);
            Status.Temperature.OnSectionModified += new SectionModifiedEventHandler(Temperature_OnSectionModified);
            Status.GsmBalance.OnSectionModified -= new SectionModifiedEventHandler(GsmBalance_OnSectionModified);
            Status.GsmBalance.OnSectionModified += new SectionModifiedEventHandler(GsmBalance_OnSectionModified);
            Status.AnalogSensor.OnSectionModified -= new SectionModifiedEventHandler(AnalogSensor_OnSectionModified);
            Status.AnalogSensor.OnSectionModified += new SectionModifiedEventHandler(AnalogSensor_OnSectionModified);
            Status.GsmSignal.OnSectionModified -= new SectionModifiedEventHandler(GsmSignal_OnSectionModified);
            Status.GsmSignal.OnSectionModified += new SectionModifiedEventHandler(GsmSignal_OnSectionModified);
            Status.RssiRxRadio.OnSectionModified -= new SectionModifiedEventHandler(RssiRxRadio_OnSectionModified);
            Status.RssiRxRadio.OnSectionModified += new SectionModifiedEventHandler(RssiRxRadio_OnSectionModified);
        }

        /// <summary>
        /// The RssiRxRadio section feeds the RadioSignal property, so the notified name differs
        /// from the section name.
        /// </summary>
        private void RssiRxRadio_OnSectionModified(ByteArraySection section, uint offset, uint length) {
            OnNotifyPropertyChanged("RadioSignal");
        }

        private void GsmSignal_OnSectionModified(ByteArraySection section, uint offset, uint length) {
            OnNotifyPropertyChanged("GsmSignal");
        }

        /// <summary>
        /// Both environment sensor LEDs read this one section, so both are notified whatever part
        /// of it changed.
        /// </summary>
        private void AnalogSensor_OnSectionModified(ByteArraySection section, uint offset, uint length) {
            OnNotifyPropertyChanged("EnvironmentTempSensorLowBattery");
            OnNotifyPropertyChanged("EnvironmentTempSensorNoSupervision");
        }

        private void GsmBalance_OnSectionModified(ByteArraySection section, uint offset, uint length) {
            OnNotifyPropertyChanged("GsmBalance");
        }

        /// <summary>
        /// The offset and length are ignored; every anomaly LED is notified on any change to the
        /// section.
        /// </summary>
        private void SystemAnomalies_OnSectionModified(ByteArraySection section, uint offset, uint length) {
            OnNotifyPropertyChanged("SystemTamper");
            OnNotifyPropertyChanged("GSMAnomaly");
            OnNotifyPropertyChanged("PowerFailure");
            OnNotifyPropertyChanged("LowBattery");
            OnNotifyPropertyChanged("RfInterference");
            OnNotifyPropertyChanged("KeypadAntiscramble");
            OnNotifyPropertyChanged("BoilerAnomaly");
        }

        private void Temperature_OnSectionModified(ByteArraySection section, uint offset, uint length) {
            OnNotifyPropertyChanged("Temperature");
        }

        /// <summary>
        /// The live value takes precedence over the memory flag: value true gives the given color,
        /// value false with memory true gives REDBLINKING, and both false give OFF.
        /// </summary>
        private LedColor GetLedWithMemoryColor(LedColor color, bool value, bool memory) {
            if (value)
                return color;
            else if (memory)
                return LedColor.REDBLINKING;
            else
                return LedColor.OFF;
        }

        /// <summary>
        /// The anomaly LEDs pass no memory, so they only show RED or OFF.
        /// </summary>
        public LedColor SystemTamper { get { return GetLedWithMemoryColor(LedColor.RED, Status.SystemAnomalies[SystemAnomalies.SystemTamper], false); } }
        public LedColor GSMAnomaly { get { return GetLedWithMemoryColor(LedColor.RED, Status.SystemAnomalies[SystemAnomalies.GSMAnomaly], false); } }
        public LedColor PowerFailure { get { return GetLedWithMemoryColor(LedColor.RED, Status.SystemAnomalies[SystemAnomalies.PowerFailure], false); } }
        public LedColor LowBattery { get { return GetLedWithMemoryColor(LedColor.RED, Status.SystemAnomalies[SystemAnomalies.LowBattery], false); } }
        public LedColor RfInterference { get { return GetLedWithMemoryColor(LedColor.RED, Status.SystemAnomalies[SystemAnomalies.RfInterference], false); } }
        public LedColor KeypadAntiscramble { get { return GetLedWithMemoryColor(LedColor.RED, Status.SystemAnomalies[SystemAnomalies.KeypadAntiscramble], false); } }
        public LedColor BoilerAnomaly { get { return GetLedWithMemoryColor(LedColor.RED, Status.SystemAnomalies[SystemAnomalies.BoilerAnomaly], false); } }
        public string Temperature {
            get {
                // 0x8000 is treated as unknown and shown as "?". Other values are reinterpreted as
                // signed tenths of a degree: 235 gives "+23.5°C", 0xFFF6 becomes -10 and gives
                // "-1.0°C", and 0 uses the third format section and gives "0°C".
                if (Status.Temperature.Value == 0x8000)
                    return "?";
                else
                    return ((decimal)(short)Status.Temperature.Value / 10).ToString("+0.0°C;-0.0°C;0°C");
            }
        }
        public string GsmBalance {
            get {
                // uint.MaxValue is treated as unknown. Other values are hundredths, so 1250 gives
                // "12.50", with the decimal separator taken from the current culture.
                if (Status.GsmBalance.Value == uint.MaxValue)
                    return "?";
                else
                    return ((decimal)(uint)this.Status.GsmBalance.Value / 100).ToString("0.00");
            }
        }
        public Byte GsmSignal {
            get {
                byte value = Status.GsmSignal.Value;
                // The raw value maps to a 0–4 level. Values 0 to 2 give 0, values 3 to 6 give
                // value minus 2 (for example 5 gives 3), and anything above 6 is capped at 4.
                if (value <= 2) {
                    return 0;
                }
                else if (value <= 6) {
                    return (byte)(value - 2);
                }
                else
                    return 4;
            }
        }

        /// <summary>
        /// Accepts 0 to 101 and throws above that. 0 gives "0%", 1 gives "&lt;1%", and any other
        /// value n gives n−1 percent, so 51 gives "50%".
        /// </summary>
        private string GetPercent(Byte value) {
            if (value > 101)
                throw new ArgumentOutOfRangeException("Ricevuto valore non valido per packet loss / packet RTX");
            switch (value) {
                case 0:
                    return "0%";
                case 1:
                    return "<1%";
                default:
                    return (value - 1) + "%";
            }
        }
        /// <summary>
        /// Maps a raw RSSI value onto 0–100 by linear interpolation across five 20-point bands.
        /// Below 50 the result is 0, and from 115 up it is 100. For example, 72 falls in the 68–76
        /// band: 20 + 20·4/8 = 30. The byte cast truncates fractions, so 51 gives 1.1 and then 1.
        /// </summary>
        private Byte GetRssiSignal(Byte value) {
            const Byte MIN = 50;
            const Byte MIN_MED = 68;
            const Byte MED = 76;
            const Byte MED_MAX = 85;
            const Byte MAX = 100;
            const Byte MAX_EXT = 115;
            byte percentVal = 0;

            if (value < MIN)
                percentVal = 0;
            else if (value < MIN_MED)
                percentVal = (byte)(20.0 * (value - MIN) / (MIN_MED - MIN));
            else if (value < MED)
                percentVal = (byte)(20.0 + 20.0 * (value - MIN_MED) / (MED - MIN_MED));
            else if (value < MED_MAX)
                percentVal = (byte)(40.0 + 20.0 * (value - MED) / (MED_MAX - MED));
            else if (value < MAX)
                percentVal = (byte)(60.0 + 20.0 * (value - MED_MAX) / (MAX - MED_MAX));
            else if (value < MAX_EXT)
                percentVal = (byte)(80.0 + 20.0 * (value - MAX) / (MAX_EXT - MAX));
            else if (value >= MAX_EXT)
                percentVal = 100;
            else
                percentVal = 100;
            return percentVal;
        }
        public Byte RadioSignal {
            get {
                return GetRssiSignal(Status.RssiRxRadio.Value);
            }
        }
        /// <summary>
        /// A live low-battery flag shows steady RED. A flag that is only remembered shows
        /// REDBLINKING, and with neither flag set the LED is OFF.
        /// </summary>
        public LedColor EnvironmentTempSensorLowBattery { get { return GetLedWithMemoryColor(LedColor.RED, Status.AnalogSensor.LowBattery(AnalogSensors.EnvironmentTempSensor), Status.AnalogSensor.LowBatteryMemory(AnalogSensors.EnvironmentTempSensor)); } }
        /// <summary>
        /// The live value is fixed to false, so this LED only ever shows REDBLINKING or OFF.
        /// </summary>
        public LedColor EnvironmentTempSensorNoSupervision { get { return GetLedWithMemoryColor(LedColor.RED, false, Status.AnalogSensor.NoSupervisionMemory(AnalogSensors.EnvironmentTempSensor)); } }
    }
}
