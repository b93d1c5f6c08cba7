/*
 * Fixes the setup at four inputs, so the base expects 2 × 4 × 5 = 40 bytes.
 */
namespace GalleRex.Browsers.Devices.Device485Setup
{
    public class RiverTHSetup : RiverTHSetupBase
    {
        public const int INPUTS_COUNT = 4;

        public RiverTHSetup(byte[] data) : base(data)
        {
        }

        protected override uint GetInputsCount()
        {
            return INPUTS_COUNT;
        }
    }
}
