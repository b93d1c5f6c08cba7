/*
 * Four single-byte command codes; each value also appears in TresCommandsEnum.
 */
namespace MultiDRX.Devices485.Devices
{
    public enum NebulaCommandsEnum
    {
        VersioneFw = 0x56,
        LetturaInfoStorico = 0x49,
        LetturaDatiStorico = 0x48,
        StatoEsteso = 0x43,
    };
}
