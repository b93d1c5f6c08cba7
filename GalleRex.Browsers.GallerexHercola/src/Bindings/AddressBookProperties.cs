using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
	/// <summary>
	/// Get and set properties from an address book setup.
	/// These bindings are non-persistent, e.g. changes are written to SetupData
	/// but not immediately sent to the device.
	/// </summary>
	class AddressBookProperties : HercolaBindingItem
	{
		public AddressBookProperties(HercolaSetupV8 data) : base(data) {}

        public override void OnSetupChanged()
        {
            base.OnSetupChanged();
            // Subscribed on every setup change so that edits made to the phone number table by
            // other code raise property change notifications for the recall bindings.
            SetupData.PhoneNumber.OnElementModified += PhoneNumber_OnElementModified;
        }

        void PhoneNumber_OnElementModified(ByteArraySection section, int index)
        {
            // Only slots 18 to 21 back the four recall properties; slot 18 maps to TeleRecall1 and
            // slot 21 to TeleRecall4, so index minus 17 gives the property suffix.
            if (index >= 18 && index <= 21)
                OnNotifyPropertyChanged("TeleRecall" + (index - 17));
        }

        /// <summary>
        /// Each recall number is a fixed slot in the phone number table, starting at slot 18.
        /// </summary>
        public byte[] TeleRecall1 { get { return SetupData.PhoneNumber[18]; } set { SetupData.PhoneNumber[18] = value; } }

        public byte[] TeleRecall2 { get { return SetupData.PhoneNumber[19]; } set { SetupData.PhoneNumber[19] = value; } }

        public byte[] TeleRecall3 { get { return SetupData.PhoneNumber[20]; } set { SetupData.PhoneNumber[20] = value; } }

        public byte[] TeleRecall4 { get { return SetupData.PhoneNumber[21]; } set { SetupData.PhoneNumber[21] = value; } }

    }
}
