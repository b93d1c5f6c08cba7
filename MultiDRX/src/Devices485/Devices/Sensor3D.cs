namespace MultiDRX.Devices485.Devices
{
    /// <summary>
    /// A River8 variant with a larger extended setup block.
    /// </summary>
    public class Sensor3D : River8
    {
        #region Constants
        public const string PRODUCT_NAME = "Sensor3D"; //new sensors for 3D  
        public const uint SETUP_SIZE = 1032;   //setup structure
        #endregion

        #region Constructor
        public Sensor3D(uint address)
            : base(address)
        {
            // 1032 bytes read and written in 40-byte chunks with 7-byte extended addressing, which
            // takes 26 chunks, the last one 32 bytes.
            base.EpromIsExtended = true;  // this unit uses 7-byte operations
            base.EpromLength = SETUP_SIZE;
            this.RiverType = RiverTypesEnum.Normal; // default to normal river type
            base.ReadEpromBufferSize = 40; // default to a 40 byte buffer
            base.WriteEpromBufferSize = 40;
        }
        #endregion
        #region Properties
        public override string ProductName
        {
            get { return PRODUCT_NAME; }
        }
        #endregion

        #region Methods
        public static void Register()
        {
            Device485.AddDevice(PRODUCT_NAME, typeof(Sensor3D));
        }
        #endregion
    }
}
