namespace GalleRex.Browsers.Modules.Pages
{
    /// <summary>
    /// Fault state of a Sensorone sensor (microwave or PIR) as written to the faults log.
    /// </summary>
    public enum TresFaultsEnum
    {
        Normal = 0,
        Failure,
        Stealth,
        Blindness,
        Mask
    }
}
