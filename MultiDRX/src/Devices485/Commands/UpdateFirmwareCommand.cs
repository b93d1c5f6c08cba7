/*
 * Reinterprets the reply to a firmware-update command before the base Command485 handling sees it.
 * A reply that succeeded at transport level is turned into a slave error when it does not look
 * like a plain acknowledgement, while failed replies pass through unchanged.
 */
using System;

namespace MultiDRX.Devices485.Commands
{
    public class UpdateFirmwareCommand : Command485
    {
        public UpdateFirmwareCommand(UInt32 command, Device485 device)
            : base(command, device)
        { }

        public UpdateFirmwareCommand(UInt32 command, byte[] data, Device485 device)
            : base(command, data, device)
        { }

        public override void OnCommandExecuted(DataEventArgs args)
        {
            DataEventArgs result = args;

            if (args.IsSuccessful)
            {
                // A two-byte reply starting with NAK becomes SlaveNak and keeps its data. One
                // starting with ENQ or BEL becomes SlaveEnq or SlaveBel, and any other first byte
                // passes through unchanged.
                if ((args.Data != null) && (args.Data.Length == 2))
                {
                    if (args.Data[0] == CommunicationConstants.NAK)
                    {
                        result = new DataEventArgs(CommunicationErrors.SlaveNak, args.Data);
                    }
                    else if (args.Data[0] == CommunicationConstants.ENQ)
                    {
                        result = new DataEventArgs(CommunicationErrors.SlaveEnq, null);
                    }
                    else if (args.Data[0] == CommunicationConstants.BEL)
                    {
                        result = new DataEventArgs(CommunicationErrors.SlaveBel, null);
                    }
                }
                else
                {
                    // A null reply, or one of any length other than two, counts as SlaveNak.
                    result = new DataEventArgs(CommunicationErrors.SlaveNak, args.Data);
                }
            }

            base.OnCommandExecuted(result);
        }
    }
}
