/*
 * RiverMini4 device: a River with 4 inputs, device class 0x73 and expected type Fast, with an
 * 8-byte non-extended EPROM setup. Register adds it to Device485 under RiverMini4. RiverTH uses
 * the same device class.
 */
namespace MultiDRX.Devices485.Devices
{
    public class River4 : River
    {
		public const int MAX_INPUT = 4;
		public const uint DEVICE_CLASS = 0x73;
		public const string PRODUCT_NAME = "RiverMini4";
		public const uint SETUP_SIZE = 8;

        public River4(uint address)
            : base(DEVICE_CLASS, address, MAX_INPUT, RiverTypesEnum.Fast)
        {
            EpromIsExtended = false;
			EpromLength = River4.SETUP_SIZE;
        }

        public override string ProductName
        {
            get { return PRODUCT_NAME; }
        }

        public static void Register()
        {
            Device485.AddDevice(PRODUCT_NAME, typeof(River4));
        }
    }
}
