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
        GallerexFirmwareUpgradeProtocol = 2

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

        Network = TcpIpConnection,

        Usb = SerialConnection
    }

}
