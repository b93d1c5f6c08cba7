/*
 * Result codes with numbers grouped by range: 0 and 1 are fail and success, 2 to 32 are general,
 * port and socket errors, 101 to 108 are packet errors, 200 to 208 are slave replies, 301 to 305
 * are flag errors, 400 to 504 are setup, event and date codes, 601 to 659 are modem errors and
 * modem responses, and 10001 upward are device checks.
 */
namespace MultiDRX
{
    public enum CommunicationErrors
    {
        Fail = 0,
        Ok = 1,
        /// <summary>
        /// CommPortClosed through AbortedByUser get the implicit values 2 to 7, and Abort also
        /// equals 7; 8 has no name because PollerOperationPresent is set to 9.
        /// </summary>
        CommPortClosed,
        BufferOverrun,
        OutOfMemory,
        InvalidArgument,
        ArgumentSizeMismatch,
        AbortedByUser,
        Abort = AbortedByUser,
        PollerOperationPresent = 9,
        PollerOperationNotFound = 10,
        PasswordRequest = 13,
        NoPassword = 14,
        WrongPassword = 15,
        ResourceIdPresent = 18,
        InvalidResourceId = 19,
        UnknownOperation = 20,
        NoResourceOpened = 21,
        AccessDenied = 22,
        ComPortOpenError = 23,
        ComPortAccessDenied = 24,
        ComPortNotFound = 25,
        SocketOpenError = 26,
        SocketWsaError = 27,
        SocketConnTimeout = 28,
        // Getted when managed socket async requests timeouts
        SocketConnRefused = 29,
        // No device listening on remote port
        DeviceNotSupported = 30,
        DiscrepantData = 31,
        // channel discrepant data
        InvalidOperation = 32,
        // Operation not invocable on selected device
        PacketLengthError = 101,
        PacketWriteError = 102,
        PacketNoAnswer = 103,
        PacketTimeout = 104,
        PacketChecksumError = 105,
        PacketInvalidData = 106,
        PackeDataSizeError = 107,
        PacketUnexpectedData = 108,
        SlaveAck = 200,
        SlaveNak = 203,
        NACK = SlaveNak,
        SlaveBel = 206,
        SlaveEnq = 207,
        SlaveDc1 = 208,
        FlagNoAck = 301,
        FlagWrongDirection = 302,
        FlagWrongType = 303,
        FlagWrongProtocol = 304,
        FlagUnknownError = 305,
        DefaultSetup = 400,
        /// <summary>
        /// EqualSetup takes 401 implicitly, one past DefaultSetup.
        /// </summary>
        EqualSetup,
        NullEvent = 500,
        SetupSizeMismatch = 501,
        InvalidDateTime = 504,
        ModemNotDetected = 601,
        ModemCommandWriteError = 602,
        ModemCommandTimeout = 603,
        ModemInvalidConfigString = 604,
        ModemCallbackTimeout = 605,
        ModemOkResponse = 651,
        ModemErrorResponse = 652,
        ModemNoDialtoneResponse = 653,
        ModemNoCarrierResponse = 654,
        ModemNoAnswerResponse = 655,
        ModemBusyResponse = 656,
        ModemRingResponse = 657,
        ModemDelayedResponse = 658,
        ModemBlacklistedResponse = 659,
        RiverTypeMismatch = 10001,
        // River type doesn't match
        RemoteAssistanceCommandIsDisabled = 10002,
        // Remote assistance command is disabled in device 
        DeviceTypeMismatch = 10003,
        // Device type mismatch
        GenericException = 10004,
        RiverCommandSent = 10005,
        DeviceValueWrong = 10006,
        DataOutOfRange = 10007,
        InvalidFwVersion = 10008,
        ErrorField = 10009,
        NotInFactoryDefaultSetup = 10010,
        /// <summary>
        /// Other names that callers use for the codes above.
        /// </summary>
        NoError = Ok,
        OK = Ok,
        Nak = SlaveNak,
        BadLen = PacketLengthError,
        FactoryDefaultSetup = DefaultSetup,
        DeviceMissmatch = DeviceTypeMismatch,
    }
}
