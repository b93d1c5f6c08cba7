/*
 * Plain River device with 8 inputs, device class 0x71 and expected type Normal, with an EPROM
 * setup length of 0. River8Fast and River8Radio derive from it and change the length and expected
 * type in their constructors.
 */
namespace MultiDRX.Devices485.Devices
{
	public class River8 : River
	{
		public const uint DEVICE_CLASS = 0x71;
		public const string PRODUCT_NAME = "River";
		public const int MAX_INPUT = 8;
		public const uint SETUP_SIZE = 0;
        public River8(uint address)
            : base(DEVICE_CLASS, address, MAX_INPUT, RiverTypesEnum.Normal)
        {
            EpromIsExtended = false;
			EpromLength = River8.SETUP_SIZE;
        }

        public override string ProductName
        {
            get { return PRODUCT_NAME; }
        }

        public static void Register()
        {
            Device485.AddDevice(PRODUCT_NAME, typeof(River8));
        }
    }
}
