namespace MultiDRX.Groups
{
    /// <summary>
    /// These delegates carry a sender, unlike the single-argument library delegates.
    /// </summary>
    public delegate void ReadExtendedMemoryEventHandler(object sender, DataEventArgs args);
    public delegate void WriteExtendedMemoryEventHandler(object sender, CommunicationEventArgs args);


    /// <summary>
    /// Enumeration for Commands Group
    /// </summary>
    public enum CommandsGroupEnum
    {
        /// <summary>
        /// Commands group not defined
        /// </summary>
        None = 0,
        /// <summary>
        /// System reference Commands Group
        /// </summary>
        System = 1,
        /// <summary>
        /// Setup configuration and control Commands Group
        /// </summary>
        Setup = 2,
        /// <summary>
        /// Status configuration and control Commands Group
        /// </summary>
        Status = 3,
        /// <summary>
        /// Events configuration and control Commands Group
        /// </summary>
        Events = 4,
        /// <summary>
        /// History configuration and control Commands Group
        /// </summary>
        History = 5,
        /// <summary>
        /// Remote commands configuration and control Commands Group
        /// </summary>
        RemoteCommands = 6,
        /// <summary>
        /// Poller configuration and control Commands Group
        /// </summary>
        Poller = 7,
        /// <summary>
        /// Encryotion configuration and control Commands Group
        /// </summary>
        Encryption = 8,
        Configuration = 9,
        ReadPanel = Setup
    }


    /// <summary>
    /// Values are key identifiers sent as bytes; Slave and Dynamic are set apart at 0x80 and 0xFF
    /// from the master keys 0 to 3.
    /// </summary>
    public enum EncryptionKeyEnum
    {
        Master0 = 0x00,
        Master1 = 0x01,
        Master2 = 0x02,
        Master3 = 0x03,
        Slave = 0x80,
        Dynamic = 0xFF
    }

    /// <summary>
    /// None is zero, so a default value means no encryption.
    /// </summary>
    public enum EncryptionTypeEnum
    {
        None = 0x00,
        GalleRexConnect = 0x80,
        Off = None,
        Null = None,
        Aes = GalleRexConnect
    }

    /// <summary>
    /// Numbered in sequence so that steps follow the listed order; EncryptionEnabled at 5 marks the
    /// end of the sequence.
    /// </summary>
    public enum EnableEncryptionSteps
    {
        ChangeToMaster0Key = 0,
        GenerateCounter = 1,
        SendAccountData = 2,
        ChangetoSlaveKey = 3,
        ChangetoDynamicKey = 4,
        EncryptionEnabled = 5
    }

    /// <summary>
    /// Starts at 1, so a zero PollerOperations value matches no member.
    /// </summary>
    public enum PollerOperations
    {
        CheckConnection = 1,
        GetArmBitmap = 2,
        GetBypassBitmap = 3,
        GetInputBitmap = 4,
        GetStatusBitmap = 5,
        GetNewEvent = 6,
        GetStatus = 7,
        ReadStatus = GetStatus,
        Configuration = 8
    }

}
