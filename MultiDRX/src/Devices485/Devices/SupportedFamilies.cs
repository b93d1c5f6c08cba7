/*
 * Two device family identifiers, with values 0 and 1.
 */
namespace MultiDRX.Devices485.Devices
{
    public enum SupportedFamilies
    {
        TresTrial = 0,
        StrixoGrifox = 1
    }
}
