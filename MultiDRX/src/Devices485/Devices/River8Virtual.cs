/*
 * RiverVirtuale device: a River with 8 inputs, device class 114 and expected type Normal, with an
 * EPROM setup length of 0. It derives directly from River, not from River8, and Register adds it
 * to Device485.
 */
namespace MultiDRX.Devices485.Devices
{
    public class River8Virtual : River
    {
        public const uint DEVICE_CLASS = 114;
        public const string PRODUCT_NAME = "RiverVirtuale";
        public const int MAX_INPUT = 8;
		public const uint SETUP_SIZE = 0;

		public River8Virtual (uint address)
			: base (DEVICE_CLASS, address, MAX_INPUT, RiverTypesEnum.Normal)
		{
			EpromIsExtended = false;
			EpromLength = River8Virtual.SETUP_SIZE;
		}

		public override string ProductName
		{
			get { return PRODUCT_NAME; }
		}

        public static void Register()
        {
            Device485.AddDevice(PRODUCT_NAME, typeof(River8Virtual));
        }

    }
}
