/*
 * Holds two single-byte command codes, 0x7A and 0x75, for the gateway.
 */
namespace MultiDRX.Devices485.Devices
{
    public enum GatewayNGTRXCommandsEnum
    {
        LetturaVersioneFwModuloRadio = 0x7A,
        LetturaVersioneBootloader = 0x75
    }
}
