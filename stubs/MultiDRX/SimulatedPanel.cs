// STAND-IN, not the real thing: the one simulated alarm panel on the line of the communication control's
// stand-in (MultiDRXStandIn.cs). It keeps what a panel keeps, in memory for the life of the program: the
// setup (12288 bytes ending with the two-byte big-endian magic, as the panel module reads it), a dialer
// memory, the status and its bitmaps, a history of 16-byte event records, a clock, element names, the
// extended memory areas (the radio statistics area, type 88, starts with every counter zero) and the
// RS485 devices of its bus (Bus485Devices.cs). Writes are kept and read back; each setup write gives a
// new magic and a history event.
using System;
using System.Collections.Generic;
using System.Text;

namespace MultiDRXLib
{
    internal class SimulatedPanel
    {
        // Identity reported by GetVersion: the panel that the module in bin/Modules supports.
        public const short CLASS = 81;
        public const short MAJOR = 8;
        public const short MINOR = 0;
        public const string DESCRIPTION = "Hercola";

        public const int SETUP_SIZE = 12288;
        public const int DIALER_SIZE = 0x10000;
        const int STATUS_SIZE = 424;
        const int EVENT_SIZE = 16;
        const int EVENT_CAPACITY = 1000;
        const ushort DEFAULT_MAGIC = 0xF000;

        // History event numbers of what the panel itself records.
        const int EV_PROGRAMMING = 1;
        const int EV_SETUP_CHANGED = 2;
        const int EV_CLOCK_SET = 3;
        const int EV_FIRMWARE_UPDATED = 4;
        const int EV_REMOTE_COMMAND = 5;

        const short VOICE_MEMORY = 0x53;
        const short RADIO_STATISTICS = 88;
        const int RADIO_STATISTICS_SIZE = 0x1000;

        // Selectors of GenericRequest.
        const short GET_VERSION_EXTENDED = 3;

        internal class PanelEvent
        {
            public int Number;
            public int Parameter;
            public DateTime Time;
        }

        readonly object _lock = new object();
        readonly byte[] _setup = new byte[SETUP_SIZE];
        readonly byte[] _dialer = new byte[DIALER_SIZE];
        readonly byte[] _status = new byte[STATUS_SIZE];
        readonly Dictionary<int, byte[]> _memories = new Dictionary<int, byte[]>();
        readonly List<PanelEvent> _events = new List<PanelEvent>();
        readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
        readonly Dictionary<int, string> _passwords = new Dictionary<int, string>();
        readonly Bus485Devices _bus = new Bus485Devices();
        TimeSpan _clockOffset = TimeSpan.Zero;
        short[] _daylightSaving = { 31, 3, 2, 31, 10, 3 };
        byte _firmwareBuild;

        public SimulatedPanel()
        {
            // A panel fresh from the factory: blank setup with a valid magic, and the installer code.
            SetMagic(1);
            _passwords[0] = "0000";
            // The voice memory (type 0x53): a header whose bytes 1-2 give the page of the info
            // block plus 65, and the info block with the voice data version (1.0.0.0).
            WriteMemory(VOICE_MEMORY, 0, new byte[] { 0, 66, 0 });
            WriteMemory(VOICE_MEMORY, 0x1000, Encoding.ASCII.GetBytes("===== Villeggio info data =====\r\nVer=0001000000\r\n"));
            // The radio statistics (type 88) that the panel keeps of the devices of its NGTRX
            // gateway: no radio traffic yet, every counter zero.
            WriteMemory(RADIO_STATISTICS, 0, new byte[RADIO_STATISTICS_SIZE]);
            AddEvent(EV_PROGRAMMING, 0);
        }

        #region setup
        public int Magic
        {
            get { lock (_lock) return (_setup[SETUP_SIZE - 2] << 8) + _setup[SETUP_SIZE - 1]; }
        }

        void SetMagic(int magic)
        {
            _setup[SETUP_SIZE - 2] = (byte)(magic >> 8);
            _setup[SETUP_SIZE - 1] = (byte)magic;
        }

        public byte[] ReadSetup(int offset, int size)
        {
            lock (_lock) {
                byte[] part = new byte[size];
                Array.Copy(_setup, offset, part, 0, size);
                return part;
            }
        }

        /// <summary>Stores the bytes, then gives the setup the next magic (never the "no setup" value).</summary>
        public void WriteSetup(int offset, byte[] data)
        {
            lock (_lock) {
                int magic = Magic;
                Array.Copy(data, 0, _setup, offset, data.Length);
                magic = (magic + 1) & 0xFFFF;
                if (magic == DEFAULT_MAGIC || magic == 0) {
                    magic = 1;
                }
                SetMagic(magic);
                AddEvent(EV_SETUP_CHANGED, offset);
            }
        }

        public byte[] ReadDialer(int address, int size)
        {
            lock (_lock) {
                byte[] part = new byte[size];
                Array.Copy(_dialer, address, part, 0, size);
                return part;
            }
        }

        public void WriteDialer(int address, byte[] data)
        {
            lock (_lock) Array.Copy(data, 0, _dialer, address, data.Length);
        }

        /// <summary>
        /// Memory areas by type: each type is a separate memory that grows as it is written; what
        /// was never written reads as erased (0xFF).
        /// </summary>
        public short ReadMemory(short type, int address, int length, out byte[] data)
        {
            data = null;
            if (address < 0 || length <= 0) {
                return (short)mdxResultCodes.mdxrcInvalidArgument;
            }
            lock (_lock) {
                byte[] memory;
                _memories.TryGetValue(type, out memory);
                data = new byte[length];
                for (int i = 0; i < length; i++) {
                    data[i] = memory != null && address + i < memory.Length ? memory[address + i] : (byte)0xFF;
                }
            }
            return (short)mdxResultCodes.mdxrcOk;
        }

        public short WriteMemory(short type, int address, byte[] data)
        {
            if (address < 0) {
                return (short)mdxResultCodes.mdxrcInvalidArgument;
            }
            lock (_lock) {
                byte[] memory;
                if (!_memories.TryGetValue(type, out memory) || memory.Length < address + data.Length) {
                    byte[] larger = new byte[address + data.Length];
                    for (int i = 0; i < larger.Length; i++) larger[i] = 0xFF;
                    if (memory != null) memory.CopyTo(larger, 0);
                    _memories[type] = memory = larger;
                }
                Array.Copy(data, 0, memory, address, data.Length);
            }
            return (short)mdxResultCodes.mdxrcOk;
        }

        /// <summary>One 9-byte record (type, address, size, big-endian) per memory area written so far.</summary>
        public byte[] ExtendedMemoryInfo
        {
            get {
                lock (_lock) {
                    List<byte> info = new List<byte>();
                    foreach (KeyValuePair<int, byte[]> memory in _memories) {
                        info.Add((byte)memory.Key);
                        info.AddRange(new byte[] { 0, 0, 0, 0 });
                        int size = memory.Value.Length;
                        info.AddRange(new byte[] { (byte)(size >> 24), (byte)(size >> 16), (byte)(size >> 8), (byte)size });
                    }
                    return info.ToArray();
                }
            }
        }
        #endregion setup

        #region status
        public byte[] Status
        {
            get { lock (_lock) return (byte[])_status.Clone(); }
        }

        /// <summary>
        /// The bitmaps of a panel at rest: no zone open, excluded or armed. The reduced status
        /// starts with nine counts, all zero, followed by the area states.
        /// </summary>
        public byte[] GetBitmap(mdxPollerOperations kind)
        {
            return new byte[kind == mdxPollerOperations.mdxpoGetStatusBitmap ? 16 : 32];
        }
        #endregion status

        #region history
        void AddEvent(int number, int parameter)
        {
            lock (_lock) {
                PanelEvent panelEvent = new PanelEvent();
                panelEvent.Number = number;
                panelEvent.Parameter = parameter;
                panelEvent.Time = Clock;
                _events.Add(panelEvent);
                if (_events.Count > EVENT_CAPACITY) {
                    _events.RemoveAt(0);
                }
            }
        }

        public int EventCount
        {
            get { lock (_lock) return _events.Count; }
        }

        public PanelEvent GetEvent(int index)
        {
            lock (_lock) return _events[index];
        }

        /// <summary>
        /// The event records, oldest first: number and parameter (big-endian), then day, month,
        /// year - 2000, hour, minute and second.
        /// </summary>
        public byte[] History
        {
            get {
                lock (_lock) {
                    byte[] history = new byte[_events.Count * EVENT_SIZE];
                    for (int i = 0; i < _events.Count; i++) {
                        PanelEvent e = _events[i];
                        int o = i * EVENT_SIZE;
                        history[o] = (byte)(e.Number >> 8);
                        history[o + 1] = (byte)e.Number;
                        history[o + 2] = (byte)(e.Parameter >> 8);
                        history[o + 3] = (byte)e.Parameter;
                        history[o + 4] = (byte)e.Time.Day;
                        history[o + 5] = (byte)e.Time.Month;
                        history[o + 6] = (byte)(e.Time.Year - 2000);
                        history[o + 7] = (byte)e.Time.Hour;
                        history[o + 8] = (byte)e.Time.Minute;
                        history[o + 9] = (byte)e.Time.Second;
                    }
                    return history;
                }
            }
        }
        #endregion history

        #region system
        /// <summary>The panel's clock runs on from whatever it was last set to.</summary>
        public DateTime Clock
        {
            get { return DateTime.Now + _clockOffset; }
            set {
                _clockOffset = value - DateTime.Now;
                AddEvent(EV_CLOCK_SET, 0);
            }
        }

        public short[] DaylightSaving
        {
            get { return _daylightSaving; }
            set { _daylightSaving = value; }
        }

        public short Login(int user, string password)
        {
            lock (_lock) {
                string expected;
                if (!_passwords.TryGetValue(user, out expected)) {
                    return (short)mdxResultCodes.mdxrcNoPassword;
                }
                return expected == password ? (short)mdxResultCodes.mdxrcOk : (short)mdxResultCodes.mdxrcWrongPassword;
            }
        }

        public short ChangePassword(int user, string password)
        {
            lock (_lock) _passwords[user] = password;
            return (short)mdxResultCodes.mdxrcOk;
        }

        public short Generic(short selector, byte[] data, out object answer)
        {
            answer = null;
            if (selector != GET_VERSION_EXTENDED) {
                // The encryption handshake of remote servers is not simulated.
                return (short)mdxResultCodes.mdxrcUnknownOperation;
            }
            byte[] version = new byte[20 + DESCRIPTION.Length + 1];
            version[0] = 0;                 // no encryption protocol
            version[1] = (byte)CLASS;
            version[2] = (byte)MAJOR;
            version[3] = (byte)MINOR;
            version[4] = 0;
            version[5] = _firmwareBuild;
            Encoding.ASCII.GetBytes(DESCRIPTION).CopyTo(version, 20);
            answer = version;
            return (short)mdxResultCodes.mdxrcOk;
        }

        /// <summary>A new firmware is taken and the panel restarts with its setup kept.</summary>
        public short UpdateFirmware(byte[] info, byte[] data)
        {
            lock (_lock) _firmwareBuild++;
            AddEvent(EV_FIRMWARE_UPDATED, data.Length & 0xFFFF);
            return (short)mdxResultCodes.mdxrcOk;
        }

        public string GetString(short elementClass, int element)
        {
            lock (_lock) {
                string text;
                return _strings.TryGetValue(elementClass + "." + element, out text) ? text : string.Empty;
            }
        }

        public void SetString(short elementClass, int element, string text)
        {
            lock (_lock) _strings[elementClass + "." + element] = text;
        }

        /// <summary>
        /// A remote command is type, element class, element and result: known commands are
        /// acknowledged and recorded, an empty slot stays without result.
        /// </summary>
        public int[] Execute(int[] command)
        {
            int[] executed = new int[4];
            Array.Copy(command, executed, Math.Min(3, command.Length));
            if (executed[0] == 0) {
                executed[3] = 0x00;
            } else if (executed[0] <= 0x22 || executed[0] == 0xCA) {
                executed[3] = 0x06;
                AddEvent(EV_REMOTE_COMMAND, executed[0]);
            } else {
                executed[3] = 0x15;
            }
            return executed;
        }

        public short Bus485(short deviceClass, short address, short command, byte[] data, out byte[] reply)
        {
            lock (_lock) return _bus.Execute(deviceClass, address, command, data, out reply);
        }
        #endregion system
    }
}
