/*
 * Shows one radio siren, chosen by index, as LED colours: its name comes from setup data, and each
 * status flag maps to red while active, yellow when only remembered, otherwise off.
 */
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.Forms;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    internal class HercolaStatusSiren : HercolaStatusBindingItem
    {
        int _index;

        public HercolaStatusSiren(HercolaSetupV8 setup, HercolaStatus status, int index):
            base(setup, status)
        {
            _index = index;
        }

        /// <summary>
        /// The live value wins over memory; for example value false with memory true gives YELLOW,
        /// and both false gives OFF.
        /// </summary>
        private LedColor GetLedWithMemoryColor(LedColor color, bool value, bool memory)
        {
            if (value)
                return color;
            else if (memory)
                return LedColor.YELLOW;
            else
                return LedColor.OFF;
        }

        public string Name
        {
            get { return SetupData.RadioSirenName[_index]; }
        }

        public LedColor TamperMemory
        {
            // Passing false as the live value means tamper shows only yellow or off, never red.
            get { return GetLedWithMemoryColor(LedColor.RED, false, Status.SirenTamperMemory.GetFlag(_index)); }
        }

        public LedColor LowBattery
        {
            get { return GetLedWithMemoryColor(LedColor.RED, Status.SirenLowBattery.GetFlag(_index), Status.SirenLowBatteryMemory.GetFlag(_index)); }
        }

        public LedColor NoSupervisionMemory
        {
            get { return GetLedWithMemoryColor(LedColor.RED, false, Status.SirenNoSupervisionMemory.GetFlag(_index)); }
        }
    }
}
