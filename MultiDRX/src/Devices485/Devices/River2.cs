/*
 * RiverMini2 device: a River with 2 inputs, device class 0x74 and expected type Fast, with an
 * 8-byte non-extended EPROM setup. Register adds it to Device485 under its product name.
 */
namespace MultiDRX.Devices485.Devices
{
	public class River2 : River
	{
		public const int MAX_INPUT = 2;
		public const string PRODUCT_NAME = "RiverMini2";
		public const uint DEVICE_CLASS = 0x74;
		public const uint SETUP_SIZE = 8;

		public River2 (uint address)
            : base(DEVICE_CLASS, address, MAX_INPUT, RiverTypesEnum.Fast)
        {
            EpromIsExtended = false;
			EpromLength = River2.SETUP_SIZE;
        }

        public override string ProductName
        {
			get { return PRODUCT_NAME; }
        }

        public static void Register()
        {
			Device485.AddDevice (PRODUCT_NAME, typeof (River2));
        }
    }
}
