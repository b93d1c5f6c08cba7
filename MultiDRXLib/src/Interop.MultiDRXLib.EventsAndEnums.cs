/*
 * Declares managed delegate types whose signatures line up with COM event callbacks, plus
 * enumerations for access levels, connection kinds, protocols, request identifiers, validation
 * flags and result codes. The delegates are marked ComVisible(false), so they exist only for .NET
 * handlers and are not exported back to COM. The enums carry GuidAttribute values so each keeps a
 * fixed identity in the type library. Every delegate parameter is passed by ref. Numeric results
 * arriving as short or int in the callbacks can be cast to these enums to read them.
 */
namespace MultiDRXLib {
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// Each Command argument is marshaled as a VARIANT (UnmanagedType.Struct), so a handler
    /// receives a boxed object whose runtime type depends on what the sender placed in it. Because
    /// every parameter is ref, a handler's assignment to any argument is written back to the caller
    /// once the handler returns.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DMultiDRXEvents_SendCommandCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Command1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Command2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Command3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Command4, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Command5, ref short RequestID);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DMultiDRXEvents_SendingIdentificationEventHandler(ref short ResourceID);
    
    /// <summary>
    /// Result is a short here, while mdxResultCodes is int-based, so a handler casts it before
    /// comparing, for example (mdxResultCodes)Result == mdxResultCodes.mdxrcOk.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DMultiDRXEvents_SystemAccessCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref int User, ref short RequestID);
    
    /// <summary>
    /// Progress is a short. Nothing in these declarations fixes its range.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DMultiDRXEvents_UpdateProgressEventHandler(ref short ResourceID, ref int DeviceID, ref short Progress, ref short RequestID);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DMultiDRXEvents_WaitingCallbackEventHandler(ref short ResourceID);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DMultiDRXEvents_WriteExtendedMemoryCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short MemType, ref int Address, ref int Length, ref short RequestID);
    
    /// <summary>
    /// Like the command callback, SetupPart is marshaled as a VARIANT. PartOffset and PartSize are
    /// ints, so they describe one slice of a larger block.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DMultiDRXEvents_WriteSetupPartCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref int PartOffset, ref int PartSize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object SetupPart, ref int NewMagic, ref short RequestID);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DMultiDRXEvents_WriteStringCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short ElementClass, ref int ElementNumber, ref short RequestID);
    
    /// <summary>
    /// The values are not consecutive. mdxalFull is 7, and 5 and 6 have no names. Casting an
    /// integer that has no member still gives a valid enum value, which ToString shows as a plain
    /// number.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("92825219-4E5D-40ED-BBDC-FDA665C9F73E")]
    public enum mdxAccessLevels {
        
        mdxalNone = 0,
        
        mdxalSupervision = 1,
        
        mdxalCommand = 2,
        
        mdxalConfigure = 3,
        
        mdxalDevelopment = 4,
        
        mdxalFull = 7,
    }
    
    /// <summary>
    /// The values match the ASCII control characters ENQ (5), ACK (6), BEL (7) and NAK (21), which
    /// the member names echo.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AE2C2BCF-6FFF-427C-88C1-69FB7CBD1FEF")]
    public enum mdxCommandResultCodes {
        
        mdxcrcEnq = 5,
        
        mdxcrcAck = 6,
        
        mdxcrcBel = 7,
        
        mdxcrcNak = 21,
    }
    
    /// <summary>
    /// mdxctDisconnected is 0, which is also the default value of an uninitialised field of this
    /// type.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("45F20F01-01D0-416C-98C8-940CA5381BD1")]
    public enum mdxConnectionTypes {
        
        mdxctDisconnected = 0,
        
        mdxctSerial = 1,
        
        mdxctTcpIp = 2,
        
        mdxctModem = 3,
        
        mdxctLiveModem = 4,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("585BA66D-068B-45B9-8B6B-D7624F9934AE")]
    public enum mdxConnections {
        
        mdxcnDirect = 1,
        
        mdxcnModem = 2,
    }
    
    /// <summary>
    /// Values start at 1, so a default(mdxPollerOperations) of 0 matches no named operation.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("30DDE344-5F79-4C7B-BE68-26F8E6D60DF7")]
    public enum mdxPollerOperations {
        
        mdxpoCheckConnection = 1,
        
        mdxpoGetArmBitmap = 2,
        
        mdxpoGetBypassBitmap = 3,
        
        mdxpoGetInputBitmap = 4,
        
        mdxpoGetStatusBitmap = 5,
        
        mdxpoGetNewEvent = 6,
        
        mdxpoGetStatus = 7,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("BCF211EA-76E7-4ADF-B641-FD3F3E6C72D7")]
    public enum mdxProtocolClasses {
        
        mdxpcIntrusion = 1,
        
        mdxpcUpdate = 2,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("65EC566C-138C-4CAC-83AC-5A98DFF15137")]
    public enum mdxProtocols {
        
        mdxprConnMidi = 0,
        
        mdxprConnCP8 = 1,
        
        mdxprFwUpdate = 2,
    }
    
    /// <summary>
    /// The only member is -1. It fits in the short RequestID parameter of the event delegates, so a
    /// handler can compare (short)mdxRequestIDs.mdxridPollerOperation with RequestID.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E6D1740C-F407-4923-B366-8AFADC449CCC")]
    public enum mdxRequestIDs {
        
        mdxridPollerOperation = -1,
    }
    
    /// <summary>
    /// Codes are grouped by hundreds, and numbers between groups are left unused. 0 to 32 are
    /// general outcomes, 101 to 108 are packet errors, 200 to 208 are slave replies, 301 to 305 are
    /// flag errors, 400 and 401 concern setup, 500 to 504 cover events, setup size and date-time,
    /// and 601 to 659 are modem results. Enum.IsDefined returns false for a gap such as 8 or 11.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0A89E703-9B17-43A6-B808-42C322CD1F28")]
    public enum mdxResultCodes {
        
        /// <summary>
        /// mdxrcFail is 0, so a zero or default result reads as failure rather than success.
        /// </summary>
        mdxrcFail = 0,
        
        mdxrcOk = 1,
        
        mdxrcCommPortClosed = 2,
        
        mdxrcBufferOverrun = 3,
        
        mdxrcOutOfMemory = 4,
        
        mdxrcInvalidArgument = 5,
        
        mdxrcArgumentSizeMismatch = 6,
        
        mdxrcAbortedByUser = 7,
        
        mdxrcPollerOperationPresent = 9,
        
        mdxrcPollerOperationNotFound = 10,
        
        mdxrcPasswordRequest = 13,
        
        mdxrcNoPassword = 14,
        
        mdxrcWrongPassword = 15,
        
        mdxrcResourceIdPresent = 18,
        
        mdxrcInvalidResourceId = 19,
        
        mdxrcUnknownOperation = 20,
        
        mdxrcNoResourceOpened = 21,
        
        mdxrcAccessDenied = 22,
        
        mdxrcComPortOpenError = 23,
        
        mdxrcComPortAccessDenied = 24,
        
        mdxrcComPortNotFound = 25,
        
        mdxrcSocketOpenError = 26,
        
        mdxrcSocketWsaError = 27,
        
        mdxrcSocketConnTimeout = 28,
        
        mdxrcSocketConnRefused = 29,
        
        mdxrcDeviceNotSupported = 30,
        
        mdxrcDiscrepantData = 31,
        
        mdxrcInvalidOperation = 32,
        
        mdxrcPacketLengthError = 101,
        
        mdxrcPacketWriteError = 102,
        
        mdxrcPacketNoAnswer = 103,
        
        mdxrcPacketTimeout = 104,
        
        mdxrcPacketChecksumError = 105,
        
        mdxrcPacketInvalidData = 106,
        
        mdxrcPackeDataSizeError = 107,
        
        mdxrcPacketUnexpectedData = 108,
        
        /// <summary>
        /// The slave codes are 200 plus the ASCII control value: ACK 6 gives 206? No. Here 200,
        /// 203, 206, 207 and 208 are assigned to Ack, Nak, Bel, Enq and Dc1 as listed, without a
        /// shared offset, so compare them by member and not by arithmetic.
        /// </summary>
        mdxrcSlaveAck = 200,
        
        mdxrcSlaveNak = 203,
        
        mdxrcSlaveBel = 206,
        
        mdxrcSlaveEnq = 207,
        
        mdxrcSlaveDc1 = 208,
        
        mdxrcFlagNoAck = 301,
        
        mdxrcFlagWrongDirection = 302,
        
        mdxrcFlagWrongType = 303,
        
        mdxrcFlagWrongProtocol = 304,
        
        mdxrcFlagUnknownError = 305,
        
        mdxrcDefaultSetup = 400,
        
        mdxrcEqualSetup = 401,
        
        mdxrcNullEvent = 500,
        
        mdxrcSetupSizeMismatch = 501,
        
        mdxrcInvalidDateTime = 504,
        
        mdxrcModemNotDetected = 601,
        
        mdxrcModemCommandWriteError = 602,
        
        mdxrcModemCommandTimeout = 603,
        
        mdxrcModemInvalidConfigString = 604,
        
        mdxrcModemCallbackTimeout = 605,
        
        /// <summary>
        /// This member's prefix differs from its neighbours, but its value 651 sits in the 65x
        /// block of modem response codes.
        /// </summary>
        mdxrxModemOkResponse = 651,
        
        mdxrcModemErrorResponse = 652,
        
        mdxrcModemNoDialtoneResponse = 653,
        
        mdxrcModemNoCarrierResponse = 654,
        
        mdxrcModemNoAnswerResponse = 655,
        
        mdxrcModemBusyResponse = 656,
        
        mdxrcModemRingResponse = 657,
        
        mdxrcModemDelayedResponse = 658,
        
        mdxrcModemBlacklistedResponse = 659,
    }
    
    /// <summary>
    /// Every member is a distinct power of two, so the flags can be combined with bitwise OR.
    /// Minute, hour and day together give 1|2|4 = 7. The enum has no [Flags] attribute, so ToString
    /// on a combined value such as 7 prints the number, not the member names.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A5F61FC7-2C01-47A0-9BF2-C4159281D6BA")]
    public enum mdxValidateFlags {
        
        mdxvfMinuteOk = 1,
        
        mdxvfHourOk = 2,
        
        mdxvfDayOk = 4,
        
        mdxvfMonthOk = 8,
        
        mdxvfYearOk = 16,
        
        /// <summary>
        /// When every flag is set the total is 63. Test a single flag with (value &amp; mdxvfDayOk)
        /// != 0 rather than with equality.
        /// </summary>
        mdxvfDayOfWeekOk = 32,
    }
}
