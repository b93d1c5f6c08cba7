/*
 * Defines device models numbered 0 to 22 with no gaps. Brands and languages both reserve 0 for
 * Undefined. It also holds a start and end marker for firmware writing, and single-byte firmware
 * update command codes from 0xE0 to 0xE4.
 */
namespace MultiDRX.Devices485.Commands
{
    public enum Device485Models
    {
        RiverPlus = 0,
        RiverMini = 1,
        RiverMicro = 2,
        RiverNano = 3,

        Tres = 4,
        Trial = 5,
        TrialV = 6,

        RiverRF = 7,
        RiverNGTRX = 8,

        Leda485 = 9,
        Leda485Vox = 10,

        Alimentatore = 11,
        Net5Gsm = 12,

        iZenith = 13,
        I8 = 14,
        PassLight = 15,
        Nirva = 16,
        Anima = 17,

        Midas = 18,
        Tattilo = 19,
        Metis = 20,
        EtrVarco = 21,
        Alimentatore7A = 22
    };

    public enum Device485Brands
    {
        Undefined = 0,
        GalleRex = 1,
        SELRIVEL = 2,
        Pelromex = 3
    }

    public enum Device485Languages
    {
        Undefined = 0,
        Italiano = 1,
        English = 2,
        Deutsch = 3,
        Français = 4,
        Suomi = 5
    }

    public enum FirmwareUpdateOperationEnum
    {
        StartWriting = 0,
        EndWriting = 1
    }

    public enum UpdatingFwCommandsEnum
    {
        /// <summary>
        /// These are declared out of numeric order (E3, E0, E2, E1, E4); only the assigned values
        /// count, so reordering the lines does not change them.
        /// </summary>
        InizioAggiornamentoFW = 0xE3,
        OperazioneAggiornamentoFW = 0xE0,
        VerificaScritturaCancellazione = 0xE2,
        InvioDatiAggiornamentoFW = 0xE1,
        IsBootloaderRunning = 0xE4
    }
}
