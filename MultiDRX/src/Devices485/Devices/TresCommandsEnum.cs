/*
 * Nine single-byte command codes within 0x41 to 0x57, declared out of numeric order; SetOra at
 * 0x4F falls between the others.
 */
namespace MultiDRX.Devices485.Devices
{
    public enum TresCommandsEnum
    {
        // ----------------------------------
        // Comandi per Tres,Trial e TrialV
        // ----------------------------------
        VersioneFw = 0x56,
        StatoRidotto = 0x41,
        StatoEsteso = 0x43,
        ScritturaEprom = 0x46,
        LetturaEprom = 0x45,
        LetturaFormeOnda = 0x57,
        LetturaInfoStorico = 0x49,
        LetturaDatiStorico = 0x48,
        SetOra = 0x4F
    };
}
