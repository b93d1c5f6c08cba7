/*
 * RiverFastPlus variant of River8, with the same class and 8 inputs but a 16-byte EPROM setup and
 * expected type Fast. Its IsWrong also accepts a device that reports TripleBal, so either type
 * gets past the type check in GetCanSendCommand.
 */
using System;
using MultiDRX.Devices485;

namespace MultiDRX.Devices485.Devices
{
    public class River8Fast : River8
    {
		public const string PRODUCT_NAME = "RiverFastPlus";
		public const uint SETUP_SIZE = 16;

		public River8Fast (uint address) : base (address)
		{
			EpromIsExtended = false;
			EpromLength = River8Fast.SETUP_SIZE;
			RiverType = RiverTypesEnum.Fast;
		}

		public override string ProductName
		{
			get { return PRODUCT_NAME; }
		}

        public static new void Register()
        {
            Device485.AddDevice(PRODUCT_NAME, typeof(River8Fast));
        }

		public override bool IsWrong
		{
			get
			{
				if (Status == null)
					return true;
				if (Status.RiverType.Equals (RiverType))
					return false;
				if (Status.RiverType.Equals (RiverTypesEnum.TripleBal))
					return false;
				return true;
			}
		}

    }
}
