/*
 * Two single-byte command codes, 0x4D and 0x57; Siren485CommandsEnum reuses both values.
 */
namespace MultiDRX.Devices485.Devices
{
    public enum MDvrCommandsEnum
    {
        OperazioneMemoriaEstesa = 0x4D,
        ScritturaMemoriaEstesa = 0x57
    }
}
