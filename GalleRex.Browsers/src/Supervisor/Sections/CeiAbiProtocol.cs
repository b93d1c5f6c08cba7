/*
 * Lists three protocol options: Crc_2 at 0, Crc_16 at 1 and No_Crc at 2.
 */
namespace GalleRex.Browsers.Supervisor.Sections
{
    public enum CeiAbiProtocol
    {
        Crc_2 = 0,
        Crc_16,
        No_Crc,
    }
}
