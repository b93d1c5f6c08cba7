/*
 * Four enumerations. Battery test outcomes run from 0 to 3, each with an Error-prefixed alias.
 * Top-level command codes run from 0x41 to 0x53. Execute sub-codes come next, three of them with
 * English aliases. Test sub-codes run from 0x00 to 0x1C.
 */
namespace MultiDRX.Devices485.Devices
{
    public enum Power485BatteryTestResult
    {
        Ok = 0x00,
        Temp = 0x01,
        NoPower = 0x02,
        Running = 0x03,
        /// <summary>
        /// The aliases share values with the codes above, so a switch may use only one name from
        /// each pair.
        /// </summary>
        ErrorTemperature = Temp,
        ErrorNoPower = NoPower,
        ErrorRunning = Running
    }

    public enum Power485CommandsEnum
    {
        StatoSintetico = 0x41,
        ValoreAnalogico = 0x42,
        Comando = 0x43,
        StatoDettagliato = 0x44,
        Collaudo = 0x47,
        StatoEsteso = 0x53
    }

    public enum Power485ExecuteCommandEnum
    {
        /// <summary>
        /// The values are spread across the byte range rather than running in sequence, so a new
        /// entry needs an explicit value.
        /// </summary>
        EseguiTestBatteria = 0x01,
        RipristinaUscita = 0x03,
        EntraCollaudo = 0xEC,
        EsciCollaudo = 0x0C,
        CancellaStorico = 0xC5,
        StatoCollaudo = 0x5C,
        EsegueAutotest = 0xAC,
        DiagnosiAutotest = 0xAE,
        EsciBloccoImpianto = 0xB0,
        AttivaBloccoImpianto = 0xB1,
        TestBattery = EseguiTestBatteria,
        ResetOutEvent = RipristinaUscita,
        ResetHistory = CancellaStorico

    };

    public enum Power485ExecuteTestCommandEnum
    {
        /// <summary>
        /// From 0x00 to 0x1B the codes come in pairs: each name at an even value is followed by its
        /// counterpart at the next odd value, for example AttivaUscita3 = 0x04 and DisattivaUscita3
        /// = 0x05. StatoDIP at 0x1C has no partner.
        /// </summary>
        AttivaUscita1 = 0x00,
        DisattivaUscita1 = 0x01,
        AttivaUscita2 = 0x02,
        DisattivaUscita2 = 0x03,
        AttivaUscita3 = 0x04,
        DisattivaUscita3 = 0x05,
        AttivaUscita4 = 0x06,
        DisattivaUscita4 = 0x07,
        AttivaUscita5 = 0x08,
        DisattivaUscita5 = 0x09,
        AgganciaBatteria = 0x0A,
        SganciaBatteria = 0x0B,
        AttivaMOSRicarica = 0x0C,
        DisattivaMOSRicarica = 0x0D,
        AccendiTuttiLED = 0x0E,
        SpegniTuttiLED = 0x0F,
        AttivaCaricoDiProva = 0x10,
        DisattivaCaricoDiProva = 0x11,
        AttivaReleUscite = 0x12,
        DisattivaReleUscite = 0x13,
        AttivaReleRete = 0x14,
        DisattivaReleRete = 0x15,
        AttivaReleBatteria = 0x16,
        DisattivaReleBatteria = 0x17,
        AttivaReleTamper = 0x18,
        DisattivaReleTamper = 0x19,
        AttivaBypassDiodoBatteria = 0x1A,
        DisattivaBypassDiodoBatteria = 0x1B,
        StatoDIP = 0x1C
    }
}
