/*
 * Siren command codes, four of which match TresCommandsEnum values, plus a two-value type. 0x57
 * names a different entry here than in TresCommandsEnum.
 */
namespace MultiDRX.Devices485.Devices
{
    public enum Siren485CommandsEnum
    {
        VersioneFw = 0x56,
        StatoEsteso = 0x43,
        ScritturaEprom = 0x46,
        LetturaEprom = 0x45,
        OperazioneMemoriaEstesa = 0x4D,
        ScritturaMemoriaEstesa = 0x57,
        LetturaMemoriaEstesa = 0x52,
    };

    public enum Siren485Type
    {
        V1 = 0,
        V2 = 1
    }
}
