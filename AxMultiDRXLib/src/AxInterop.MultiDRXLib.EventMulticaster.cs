/*
 * Relays each callback from the COM device control's event interface to the AxMultiDRX wrapper,
 * and lets values on the event object flow back to the COM caller. Every interface method does
 * three things in order. It packs its ref arguments into a matching event-argument object. It
 * hands that object to the wrapper's RaiseOn method of the same name, with the wrapper as sender.
 * It then writes every field of the object back into the ref arguments. The only shared state is
 * the parent reference fixed at construction, and the delegates after the class give each
 * event-argument type an (object sender, e) handler signature. Warning 1591, about missing XML
 * documentation on public members, is turned off for the file and restored after the namespace.
 */
#pragma warning disable 1591

namespace AxMultiDRXLib {
    /// <summary>
    /// Implements _DMultiDRXEvents so a COM event source can call into managed code.
    /// ClassInterfaceType.None stops COM from building a class interface for this type, so COM
    /// reaches it only through the interfaces it implements. Every event method is virtual, so a
    /// subclass can override how a single event is relayed.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxMultiDRXEventMulticaster : MultiDRXLib._DMultiDRXEvents {
        
        /// <summary>
        /// The wrapper that every event is raised on and reported as sender. It is assigned only in
        /// the constructor, so all callbacks on one instance go to the same wrapper.
        /// </summary>
        private AxMultiDRX parent;
        /// <summary>
        /// Stores the wrapper without checking it. A non-null parent is a precondition of every
        /// event method below, since each one calls parent.RaiseOn... with no null test.
        /// </summary>
        public AxMultiDRXEventMulticaster(AxMultiDRX parent) {
            this.parent = parent;
        }

        /// <summary>
        /// The LinkDemand for UnmanagedCode, repeated on each event method, requires the immediate
        /// caller to hold unmanaged-code permission when it links to the method; it does not walk
        /// the whole call stack. This method relays the write-setup-part result, and all eight
        /// values make the round trip.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void WriteSetupPartComplete(ref short resourceID, ref int deviceID, ref short result, ref int partOffset, ref int partSize, ref object setupPart, ref int newMagic, ref short requestID) {
            // The event object is built from the inbound values before the raise, so handlers see
            // exactly what the COM caller passed. For example, partOffset 128 and partSize 64
            // arrive as e.partOffset 128 and e.partSize 64.
            _DMultiDRXEvents_WriteSetupPartCompleteEvent e = new _DMultiDRXEvents_WriteSetupPartCompleteEvent(resourceID, deviceID, result, partOffset, partSize, setupPart, newMagic, requestID);
            // Passing parent twice makes the wrapper both the object that raises the event and the
            // sender that handlers receive, so handlers are handed the wrapper rather than this
            // multicaster.
            parent.RaiseOnWriteSetupPartComplete(parent, e);
            // The read-back runs only after the raise returns; if the raise throws, none of these
            // assignments run and the caller keeps its inbound values. Whatever e.resourceID holds
            // afterward becomes the caller's resourceID: 3 in and 3 left on e gives 3 back.
            resourceID = e.resourceID;
            // These assignments compile only while each field of e converts implicitly to the
            // parameter's type. deviceID is an int while resourceID, result and requestID are
            // shorts (-32768 to 32767), so widening e.resourceID to int would need a cast here.
            deviceID = e.deviceID;
            result = e.result;
            partOffset = e.partOffset;
            partSize = e.partSize;
            // setupPart is a ref object, so the caller receives the reference e.setupPart holds
            // after the raise, which may be a different object from the one passed in.
            setupPart = e.setupPart;
            newMagic = e.newMagic;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays Comm485Complete. Three short command fields sit between result and the commAnswer
        /// object, and all eight values are read back in the order they were packed.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void Comm485Complete(ref short resourceID, ref int deviceID, ref short result, ref short commClass, ref short commAddress, ref short commCommand, ref object commAnswer, ref short requestID) {
            // commClass, commAddress and commCommand are all shorts, so this call depends only on
            // argument position. A reordered constructor on the event type would still compile and
            // would move one value into another's field.
            _DMultiDRXEvents_Comm485CompleteEvent e = new _DMultiDRXEvents_Comm485CompleteEvent(resourceID, deviceID, result, commClass, commAddress, commCommand, commAnswer, requestID);
            parent.RaiseOnComm485Complete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            commClass = e.commClass;
            commAddress = e.commAddress;
            commCommand = e.commCommand;
            // commAnswer is the only object-typed value here, so it is the only one whose
            // read-back can hand the caller a different object rather than a different number.
            commAnswer = e.commAnswer;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays GenericComplete. Six values make the round trip: the short srtParam and the
        /// object varResult sit between result and requestID.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GenericComplete(ref short resourceID, ref int deviceID, ref short result, ref short srtParam, ref object varResult, ref short requestID) {
            _DMultiDRXEvents_GenericCompleteEvent e = new _DMultiDRXEvents_GenericCompleteEvent(resourceID, deviceID, result, srtParam, varResult, requestID);
            // Handlers get the wrapper as sender and this event object as e; the read-back that
            // follows takes srtParam and varResult from e as they stand after every part of the
            // raise has run.
            parent.RaiseOnGenericComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            srtParam = e.srtParam;
            varResult = e.varResult;
            requestID = e.requestID;
        }

        /// <summary>
        /// Carries only resourceID, so the event object has one field and the round trip is a
        /// single read-back. For example, 2 goes in and whatever e.resourceID holds afterward comes
        /// back.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void SendingIdentification(ref short resourceID) {
            _DMultiDRXEvents_SendingIdentificationEvent e = new _DMultiDRXEvents_SendingIdentificationEvent(resourceID);
            parent.RaiseOnSendingIdentification(parent, e);
            resourceID = e.resourceID;
        }

        /// <summary>
        /// Unlike the completion callbacks, AsyncInfo carries no result and no requestID. Its five
        /// values are resource, device, the short srtParam, the int lngParam and the infoData
        /// object.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void AsyncInfo(ref short resourceID, ref int deviceID, ref short srtParam, ref int lngParam, ref object infoData) {
            // srtParam is a short and lngParam an int, so the compiler rejects swapping them here.
            // It would not reject swapping two same-typed values elsewhere in this class.
            _DMultiDRXEvents_AsyncInfoEvent e = new _DMultiDRXEvents_AsyncInfoEvent(resourceID, deviceID, srtParam, lngParam, infoData);
            parent.RaiseOnAsyncInfo(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            srtParam = e.srtParam;
            lngParam = e.lngParam;
            infoData = e.infoData;
        }

        /// <summary>
        /// Uses the four-value completion shape (resource, device, result, request id).
        /// CheckConnectionComplete, PutDateTimeComplete, PutDaylightSavingTimeComplete,
        /// PutDialerSetupComplete and ResetEventPntComplete share it.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void FirmwareUpdateComplete(ref short resourceID, ref int deviceID, ref short result, ref short requestID) {
            _DMultiDRXEvents_FirmwareUpdateCompleteEvent e = new _DMultiDRXEvents_FirmwareUpdateCompleteEvent(resourceID, deviceID, result, requestID);
            // The raise happens between packing and read-back, so any value left on e by then,
            // such as result changed from 0 to 1, is what the COM caller sees in result.
            parent.RaiseOnFirmwareUpdateComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays SystemAccessComplete with an int user between result and requestID. All five
        /// values are read back after the raise.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void SystemAccessComplete(ref short resourceID, ref int deviceID, ref short result, ref int user, ref short requestID) {
            _DMultiDRXEvents_SystemAccessCompleteEvent e = new _DMultiDRXEvents_SystemAccessCompleteEvent(resourceID, deviceID, result, user, requestID);
            parent.RaiseOnSystemAccessComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            // user is an int, so it holds values past 32767 that the short fields around it could
            // not.
            user = e.user;
            requestID = e.requestID;
        }

        /// <summary>
        /// Matches SystemAccessComplete field for field. The two differ only in the event-object
        /// type they build and the RaiseOn method they call.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void PasswordChangeComplete(ref short resourceID, ref int deviceID, ref short result, ref int user, ref short requestID) {
            _DMultiDRXEvents_PasswordChangeCompleteEvent e = new _DMultiDRXEvents_PasswordChangeCompleteEvent(resourceID, deviceID, result, user, requestID);
            // Raising through RaiseOnPasswordChangeComplete rather than the system-access method
            // keeps the two events apart on the wrapper even though their arguments look the same.
            parent.RaiseOnPasswordChangeComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            user = e.user;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays GetExtendedMemoryComplete. Five values make the round trip, and extdMemInfo is
        /// the only object among them.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GetExtendedMemoryComplete(ref short resourceID, ref int deviceID, ref short result, ref object extdMemInfo, ref short requestID) {
            _DMultiDRXEvents_GetExtendedMemoryCompleteEvent e = new _DMultiDRXEvents_GetExtendedMemoryCompleteEvent(resourceID, deviceID, result, extdMemInfo, requestID);
            parent.RaiseOnGetExtendedMemoryComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            // The caller's extdMemInfo is replaced by the reference on e after the raise; when e
            // still holds the inbound reference, the caller gets that same reference back.
            extdMemInfo = e.extdMemInfo;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays ReadExtendedMemoryComplete with seven values. The short memType, the int address
        /// and the memData object follow result.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void ReadExtendedMemoryComplete(ref short resourceID, ref int deviceID, ref short result, ref short memType, ref int address, ref object memData, ref short requestID) {
            _DMultiDRXEvents_ReadExtendedMemoryCompleteEvent e = new _DMultiDRXEvents_ReadExtendedMemoryCompleteEvent(resourceID, deviceID, result, memType, address, memData, requestID);
            parent.RaiseOnReadExtendedMemoryComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            memType = e.memType;
            // address is an int, so e.address must stay convertible to int without a cast for this
            // read-back to compile.
            address = e.address;
            memData = e.memData;
            requestID = e.requestID;
        }

        /// <summary>
        /// Same shape as ReadExtendedMemoryComplete, except that an int length takes the place of
        /// the memory data object. As a result, this callback carries no object-typed value at all.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void WriteExtendedMemoryComplete(ref short resourceID, ref int deviceID, ref short result, ref short memType, ref int address, ref int length, ref short requestID) {
            _DMultiDRXEvents_WriteExtendedMemoryCompleteEvent e = new _DMultiDRXEvents_WriteExtendedMemoryCompleteEvent(resourceID, deviceID, result, memType, address, length, requestID);
            parent.RaiseOnWriteExtendedMemoryComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            memType = e.memType;
            address = e.address;
            // length is read back like every other field, so a value left on e.length after the
            // raise, e.g. 256, replaces the caller's length.
            length = e.length;
            requestID = e.requestID;
        }

        /// <summary>
        /// A three-value completion without deviceID, shared with CloseResourceComplete and
        /// PollerShutdownComplete. Resource, result and request id are packed, raised and read
        /// back.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void OpenResourceComplete(ref short resourceID, ref short result, ref short requestID) {
            _DMultiDRXEvents_OpenResourceCompleteEvent e = new _DMultiDRXEvents_OpenResourceCompleteEvent(resourceID, result, requestID);
            // With no deviceID in the arguments, the event object only tells handlers which
            // resource and request the result belongs to.
            parent.RaiseOnOpenResourceComplete(parent, e);
            resourceID = e.resourceID;
            result = e.result;
            requestID = e.requestID;
        }

        /// <summary>
        /// Mirrors OpenResourceComplete. Only the event-object type and the RaiseOn method called
        /// differ.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void CloseResourceComplete(ref short resourceID, ref short result, ref short requestID) {
            _DMultiDRXEvents_CloseResourceCompleteEvent e = new _DMultiDRXEvents_CloseResourceCompleteEvent(resourceID, result, requestID);
            parent.RaiseOnCloseResourceComplete(parent, e);
            resourceID = e.resourceID;
            result = e.result;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays CheckConnectionComplete using the four-value completion shape.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void CheckConnectionComplete(ref short resourceID, ref int deviceID, ref short result, ref short requestID) {
            _DMultiDRXEvents_CheckConnectionCompleteEvent e = new _DMultiDRXEvents_CheckConnectionCompleteEvent(resourceID, deviceID, result, requestID);
            // The wrapper is sender again, so a handler for this event cannot tell it arrived
            // through the multicaster.
            parent.RaiseOnCheckConnectionComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            requestID = e.requestID;
        }

        /// <summary>
        /// Like SendingIdentification, carries only resourceID. The one field is packed, raised and
        /// read back.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void WaitingCallback(ref short resourceID) {
            _DMultiDRXEvents_WaitingCallbackEvent e = new _DMultiDRXEvents_WaitingCallbackEvent(resourceID);
            parent.RaiseOnWaitingCallback(parent, e);
            resourceID = e.resourceID;
        }

        /// <summary>
        /// Another resource-only callback. The read-back writes e.resourceID into the caller's
        /// resourceID even if it is unchanged.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void IncomingCall(ref short resourceID) {
            _DMultiDRXEvents_IncomingCallEvent e = new _DMultiDRXEvents_IncomingCallEvent(resourceID);
            parent.RaiseOnIncomingCall(parent, e);
            resourceID = e.resourceID;
        }

        /// <summary>
        /// The third resource-only callback in a row, relayed through RaiseOnModemDisconnected.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void ModemDisconnected(ref short resourceID) {
            _DMultiDRXEvents_ModemDisconnectedEvent e = new _DMultiDRXEvents_ModemDisconnectedEvent(resourceID);
            parent.RaiseOnModemDisconnected(parent, e);
            resourceID = e.resourceID;
        }

        /// <summary>
        /// Uses the three-value shape without deviceID, relayed through
        /// RaiseOnPollerShutdownComplete.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void PollerShutdownComplete(ref short resourceID, ref short result, ref short requestID) {
            _DMultiDRXEvents_PollerShutdownCompleteEvent e = new _DMultiDRXEvents_PollerShutdownCompleteEvent(resourceID, result, requestID);
            parent.RaiseOnPollerShutdownComplete(parent, e);
            resourceID = e.resourceID;
            result = e.result;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays PollerOperationShutdownComplete. Here operationID sits between deviceID and
        /// result, unlike the other completions, which put result right after deviceID.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void PollerOperationShutdownComplete(ref short resourceID, ref int deviceID, ref short operationID, ref short result, ref short requestID) {
            // operationID and result are both shorts, so this call relies on position alone. Were
            // the event type's constructor to take them in the other order, the code would still
            // compile, and an operationID of 7 with result 0 would arrive as operationID 0 and
            // result 7.
            _DMultiDRXEvents_PollerOperationShutdownCompleteEvent e = new _DMultiDRXEvents_PollerOperationShutdownCompleteEvent(resourceID, deviceID, operationID, result, requestID);
            parent.RaiseOnPollerOperationShutdownComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            operationID = e.operationID;
            result = e.result;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays GetArmBitmapComplete. It shares its five-value shape with the bypass, input and
        /// status bitmap callbacks below: resource, device, result, the bitmapArray object and
        /// request id.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GetArmBitmapComplete(ref short resourceID, ref int deviceID, ref short result, ref object bitmapArray, ref short requestID) {
            _DMultiDRXEvents_GetArmBitmapCompleteEvent e = new _DMultiDRXEvents_GetArmBitmapCompleteEvent(resourceID, deviceID, result, bitmapArray, requestID);
            parent.RaiseOnGetArmBitmapComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            // bitmapArray is passed as object, so this method neither checks nor converts what it
            // holds. The reference on e after the raise goes straight back to the caller.
            bitmapArray = e.bitmapArray;
            requestID = e.requestID;
        }

        /// <summary>
        /// Same shape as GetArmBitmapComplete, relayed through RaiseOnGetBypassBitmapComplete.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GetBypassBitmapComplete(ref short resourceID, ref int deviceID, ref short result, ref object bitmapArray, ref short requestID) {
            _DMultiDRXEvents_GetBypassBitmapCompleteEvent e = new _DMultiDRXEvents_GetBypassBitmapCompleteEvent(resourceID, deviceID, result, bitmapArray, requestID);
            parent.RaiseOnGetBypassBitmapComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            bitmapArray = e.bitmapArray;
            requestID = e.requestID;
        }

        /// <summary>
        /// Same shape as the other bitmap callbacks, relayed through RaiseOnGetInputBitmapComplete.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GetInputBitmapComplete(ref short resourceID, ref int deviceID, ref short result, ref object bitmapArray, ref short requestID) {
            _DMultiDRXEvents_GetInputBitmapCompleteEvent e = new _DMultiDRXEvents_GetInputBitmapCompleteEvent(resourceID, deviceID, result, bitmapArray, requestID);
            parent.RaiseOnGetInputBitmapComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            bitmapArray = e.bitmapArray;
            requestID = e.requestID;
        }

        /// <summary>
        /// The last of the bitmap callbacks, relayed through RaiseOnGetStatusBitmapComplete.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GetStatusBitmapComplete(ref short resourceID, ref int deviceID, ref short result, ref object bitmapArray, ref short requestID) {
            _DMultiDRXEvents_GetStatusBitmapCompleteEvent e = new _DMultiDRXEvents_GetStatusBitmapCompleteEvent(resourceID, deviceID, result, bitmapArray, requestID);
            parent.RaiseOnGetStatusBitmapComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            bitmapArray = e.bitmapArray;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays GetDateTimeComplete. The dateAndTime value travels as an object, followed by the
        /// short validateFlags; six values are read back in all.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GetDateTimeComplete(ref short resourceID, ref int deviceID, ref short result, ref object dateAndTime, ref short validateFlags, ref short requestID) {
            _DMultiDRXEvents_GetDateTimeCompleteEvent e = new _DMultiDRXEvents_GetDateTimeCompleteEvent(resourceID, deviceID, result, dateAndTime, validateFlags, requestID);
            parent.RaiseOnGetDateTimeComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            dateAndTime = e.dateAndTime;
            // validateFlags is read back as a short after dateAndTime, so both reach the caller as
            // they stood on e when the raise returned.
            validateFlags = e.validateFlags;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays GetDaylightSavingTimeComplete, the widest shape here at ten values. Six shorts
        /// for the dST and standard day, month and hour sit between result and requestID.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GetDaylightSavingTimeComplete(ref short resourceID, ref int deviceID, ref short result, ref short dSTDay, ref short dSTMonth, ref short dSTHour, ref short standardDay, ref short standardMonth, ref short standardHour, ref short requestID) {
            // The six day, month and hour shorts are matched by position only. Inbound values 3,
            // 10 and 2 for dSTDay, dSTMonth and dSTHour land in e.dSTDay, e.dSTMonth and e.dSTHour
            // only while the event constructor keeps that same order.
            _DMultiDRXEvents_GetDaylightSavingTimeCompleteEvent e = new _DMultiDRXEvents_GetDaylightSavingTimeCompleteEvent(resourceID, deviceID, result, dSTDay, dSTMonth, dSTHour, standardDay, standardMonth, standardHour, requestID);
            parent.RaiseOnGetDaylightSavingTimeComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            // The read-back goes by field name, not position, so each value returns to the
            // parameter of the same name even if the constructor order were ever different.
            dSTDay = e.dSTDay;
            dSTMonth = e.dSTMonth;
            dSTHour = e.dSTHour;
            standardDay = e.standardDay;
            standardMonth = e.standardMonth;
            standardHour = e.standardHour;
            requestID = e.requestID;
        }

        /// <summary>
        /// Uses the four-value completion shape, relayed through RaiseOnPutDateTimeComplete.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void PutDateTimeComplete(ref short resourceID, ref int deviceID, ref short result, ref short requestID) {
            _DMultiDRXEvents_PutDateTimeCompleteEvent e = new _DMultiDRXEvents_PutDateTimeCompleteEvent(resourceID, deviceID, result, requestID);
            parent.RaiseOnPutDateTimeComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            requestID = e.requestID;
        }

        /// <summary>
        /// Uses the four-value completion shape, relayed through
        /// RaiseOnPutDaylightSavingTimeComplete.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void PutDaylightSavingTimeComplete(ref short resourceID, ref int deviceID, ref short result, ref short requestID) {
            _DMultiDRXEvents_PutDaylightSavingTimeCompleteEvent e = new _DMultiDRXEvents_PutDaylightSavingTimeCompleteEvent(resourceID, deviceID, result, requestID);
            parent.RaiseOnPutDaylightSavingTimeComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays GetDialerSetupComplete. The setup object sits between result and requestID, and
        /// five values are read back.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GetDialerSetupComplete(ref short resourceID, ref int deviceID, ref short result, ref object setup, ref short requestID) {
            _DMultiDRXEvents_GetDialerSetupCompleteEvent e = new _DMultiDRXEvents_GetDialerSetupCompleteEvent(resourceID, deviceID, result, setup, requestID);
            parent.RaiseOnGetDialerSetupComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            setup = e.setup;
            requestID = e.requestID;
        }

        /// <summary>
        /// Uses the four-value completion shape, relayed through RaiseOnPutDialerSetupComplete.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void PutDialerSetupComplete(ref short resourceID, ref int deviceID, ref short result, ref short requestID) {
            _DMultiDRXEvents_PutDialerSetupCompleteEvent e = new _DMultiDRXEvents_PutDialerSetupCompleteEvent(resourceID, deviceID, result, requestID);
            parent.RaiseOnPutDialerSetupComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays GetHistoryComplete. The history object makes the round trip like the other
        /// object-typed results.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GetHistoryComplete(ref short resourceID, ref int deviceID, ref short result, ref object history, ref short requestID) {
            _DMultiDRXEvents_GetHistoryCompleteEvent e = new _DMultiDRXEvents_GetHistoryCompleteEvent(resourceID, deviceID, result, history, requestID);
            parent.RaiseOnGetHistoryComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            history = e.history;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays GetMagicComplete with an int magic. It has no object-typed value, so all five
        /// read-backs are plain number assignments.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GetMagicComplete(ref short resourceID, ref int deviceID, ref short result, ref int magic, ref short requestID) {
            _DMultiDRXEvents_GetMagicCompleteEvent e = new _DMultiDRXEvents_GetMagicCompleteEvent(resourceID, deviceID, result, magic, requestID);
            parent.RaiseOnGetMagicComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            magic = e.magic;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays GetNewEventComplete with ten values. They include two objects, dateAndTime and
        /// extraData, and three shorts after them: validateFlags, index and requestID.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GetNewEventComplete(ref short resourceID, ref int deviceID, ref short result, ref short eventNumber, ref int parameter, ref object dateAndTime, ref object extraData, ref short validateFlags, ref short index, ref short requestID) {
            // dateAndTime and extraData are both objects, and validateFlags and index are both
            // shorts. Each pair is therefore told apart only by its position in this call.
            _DMultiDRXEvents_GetNewEventCompleteEvent e = new _DMultiDRXEvents_GetNewEventCompleteEvent(resourceID, deviceID, result, eventNumber, parameter, dateAndTime, extraData, validateFlags, index, requestID);
            parent.RaiseOnGetNewEventComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            eventNumber = e.eventNumber;
            parameter = e.parameter;
            dateAndTime = e.dateAndTime;
            extraData = e.extraData;
            validateFlags = e.validateFlags;
            // index is read back like the rest, so the caller's index ends up with e.index as it
            // stood after the raise.
            index = e.index;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays GetSetupComplete. The setup object is followed by an int magic, the same pair
        /// that GetMagicComplete and the setup-part callbacks carry in part.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GetSetupComplete(ref short resourceID, ref int deviceID, ref short result, ref object setup, ref int magic, ref short requestID) {
            _DMultiDRXEvents_GetSetupCompleteEvent e = new _DMultiDRXEvents_GetSetupCompleteEvent(resourceID, deviceID, result, setup, magic, requestID);
            parent.RaiseOnGetSetupComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            setup = e.setup;
            magic = e.magic;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays PutSetupComplete with the newSetup object and the int newMagic.
        /// WriteSetupPartComplete also carries a newMagic, while GetSetupComplete and
        /// ReadSetupPartComplete carry magic.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void PutSetupComplete(ref short resourceID, ref int deviceID, ref short result, ref object newSetup, ref int newMagic, ref short requestID) {
            _DMultiDRXEvents_PutSetupCompleteEvent e = new _DMultiDRXEvents_PutSetupCompleteEvent(resourceID, deviceID, result, newSetup, newMagic, requestID);
            parent.RaiseOnPutSetupComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            // newSetup is read back by reference, so the caller may receive a different object
            // from the one it passed.
            newSetup = e.newSetup;
            newMagic = e.newMagic;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays GetStatusComplete. The status object is the only non-numeric value among its
        /// five.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GetStatusComplete(ref short resourceID, ref int deviceID, ref short result, ref object status, ref short requestID) {
            _DMultiDRXEvents_GetStatusCompleteEvent e = new _DMultiDRXEvents_GetStatusCompleteEvent(resourceID, deviceID, result, status, requestID);
            parent.RaiseOnGetStatusComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            status = e.status;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays GetVersionComplete. A short deviceClass, a string description and two short
        /// release numbers sit between result and requestID.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void GetVersionComplete(ref short resourceID, ref int deviceID, ref short result, ref short deviceClass, ref string description, ref short majorRelease, ref short minorRelease, ref short requestID) {
            _DMultiDRXEvents_GetVersionCompleteEvent e = new _DMultiDRXEvents_GetVersionCompleteEvent(resourceID, deviceID, result, deviceClass, description, majorRelease, minorRelease, requestID);
            parent.RaiseOnGetVersionComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            deviceClass = e.deviceClass;
            // description is a string, so the caller's text changes only if e.description refers
            // to a different string after the raise; strings cannot be edited in place.
            description = e.description;
            // majorRelease and minorRelease are both shorts matched by position in the constructor
            // call. Values 2 and 5 arrive as e.majorRelease 2 and e.minorRelease 5 only while that
            // order holds.
            majorRelease = e.majorRelease;
            minorRelease = e.minorRelease;
            requestID = e.requestID;
        }

        /// <summary>
        /// Same shape as ReadExtendedMemoryComplete but with the names memoryType and memoryData,
        /// relayed through RaiseOnReadMemComplete.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void ReadMemComplete(ref short resourceID, ref int deviceID, ref short result, ref short memoryType, ref int address, ref object memoryData, ref short requestID) {
            _DMultiDRXEvents_ReadMemCompleteEvent e = new _DMultiDRXEvents_ReadMemCompleteEvent(resourceID, deviceID, result, memoryType, address, memoryData, requestID);
            parent.RaiseOnReadMemComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            memoryType = e.memoryType;
            address = e.address;
            // memoryData is read back by reference like the other object-typed results.
            memoryData = e.memoryData;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays ReadStringComplete. The string elementString comes before the short elementClass
        /// and the int elementNumber.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void ReadStringComplete(ref short resourceID, ref int deviceID, ref short result, ref string elementString, ref short elementClass, ref int elementNumber, ref short requestID) {
            _DMultiDRXEvents_ReadStringCompleteEvent e = new _DMultiDRXEvents_ReadStringCompleteEvent(resourceID, deviceID, result, elementString, elementClass, elementNumber, requestID);
            parent.RaiseOnReadStringComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            // As with description in GetVersionComplete, the caller's elementString changes only
            // if e.elementString holds a different string after the raise.
            elementString = e.elementString;
            elementClass = e.elementClass;
            elementNumber = e.elementNumber;
            requestID = e.requestID;
        }

        /// <summary>
        /// Same as ReadStringComplete without the string: six values, with elementClass and
        /// elementNumber between result and requestID.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void WriteStringComplete(ref short resourceID, ref int deviceID, ref short result, ref short elementClass, ref int elementNumber, ref short requestID) {
            _DMultiDRXEvents_WriteStringCompleteEvent e = new _DMultiDRXEvents_WriteStringCompleteEvent(resourceID, deviceID, result, elementClass, elementNumber, requestID);
            parent.RaiseOnWriteStringComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            elementClass = e.elementClass;
            elementNumber = e.elementNumber;
            requestID = e.requestID;
        }

        /// <summary>
        /// Uses the four-value completion shape, relayed through RaiseOnResetEventPntComplete.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void ResetEventPntComplete(ref short resourceID, ref int deviceID, ref short result, ref short requestID) {
            _DMultiDRXEvents_ResetEventPntCompleteEvent e = new _DMultiDRXEvents_ResetEventPntCompleteEvent(resourceID, deviceID, result, requestID);
            parent.RaiseOnResetEventPntComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays SendCommandComplete with five object values, command1 to command5, between result
        /// and requestID; nine values make the round trip.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void SendCommandComplete(ref short resourceID, ref int deviceID, ref short result, ref object command1, ref object command2, ref object command3, ref object command4, ref object command5, ref short requestID) {
            // The five command objects share a type, so only their position in this call keeps
            // command1 from landing in another command field.
            _DMultiDRXEvents_SendCommandCompleteEvent e = new _DMultiDRXEvents_SendCommandCompleteEvent(resourceID, deviceID, result, command1, command2, command3, command4, command5, requestID);
            parent.RaiseOnSendCommandComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            // Each command object is read back by name, so command1 through command5 each receive
            // the reference held by the field of the same number on e.
            command1 = e.command1;
            command2 = e.command2;
            command3 = e.command3;
            command4 = e.command4;
            command5 = e.command5;
            requestID = e.requestID;
        }

        /// <summary>
        /// Mirrors WriteSetupPartComplete, with an int magic where that method has newMagic.
        /// Offset, size, the setupPart object and magic all make the round trip.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void ReadSetupPartComplete(ref short resourceID, ref int deviceID, ref short result, ref int partOffset, ref int partSize, ref object setupPart, ref int magic, ref short requestID) {
            _DMultiDRXEvents_ReadSetupPartCompleteEvent e = new _DMultiDRXEvents_ReadSetupPartCompleteEvent(resourceID, deviceID, result, partOffset, partSize, setupPart, magic, requestID);
            parent.RaiseOnReadSetupPartComplete(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            result = e.result;
            // partOffset and partSize are both ints placed side by side. Like the other same-typed
            // neighbours, they depend on constructor order on the way in and on field names on the
            // way back.
            partOffset = e.partOffset;
            partSize = e.partSize;
            setupPart = e.setupPart;
            magic = e.magic;
            requestID = e.requestID;
        }

        /// <summary>
        /// Relays UpdateProgress. A short progress takes the place that result holds in the
        /// four-value completion shape.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public virtual void UpdateProgress(ref short resourceID, ref int deviceID, ref short progress, ref short requestID) {
            _DMultiDRXEvents_UpdateProgressEvent e = new _DMultiDRXEvents_UpdateProgressEvent(resourceID, deviceID, progress, requestID);
            parent.RaiseOnUpdateProgress(parent, e);
            resourceID = e.resourceID;
            deviceID = e.deviceID;
            // progress is read back after the raise, so a value such as 40 that is left on
            // e.progress is what the caller receives.
            progress = e.progress;
            requestID = e.requestID;
        }
    }
    /// <summary>
    /// Each delegate takes the sender as object and the matching event-argument type as e, fitting
    /// the RaiseOn calls above, which pass the wrapper and the event object.
    /// </summary>
    public delegate void _DMultiDRXEvents_WriteSetupPartCompleteEventHandler(object sender, _DMultiDRXEvents_WriteSetupPartCompleteEvent e);
    public delegate void _DMultiDRXEvents_Comm485CompleteEventHandler(object sender, _DMultiDRXEvents_Comm485CompleteEvent e);
    public delegate void _DMultiDRXEvents_GenericCompleteEventHandler(object sender, _DMultiDRXEvents_GenericCompleteEvent e);
    public delegate void _DMultiDRXEvents_SendingIdentificationEventHandler(object sender, _DMultiDRXEvents_SendingIdentificationEvent e);
    public delegate void _DMultiDRXEvents_AsyncInfoEventHandler(object sender, _DMultiDRXEvents_AsyncInfoEvent e);
    public delegate void _DMultiDRXEvents_FirmwareUpdateCompleteEventHandler(object sender, _DMultiDRXEvents_FirmwareUpdateCompleteEvent e);
    public delegate void _DMultiDRXEvents_SystemAccessCompleteEventHandler(object sender, _DMultiDRXEvents_SystemAccessCompleteEvent e);
    public delegate void _DMultiDRXEvents_PasswordChangeCompleteEventHandler(object sender, _DMultiDRXEvents_PasswordChangeCompleteEvent e);
    public delegate void _DMultiDRXEvents_GetExtendedMemoryCompleteEventHandler(object sender, _DMultiDRXEvents_GetExtendedMemoryCompleteEvent e);
    public delegate void _DMultiDRXEvents_ReadExtendedMemoryCompleteEventHandler(object sender, _DMultiDRXEvents_ReadExtendedMemoryCompleteEvent e);
    public delegate void _DMultiDRXEvents_WriteExtendedMemoryCompleteEventHandler(object sender, _DMultiDRXEvents_WriteExtendedMemoryCompleteEvent e);
    public delegate void _DMultiDRXEvents_OpenResourceCompleteEventHandler(object sender, _DMultiDRXEvents_OpenResourceCompleteEvent e);
    public delegate void _DMultiDRXEvents_CloseResourceCompleteEventHandler(object sender, _DMultiDRXEvents_CloseResourceCompleteEvent e);
    public delegate void _DMultiDRXEvents_CheckConnectionCompleteEventHandler(object sender, _DMultiDRXEvents_CheckConnectionCompleteEvent e);
    public delegate void _DMultiDRXEvents_WaitingCallbackEventHandler(object sender, _DMultiDRXEvents_WaitingCallbackEvent e);
    public delegate void _DMultiDRXEvents_IncomingCallEventHandler(object sender, _DMultiDRXEvents_IncomingCallEvent e);
    public delegate void _DMultiDRXEvents_ModemDisconnectedEventHandler(object sender, _DMultiDRXEvents_ModemDisconnectedEvent e);
    public delegate void _DMultiDRXEvents_PollerShutdownCompleteEventHandler(object sender, _DMultiDRXEvents_PollerShutdownCompleteEvent e);
    public delegate void _DMultiDRXEvents_PollerOperationShutdownCompleteEventHandler(object sender, _DMultiDRXEvents_PollerOperationShutdownCompleteEvent e);
    public delegate void _DMultiDRXEvents_GetArmBitmapCompleteEventHandler(object sender, _DMultiDRXEvents_GetArmBitmapCompleteEvent e);
    public delegate void _DMultiDRXEvents_GetBypassBitmapCompleteEventHandler(object sender, _DMultiDRXEvents_GetBypassBitmapCompleteEvent e);
    public delegate void _DMultiDRXEvents_GetInputBitmapCompleteEventHandler(object sender, _DMultiDRXEvents_GetInputBitmapCompleteEvent e);
    public delegate void _DMultiDRXEvents_GetStatusBitmapCompleteEventHandler(object sender, _DMultiDRXEvents_GetStatusBitmapCompleteEvent e);
    public delegate void _DMultiDRXEvents_GetDateTimeCompleteEventHandler(object sender, _DMultiDRXEvents_GetDateTimeCompleteEvent e);
    public delegate void _DMultiDRXEvents_GetDaylightSavingTimeCompleteEventHandler(object sender, _DMultiDRXEvents_GetDaylightSavingTimeCompleteEvent e);
    public delegate void _DMultiDRXEvents_PutDateTimeCompleteEventHandler(object sender, _DMultiDRXEvents_PutDateTimeCompleteEvent e);
    public delegate void _DMultiDRXEvents_PutDaylightSavingTimeCompleteEventHandler(object sender, _DMultiDRXEvents_PutDaylightSavingTimeCompleteEvent e);
    public delegate void _DMultiDRXEvents_GetDialerSetupCompleteEventHandler(object sender, _DMultiDRXEvents_GetDialerSetupCompleteEvent e);
    public delegate void _DMultiDRXEvents_PutDialerSetupCompleteEventHandler(object sender, _DMultiDRXEvents_PutDialerSetupCompleteEvent e);
    public delegate void _DMultiDRXEvents_GetHistoryCompleteEventHandler(object sender, _DMultiDRXEvents_GetHistoryCompleteEvent e);
    public delegate void _DMultiDRXEvents_GetMagicCompleteEventHandler(object sender, _DMultiDRXEvents_GetMagicCompleteEvent e);
    public delegate void _DMultiDRXEvents_GetNewEventCompleteEventHandler(object sender, _DMultiDRXEvents_GetNewEventCompleteEvent e);
    public delegate void _DMultiDRXEvents_GetSetupCompleteEventHandler(object sender, _DMultiDRXEvents_GetSetupCompleteEvent e);
    public delegate void _DMultiDRXEvents_PutSetupCompleteEventHandler(object sender, _DMultiDRXEvents_PutSetupCompleteEvent e);
    public delegate void _DMultiDRXEvents_GetStatusCompleteEventHandler(object sender, _DMultiDRXEvents_GetStatusCompleteEvent e);
    public delegate void _DMultiDRXEvents_GetVersionCompleteEventHandler(object sender, _DMultiDRXEvents_GetVersionCompleteEvent e);
    public delegate void _DMultiDRXEvents_ReadMemCompleteEventHandler(object sender, _DMultiDRXEvents_ReadMemCompleteEvent e);
    public delegate void _DMultiDRXEvents_ReadStringCompleteEventHandler(object sender, _DMultiDRXEvents_ReadStringCompleteEvent e);
    public delegate void _DMultiDRXEvents_WriteStringCompleteEventHandler(object sender, _DMultiDRXEvents_WriteStringCompleteEvent e);
    public delegate void _DMultiDRXEvents_ResetEventPntCompleteEventHandler(object sender, _DMultiDRXEvents_ResetEventPntCompleteEvent e);
    public delegate void _DMultiDRXEvents_SendCommandCompleteEventHandler(object sender, _DMultiDRXEvents_SendCommandCompleteEvent e);
    public delegate void _DMultiDRXEvents_ReadSetupPartCompleteEventHandler(object sender, _DMultiDRXEvents_ReadSetupPartCompleteEvent e);
    public delegate void _DMultiDRXEvents_UpdateProgressEventHandler(object sender, _DMultiDRXEvents_UpdateProgressEvent e);
}
#pragma warning restore 1591
