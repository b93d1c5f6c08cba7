/*
 * Declares how .NET code reaches a COM automation component through IDispatch. The component opens
 * connections over a COM port, a socket or a modem, and then sends requests addressed by resource
 * and device. Every call is late-bound: the runtime packs the arguments into VARIANTs and invokes
 * each member by its DispId, so the ids must match the component's type library, while declaration
 * order does not matter. Strings travel as BSTRs, and object parameters travel as VARIANTs. Each
 * ref parameter is in/out, so the component can overwrite the caller's variable. Every method
 * returns a 16-bit value produced by the component.
 */
namespace MultiDRXLib
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The Guid is the interface id that the runtime queries when a COM object is cast to this
	/// type. ComImport means no managed class implements it, so the cast throws
	/// InvalidCastException if the object does not answer for that id.
	/// </summary>
	[Guid("934D443D-A470-4B33-8C34-93118053F302")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DMultiDRX
	{
		
		/// <summary>
		/// -552 is the standard DISPID_ABOUTBOX id of OLE controls. The call takes no arguments and
		/// returns nothing, so anything it shows comes from the component.
		/// </summary>
		[DispId(-552)]
		void AboutBox();

        /// <summary>
        /// ResourceID is a 16-bit value chosen by the caller. The later calls that take a
        /// ResourceID, such as CloseResourceRequest and Abort, are given that same value for this
        /// resource.
        /// </summary>
        [DispId(1)]
        short OpenComRequest(short ResourceID, short Protocol, [MarshalAs(UnmanagedType.BStr)] string ComPort, [MarshalAs(UnmanagedType.BStr)] string InitString, short RequestID);

        [DispId(2)]
        short CloseResourceRequest(short ResourceID, short RequestID);

        /// <summary>
        /// Port is a 32-bit int, unlike most numeric arguments here. Password crosses the boundary
        /// as a BSTR, just like Address.
        /// </summary>
        [DispId(3)]
        short OpenSocketRequest(short ResourceID, short Protocol, [MarshalAs(UnmanagedType.BStr)] string Address, int Port, [MarshalAs(UnmanagedType.BStr)] string Password, short RequestID);

		[DispId(4)]
		short CheckConnectionRequest(short ResourceID, int DeviceID, short RequestID);

        /// <summary>
        /// CallBack is declared short, not bool, so the caller supplies the exact numeric value.
        /// The four adjacent strings share one type, so swapping any two of them still compiles.
        /// </summary>
        [DispId(5)]
        short ModemConnectRequest(
            short ResourceID,
            short Protocol,
            [MarshalAs(UnmanagedType.BStr)] string ComPort,
            [MarshalAs(UnmanagedType.BStr)] string ComInitString,
            [MarshalAs(UnmanagedType.BStr)] string ModemInitString,
            [MarshalAs(UnmanagedType.BStr)] string PhoneNumber, 
            short CallBack,
            int DeviceID,
            [MarshalAs(UnmanagedType.BStr)] string Password,
            short RequestID);

        /// <summary>
        /// Unlike ModemConnectRequest, this call takes no PhoneNumber or CallBack argument.
        /// </summary>
        [DispId(6)]
        short LiveModemConnectRequest(
            short ResourceID,
            short Protocol,
            [MarshalAs(UnmanagedType.BStr)] string ComPort,
            [MarshalAs(UnmanagedType.BStr)] string ComInitString,
            [MarshalAs(UnmanagedType.BStr)] string ModemInitString,
            int DeviceID,
            [MarshalAs(UnmanagedType.BStr)] string Password,
            short RequestID);

        /// <summary>
        /// Takes nine strings and no ResourceID, unlike the connect calls. All the arguments are
        /// positional BSTRs of one type, so a misordered argument compiles silently.
        /// </summary>
        [DispId(7)]
        short SetLiveConnectText(
            [MarshalAs(UnmanagedType.BStr)] string Caption,
            [MarshalAs(UnmanagedType.BStr)] string Description,
            [MarshalAs(UnmanagedType.BStr)] string Step1,
            [MarshalAs(UnmanagedType.BStr)] string Step2,
            [MarshalAs(UnmanagedType.BStr)] string Step3,
            [MarshalAs(UnmanagedType.BStr)] string Step4,
            [MarshalAs(UnmanagedType.BStr)] string CancelTip,
            [MarshalAs(UnmanagedType.BStr)] string ConnectButton,
            [MarshalAs(UnmanagedType.BStr)] string CancelButton);

        /// <summary>
        /// Takes no RequestID, unlike CloseResourceRequest.
        /// </summary>
        [DispId(8)]
        short Abort(short ResourceID);

        [DispId(9)]
        short CloseAllResources(short RequestID);

        /// <summary>
        /// The marshaler turns the returned VARIANT into whatever managed type it holds. Callers
        /// must therefore check the runtime type before casting it.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetResourceArray();

		[DispId(11)]
		short SetLevel2Timeout(short ResourceID, short Level2Timeout);

		/// <summary>
		/// C# requires the short to be assigned before the call. On return it holds whatever value
		/// the component wrote.
		/// </summary>
		[DispId(12)]
		short GetLevel2Timeout(short ResourceID, ref short Level2Timeout);

		[DispId(13)]
		short SetPollingDelay(short ResourceID, short PollingDelay);

		[DispId(14)]
		short GetPollingDelay(short ResourceID, ref short PollingDelay);

        /// <summary>
        /// A ref object marshals as a VARIANT pointer, so the caller must pass a variable, and that
        /// variable may come back holding a different value.
        /// </summary>
        [DispId(19)]
        short AddPollerOperation(
            short ResourceID,
            int DeviceID,
            short OperationID,
            [MarshalAs(UnmanagedType.Struct)] ref object OperationData);

        [DispId(20)]
        short RemovePollerOperation(short ResourceID, int DeviceID, short OperationID);

        [DispId(21)]
        short RemoveAllPollerOperations(short ResourceID);

        [DispId(22)]
        short PollerShutdownRequest(short ResourceID, short RequestID);

        [DispId(23)]
        short PollerOperationShutdownRequest(short ResourceID, int DeviceID, short OperationID, short RequestID);

        [DispId(24)]
        short GetArmBitmapRequest(short ResourceID, int DeviceID, short RequestID);

        [DispId(25)]
        short GetBypassBitmapRequest(short ResourceID, int DeviceID, short RequestID);

        [DispId(26)]
        short GetInputBitmapRequest(short ResourceID, int DeviceID, short RequestID);

        [DispId(27)]
        short GetStatusBitmapRequest(short ResourceID, int DeviceID, short RequestID);

        [DispId(28)]
        short GetDateTimeRequest(short ResourceID, int DeviceID, short RequestID);

        [DispId(29)]
        short GetDaylightSavingTimeRequest(short ResourceID, int DeviceID, short RequestID);

        /// <summary>
        /// A boxed DateTime marshals as a VT_DATE VARIANT. Being ref, the argument must be a
        /// variable.
        /// </summary>
        [DispId(30)]
        short PutDateTimeRequest(short ResourceID, int DeviceID, [MarshalAs(UnmanagedType.Struct)] ref object DateAndTime, short RequestID);

        /// <summary>
        /// All six values are shorts in a fixed order: three daylight fields, then three standard
        /// fields. A swapped pair still compiles, so follow the parameter order exactly.
        /// </summary>
        [DispId(31)]
        short PutDaylightSavingTimeRequest(short ResourceID, int DeviceID,
            short DSTDay, short DSTMonth, short DSTHour,
            short StandardDay, short StandardMonth, short StandardHour,
            short RequestID);

        /// <summary>
        /// Address and SetupSize are both ints, so passing them in reverse order is not caught at
        /// compile time.
        /// </summary>
        [DispId(32)]
        short GetDialerSetupRequest(short ResourceID, int DeviceID, int Address, int SetupSize, short RequestID);

        [DispId(33)]
        short PutDialerSetupRequest(short ResourceID, int DeviceID, [MarshalAs(UnmanagedType.Struct)] ref object Setup, int Address, short RequestID);

        [DispId(34)]
        short GetHistoryRequest(short ResourceID, int DeviceID, short RequestID);

        [DispId(35)]
        short GetMagicRequest(short ResourceID, int DeviceID, short RequestID);

        [DispId(36)]
        short GetNewEventRequest(short ResourceID, int DeviceID, short Index, short RequestID);

        [DispId(37)]
        short GetSetupRequest(short ResourceID, int DeviceID, int ReferenceMagic, short RequestID);

        /// <summary>
        /// The reference setup comes before the new setup, and both are VARIANTs by reference.
        /// Swapping them compiles silently.
        /// </summary>
        [DispId(38)]
        short PutSetupRequest(
            short ResourceID,
            int DeviceID,
            [MarshalAs(UnmanagedType.Struct)] ref object ReferenceSetup,
            [MarshalAs(UnmanagedType.Struct)] ref object NewSetup,
            int ReferenceMagic,
            short RequestID);

        [DispId(39)]
        short GetStatusRequest(short ResourceID, int DeviceID, short RequestID);

        [DispId(40)]
        short GetVersionRequest(short ResourceID, int DeviceID, short RequestID);

        [DispId(41)]
        short ReadMemRequest(short ResourceID, int DeviceID, short MemoryType, int Address, int NumBytes, short RequestID);

        [DispId(42)]
        short ReadStringRequest(short ResourceID, int DeviceID, short ElementClass, int ElementNumber, short RequestID);

        [DispId(43)]
        short WriteStringRequest(short ResourceID, int DeviceID, [MarshalAs(UnmanagedType.BStr)] string ElementString, short ElementClass, int ElementNumber, short RequestID);

        [DispId(44)]
        short ResetEventPntRequest(short ResourceID, int DeviceID, short RequestID);

        /// <summary>
        /// All five command slots are ref VARIANTs, so each one needs its own variable even when
        /// the call uses fewer commands.
        /// </summary>
        [DispId(45)]
        short SendCommandRequest(
            short ResourceID,
            int DeviceID,
            [MarshalAs(UnmanagedType.Struct)] ref object Command1,
            [MarshalAs(UnmanagedType.Struct)] ref object Command2,
            [MarshalAs(UnmanagedType.Struct)] ref object Command3,
            [MarshalAs(UnmanagedType.Struct)] ref object Command4,
            [MarshalAs(UnmanagedType.Struct)] ref object Command5,
            short RequestID);

        [DispId(46)]
        short SetModemIdleTimeout(short ResourceID, short IdleTimeout);

        [DispId(47)]
        short GetModemIdleTimeout(short ResourceID, ref short ModemIdleTimeout);

        [DispId(48)]
        short ReadSetupPartRequest(short ResourceID, int DeviceID, int PartOffset, int PartSize, int ReferenceMagic, short RequestID);

        /// <summary>
        /// All four version parts come back through ref shorts. The caller must pass four assigned
        /// variables.
        /// </summary>
        [DispId(49)]
        short GetVersion(ref short Major, ref short Minor, ref short Revision, ref short Build);

        /// <summary>
        /// Parameters is a BSTR passed by reference, so the component can replace the caller's
        /// string along with the two ref shorts.
        /// </summary>
        [DispId(50)]
        short GetResourceInfo(short ResourceID, ref short ConnectionType, ref short Protocol, [MarshalAs(UnmanagedType.BStr)] ref string Parameters);

        [DispId(52)]
        short WriteSetupPartRequest(short ResourceID, int DeviceID, int PartOffset,
            [MarshalAs(UnmanagedType.Struct)] ref object ReferenceSetupPart,
            [MarshalAs(UnmanagedType.Struct)] ref object NewSetupPart,
            int ReferenceMagic,
            short RequestID);

        [DispId(55)]
        short Comm485Request(short ResourceID, int DeviceID, short CommClass, short CommAddress, short CommCommand,
            [MarshalAs(UnmanagedType.Struct)] ref object CommData,
            short RequestID);

        [DispId(56)]
        short SetOptionString(short ResourceID, [MarshalAs(UnmanagedType.BStr)] string OptionString);

        [DispId(57)]
        short GetOptionString(short ResourceID, [MarshalAs(UnmanagedType.BStr)] ref string OptionString);

        /// <summary>
        /// The key goes in as a BSTR, and the four ref shorts are written back by the component.
        /// </summary>
        [DispId(58)]
        short SetAuthorizationKey([MarshalAs(UnmanagedType.BStr)] string Key, ref short AccessLevel, ref short AvailableConnections, ref short AvailableProtocols, ref short Aux);

        /// <summary>
        /// Key is in/out, so the caller receives the string through the ref variable rather than
        /// through the short return value.
        /// </summary>
        [DispId(59)]
        short GetDeregistrationKey([MarshalAs(UnmanagedType.BStr)] ref string Key);

        [DispId(60)]
        short GetControlKey([MarshalAs(UnmanagedType.BStr)] ref string Key);

        /// <summary>
        /// Returns the same four values as SetAuthorizationKey, through ref shorts, without sending
        /// a key.
        /// </summary>
        [DispId(61)]
        short GetAuthorizationLevel(ref short AccessLevel, ref short AvailableConnections, ref short AvailableProtocols, ref short Aux);

        /// <summary>
        /// VarParam is an in/out VARIANT, so whatever the component stores in it replaces the
        /// caller's value.
        /// </summary>
        [DispId(62)]
        short GenericRequest(short ResourceID, int DeviceID, short SrtParam, [MarshalAs(UnmanagedType.Struct)] ref object VarParam, short RequestID);

        [DispId(63)]
        short GetGenericData(short Param, [MarshalAs(UnmanagedType.Struct)] ref object VarData);

        /// <summary>
        /// Both arrays come back through ref VARIANTs, so the caller should check each returned
        /// object's type before using it.
        /// </summary>
        [DispId(64)]
        short GetComPorts([MarshalAs(UnmanagedType.Struct)] ref object IndexArray, [MarshalAs(UnmanagedType.Struct)] ref object DescriptionArray);

        /// <summary>
        /// Info and FwData are separate ref VARIANTs. A byte[] placed in either one marshals as a
        /// SAFEARRAY of unsigned bytes.
        /// </summary>
        [DispId(65)]
        short FirmwareUpdateRequest(short ResourceID, int DeviceID, [MarshalAs(UnmanagedType.Struct)] ref object Info, [MarshalAs(UnmanagedType.Struct)] ref object FwData, short RequestID);

        /// <summary>
        /// User is a 32-bit int here, while the resource and request ids remain shorts.
        /// </summary>
        [DispId(66)]
        short SystemAccessRequest(short ResourceID, int DeviceID, int User, [MarshalAs(UnmanagedType.BStr)] string Password, short RequestID);

        [DispId(67)]
        short PasswordChangeRequest(short ResourceID, int DeviceID, int User, [MarshalAs(UnmanagedType.BStr)] string Password, short RequestID);

        [DispId(68)]
        short GetExtendedMemoryRequest(short ResourceID, int DeviceID, short RequestID);

		/// <summary>
		/// MemType is a short, while Address and Length are 32-bit ints.
		/// </summary>
		[DispId(69)]
		short ReadExtendedMemoryRequest(short ResourceID, int DeviceID, short MemType, int Address, int Length, short RequestID);

        /// <summary>
        /// MemData is a ref VARIANT. A byte[] marshals as a SAFEARRAY of unsigned bytes, and the
        /// variable may be replaced on return.
        /// </summary>
        [DispId(70)]
        short WriteExtendedMemoryRequest(short ResourceID, int DeviceID, short MemType, int Address, [MarshalAs(UnmanagedType.Struct)] ref object MemData, short RequestID);
	}
}
