/*
 * Declares the managed view of a COM dispatch event interface, through which a native component
 * reports finished operations and unsolicited notifications, together with delegate types for
 * several of those notifications. The component calls the interface members through IDispatch,
 * picking each one by its DispId. Each delegate copies the parameter list of the interface method
 * with the matching name, so managed code can hold handlers with exactly that shape. Every
 * callback takes a short ResourceID first, and most also carry an int DeviceID, a short Result and
 * a trailing short RequestID. All arguments are passed by reference, and object-typed arguments
 * travel as VARIANTs.
 */
namespace MultiDRXLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface identifier the COM side expects, so changing it makes this
    /// interface unrecognizable to that component. InterfaceIsIDispatch means calls arrive through
    /// IDispatch::Invoke keyed by DispId rather than by vtable slot. Reordering members therefore
    /// changes nothing, but renumbering a DispId routes that call to the wrong method.
    /// </summary>
    [ComImport, Guid("D118366C-5194-4EA3-9007-1260AF2F35C1"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DMultiDRXEvents
    {
        /// <summary>
        /// DispIds run from 1 to 0x2b without gaps, in mixed hex and decimal notation that still
        /// forms one sequence; for example 0x13 is 19, the next is 20, and 0x15 is 21. This first
        /// callback and the close callback below take no DeviceID, only the resource, a Result and
        /// a RequestID.
        /// </summary>
        [DispId(1)]
        void OpenResourceComplete(ref short ResourceID, ref short Result, ref short RequestID);
        [DispId(2)]
        void CloseResourceComplete(ref short ResourceID, ref short Result, ref short RequestID);
        /// <summary>
        /// ResourceID is a 16-bit short while DeviceID is a 32-bit int. A handler must declare
        /// these exact types, because ref parameters have to match in type.
        /// </summary>
        [DispId(3)]
        void CheckConnectionComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref short RequestID);
        /// <summary>
        /// WaitingCallback, IncomingCall and ModemDisconnected (DispIds 4 to 6) carry only the
        /// ResourceID, with no Result or RequestID, so a handler can tell them apart only by which
        /// member was called.
        /// </summary>
        [DispId(4)]
        void WaitingCallback(ref short ResourceID);
        [DispId(5)]
        void IncomingCall(ref short ResourceID);
        [DispId(6)]
        void ModemDisconnected(ref short ResourceID);
        [DispId(7)]
        void PollerShutdownComplete(ref short ResourceID, ref short Result, ref short RequestID);
        /// <summary>
        /// Unlike most callbacks, this one places OperationID between DeviceID and Result, so
        /// Result is the fourth argument here, not the third.
        /// </summary>
        [DispId(8)]
        void PollerOperationShutdownComplete(ref short ResourceID, ref int DeviceID, ref short OperationID, ref short Result, ref short RequestID);
        /// <summary>
        /// UnmanagedType.Struct marshals the object parameter as a VARIANT. The four bitmap
        /// callbacks (DispIds 9 to 12) share one signature and differ only in DispId and name.
        /// </summary>
        [DispId(9)]
        void GetArmBitmapComplete(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object BitmapArray, ref short RequestID);
        [DispId(10)]
        void GetBypassBitmapComplete(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object BitmapArray, ref short RequestID);
        [DispId(11)]
        void GetInputBitmapComplete(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object BitmapArray, ref short RequestID);
        [DispId(12)]
        void GetStatusBitmapComplete(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object BitmapArray, ref short RequestID);
        /// <summary>
        /// ValidateFlags sits between the VARIANT payload and RequestID. Handlers that read
        /// positional arguments must skip over it.
        /// </summary>
        [DispId(13)]
        void GetDateTimeComplete(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object DateAndTime, ref short ValidateFlags, ref short RequestID);
        /// <summary>
        /// Six short fields, three for the daylight-saving change and three for the standard-time
        /// change, come between Result and RequestID. All are separate by-reference shorts rather
        /// than one VARIANT.
        /// </summary>
        [DispId(14)]
        void GetDaylightSavingTimeComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref short DSTDay, ref short DSTMonth, ref short DSTHour, ref short StandardDay, ref short StandardMonth, ref short StandardHour, ref short RequestID);
        [DispId(15)]
        void PutDateTimeComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref short RequestID);
        /// <summary>
        /// 0x10 is 16, so this follows PutDateTimeComplete at 15 in the sequence.
        /// </summary>
        [DispId(0x10)]
        void PutDaylightSavingTimeComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref short RequestID);
        [DispId(0x11)]
        void GetDialerSetupComplete(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object Setup, ref short RequestID);
        [DispId(0x12)]
        void PutDialerSetupComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref short RequestID);
        [DispId(0x13)]
        void GetHistoryComplete(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object History, ref short RequestID);
        /// <summary>
        /// Magic is an int here, and the setup callbacks below pass a value of the same name and
        /// type next to their setup data.
        /// </summary>
        [DispId(20)]
        void GetMagicComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref int Magic, ref short RequestID);
        /// <summary>
        /// This callback carries the most arguments of any: an event number, an int Parameter, two
        /// VARIANTs and ValidateFlags, then an Index before RequestID.
        /// </summary>
        [DispId(0x15)]
        void GetNewEventComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref short EventNumber, ref int Parameter, [MarshalAs(UnmanagedType.Struct)] ref object DateAndTime, [MarshalAs(UnmanagedType.Struct)] ref object ExtraData, ref short ValidateFlags, ref short Index, ref short RequestID);
        /// <summary>
        /// The setup arrives as a VARIANT together with an int Magic, in the same position that
        /// PutSetupComplete uses for NewSetup and NewMagic.
        /// </summary>
        [DispId(22)]
        void GetSetupComplete(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object Setup, ref int Magic, ref short RequestID);
        [DispId(0x17)]
        void PutSetupComplete(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object NewSetup, ref int NewMagic, ref short RequestID);
        [DispId(0x18)]
        void GetStatusComplete(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object Status, ref short RequestID);
        /// <summary>
        /// UnmanagedType.BStr marshals Description as a COM BSTR, which arrives as a managed
        /// string. Two shorts give the major and minor release.
        /// </summary>
        [DispId(0x19)]
        void GetVersionComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref short DeviceClass, [MarshalAs(UnmanagedType.BStr)] ref string Description, ref short MajorRelease, ref short MinorRelease, ref short RequestID);
        [DispId(0x1a)]
        void ReadMemComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref short MemoryType, ref int Address, [MarshalAs(UnmanagedType.Struct)] ref object MemoryData, ref short RequestID);
        [DispId(0x1b)]
        void ReadStringComplete(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.BStr)] ref string ElementString, ref short ElementClass, ref int ElementNumber, ref short RequestID);
        [DispId(0x1c)]
        void WriteStringComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref short ElementClass, ref int ElementNumber, ref short RequestID);
        [DispId(0x1d)]
        void ResetEventPntComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref short RequestID);
        /// <summary>
        /// Five separate VARIANT arguments, Command1 through Command5, come between Result and
        /// RequestID. Each is marshaled on its own.
        /// </summary>
        [DispId(30)]
        void SendCommandComplete(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object Command1, [MarshalAs(UnmanagedType.Struct)] ref object Command2, [MarshalAs(UnmanagedType.Struct)] ref object Command3, [MarshalAs(UnmanagedType.Struct)] ref object Command4, [MarshalAs(UnmanagedType.Struct)] ref object Command5, ref short RequestID);
        /// <summary>
        /// PartOffset and PartSize are ints that mark the piece of setup data carried in SetupPart.
        /// Magic follows the data, matching the pattern of GetSetupComplete.
        /// </summary>
        [DispId(0x1f)]
        void ReadSetupPartComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref int PartOffset, ref int PartSize, [MarshalAs(UnmanagedType.Struct)] ref object SetupPart, ref int Magic, ref short RequestID);
        /// <summary>
        /// UpdateProgress has no Result argument; its short Progress takes that slot, and RequestID
        /// still comes last.
        /// </summary>
        [DispId(0x20)]
        void UpdateProgress(ref short ResourceID, ref int DeviceID, ref short Progress, ref short RequestID);
        /// <summary>
        /// The write counterpart mirrors ReadSetupPartComplete argument for argument but reports
        /// NewMagic in place of Magic.
        /// </summary>
        [DispId(0x21)]
        void WriteSetupPartComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref int PartOffset, ref int PartSize, [MarshalAs(UnmanagedType.Struct)] ref object SetupPart, ref int NewMagic, ref short RequestID);
        /// <summary>
        /// The three shorts CommClass, CommAddress and CommCommand come before the CommAnswer
        /// VARIANT.
        /// </summary>
        [DispId(0x22)]
        void Comm485Complete(ref short ResourceID, ref int DeviceID, ref short Result, ref short CommClass, ref short CommAddress, ref short CommCommand, [MarshalAs(UnmanagedType.Struct)] ref object CommAnswer, ref short RequestID);
        /// <summary>
        /// SrtParam is a short that comes before the VarResult VARIANT. Its name reappears in
        /// AsyncInfo with the same type.
        /// </summary>
        [DispId(0x23)]
        void GenericComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref short SrtParam, [MarshalAs(UnmanagedType.Struct)] ref object VarResult, ref short RequestID);
        /// <summary>
        /// Like the other ResourceID-only notifications, this callback carries no DeviceID, Result
        /// or RequestID.
        /// </summary>
        [DispId(0x24)]
        void SendingIdentification(ref short ResourceID);
        /// <summary>
        /// AsyncInfo has no Result or RequestID. It delivers a short SrtParam, an int LngParam and
        /// an InfoData VARIANT for a device.
        /// </summary>
        [DispId(0x25)]
        void AsyncInfo(ref short ResourceID, ref int DeviceID, ref short SrtParam, ref int LngParam, [MarshalAs(UnmanagedType.Struct)] ref object InfoData);
        [DispId(0x26)]
        void FirmwareUpdateComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref short RequestID);
        [DispId(0x27)]
        void SystemAccessComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref int User, ref short RequestID);
        [DispId(40)]
        void PasswordChangeComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref int User, ref short RequestID);
        [DispId(0x29)]
        void GetExtendedMemoryComplete(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object ExtdMemInfo, ref short RequestID);
        /// <summary>
        /// The extended-memory read returns MemData as a VARIANT. The write callback below reports
        /// an int Length instead and carries no data VARIANT.
        /// </summary>
        [DispId(0x2a)]
        void ReadExtendedMemoryComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref short MemType, ref int Address, [MarshalAs(UnmanagedType.Struct)] ref object MemData, ref short RequestID);
        [DispId(0x2b)]
        void WriteExtendedMemoryComplete(ref short ResourceID, ref int DeviceID, ref short Result, ref short MemType, ref int Address, ref int Length, ref short RequestID);
    }

    /// <summary>
    /// ComVisible(false) keeps each delegate type out of COM type information; these types serve
    /// only managed code. Each one repeats the by-reference parameters and MarshalAs attributes of
    /// the interface method with the same name.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_AsyncInfoEventHandler(ref short ResourceID, ref int DeviceID, ref short SrtParam, ref int LngParam, [MarshalAs(UnmanagedType.Struct)] ref object InfoData);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_CheckConnectionCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_CloseResourceCompleteEventHandler(ref short ResourceID, ref short Result, ref short RequestID);

    /// <summary>
    /// Matches Comm485Complete, eight arguments in total with one VARIANT payload.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_Comm485CompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short CommClass, ref short CommAddress, ref short CommCommand, [MarshalAs(UnmanagedType.Struct)] ref object CommAnswer, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_FirmwareUpdateCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GenericCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short SrtParam, [MarshalAs(UnmanagedType.Struct)] ref object VarResult, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GetArmBitmapCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object BitmapArray, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GetBypassBitmapCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object BitmapArray, ref short RequestID);

    /// <summary>
    /// ValidateFlags stays in the same position as in the interface member, just before RequestID.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GetDateTimeCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object DateAndTime, ref short ValidateFlags, ref short RequestID);

    /// <summary>
    /// The six daylight-saving shorts appear in the same order as in GetDaylightSavingTimeComplete.
    /// A handler that swaps them compiles without error but reads the wrong fields.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GetDaylightSavingTimeCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short DSTDay, ref short DSTMonth, ref short DSTHour, ref short StandardDay, ref short StandardMonth, ref short StandardHour, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GetDialerSetupCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object Setup, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GetExtendedMemoryCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object ExtdMemInfo, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GetHistoryCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object History, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GetInputBitmapCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object BitmapArray, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GetMagicCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref int Magic, ref short RequestID);

    /// <summary>
    /// The argument order matches GetNewEventComplete, including Index just before RequestID.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GetNewEventCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short EventNumber, ref int Parameter, [MarshalAs(UnmanagedType.Struct)] ref object DateAndTime, [MarshalAs(UnmanagedType.Struct)] ref object ExtraData, ref short ValidateFlags, ref short Index, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GetSetupCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object Setup, ref int Magic, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GetStatusBitmapCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object BitmapArray, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GetStatusCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object Status, ref short RequestID);

    /// <summary>
    /// Keeps the BStr marshaling on Description so the delegate matches the interface member
    /// exactly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_GetVersionCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short DeviceClass, [MarshalAs(UnmanagedType.BStr)] ref string Description, ref short MajorRelease, ref short MinorRelease, ref short RequestID);

    /// <summary>
    /// IncomingCall and ModemDisconnected handlers receive only the ResourceID.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_IncomingCallEventHandler(ref short ResourceID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_ModemDisconnectedEventHandler(ref short ResourceID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_OpenResourceCompleteEventHandler(ref short ResourceID, ref short Result, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_PasswordChangeCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref int User, ref short RequestID);

    /// <summary>
    /// Keeps OperationID before Result, as in the interface member, rather than the usual
    /// Result-third order.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_PollerOperationShutdownCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short OperationID, ref short Result, ref short RequestID);

    /// <summary>
    /// Like the open and close handlers, this takes no DeviceID.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_PollerShutdownCompleteEventHandler(ref short ResourceID, ref short Result, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_PutDateTimeCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_PutDaylightSavingTimeCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_PutDialerSetupCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short RequestID);

    /// <summary>
    /// NewSetup is a VARIANT and NewMagic an int, in the same order as PutSetupComplete.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_PutSetupCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.Struct)] ref object NewSetup, ref int NewMagic, ref short RequestID);

    /// <summary>
    /// The extended-memory read handler shares its shape with ReadMemCompleteEventHandler below: a
    /// memory-type short, an int Address and one VARIANT of data.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_ReadExtendedMemoryCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short MemType, ref int Address, [MarshalAs(UnmanagedType.Struct)] ref object MemData, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_ReadMemCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short MemoryType, ref int Address, [MarshalAs(UnmanagedType.Struct)] ref object MemoryData, ref short RequestID);

    /// <summary>
    /// PartOffset, PartSize and Magic keep their int types so that a handler matches
    /// ReadSetupPartComplete exactly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_ReadSetupPartCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref int PartOffset, ref int PartSize, [MarshalAs(UnmanagedType.Struct)] ref object SetupPart, ref int Magic, ref short RequestID);

    /// <summary>
    /// ElementString is marshaled as a BSTR, followed by a short ElementClass and an int
    /// ElementNumber.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_ReadStringCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, [MarshalAs(UnmanagedType.BStr)] ref string ElementString, ref short ElementClass, ref int ElementNumber, ref short RequestID);

    [ComVisible(false)]
    public delegate void _DMultiDRXEvents_ResetEventPntCompleteEventHandler(ref short ResourceID, ref int DeviceID, ref short Result, ref short RequestID);
}
