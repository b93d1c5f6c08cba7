/*
 * Four fixed buffer sizes: 40, 80, 0xF0 (240) and 0xE0 (224).
 */
namespace MultiDRX.Devices485.Devices
{
    public enum KnownBufferSizes
    {
        ETR = 40,
        NET = 80,
        Villeggio = 0xF0,
        VilleggioV6 = 0xE0
    }
}
