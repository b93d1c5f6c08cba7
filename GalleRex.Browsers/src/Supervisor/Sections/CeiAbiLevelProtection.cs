/*
 * Lists three protection levels numbered 0 to 2, with PlaintextData first.
 */
namespace GalleRex.Browsers.Supervisor.Sections
{
    public enum CeiAbiLevelProtection
    {
        PlaintextData = 0,
        PlaintextDataWithAuthentication,
        EncryptedData
    }
}
