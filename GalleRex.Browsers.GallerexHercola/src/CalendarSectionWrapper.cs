using System;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Funzione di un programma orario
    /// </summary>
    public enum CalendarFunction : byte
    {
        Arm, Disarm, EnableOut, DisableOut, EnablePresenceSimulation, DisablePresenceSimulation,
        ArmMaxSecurity, DisrmMaxSecurity, SetMaxSecurity, ResetMaxSecurity,
        ArmScenario1, ArmScenario2, ArmScenario3, ArmScenario4,
        ArmAuthSuspend, ArmAuthRestore, DisarmAuthSuspend, DisarmAuthRestore, TotalAuthSuspend, TotalAuthRestore
    }

    /// <summary>
    /// I programmi orari del setup
    /// </summary>
    public class CalendarSectionWrapper : ArrayIndexedSection
    {
        private CalendarProgramWrapper[] _programs;

        public CalendarSectionWrapper(ISectionContainer array, uint elementSize, uint count, string name)
            : base(array, elementSize, count, name)
        {
            _programs = new CalendarProgramWrapper[count];
            for (int i = 0; i < count; i++)
            {
                _programs[i] = new CalendarProgramWrapper(this, elementSize, name + "_programs" + i.ToString());
            }
        }

        public CalendarProgramWrapper this[int index]
        {
            get { return _programs[index]; }
        }
    }

    /// <summary>
    /// Un programma orario, sei byte: funzione con i bit di abilitazione (7) e modificabilità da
    /// utente (6); giorni della settimana (bit 0 = lunedì); minuti dalla mezzanotte (due byte);
    /// settori o elemento (due byte, l'elemento nel secondo come per le funzioni d'uscita).
    /// </summary>
    public class CalendarProgramWrapper : ArrayElement
    {
        private const byte ENABLED_MASK = 0x80;
        private const byte EDITABLE_MASK = 0x40;
        private const byte FUNCTION_MASK = 0x3F;
        private const int SECTOR_BITS = 16;

        public CalendarProgramWrapper(ISectionContainer array, uint elementSize, string name)
            : base(array, elementSize, name)
        {
        }

        public CalendarFunction Function
        {
            get { return (CalendarFunction)(GetByte(0) & FUNCTION_MASK); }
            set { SetByte(0, (byte)((GetByte(0) & ~FUNCTION_MASK) | ((byte)value & FUNCTION_MASK))); }
        }

        public bool Enabled
        {
            get { return (GetByte(0) & ENABLED_MASK) != 0; }
            set { SetByte(0, (byte)(value ? GetByte(0) | ENABLED_MASK : GetByte(0) & ~ENABLED_MASK)); }
        }

        public bool EditableByUser
        {
            get { return (GetByte(0) & EDITABLE_MASK) != 0; }
            set { SetByte(0, (byte)(value ? GetByte(0) | EDITABLE_MASK : GetByte(0) & ~EDITABLE_MASK)); }
        }

        public bool[] Days
        {
            get
            {
                bool[] days = new bool[7];
                for (int i = 0; i < days.Length; i++)
                    days[i] = (GetByte(1) & (1 << i)) != 0;
                return days;
            }
            set
            {
                byte days = 0;
                for (int i = 0; i < 7 && i < value.Length; i++)
                    if (value[i]) days |= (byte)(1 << i);
                SetByte(1, days);
            }
        }

        /// <summary>
        /// Minuti dalla mezzanotte, da 0 a HercolaSetupDataV8.CALENDAR_TIMER_MAX
        /// </summary>
        public UInt16 Timer
        {
            get { return (UInt16)((GetByte(2) << 8) + GetByte(3)); }
            set
            {
                SetByte(2, (byte)(value >> 8));
                SetByte(3, (byte)(value & 0xFF));
            }
        }

        public byte Element
        {
            get { return GetByte(5); }
            set { SetByte(5, value); }
        }

        /// <summary>
        /// Settori dell'area nei 16 bit dei byte 4 e 5, dal bit più alto, come per le funzioni d'uscita
        /// </summary>
        public bool[] GetAreaAsBool(int index, int sectorPerArea)
        {
            bool[] values = new bool[sectorPerArea];
            if (index * sectorPerArea + sectorPerArea > SECTOR_BITS)
                return values;
            byte[] bytes = GetBytes(4, 2);
            for (int i = 0; i < sectorPerArea; i++)
            {
                int n = index * sectorPerArea + i;
                values[i] = (bytes[n / 8] & (0x80 >> (n % 8))) != 0;
            }
            return values;
        }

        public void SetAreaFromBool(int index, bool[] values, int sectorPerArea)
        {
            if (index * sectorPerArea + sectorPerArea > SECTOR_BITS)
                return;
            byte[] bytes = GetBytes(4, 2);
            for (int i = 0; i < sectorPerArea; i++)
            {
                int n = index * sectorPerArea + i;
                if (values[i])
                    bytes[n / 8] = (byte)(bytes[n / 8] | (0x80 >> (n % 8)));
                else
                    bytes[n / 8] = (byte)(bytes[n / 8] & ~(0x80 >> (n % 8)));
            }
            SetBytes(4, bytes);
        }
    }
}
