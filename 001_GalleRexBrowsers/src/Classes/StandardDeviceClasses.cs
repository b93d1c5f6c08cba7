namespace GalleRex.Browsers.Classes
{
    /// <summary>
    /// Device classes of the supervision devices, whose extended version Device.ExtendedVersionToString
    /// writes with a hexadecimal minor number. The numbers are this program's own; they stay clear of
    /// the panel classes that the code names (63, 64, 80-82, 90, 91, 97, 99).
    /// </summary>
    public enum StandardDeviceClasses : uint
    {
        Supervisor = 120,
        IpSupervisorPro = 121,
        RiverSupervisor = 122,
        SupervisorWeb = 123,
        GSMSupervisor = 124,
        GsmEmergencyCCU = 125,
        SuperviserStarter = 126,
        SuperviserStarter2 = 127
    }
}
