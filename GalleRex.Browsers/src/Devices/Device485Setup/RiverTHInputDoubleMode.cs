/*
 * Pairs a RiverTHInput420 and a RiverTHInputTemperature for one input index, as RiverTHSetupBase
 * builds them, and only stores and returns the two objects it is given.
 */
namespace GalleRex.Browsers.Devices.Device485Setup
{
    public class RiverTHInputDoubleMode
    {
        RiverTHInput420 _input420;
        RiverTHInputTemperature _inputTemperature;

        public RiverTHInputDoubleMode(RiverTHInput420 input420, RiverTHInputTemperature inputTemperature)
        {
            _input420 = input420;
            _inputTemperature = inputTemperature;
        }

        public RiverTHInput420 Input420
        {
            get
            {
                return _input420;
            }
        }

        public RiverTHInputTemperature InputTemperature
        {
            get
            {
                return _inputTemperature;
            }
        }
    }
}
