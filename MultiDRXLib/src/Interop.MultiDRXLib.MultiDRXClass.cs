/*
 * Declares a COM-imported class that managed code can create and call. Each method is a bodiless
 * stub that the runtime forwards to the registered COM server. Strings cross as BSTRs and object
 * parameters as VARIANTs. Most calls name a connection resource by a short ResourceID and a device
 * by an int DeviceID, and the many ...Request methods end with a short RequestID chosen by the
 * caller. Every method except AboutBox returns a short. Events are exposed through the source
 * interface named on the class.
 */
namespace MultiDRXLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Because of ComImport, constructing this class asks COM to create the object registered under
    /// the Guid below, so that GUID must match the server's registration. ClassInterfaceType.None
    /// means no class interface is generated, so callers reach the members through the interfaces
    /// the class implements. ComSourceInterfaces takes a list of event interface names separated by
    /// null characters and ended by two of them; the managed events come from
    /// _DMultiDRXEvents_Event.
    /// </summary>
    [TypeLibType(((short)(38)))]
    [Guid("A22F081E-3653-4F31-8289-D00F53B90C89")]
    [ComSourceInterfaces("MultiDRXLib._DMultiDRXEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class MultiDRXClass : _DMultiDRX, MultiDRX, _DMultiDRXEvents_Event
    {
        
        /// <summary>
        /// Like every member below, this is extern with InternalCall, so it has no managed body and
        /// the runtime routes the call to the COM object. PreserveSig keeps the declared signature,
        /// so any return value arrives as it is rather than being turned into an exception. This is
        /// the only member with a negative dispatch id, and it takes and returns nothing.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// Both strings are marshalled as BSTRs. ResourceID, Protocol and RequestID are shorts, so
        /// any value outside -32768 to 32767 has to be narrowed by the caller before the call.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short OpenComRequest(short ResourceID, short Protocol, [MarshalAs(UnmanagedType.BStr)] string ComPort, [MarshalAs(UnmanagedType.BStr)] string InitString, short RequestID);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short CloseResourceRequest(short ResourceID, short RequestID);
        
        /// <summary>
        /// Port is an int, unlike the short parameters around it. This means a port such as 50000,
        /// which is above the short maximum of 32767, passes through unchanged.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short OpenSocketRequest(short ResourceID, short Protocol, [MarshalAs(UnmanagedType.BStr)] string Address, int Port, [MarshalAs(UnmanagedType.BStr)] string Password, short RequestID);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short CheckConnectionRequest(short ResourceID, int DeviceID, short RequestID);
        
        /// <summary>
        /// COM matches these ten arguments by position, not by name. Swapping two of the adjacent
        /// BSTR parameters, such as ComInitString and ModemInitString, still compiles but sends
        /// each value into the wrong slot.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short ModemConnectRequest(short ResourceID, short Protocol, [MarshalAs(UnmanagedType.BStr)] string ComPort, [MarshalAs(UnmanagedType.BStr)] string ComInitString, [MarshalAs(UnmanagedType.BStr)] string ModemInitString, [MarshalAs(UnmanagedType.BStr)] string PhoneNumber, short CallBack, int DeviceID, [MarshalAs(UnmanagedType.BStr)] string Password, short RequestID);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short LiveModemConnectRequest(short ResourceID, short Protocol, [MarshalAs(UnmanagedType.BStr)] string ComPort, [MarshalAs(UnmanagedType.BStr)] string ComInitString, [MarshalAs(UnmanagedType.BStr)] string ModemInitString, int DeviceID, [MarshalAs(UnmanagedType.BStr)] string Password, short RequestID);
        
        /// <summary>
        /// All nine arguments are BSTRs, and none of them is a ResourceID, so this call is not tied
        /// to any one resource. The order of the arguments is fixed by the declaration.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SetLiveConnectText([MarshalAs(UnmanagedType.BStr)] string Caption, [MarshalAs(UnmanagedType.BStr)] string Description, [MarshalAs(UnmanagedType.BStr)] string Step1, [MarshalAs(UnmanagedType.BStr)] string Step2, [MarshalAs(UnmanagedType.BStr)] string Step3, [MarshalAs(UnmanagedType.BStr)] string Step4, [MarshalAs(UnmanagedType.BStr)] string CancelTip, [MarshalAs(UnmanagedType.BStr)] string ConnectButton, [MarshalAs(UnmanagedType.BStr)] string CancelButton);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short Abort(short ResourceID);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short CloseAllResources(short RequestID);
        
        /// <summary>
        /// The VARIANT return is unwrapped into a plain object. Callers therefore have to test its
        /// runtime type before using it, because the signature fixes no element type.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetResourceArray();
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SetLevel2Timeout(short ResourceID, short Level2Timeout);
        
        /// <summary>
        /// Level2Timeout is passed by reference. Its current value goes in, and whatever the server
        /// writes comes back into the caller's variable. For example, GetLevel2Timeout(2, ref t)
        /// sends ResourceID 2 and then leaves the server's value in t.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetLevel2Timeout(short ResourceID, ref short Level2Timeout);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SetPollingDelay(short ResourceID, short PollingDelay);
        
        /// <summary>
        /// This is the same by-reference pattern as GetLevel2Timeout, and it pairs with
        /// SetPollingDelay on the same ResourceID.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetPollingDelay(short ResourceID, ref short PollingDelay);
        
        /// <summary>
        /// OperationData is a VARIANT passed by reference. The server may replace its contents, so
        /// the caller's variable can hold a different object after the call.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short AddPollerOperation(short ResourceID, int DeviceID, short OperationID, [MarshalAs(UnmanagedType.Struct)] ref object OperationData);
        
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short RemovePollerOperation(short ResourceID, int DeviceID, short OperationID);
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short RemoveAllPollerOperations(short ResourceID);
        
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short PollerShutdownRequest(short ResourceID, short RequestID);
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short PollerOperationShutdownRequest(short ResourceID, int DeviceID, short OperationID, short RequestID);
        
        /// <summary>
        /// This request has no output parameter, so no bitmap comes back from the call itself; only
        /// the short return value does. The three bitmap requests that follow have the same shape.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetArmBitmapRequest(short ResourceID, int DeviceID, short RequestID);
        
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetBypassBitmapRequest(short ResourceID, int DeviceID, short RequestID);
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetInputBitmapRequest(short ResourceID, int DeviceID, short RequestID);
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetStatusBitmapRequest(short ResourceID, int DeviceID, short RequestID);
        
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetDateTimeRequest(short ResourceID, int DeviceID, short RequestID);
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetDaylightSavingTimeRequest(short ResourceID, int DeviceID, short RequestID);
        
        /// <summary>
        /// DateAndTime travels as a VARIANT by reference. As with every ref object here, C#
        /// requires an assignable variable, not a literal, at the call site.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short PutDateTimeRequest(short ResourceID, int DeviceID, [MarshalAs(UnmanagedType.Struct)] ref object DateAndTime, short RequestID);
        
        /// <summary>
        /// Six shorts are passed by position in a fixed order: the three DST values first, then the
        /// three standard-time values. Mixing up day, month and hour still compiles.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short PutDaylightSavingTimeRequest(short ResourceID, int DeviceID, short DSTDay, short DSTMonth, short DSTHour, short StandardDay, short StandardMonth, short StandardHour, short RequestID);
        
        /// <summary>
        /// Address and SetupSize are ints and go with PutDialerSetupRequest, which takes the same
        /// Address alongside the Setup VARIANT.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetDialerSetupRequest(short ResourceID, int DeviceID, int Address, int SetupSize, short RequestID);
        
        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short PutDialerSetupRequest(short ResourceID, int DeviceID, [MarshalAs(UnmanagedType.Struct)] ref object Setup, int Address, short RequestID);
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetHistoryRequest(short ResourceID, int DeviceID, short RequestID);
        
        [DispId(35)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetMagicRequest(short ResourceID, int DeviceID, short RequestID);
        
        [DispId(36)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetNewEventRequest(short ResourceID, int DeviceID, short Index, short RequestID);
        
        /// <summary>
        /// ReferenceMagic is an int passed by value. PutSetupRequest, ReadSetupPartRequest and
        /// WriteSetupPartRequest take it in the same form.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetSetupRequest(short ResourceID, int DeviceID, int ReferenceMagic, short RequestID);
        
        /// <summary>
        /// Two VARIANTs are passed by reference, ReferenceSetup and then NewSetup. The server can
        /// rewrite either one, so keep copies if the originals are needed after the call.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short PutSetupRequest(short ResourceID, int DeviceID, [MarshalAs(UnmanagedType.Struct)] ref object ReferenceSetup, [MarshalAs(UnmanagedType.Struct)] ref object NewSetup, int ReferenceMagic, short RequestID);
        
        [DispId(39)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetStatusRequest(short ResourceID, int DeviceID, short RequestID);
        
        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetVersionRequest(short ResourceID, int DeviceID, short RequestID);
        
        /// <summary>
        /// MemoryType is a short, while Address and NumBytes are ints, so addresses and lengths
        /// above 32767, for example 65536, pass through without narrowing.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short ReadMemRequest(short ResourceID, int DeviceID, short MemoryType, int Address, int NumBytes, short RequestID);
        
        [DispId(42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short ReadStringRequest(short ResourceID, int DeviceID, short ElementClass, int ElementNumber, short RequestID);
        
        [DispId(43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short WriteStringRequest(short ResourceID, int DeviceID, [MarshalAs(UnmanagedType.BStr)] string ElementString, short ElementClass, int ElementNumber, short RequestID);
        
        [DispId(44)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short ResetEventPntRequest(short ResourceID, int DeviceID, short RequestID);
        
        /// <summary>
        /// Five VARIANTs are passed by reference, and all five must be supplied even when fewer
        /// commands are wanted. Each one may come back changed.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SendCommandRequest(short ResourceID, int DeviceID, [MarshalAs(UnmanagedType.Struct)] ref object Command1, [MarshalAs(UnmanagedType.Struct)] ref object Command2, [MarshalAs(UnmanagedType.Struct)] ref object Command3, [MarshalAs(UnmanagedType.Struct)] ref object Command4, [MarshalAs(UnmanagedType.Struct)] ref object Command5, short RequestID);
        
        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SetModemIdleTimeout(short ResourceID, short IdleTimeout);
        
        /// <summary>
        /// This is the by-reference counterpart of SetModemIdleTimeout, and it follows the same
        /// in-and-out pattern as GetLevel2Timeout.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetModemIdleTimeout(short ResourceID, ref short ModemIdleTimeout);
        
        [DispId(48)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short ReadSetupPartRequest(short ResourceID, int DeviceID, int PartOffset, int PartSize, int ReferenceMagic, short RequestID);
        
        /// <summary>
        /// This call takes no ResourceID. The four shorts are written back by reference, so
        /// GetVersion(ref a, ref b, ref c, ref d) leaves the four parts of the version in a, b, c
        /// and d.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetVersion(ref short Major, ref short Minor, ref short Revision, ref short Build);
        
        /// <summary>
        /// Parameters is a BSTR passed by reference. The server may hand back a new string, and the
        /// marshaller then reassigns the caller's string variable to it.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetResourceInfo(short ResourceID, ref short ConnectionType, ref short Protocol, [MarshalAs(UnmanagedType.BStr)] ref string Parameters);
        
        /// <summary>
        /// This is shaped like PutSetupRequest but adds an int PartOffset and drops the size. The
        /// VARIANT parts go by reference.
        /// </summary>
        [DispId(52)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short WriteSetupPartRequest(short ResourceID, int DeviceID, int PartOffset, [MarshalAs(UnmanagedType.Struct)] ref object ReferenceSetupPart, [MarshalAs(UnmanagedType.Struct)] ref object NewSetupPart, int ReferenceMagic, short RequestID);
        
        /// <summary>
        /// CommClass, CommAddress and CommCommand are shorts passed by value, and CommData is a
        /// VARIANT that the server may replace.
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short Comm485Request(short ResourceID, int DeviceID, short CommClass, short CommAddress, short CommCommand, [MarshalAs(UnmanagedType.Struct)] ref object CommData, short RequestID);
        
        [DispId(56)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SetOptionString(short ResourceID, [MarshalAs(UnmanagedType.BStr)] string OptionString);
        
        [DispId(57)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetOptionString(short ResourceID, [MarshalAs(UnmanagedType.BStr)] ref string OptionString);
        
        /// <summary>
        /// Key goes in as a BSTR, and the four shorts are written back by reference.
        /// GetAuthorizationLevel returns the same four values without taking a key.
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SetAuthorizationKey([MarshalAs(UnmanagedType.BStr)] string Key, ref short AccessLevel, ref short AvailableConnections, ref short AvailableProtocols, ref short Aux);
        
        [DispId(59)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetDeregistrationKey([MarshalAs(UnmanagedType.BStr)] ref string Key);
        
        [DispId(60)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetControlKey([MarshalAs(UnmanagedType.BStr)] ref string Key);
        
        [DispId(61)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetAuthorizationLevel(ref short AccessLevel, ref short AvailableConnections, ref short AvailableProtocols, ref short Aux);
        
        /// <summary>
        /// SrtParam is a short selector and VarParam a VARIANT by reference. GetGenericData takes a
        /// similar short plus a VARIANT that is filled by reference.
        /// </summary>
        [DispId(62)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GenericRequest(short ResourceID, int DeviceID, short SrtParam, [MarshalAs(UnmanagedType.Struct)] ref object VarParam, short RequestID);
        
        [DispId(63)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetGenericData(short Param, [MarshalAs(UnmanagedType.Struct)] ref object VarData);
        
        /// <summary>
        /// Both arrays are VARIANTs passed by reference, and the results arrive in the caller's two
        /// variables. Inspect their runtime types before indexing.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetComPorts([MarshalAs(UnmanagedType.Struct)] ref object IndexArray, [MarshalAs(UnmanagedType.Struct)] ref object DescriptionArray);
        
        /// <summary>
        /// Info and FwData are separate VARIANTs passed by reference, in that order.
        /// </summary>
        [DispId(65)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short FirmwareUpdateRequest(short ResourceID, int DeviceID, [MarshalAs(UnmanagedType.Struct)] ref object Info, [MarshalAs(UnmanagedType.Struct)] ref object FwData, short RequestID);
        
        /// <summary>
        /// User is an int and Password a BSTR. PasswordChangeRequest has exactly the same
        /// signature, so calling one in place of the other still compiles.
        /// </summary>
        [DispId(66)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short SystemAccessRequest(short ResourceID, int DeviceID, int User, [MarshalAs(UnmanagedType.BStr)] string Password, short RequestID);
        
        [DispId(67)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short PasswordChangeRequest(short ResourceID, int DeviceID, int User, [MarshalAs(UnmanagedType.BStr)] string Password, short RequestID);
        
        [DispId(68)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetExtendedMemoryRequest(short ResourceID, int DeviceID, short RequestID);
        
        /// <summary>
        /// MemType is a short, while Address and Length are ints. This matches the layout of
        /// ReadMemRequest.
        /// </summary>
        [DispId(69)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short ReadExtendedMemoryRequest(short ResourceID, int DeviceID, short MemType, int Address, int Length, short RequestID);
        
        /// <summary>
        /// MemData is a VARIANT passed by reference, so it must be an assignable variable. After
        /// the call it may hold whatever the server wrote back.
        /// </summary>
        [DispId(70)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short WriteExtendedMemoryRequest(short ResourceID, int DeviceID, short MemType, int Address, [MarshalAs(UnmanagedType.Struct)] ref object MemData, short RequestID);
    }
}
