/*
 * A Command485 with code 0x47 that asks a River8 to delete the code of one input. It sends the
 * input index as its single data byte and raises InputCodeDeleted with that index once the device
 * reports success.
 */
using System;
using MultiDRX.Devices485.Devices;

namespace MultiDRX.Devices485.Commands
{
	public class RiverRadioDeleteInput : Command485
	{
		private const uint COMMAND_CODE = 0x47;

		public event EventHandler<IndexEventArgs> InputCodeDeleted;
		public RiverRadioDeleteInput (River8 device, int index)
			: base (COMMAND_CODE, device)
		{
			// The one-byte buffer must exist before InputIndex is assigned, because the setter
			// writes into it.
			CommandData = new byte[1];
			InputIndex = index;
		}

		public int InputIndex
		{
			get { return CommandData[0]; }
			protected set
			{
				// Valid indexes run from 0 to River8.MAX_INPUT - 1, which is 0 to 7. Any other
				// value throws before the byte is stored.
				if (value < 0 || value >= River8.MAX_INPUT)
					throw new IndexOutOfRangeException ("L'indice dell'ingresso deve essere compreso tra 0 e " + (River8.MAX_INPUT - 1));
				CommandData[0] = (byte)(value & 0xFF);
			}
		}

		public override void OnCommandExecuted (DataEventArgs args)
		{
			base.OnCommandExecuted (args);
			if (args.IsSuccessful)
				OnInputCodeDeleted ();
		}

		protected virtual void OnInputCodeDeleted ()
		{
			if (InputCodeDeleted != null)
				InputCodeDeleted (this, new IndexEventArgs (InputIndex));
		}

	}
}
