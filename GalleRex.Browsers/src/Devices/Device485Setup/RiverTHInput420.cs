/*
 * Reports fixed threshold limits and defaults for one RiverTHInputBase variant. The low threshold
 * has a minimum of 40 and a default of 50. The high threshold has a maximum of 200 and a default
 * of 150.
 */
namespace GalleRex.Browsers.Devices.Device485Setup
{
	/// <summary>
	/// Summary description for RiverTHInput420.
	/// </summary>
	public class RiverTHInput420 : RiverTHInputBase
	{
		public RiverTHInput420(ISectionContainer array) : base(array) {}

		public const short LOW_THRESHOLD_MIN_420MA = 40;
		public const short LOW_THRESHOLD_DEF_420MA = 50;
		public const short HIGH_THRESHOLD_MAX_420MA = 200;
		public const short HIGH_THRESHOLD_DEF_420MA = 150;

		public override short LowThresholdMin
		{
			get
			{
				return RiverTHInput420.LOW_THRESHOLD_MIN_420MA;
			}
		}
		public override short LowThresholdDefault
		{
			get
			{
				return RiverTHInput420.LOW_THRESHOLD_DEF_420MA;
			}
		}
		public override short HighThresholdMax 
		{
			get
			{
				return RiverTHInput420.HIGH_THRESHOLD_MAX_420MA;
			}
		}
		public override short HighThresholdDefault 
		{
			get
			{
				return RiverTHInput420.HIGH_THRESHOLD_DEF_420MA;
			}
		}
	}
}
