using System;

namespace MultiDRX.Devices485.Commands
{
    /// <summary>
    /// Writes a chunk of the device's EPROM: the offset (one byte, or two bytes low byte first in
    /// the extended layout) followed by the data, which fills the rest of the command.
    /// </summary>
    public class WriteEpromCommand : Command485
    {
        const uint COMMAND_CODE = 70u;
        const uint COMMAND_CODE_EXTENDED = 102u;

        public WriteEpromCommand(uint offset, byte[] data, bool extended, Device485 device)
            : base(extended ? COMMAND_CODE_EXTENDED : COMMAND_CODE, GetOffsetLength(extended) + (uint)data.Length, device)
        {
            CommandData[0] = (byte)(offset & 0xFF);
            if (extended)
                CommandData[1] = (byte)((offset >> 8) & 0xFF);
            Array.Copy(data, 0, CommandData, GetOffsetLength(extended), data.Length);
        }

        /// <summary>
        /// The most data bytes one command carries after its offset.
        /// </summary>
        public static uint GetMaxEpromDataLength(bool extended)
        {
            return Command485.MAX_DATA_COMMAND_LENGTH - GetOffsetLength(extended);
        }

        static uint GetOffsetLength(bool extended)
        {
            return extended ? 2u : 1u;
        }
    }
}
