// STAND-IN, not the real thing: the RS485 bus of the simulated panel (SimulatedPanel.cs) of the
// communication control's stand-in, with the devices that answer on it.
namespace MultiDRXLib
{
    internal class Bus485Devices
    {
        public short Execute(short deviceClass, short address, short command, byte[] data, out byte[] reply)
        {
            reply = null;
            return (short)mdxResultCodes.mdxrcPacketNoAnswer;
        }
    }
}
