/*
 * Builds a command group that reads an EPROM range as a series of chunked read commands and
 * assembles the replies into one buffer. The constructor splits the length into chunks capped by
 * 255 and the device's ReadEpromBufferSize. Each successful reply is copied to its position in the
 * buffer. EpromData exposes the buffer only after the group has completed without failure.
 */
using System;
using System.Collections.Generic;
using MultiDRX.Devices485.Commands;

namespace MultiDRX.Devices485.Groups
{
	public class ReadEpromCommandsGroup : Commands485Group
	{
		private byte[] _data;	

		private uint _epromOffset;

		public ReadEpromCommandsGroup(Device485 device) : this(device.EpromLength, device.EpromIsExtended, device)
		{
		}
		
		public ReadEpromCommandsGroup(uint length, bool extended, Device485 device) : this(length, device.EpromOffset, extended, device)
		{
		}
		
		public ReadEpromCommandsGroup(uint length, uint epromOffset, bool extended, Device485 device)
		{
			List<Command485> tmp = new List<Command485>();			
			_epromOffset = epromOffset;
			uint offset = 0;
			byte size = 0;
			// Unsigned arithmetic ends the loop when offset reaches length; a length of 0 yields
			// no commands and an empty buffer.
			while (length - offset > 0) {
				size = Math.Min(GetDataLength(length - offset), device.ReadEpromBufferSize);
				// Avoids a trailing 1-byte chunk: with length 256 and cap 255, the first chunk
				// would leave 1 byte, so it shrinks to 254 and the last chunk reads 2.
				if((size > 1) && length - offset - size == 1)
					size--;
				// Commands carry the absolute EPROM address (offset plus the base).
				ReadEpromCommand command = new ReadEpromCommand(offset + epromOffset, size, extended, device);
				command.CommandExecuted += this.command_CommandExecuted;
				tmp.Add(command);                
				offset += size;
			}
            this.Commands = tmp.ToArray();
            this.ReadData = new byte[length];
		}
		
		public byte[] EpromData
		{
			get {
				return (this.IsCompleted && (!this.IsFailed) ? ReadData : null);
			}
		}
		
		private byte[] ReadData
		{
			get { return _data; }
			set { _data = value; }
		}
		
		private void command_CommandExecuted(object sender, DataEventArgs e) {
			ReadEpromCommand command = (ReadEpromCommand)sender;
			if (e.IsSuccessful) {
				// Command offsets include the EPROM base given at construction, so that base is
				// subtracted to get the buffer index.
				Array.Copy(e.Data, 0, ReadData, command.Offset - _epromOffset, e.Data.Length);				
			}			
		}
		
		private static byte GetDataLength(uint left)
		{
			// Clamps to 255 so the remaining count fits in a byte.
			return (left > 255 ? (byte)255 : (byte)left);
		}
	}
}
