/*
 * A device-485 command that asks for a block of EPROM bytes, packing the start offset and byte
 * count into its data. The standard form uses code 69 and two data bytes [offset, length]. The
 * extended form uses code 101 and three bytes [offset low, offset high, length]. The form is
 * picked by the constructor flag, and constructors without an offset read from 0.
 */
using System;

namespace MultiDRX.Devices485.Commands
{
    public class ReadEpromCommand:Command485
    {
        const uint COMMAND_CODE = 69u;
        const uint COMMAND_CODE_EXTENDED = 101u;

        const uint COMMAND_LENGTH = 2;
        const uint COMMAND_LENGTH_EXTENDED = 3;

        public ReadEpromCommand(byte length, Device485 device)
            :this(length,false,device)
        {

        }
        public ReadEpromCommand(byte length,bool extended, Device485 device)
            : this(0, length,extended, device)
        {

        }

        public ReadEpromCommand(uint offset, byte length,Device485 device)
            :this(offset,length,false,device)
        {
        }

        public ReadEpromCommand(uint offset, byte length, bool extended,Device485 device)
            :base(extended ?COMMAND_CODE_EXTENDED: COMMAND_CODE, GetCommandLength(extended), device)
        {
            Offset = offset;
            Length = length;
        }

        public bool IsExtended
        {
            get
            {
                // The format is read back from the stored command code, so it always matches the
                // layout the constructor wrote.
                return this.Command.Equals(ReadEpromCommand.COMMAND_CODE_EXTENDED);
            }
        }

        public uint Offset
        {
            get
            {
                if (IsExtended)
                    return ((uint)this.CommandData[1]) << 8 | (this.CommandData[0]);
                else
                    return ((uint)this.CommandData[0]);

            }
            protected set
            {
                if (IsExtended)
                {
                    // Extended offsets are little-endian: 0x1234 is stored as 0x34, 0x12. In the
                    // standard form only the low byte 0x34 is kept.
                    this.CommandData[0] = (byte)(value & 0xFF);
                    this.CommandData[1] = (byte)((value >> 8) & 0xFF);
                }
                else
                    this.CommandData[0] = (byte)(value & 0xFF);

            }
        }
        public byte Length {
            get
            {
                return this.CommandData[LengthOffset];
            }
            protected set
            {
                if (value > byte.MaxValue)
                    throw new ArgumentOutOfRangeException(string.Format("Non è possibile leggere più di {0} bytes per comando di lettura EPROM", byte.MaxValue));

                this.CommandData[LengthOffset] = value;
            }
         }

        private int LengthOffset
        {
            get
            {
                // The length byte follows the offset bytes, at index 1 in the standard layout and
                // index 2 in the extended one.
                return IsExtended ? 2 : 1;
            }
        }

        protected static uint GetCommandLength(bool extended)
        {
            if (extended)
                return COMMAND_LENGTH_EXTENDED;
            else
                return COMMAND_LENGTH;
        }
    }
}
