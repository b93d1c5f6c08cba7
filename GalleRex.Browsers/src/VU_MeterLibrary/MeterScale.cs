/*
 * Selects between the meter's two scales, Analog and Log10.
 */
namespace VU_MeterLibrary
{
	public enum MeterScale
	{
		Analog, // = 0
		Log10 // = 1
	}
}
