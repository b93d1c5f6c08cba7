namespace GalleRex.Browsers.Classes
{
    /// <summary>
    /// Device classes of the supervision products, whose extended versions show minor numbers
    /// up to 15 as one hex digit (Device.ExtendedVersionToString). No file names their class
    /// numbers, so they take the enum's own values, which no panel class of the modules uses.
    /// </summary>
    public enum StandardDeviceClasses : uint
    {
        Supervisor,
        IpSupervisorPro,
        RiverSupervisor,
        SupervisorWeb,
        GSMSupervisor,
        GsmEmergencyCCU,
        SuperviserStarter,
        SuperviserStarter2
    }
}
