// STAND-IN, not the real thing: the MDDVR485 board (DVR interface) wired on its own serial line of the
// communication control's stand-in (MultiDRXStandIn.cs), on the ports named below, where the panel would
// otherwise answer. It reports its identity to GetVersion and keeps its 1300-byte setup in memory for the
// life of the program: what is written is read back. A board never written has no setup, and reading
// it answers as an unconfigured board (invalid data).
using System;

namespace MultiDRXLib
{
    internal class SimulatedBoard
    {
        public const short CLASS = 0x91;
        public const short MAJOR = 1;
        public const short MINOR = 0;
        public const string DESCRIPTION = "MDDVR485";
        public const int SETUP_SIZE = 1300;

        /// <summary>The serial ports the board is wired to (Windows and Linux names of the second port).</summary>
        public static readonly string[] PORTS = { "COM2", "/dev/ttyS1" };

        readonly object _lock = new object();
        byte[] _setup;

        public static bool IsOnPort(string port)
        {
            foreach (string name in PORTS) {
                if (port.EndsWith(name, StringComparison.OrdinalIgnoreCase)) return true;
            }
            return false;
        }

        public short ReadSetup(out byte[] setup)
        {
            lock (_lock) {
                setup = _setup == null ? null : (byte[])_setup.Clone();
                return _setup == null ? (short)mdxResultCodes.mdxrcPacketInvalidData : (short)mdxResultCodes.mdxrcOk;
            }
        }

        public short WriteSetup(byte[] setup)
        {
            if (setup.Length != SETUP_SIZE) return (short)mdxResultCodes.mdxrcSetupSizeMismatch;
            lock (_lock) _setup = (byte[])setup.Clone();
            return (short)mdxResultCodes.mdxrcOk;
        }
    }
}
