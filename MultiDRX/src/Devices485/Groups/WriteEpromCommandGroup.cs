using System;
using System.Collections.Generic;
using MultiDRX.Devices485.Commands;

namespace MultiDRX.Devices485.Groups
{
    public class WriteEpromCommandGroup : Commands485Group
    {
        /// <summary>
        /// Whole-EPROM write: data must be exactly device.EpromLength bytes, checked after the
        /// chained constructors have built the commands.
        /// </summary>
        public WriteEpromCommandGroup(Device485 device, byte[] data)
            : this(data, device.EpromIsExtended, device)
        {
            // verification
            if (data.Length != device.EpromLength) {
                throw new ArgumentException("Dati specificati non corrispondenti con la lunghezza della EPROM");
            }
        }

        public WriteEpromCommandGroup(byte[] data, bool extended, Device485 device)
            : this(data, device.EpromOffset, extended, device)
        {
        }

        /// <summary>
        /// Splits data into consecutive WriteEpromCommands, each addressed at epromOffset plus its
        /// position in data. Example: 100 bytes with a 32-byte limit give chunks of 32, 32, 32 and
        /// 4 at +0, +32, +64 and +96. Empty data gives no commands.
        /// </summary>
        public WriteEpromCommandGroup(byte[] data, uint epromOffset, bool extended, Device485 device)
        {
            List<Command485> commands = new List<Command485>();

            // creation of write eprom commands
            byte[] singleWriteEpromData = null;
            uint writeEpromOffset = 0;

            // Each pass advances the offset by the chunk just taken; the loop ends once the offset
            // reaches data.Length.
            while (data.Length - writeEpromOffset > 0) {
                singleWriteEpromData = GetWriteEpromData(writeEpromOffset, data, extended, device.WriteEpromBufferSize);

                // create command
                commands.Add(new WriteEpromCommand(
                    writeEpromOffset + epromOffset,
                    singleWriteEpromData,
                    extended, device));

                writeEpromOffset += (uint)singleWriteEpromData.Length;
            }
            this.Commands = commands.ToArray();

            // Holds the caller's array itself, not a copy.
            EpromData = data;
        }

        #region public properties
        public byte[] EpromData {
            get { return _data; }
            protected set { _data = value; }
        }
        #endregion public properties

        #region private methods
        /// <summary>
        /// Returns the length of the next Write Eprom command to send.
        /// </summary>
        /// <param name="length">the diffrence beetwen datalength and offset</param>
        /// <param name="extended">extended addressing</param>
        /// <returns>length of the Write Eprom Data to send in the command</returns>
        private byte GetWriteEpromLength(uint length, bool extended, byte writeEpromBufferSize)
        {
            // A chunk is limited by the smaller of the command's maximum for the addressing mode
            // and the device's write buffer size.
            uint maxLength = Math.Min(WriteEpromCommand.GetMaxEpromDataLength(extended), writeEpromBufferSize);
            // The cast to byte is lossless because maxLength never exceeds writeEpromBufferSize,
            // itself a byte.
            return (byte)(length > maxLength ? maxLength : length);
        }

        /// <summary>
        /// Returns the data to be sent in the next write eprom command
        /// </summary>
        /// <param name="offset">current offset</param>
        /// <param name="data">complete eprom data to send</param>
        /// <param name="extended">extended addressing</param>
        /// <returns></returns>
        private byte[] GetWriteEpromData(uint offset, byte[] data, bool extended, byte writeEpromBufferSize)
        {
            // calculates the length of data
            byte dataLength = GetWriteEpromLength((uint)(data.Length - offset), extended, writeEpromBufferSize);

            // copies the subarray of data
            byte[] returnData = new byte[dataLength];
            Array.Copy(data, offset, returnData, 0, dataLength);

            return returnData;
        }
        #endregion private methods

        #region private fields
        byte[] _data;
        #endregion private fields
    }
}
