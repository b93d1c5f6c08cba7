/*
 * Base class for River devices on the 485 bus, holding the input count, the expected RiverType and
 * the last Status read from the device. UpdateStatus sends a ReadRiverStatus command. A successful
 * reply replaces Status, and the reply's error code is kept in either case. GetCanSendCommand uses
 * this state to gate commands: a status read always passes, while other commands are refused until
 * a status read has succeeded and the reported type matches. ReadEprom and WriteEprom request a
 * status read before the EPROM transfer.
 */
using System;
using MultiDRX.Devices485.Commands;

namespace MultiDRX.Devices485.Devices
{
    public abstract class River : Device485
    {
        public event EventHandler StatusChanged;

        private RiverTypesEnum _riverType = RiverTypesEnum.Unsupported;

        protected River(uint deviceClass, uint address, uint inputs, RiverTypesEnum riverType) 
            : base(deviceClass, address)
        {
            InputCount = inputs;
            RiverType = riverType;
        }

        private uint _inputCount;
        public uint InputCount
        {
            get { return _inputCount; }
            protected set { _inputCount = value; }
        }

        public override void UpdateStatus()
        {
            ReadRiverStatus command = new ReadRiverStatus(this);
            command.CommandExecuted += new EventHandler<DataEventArgs>(riverStatus_CommandExecuted);
            SendCommand(command);
        }

		private CommunicationErrors _lastStatusReply = CommunicationErrors.Ok;
		private RiverStatus _status;
		public RiverStatus Status
        {
            get { return _status; }
            set
            {
				// Assigning a value equal to the current one raises nothing. The first assignment,
				// made while _status is null, always raises StatusChanged.
				if (_status != null && _status.Equals(value))
					return;
				_status = value;
                OnStatusChanged();
            }
        }

        public RiverTypesEnum RiverType
        {
            get { return _riverType; }
            protected set { _riverType = value; }
        }

        public override bool IsWrong
        {
            get 
            {
                if (Status == null)
                    return true;
                return !Status.RiverType.Equals(RiverType);
            }
        }

        public override void ReadEprom()
        {
            UpdateStatus();
            base.ReadEprom();
        }

        public override void WriteEprom(byte[] data)
        {
            UpdateStatus();
            base.WriteEprom (data);
        }

		protected override CommunicationErrors GetCanSendCommand(Command485 command)
		{
			// A status read skips the gate, since otherwise no status could ever be obtained to
			// open it. The checks then run in order: an error from the last status reply, then a
			// missing status (SlaveNak), then a type mismatch.
			if (typeof (ReadRiverStatus).IsInstanceOfType(command))
				return CommunicationErrors.Ok;
            if (_lastStatusReply != CommunicationErrors.Ok)
                return _lastStatusReply;
            if (Status == null)
                return CommunicationErrors.SlaveNak;
			if (IsWrong)
				return CommunicationErrors.RiverTypeMismatch;
			return CommunicationErrors.Ok;
		}

		protected virtual void OnStatusChanged()
        {
            if (StatusChanged != null)
                StatusChanged(this, EventArgs.Empty);
        }

        private void riverStatus_CommandExecuted(object sender, DataEventArgs args)
        {
            if (args.IsSuccessful)
                Status = new RiverStatus(args.Data);
            // The error code is recorded even on failure. A failed status read therefore blocks
            // later commands until a successful one arrives, while the previous Status value is
            // kept.
            _lastStatusReply = args.ErrorCode;
        }
    }
}
