/*
 * Supplies the temperature limits and defaults to RiverTHInputBase: the low may go down to −350
 * with a default of 50, and the high may go up to 700 with a default of 400. With the default
 * hysteresis of 10, the two defaults span 350, well above the required 2 × 10 + 10 = 30. Enabling
 * the high next to a low above 670 triggers the fallback that lowers the low.
 */
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.Devices.Device485Setup
{
    public class RiverTHInputTemperature : RiverTHInputBase
    {
        public const short LOW_THRESHOLD_MIN_TEMP = -350;
        public const short LOW_THRESHOLD_DEF_TEMP = 50;
        public const short HIGH_THRESHOLD_MAX_TEMP = 700;
        public const short HIGH_THRESHOLD_DEF_TEMP = 400;

        public RiverTHInputTemperature(ISectionContainer array) : base(array)
        {
        }

        public override short LowThresholdMin
        {
            get
            {
                return LOW_THRESHOLD_MIN_TEMP;
            }
        }

        public override short LowThresholdDefault
        {
            get
            {
                return LOW_THRESHOLD_DEF_TEMP;
            }
        }

        public override short HighThresholdMax
        {
            get
            {
                return HIGH_THRESHOLD_MAX_TEMP;
            }
        }

        public override short HighThresholdDefault
        {
            get
            {
                return HIGH_THRESHOLD_DEF_TEMP;
            }
        }
    }
}
