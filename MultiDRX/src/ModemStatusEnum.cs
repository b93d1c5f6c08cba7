/*
 * Six modem connection states with implicit values 0 to 5; Disconnected is the default value 0.
 */
namespace MultiDRX
{
    /// <summary>
    /// Modem status enumeration
    /// </summary>
    public enum ModemStatusEnum
    {
        Disconnected,
        SendingIdentification,
        WaitingCallback,
        IncomingCall,
        Connected,
        ConnectionFailed
    }

}
