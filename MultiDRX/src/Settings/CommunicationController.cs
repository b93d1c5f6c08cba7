namespace MultiDRX.Settings
{
	/// <summary>
	/// Enumeration comunication protocols.
	/// </summary>
	public enum CommunicationProtocol
    {
        /// <summary>
        /// Unknown is -1 so that zero stays a real protocol.
        /// </summary>
        Unkwnown = -1,
        //Device-PC protocols
        GallerexConnMidiProtocol = 0,
        GallerexConnCP8Protocol = 1,
        GallerexFirmwareUpgradeProtocol = 2,
        Modem = 3,
        Cellular = 4,
        Usb = GallerexFirmwareUpgradeProtocol

    }


    /// <summary>
    /// Connection type enumeration.
	/// </summary>
	public enum ConnectionType
    {
        /// <summary>
        /// Unknown is -1, so SerialConnection takes 0 and the rest count up to GallerexConnect at
        /// 4.
        /// </summary>
        Unkwnown = -1,
        SerialConnection,

        TcpIpConnection,

        ModemConnection,

        LiveModemConnection,

        GallerexConnect,

        Bluetooth,

        OvGsm,

        OvGsmSerial,

        // Other names that callers use for the types above.
        Serial = SerialConnection,
        SERIAL = SerialConnection,
        TcpIp = TcpIpConnection,
        TCPIP = TcpIpConnection,
        Tcp = TcpIpConnection,
        Network = TcpIpConnection,
        Usb = SerialConnection,
        Modem = ModemConnection,
        Gsm = LiveModemConnection
    }

}
