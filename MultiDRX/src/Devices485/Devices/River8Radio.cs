/*
 * RiverRF variant of River8 with expected type Radio and a 48-byte EPROM setup, adding
 * radio-specific commands. UpdateRadioAnomalies sends ReadRiverRadioAnomalies and, on success,
 * stores the parsed reply in RadioAnomalies, which raises RadioAnomaliesChanged.
 * DeleteRadioInputCode sends RiverRadioDeleteInput and re-raises that command's InputCodeDeleted
 * event from this device, so listeners subscribe to the device rather than to each command.
 */
using System;
using MultiDRX.Devices485.Commands;

namespace MultiDRX.Devices485.Devices
{
	public class River8Radio : River8
	{
		public event EventHandler RadioAnomaliesChanged;
		public event EventHandler<IndexEventArgs> InputCodeDeleted;

		public const string PRODUCT_NAME = "RiverRF";
		public const uint SETUP_SIZE = 48;

		public River8Radio (uint address)
			: base (address)
		{
			EpromIsExtended = false;
			EpromLength = River8Radio.SETUP_SIZE;
			RiverType = RiverTypesEnum.Radio;
		}

        public void UpdateRadioAnomalies()
        {
			ReadRiverRadioAnomalies command = new ReadRiverRadioAnomalies (this);
			command.CommandExecuted += new EventHandler<DataEventArgs> (radioAnomalies_CommandExecuted);
			SendCommand (command);
        }

		private RiverRadioAnomalies _anomalies;
		public RiverRadioAnomalies RadioAnomalies
        {
            get { return _anomalies; }
            set
            {
				// As with River.Status, an equal value raises nothing, and the first assignment
				// always raises the event.
				if (_anomalies != null && _anomalies.Equals(value))
					return;
				_anomalies = value;
                OnRadioAnomaliesChanged();
            }
        }

        public void DeleteRadioInputCode(int index)
        {
			// An index outside 0 to 7 throws from the command's constructor before anything is
			// sent.
			RiverRadioDeleteInput command = new RiverRadioDeleteInput (this, index);
			command.InputCodeDeleted += new EventHandler<IndexEventArgs> (deleteRadioInputCode_InputCodeDeleted);
			SendCommand (command);
        }

        protected virtual void OnRadioAnomaliesChanged()
        {
            if (RadioAnomaliesChanged != null)
                RadioAnomaliesChanged(this, EventArgs.Empty);
        }

        protected virtual void OnInputCodeDeleted (IndexEventArgs args)
		{
			if (InputCodeDeleted != null)
				InputCodeDeleted (this, args);
		}

        private void radioAnomalies_CommandExecuted(object sender, DataEventArgs args)
        {
            // A failed reply leaves the previous anomalies in place and raises no event.
            if (args.IsSuccessful)
                RadioAnomalies = new RiverRadioAnomalies(args.Data);
        }

		void deleteRadioInputCode_InputCodeDeleted (object sender, IndexEventArgs e)
		{
			OnInputCodeDeleted (e);
		}

		public override string ProductName
		{
			get { return PRODUCT_NAME; }
		}

        public static new void Register()
        {
			Device485.AddDevice (PRODUCT_NAME, typeof (River8Radio));
        }
    }
}
