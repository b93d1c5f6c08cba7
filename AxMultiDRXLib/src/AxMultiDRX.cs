/*
 * Wraps a communication control in a Windows Forms component. Each public method hands its
 * arguments unchanged to the control object held in ocx and returns that object's short result.
 * The constructor must run AttachInterfaces before CreateSink, because CreateSink casts ocx to a
 * connection point container and advises a new AxMultiDRXEventMulticaster on it. The multicaster
 * is given this wrapper and calls the internal RaiseOn methods, and each of those invokes the
 * matching public event when it has subscribers. Dispose with disposing true unadvises the
 * multicaster, using the cookie kept from Advise.
 */
namespace AxMultiDRXLib {
    using System.Windows.Forms;

    /// <summary>
    /// Windows Forms wrapper of the communication control: forwards the methods to the control
    /// object and raises its events, with the control as sender, through AxMultiDRXEventMulticaster.
    /// Mono's AxHost creates no ActiveX object and has no connection point support, so the
    /// control object is the stand-in MultiDRXLib.MultiDRXStandIn, taken in AttachInterfaces
    /// where GetOcx would give it, and the multicaster is advised on its connection point.
    /// </summary>
    [AxHost.Clsid("{a22f081e-3653-4f31-8289-d00f53b90c89}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxMultiDRX : AxHost {

        /// <summary>
        /// Only AttachInterfaces sets this, and the constructor calls it first, so every forwarding
        /// method finds it set. CreateSink also asks this object for the connection point, so it
        /// must implement IConnectionPointContainer or the cast there throws InvalidCastException.
        /// </summary>
        private MultiDRXLib._DMultiDRX ocx;

        /// <summary>
        /// Receives the control's events on the connection point and passes them to this wrapper's
        /// RaiseOn methods, since it is constructed with this wrapper. Each CreateSink call
        /// replaces it with a new instance.
        /// </summary>
        private AxMultiDRXEventMulticaster eventMulticaster;

        /// <summary>
        /// Set by FindConnectionPoint for the _DMultiDRXEvents interface. DetachSink sets it back
        /// to null, and that null is also how DetachSink tells that nothing is advised any more.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;

        /// <summary>
        /// Returned by Advise; Unadvise needs it to drop exactly this subscription. A later
        /// CreateSink overwrites it, so DetachSink releases only the latest subscription.
        /// </summary>
        private int cookie;

        /// <summary>
        /// Backing field for NullEventsPolled. Like any bool field it starts false, and only the
        /// property reads or writes it.
        /// </summary>
        private bool nullEventsPolled;

        /// <summary>
        /// The string given to the base constructor is the same class id as the Clsid attribute on
        /// the class.
        /// </summary>
        public AxMultiDRX() :
                base("a22f081e-3653-4f31-8289-d00f53b90c89") {
            // The control object is there from construction, as callers use it before any
            // window exists.
            this.AttachInterfaces();
            // CreateSink reads ocx, so it has to follow AttachInterfaces. If it throws, the
            // constructor fails and no wrapper is made.
            this.CreateSink();
        }
        /// <summary>
        /// There are 43 events, each fired only from the RaiseOn method of the same name further
        /// down, in the same order. A handler gets the sender and the event arguments exactly as
        /// the multicaster passes them.
        /// </summary>
        public event _DMultiDRXEvents_WriteSetupPartCompleteEventHandler WriteSetupPartComplete;
        public event _DMultiDRXEvents_Comm485CompleteEventHandler Comm485Complete;
        public event _DMultiDRXEvents_GenericCompleteEventHandler GenericComplete;
        public event _DMultiDRXEvents_SendingIdentificationEventHandler SendingIdentification;
        public event _DMultiDRXEvents_AsyncInfoEventHandler AsyncInfo;
        public event _DMultiDRXEvents_FirmwareUpdateCompleteEventHandler FirmwareUpdateComplete;
        public event _DMultiDRXEvents_SystemAccessCompleteEventHandler SystemAccessComplete;
        public event _DMultiDRXEvents_PasswordChangeCompleteEventHandler PasswordChangeComplete;
        public event _DMultiDRXEvents_GetExtendedMemoryCompleteEventHandler GetExtendedMemoryComplete;
        public event _DMultiDRXEvents_ReadExtendedMemoryCompleteEventHandler ReadExtendedMemoryComplete;
        public event _DMultiDRXEvents_WriteExtendedMemoryCompleteEventHandler WriteExtendedMemoryComplete;
        public event _DMultiDRXEvents_OpenResourceCompleteEventHandler OpenResourceComplete;
        public event _DMultiDRXEvents_CloseResourceCompleteEventHandler CloseResourceComplete;
        public event _DMultiDRXEvents_CheckConnectionCompleteEventHandler CheckConnectionComplete;
        public event _DMultiDRXEvents_WaitingCallbackEventHandler WaitingCallback;
        public event _DMultiDRXEvents_IncomingCallEventHandler IncomingCall;
        public event _DMultiDRXEvents_ModemDisconnectedEventHandler ModemDisconnected;
        public event _DMultiDRXEvents_PollerShutdownCompleteEventHandler PollerShutdownComplete;
        public event _DMultiDRXEvents_PollerOperationShutdownCompleteEventHandler PollerOperationShutdownComplete;
        public event _DMultiDRXEvents_GetArmBitmapCompleteEventHandler GetArmBitmapComplete;
        public event _DMultiDRXEvents_GetBypassBitmapCompleteEventHandler GetBypassBitmapComplete;
        public event _DMultiDRXEvents_GetInputBitmapCompleteEventHandler GetInputBitmapComplete;
        public event _DMultiDRXEvents_GetStatusBitmapCompleteEventHandler GetStatusBitmapComplete;
        public event _DMultiDRXEvents_GetDateTimeCompleteEventHandler GetDateTimeComplete;
        public event _DMultiDRXEvents_GetDaylightSavingTimeCompleteEventHandler GetDaylightSavingTimeComplete;
        public event _DMultiDRXEvents_PutDateTimeCompleteEventHandler PutDateTimeComplete;
        public event _DMultiDRXEvents_PutDaylightSavingTimeCompleteEventHandler PutDaylightSavingTimeComplete;
        public event _DMultiDRXEvents_GetDialerSetupCompleteEventHandler GetDialerSetupComplete;
        public event _DMultiDRXEvents_PutDialerSetupCompleteEventHandler PutDialerSetupComplete;
        public event _DMultiDRXEvents_GetHistoryCompleteEventHandler GetHistoryComplete;
        public event _DMultiDRXEvents_GetMagicCompleteEventHandler GetMagicComplete;
        public event _DMultiDRXEvents_GetNewEventCompleteEventHandler GetNewEventComplete;
        public event _DMultiDRXEvents_GetSetupCompleteEventHandler GetSetupComplete;
        public event _DMultiDRXEvents_PutSetupCompleteEventHandler PutSetupComplete;
        public event _DMultiDRXEvents_GetStatusCompleteEventHandler GetStatusComplete;
        public event _DMultiDRXEvents_GetVersionCompleteEventHandler GetVersionComplete;
        public event _DMultiDRXEvents_ReadMemCompleteEventHandler ReadMemComplete;
        public event _DMultiDRXEvents_ReadStringCompleteEventHandler ReadStringComplete;
        public event _DMultiDRXEvents_WriteStringCompleteEventHandler WriteStringComplete;
        public event _DMultiDRXEvents_ResetEventPntCompleteEventHandler ResetEventPntComplete;
        public event _DMultiDRXEvents_SendCommandCompleteEventHandler SendCommandComplete;
        public event _DMultiDRXEvents_ReadSetupPartCompleteEventHandler ReadSetupPartComplete;
        public event _DMultiDRXEvents_UpdateProgressEventHandler UpdateProgress;

        /// <summary>
        /// Whether the poller reports null events. A property of the control, kept by this wrapper.
        /// </summary>
        public virtual bool NullEventsPolled {
            // Returns the value last stored by the setter, or false if nothing was ever set.
            get { return this.nullEventsPolled; }
            // This only stores the value in the wrapper. Nothing is passed to ocx, so the control
            // object does not see the change through this property.
            set { this.nullEventsPolled = value; }
        }

        /// <summary>
        /// Like every forwarding method here, this passes its arguments to ocx unchanged and
        /// returns the control's short result as it is, without checking or translating it. All of
        /// these methods are virtual, so a subclass can intercept any call.
        /// </summary>
        public virtual short OpenComRequest(short resourceID, short protocol, string comPort, string initString, short requestID) {
            return this.ocx.OpenComRequest(resourceID, protocol, comPort, initString, requestID);
        }

        /// <summary>
        /// The wrapper keeps no record of resource ids, so any value reaches the control exactly as
        /// given.
        /// </summary>
        public virtual short CloseResourceRequest(short resourceID, short requestID) {
            return this.ocx.CloseResourceRequest(resourceID, requestID);
        }

        /// <summary>
        /// port is an int, unlike most numeric parameters here. The wrapper rejects no value,
        /// whether negative or out of range.
        /// </summary>
        public virtual short OpenSocketRequest(short resourceID, short protocol, string address, int port, string password, short requestID) {
            return this.ocx.OpenSocketRequest(resourceID, protocol, address, port, password, requestID);
        }

        /// <summary>
        /// The arguments go through by position, and comPort, comInitString, modemInitString,
        /// phoneNumber and password are all strings. A swapped pair would still compile, so the
        /// order must match the control's method exactly.
        /// </summary>
        public virtual short ModemConnectRequest(short resourceID, short protocol, string comPort, string comInitString, string modemInitString, string phoneNumber, short callBack, int deviceID, string password, short requestID) {
            return this.ocx.ModemConnectRequest(resourceID, protocol, comPort, comInitString, modemInitString, phoneNumber, callBack, deviceID, password, requestID);
        }

        /// <summary>
        /// Same as ModemConnectRequest without phoneNumber and callBack. The three leading strings
        /// again sit side by side, so their order matters just as much.
        /// </summary>
        public virtual short LiveModemConnectRequest(short resourceID, short protocol, string comPort, string comInitString, string modemInitString, int deviceID, string password, short requestID) {
            return this.ocx.LiveModemConnectRequest(resourceID, protocol, comPort, comInitString, modemInitString, deviceID, password, requestID);
        }

        /// <summary>
        /// Nine strings in a row. The compiler cannot catch two that have been swapped, so this
        /// order must stay in line with the control's parameter order.
        /// </summary>
        public virtual short SetLiveConnectText(string caption, string description, string step1, string step2, string step3, string step4, string cancelTip, string connectButton, string cancelButton) {
            return this.ocx.SetLiveConnectText(caption, description, step1, step2, step3, step4, cancelTip, connectButton, cancelButton);
        }

        /// <summary>
        /// Takes only the resource id and no requestID.
        /// </summary>
        public virtual short Abort(short resourceID) {
            return this.ocx.Abort(resourceID);
        }

        /// <summary>
        /// The setter passes level2Timeout by value. The matching getter below returns it through a
        /// ref parameter.
        /// </summary>
        public virtual short SetLevel2Timeout(short resourceID, short level2Timeout) {
            return this.ocx.SetLevel2Timeout(resourceID, level2Timeout);
        }

        /// <summary>
        /// The control writes the timeout into the ref parameter, so the caller's variable holds it
        /// after the call. The returned short is a separate value.
        /// </summary>
        public virtual short GetLevel2Timeout(short resourceID, ref short level2Timeout) {
            return this.ocx.GetLevel2Timeout(resourceID, ref level2Timeout);
        }

        /// <summary>
        /// Same shape as SetLevel2Timeout: the resource id, then a short passed by value.
        /// </summary>
        public virtual short SetPollingDelay(short resourceID, short pollingDelay) {
            return this.ocx.SetPollingDelay(resourceID, pollingDelay);
        }

        /// <summary>
        /// As with GetLevel2Timeout, the delay comes back through the ref parameter and not through
        /// the return value.
        /// </summary>
        public virtual short GetPollingDelay(short resourceID, ref short pollingDelay) {
            return this.ocx.GetPollingDelay(resourceID, ref pollingDelay);
        }

        /// <summary>
        /// operationData is passed by ref. If the control assigns a new object to it, the caller's
        /// variable refers to that object once the call returns.
        /// </summary>
        public virtual short AddPollerOperation(short resourceID, int deviceID, short operationID, ref object operationData) {
            return this.ocx.AddPollerOperation(resourceID, deviceID, operationID, ref operationData);
        }

        /// <summary>
        /// The three ids together select the operation to remove. RemoveAllPollerOperations below
        /// narrows only by resource.
        /// </summary>
        public virtual short RemovePollerOperation(short resourceID, int deviceID, short operationID) {
            return this.ocx.RemovePollerOperation(resourceID, deviceID, operationID);
        }

        public virtual short RemoveAllPollerOperations(short resourceID) {
            return this.ocx.RemoveAllPollerOperations(resourceID);
        }

        /// <summary>
        /// The four bitmap requests share one signature: the resource id, then an int device id,
        /// then the request id.
        /// </summary>
        public virtual short GetArmBitmapRequest(short resourceID, int deviceID, short requestID) {
            return this.ocx.GetArmBitmapRequest(resourceID, deviceID, requestID);
        }

        public virtual short GetBypassBitmapRequest(short resourceID, int deviceID, short requestID) {
            return this.ocx.GetBypassBitmapRequest(resourceID, deviceID, requestID);
        }

        public virtual short GetInputBitmapRequest(short resourceID, int deviceID, short requestID) {
            return this.ocx.GetInputBitmapRequest(resourceID, deviceID, requestID);
        }

        public virtual short GetStatusBitmapRequest(short resourceID, int deviceID, short requestID) {
            return this.ocx.GetStatusBitmapRequest(resourceID, deviceID, requestID);
        }

        /// <summary>
        /// Same signature as the bitmap requests above, as are the other Get requests that take
        /// only a device.
        /// </summary>
        public virtual short GetDateTimeRequest(short resourceID, int deviceID, short requestID) {
            return this.ocx.GetDateTimeRequest(resourceID, deviceID, requestID);
        }

        public virtual short GetDaylightSavingTimeRequest(short resourceID, int deviceID, short requestID) {
            return this.ocx.GetDaylightSavingTimeRequest(resourceID, deviceID, requestID);
        }

        /// <summary>
        /// dateAndTime travels as an object by ref. The wrapper does no conversion or check of its
        /// type.
        /// </summary>
        public virtual short PutDateTimeRequest(short resourceID, int deviceID, ref object dateAndTime, short requestID) {
            return this.ocx.PutDateTimeRequest(resourceID, deviceID, ref dateAndTime, requestID);
        }

        /// <summary>
        /// Six shorts follow in order: daylight saving day, month and hour, then standard day,
        /// month and hour. A swap between them still compiles.
        /// </summary>
        public virtual short PutDaylightSavingTimeRequest(short resourceID, int deviceID, short dSTDay, short dSTMonth, short dSTHour, short standardDay, short standardMonth, short standardHour, short requestID) {
            return this.ocx.PutDaylightSavingTimeRequest(resourceID, deviceID, dSTDay, dSTMonth, dSTHour, standardDay, standardMonth, standardHour, requestID);
        }

        /// <summary>
        /// address and setupSize are ints, passed in that order.
        /// </summary>
        public virtual short GetDialerSetupRequest(short resourceID, int deviceID, int address, int setupSize, short requestID) {
            return this.ocx.GetDialerSetupRequest(resourceID, deviceID, address, setupSize, requestID);
        }

        /// <summary>
        /// Here setup comes before address, whereas GetDialerSetupRequest takes address and then
        /// size.
        /// </summary>
        public virtual short PutDialerSetupRequest(short resourceID, int deviceID, ref object setup, int address, short requestID) {
            return this.ocx.PutDialerSetupRequest(resourceID, deviceID, ref setup, address, requestID);
        }

        public virtual short GetHistoryRequest(short resourceID, int deviceID, short requestID) {
            return this.ocx.GetHistoryRequest(resourceID, deviceID, requestID);
        }

        /// <summary>
        /// referenceMagic is an int, and the setup requests below take it as well.
        /// </summary>
        public virtual short GetSetupRequest(short resourceID, int deviceID, int referenceMagic, short requestID) {
            return this.ocx.GetSetupRequest(resourceID, deviceID, referenceMagic, requestID);
        }

        /// <summary>
        /// The reference setup and the new setup both go by ref as objects, in that order, followed
        /// by referenceMagic.
        /// </summary>
        public virtual short PutSetupRequest(short resourceID, int deviceID, ref object referenceSetup, ref object newSetup, int referenceMagic, short requestID) {
            return this.ocx.PutSetupRequest(resourceID, deviceID, ref referenceSetup, ref newSetup, referenceMagic, requestID);
        }

        public virtual short GetStatusRequest(short resourceID, int deviceID, short requestID) {
            return this.ocx.GetStatusRequest(resourceID, deviceID, requestID);
        }

        public virtual short GetVersionRequest(short resourceID, int deviceID, short requestID) {
            return this.ocx.GetVersionRequest(resourceID, deviceID, requestID);
        }

        /// <summary>
        /// memoryType is a short, while address and numBytes are ints.
        /// </summary>
        public virtual short ReadMemRequest(short resourceID, int deviceID, short memoryType, int address, int numBytes, short requestID) {
            return this.ocx.ReadMemRequest(resourceID, deviceID, memoryType, address, numBytes, requestID);
        }

        /// <summary>
        /// elementClass is a short and elementNumber an int; WriteStringRequest takes the same pair
        /// after its string.
        /// </summary>
        public virtual short ReadStringRequest(short resourceID, int deviceID, short elementClass, int elementNumber, short requestID) {
            return this.ocx.ReadStringRequest(resourceID, deviceID, elementClass, elementNumber, requestID);
        }

        /// <summary>
        /// The string comes first, before elementClass and elementNumber.
        /// </summary>
        public virtual short WriteStringRequest(short resourceID, int deviceID, string elementString, short elementClass, int elementNumber, short requestID) {
            return this.ocx.WriteStringRequest(resourceID, deviceID, elementString, elementClass, elementNumber, requestID);
        }

        /// <summary>
        /// Five command objects, each passed by ref, in the order command1 to command5.
        /// </summary>
        public virtual short SendCommandRequest(short resourceID, int deviceID, ref object command1, ref object command2, ref object command3, ref object command4, ref object command5, short requestID) {
            return this.ocx.SendCommandRequest(resourceID, deviceID, ref command1, ref command2, ref command3, ref command4, ref command5, requestID);
        }

        public virtual short SetModemIdleTimeout(short resourceID, short idleTimeout) {
            return this.ocx.SetModemIdleTimeout(resourceID, idleTimeout);
        }

        /// <summary>
        /// The idle timeout comes back through the ref parameter, in the same way as the other
        /// getters.
        /// </summary>
        public virtual short GetModemIdleTimeout(short resourceID, ref short modemIdleTimeout) {
            return this.ocx.GetModemIdleTimeout(resourceID, ref modemIdleTimeout);
        }

        /// <summary>
        /// partOffset and partSize are ints. WriteSetupPartRequest takes the same offset but no
        /// size.
        /// </summary>
        public virtual short ReadSetupPartRequest(short resourceID, int deviceID, int partOffset, int partSize, int referenceMagic, short requestID) {
            return this.ocx.ReadSetupPartRequest(resourceID, deviceID, partOffset, partSize, referenceMagic, requestID);
        }

        /// <summary>
        /// Not a request: it takes no resourceID and no requestID. All four version parts come back
        /// through ref parameters.
        /// </summary>
        public virtual short GetVersion(ref short major, ref short minor, ref short revision, ref short build) {
            return this.ocx.GetVersion(ref major, ref minor, ref revision, ref build);
        }

        /// <summary>
        /// Three values come back by ref: connection type, protocol and a parameters string.
        /// </summary>
        public virtual short GetResourceInfo(short resourceID, ref short connectionType, ref short protocol, ref string parameters) {
            return this.ocx.GetResourceInfo(resourceID, ref connectionType, ref protocol, ref parameters);
        }

        /// <summary>
        /// The reference part and the new part go by ref as objects, in that order, as in
        /// PutSetupRequest.
        /// </summary>
        public virtual short WriteSetupPartRequest(short resourceID, int deviceID, int partOffset, ref object referenceSetupPart, ref object newSetupPart, int referenceMagic, short requestID) {
            return this.ocx.WriteSetupPartRequest(resourceID, deviceID, partOffset, ref referenceSetupPart, ref newSetupPart, referenceMagic, requestID);
        }

        /// <summary>
        /// Three shorts select class, address and command; commData goes by ref as an object.
        /// </summary>
        public virtual short Comm485Request(short resourceID, int deviceID, short commClass, short commAddress, short commCommand, ref object commData, short requestID) {
            return this.ocx.Comm485Request(resourceID, deviceID, commClass, commAddress, commCommand, ref commData, requestID);
        }

        public virtual short SetOptionString(short resourceID, string optionString) {
            return this.ocx.SetOptionString(resourceID, optionString);
        }

        /// <summary>
        /// The option string comes back through the ref parameter, mirroring SetOptionString.
        /// </summary>
        public virtual short GetOptionString(short resourceID, ref string optionString) {
            return this.ocx.GetOptionString(resourceID, ref optionString);
        }

        /// <summary>
        /// The key goes in as a string, and four shorts come back by ref.
        /// </summary>
        public virtual short SetAuthorizationKey(string key, ref short accessLevel, ref short availableConnections, ref short availableProtocols, ref short aux) {
            return this.ocx.SetAuthorizationKey(key, ref accessLevel, ref availableConnections, ref availableProtocols, ref aux);
        }

        /// <summary>
        /// The key comes back by ref as a string.
        /// </summary>
        public virtual short GetDeregistrationKey(ref string key) {
            return this.ocx.GetDeregistrationKey(ref key);
        }

        public virtual short GetControlKey(ref string key) {
            return this.ocx.GetControlKey(ref key);
        }

        /// <summary>
        /// The same four outputs as SetAuthorizationKey, but no key is passed in.
        /// </summary>
        public virtual short GetAuthorizationLevel(ref short accessLevel, ref short availableConnections, ref short availableProtocols, ref short aux) {
            return this.ocx.GetAuthorizationLevel(ref accessLevel, ref availableConnections, ref availableProtocols, ref aux);
        }

        /// <summary>
        /// Callers pass the resource id as an int; the control takes it as a short.
        /// </summary>
        public virtual short GenericRequest(int resourceID, int deviceID, short srtParam, ref object varParam, short requestID) {
            // The cast is unchecked unless the build enables checked arithmetic, so an id outside
            // -32768 to 32767 wraps instead of failing: 40000 reaches the control as -25536, and
            // 65537 as 1.
            return this.ocx.GenericRequest((short)resourceID, deviceID, srtParam, ref varParam, requestID);
        }

        public virtual short FirmwareUpdateRequest(short resourceID, int deviceID, ref object info, ref object fwData, short requestID) {
            // info and fwData both go by ref as objects.
            return this.ocx.FirmwareUpdateRequest(resourceID, deviceID, ref info, ref fwData, requestID);
        }

        public virtual short SystemAccessRequest(short resourceID, int deviceID, int user, string password, short requestID) {
            // user is an int and password a string, the same shape as PasswordChangeRequest.
            return this.ocx.SystemAccessRequest(resourceID, deviceID, user, password, requestID);
        }

        public virtual short PasswordChangeRequest(short resourceID, int deviceID, int user, string password, short requestID) {
            return this.ocx.PasswordChangeRequest(resourceID, deviceID, user, password, requestID);
        }

        public virtual short GetExtendedMemoryRequest(short resourceID, int deviceID, short requestID) {
            return this.ocx.GetExtendedMemoryRequest(resourceID, deviceID, requestID);
        }

        public virtual short ReadExtendedMemoryRequest(short resourceID, int deviceID, short memType, int address, int length, short requestID) {
            // memType is a short; address and length are ints.
            return this.ocx.ReadExtendedMemoryRequest(resourceID, deviceID, memType, address, length, requestID);
        }

        public virtual short WriteExtendedMemoryRequest(short resourceID, int deviceID, short memType, int address, ref object memData, short requestID) {
            // memData goes by ref as an object, after the address and in place of a length.
            return this.ocx.WriteExtendedMemoryRequest(resourceID, deviceID, memType, address, ref memData, requestID);
        }

        /// <summary>
        /// Creates no window: Mono's AxHost refuses to, and the control shows nothing at run time.
        /// </summary>
        protected override void CreateHandle() {
        }

        /// <summary>
        /// The control has no mnemonics. Mono's AxHost throws here, on every Alt key combination
        /// that the form it sits on processes.
        /// </summary>
        protected override bool ProcessMnemonic(char charCode) {
            // Returning false tells Windows Forms that the character was not handled here, so
            // mnemonic processing moves on to the other controls.
            return false;
        }

        protected override void CreateSink() {
            // The multicaster is given this wrapper so that it can call the RaiseOn methods.
            this.eventMulticaster = new AxMultiDRXEventMulticaster(this);
            // The interface's Guid attribute supplies the id that FindConnectionPoint looks up.
            System.Guid iid = typeof(MultiDRXLib._DMultiDRXEvents).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.ocx)).FindConnectionPoint(ref iid, out this.connectionPoint);
            // If FindConnectionPoint leaves connectionPoint null, this line throws
            // NullReferenceException and the constructor fails. Otherwise the cookie from Advise
            // is kept for DetachSink.
            this.connectionPoint.Advise(this.eventMulticaster, out this.cookie);
        }

        protected override void DetachSink() {
            // A second call finds connectionPoint null and does nothing.
            if ((this.connectionPoint != null)) {
                this.connectionPoint.Unadvise(this.cookie);
                // Clearing the field makes a repeated DetachSink, such as one from a second
                // Dispose, skip the Unadvise. eventMulticaster and cookie keep their values.
                this.connectionPoint = null;
            }
        }

        protected override void AttachInterfaces() {
            // Each call creates a new control object and replaces ocx. A connection point advised
            // on an earlier object stays on that object.
            this.ocx = new MultiDRXLib.MultiDRXStandIn();
        }

        protected override void Dispose(bool disposing) {
            // With disposing false, as when called from a finalizer, DetachSink is skipped and the
            // advise stays in place.
            if (disposing) {
                this.DetachSink();
            }
            // The sink is detached before base.Dispose runs, so the connection point is released
            // while the wrapper is still whole.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called by the multicaster. With no subscriber the event is dropped and nothing is
        /// thrown; sender is passed on as given, not replaced by this wrapper.
        /// </summary>
        internal void RaiseOnWriteSetupPartComplete(object sender, _DMultiDRXEvents_WriteSetupPartCompleteEvent e) {
            // The event field holds the combined delegate of all handlers added with +=. Invoking
            // it calls them in the order they were added, and an exception in one stops the ones
            // after it.
            if ((this.WriteSetupPartComplete != null)) {
                this.WriteSetupPartComplete(sender, e);
            }
        }

        internal void RaiseOnComm485Complete(object sender, _DMultiDRXEvents_Comm485CompleteEvent e) {
            if ((this.Comm485Complete != null)) {
                this.Comm485Complete(sender, e);
            }
        }

        internal void RaiseOnGenericComplete(object sender, _DMultiDRXEvents_GenericCompleteEvent e) {
            if ((this.GenericComplete != null)) {
                this.GenericComplete(sender, e);
            }
        }

        internal void RaiseOnSendingIdentification(object sender, _DMultiDRXEvents_SendingIdentificationEvent e) {
            if ((this.SendingIdentification != null)) {
                this.SendingIdentification(sender, e);
            }
        }

        internal void RaiseOnAsyncInfo(object sender, _DMultiDRXEvents_AsyncInfoEvent e) {
            if ((this.AsyncInfo != null)) {
                this.AsyncInfo(sender, e);
            }
        }

        internal void RaiseOnFirmwareUpdateComplete(object sender, _DMultiDRXEvents_FirmwareUpdateCompleteEvent e) {
            if ((this.FirmwareUpdateComplete != null)) {
                this.FirmwareUpdateComplete(sender, e);
            }
        }

        internal void RaiseOnSystemAccessComplete(object sender, _DMultiDRXEvents_SystemAccessCompleteEvent e) {
            if ((this.SystemAccessComplete != null)) {
                this.SystemAccessComplete(sender, e);
            }
        }

        internal void RaiseOnPasswordChangeComplete(object sender, _DMultiDRXEvents_PasswordChangeCompleteEvent e) {
            if ((this.PasswordChangeComplete != null)) {
                this.PasswordChangeComplete(sender, e);
            }
        }

        internal void RaiseOnGetExtendedMemoryComplete(object sender, _DMultiDRXEvents_GetExtendedMemoryCompleteEvent e) {
            if ((this.GetExtendedMemoryComplete != null)) {
                this.GetExtendedMemoryComplete(sender, e);
            }
        }

        internal void RaiseOnReadExtendedMemoryComplete(object sender, _DMultiDRXEvents_ReadExtendedMemoryCompleteEvent e) {
            if ((this.ReadExtendedMemoryComplete != null)) {
                this.ReadExtendedMemoryComplete(sender, e);
            }
        }

        internal void RaiseOnWriteExtendedMemoryComplete(object sender, _DMultiDRXEvents_WriteExtendedMemoryCompleteEvent e) {
            if ((this.WriteExtendedMemoryComplete != null)) {
                this.WriteExtendedMemoryComplete(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as every RaiseOn method: a null check, then a single call of the combined
        /// delegate.
        /// </summary>
        internal void RaiseOnOpenResourceComplete(object sender, _DMultiDRXEvents_OpenResourceCompleteEvent e) {
            if ((this.OpenResourceComplete != null)) {
                this.OpenResourceComplete(sender, e);
            }
        }

        internal void RaiseOnCloseResourceComplete(object sender, _DMultiDRXEvents_CloseResourceCompleteEvent e) {
            if ((this.CloseResourceComplete != null)) {
                this.CloseResourceComplete(sender, e);
            }
        }

        internal void RaiseOnCheckConnectionComplete(object sender, _DMultiDRXEvents_CheckConnectionCompleteEvent e) {
            if ((this.CheckConnectionComplete != null)) {
                this.CheckConnectionComplete(sender, e);
            }
        }

        internal void RaiseOnWaitingCallback(object sender, _DMultiDRXEvents_WaitingCallbackEvent e) {
            if ((this.WaitingCallback != null)) {
                this.WaitingCallback(sender, e);
            }
        }

        internal void RaiseOnIncomingCall(object sender, _DMultiDRXEvents_IncomingCallEvent e) {
            if ((this.IncomingCall != null)) {
                this.IncomingCall(sender, e);
            }
        }

        internal void RaiseOnModemDisconnected(object sender, _DMultiDRXEvents_ModemDisconnectedEvent e) {
            if ((this.ModemDisconnected != null)) {
                this.ModemDisconnected(sender, e);
            }
        }

        internal void RaiseOnPollerShutdownComplete(object sender, _DMultiDRXEvents_PollerShutdownCompleteEvent e) {
            if ((this.PollerShutdownComplete != null)) {
                this.PollerShutdownComplete(sender, e);
            }
        }

        internal void RaiseOnPollerOperationShutdownComplete(object sender, _DMultiDRXEvents_PollerOperationShutdownCompleteEvent e) {
            if ((this.PollerOperationShutdownComplete != null)) {
                this.PollerOperationShutdownComplete(sender, e);
            }
        }

        internal void RaiseOnGetArmBitmapComplete(object sender, _DMultiDRXEvents_GetArmBitmapCompleteEvent e) {
            if ((this.GetArmBitmapComplete != null)) {
                this.GetArmBitmapComplete(sender, e);
            }
        }

        internal void RaiseOnGetBypassBitmapComplete(object sender, _DMultiDRXEvents_GetBypassBitmapCompleteEvent e) {
            if ((this.GetBypassBitmapComplete != null)) {
                this.GetBypassBitmapComplete(sender, e);
            }
        }

        internal void RaiseOnGetInputBitmapComplete(object sender, _DMultiDRXEvents_GetInputBitmapCompleteEvent e) {
            if ((this.GetInputBitmapComplete != null)) {
                this.GetInputBitmapComplete(sender, e);
            }
        }

        internal void RaiseOnGetStatusBitmapComplete(object sender, _DMultiDRXEvents_GetStatusBitmapCompleteEvent e) {
            if ((this.GetStatusBitmapComplete != null)) {
                this.GetStatusBitmapComplete(sender, e);
            }
        }

        internal void RaiseOnGetDateTimeComplete(object sender, _DMultiDRXEvents_GetDateTimeCompleteEvent e) {
            if ((this.GetDateTimeComplete != null)) {
                this.GetDateTimeComplete(sender, e);
            }
        }

        internal void RaiseOnGetDaylightSavingTimeComplete(object sender, _DMultiDRXEvents_GetDaylightSavingTimeCompleteEvent e) {
            if ((this.GetDaylightSavingTimeComplete != null)) {
                this.GetDaylightSavingTimeComplete(sender, e);
            }
        }

        internal void RaiseOnPutDateTimeComplete(object sender, _DMultiDRXEvents_PutDateTimeCompleteEvent e) {
            if ((this.PutDateTimeComplete != null)) {
                this.PutDateTimeComplete(sender, e);
            }
        }

        internal void RaiseOnPutDaylightSavingTimeComplete(object sender, _DMultiDRXEvents_PutDaylightSavingTimeCompleteEvent e) {
            if ((this.PutDaylightSavingTimeComplete != null)) {
                this.PutDaylightSavingTimeComplete(sender, e);
            }
        }

        internal void RaiseOnGetDialerSetupComplete(object sender, _DMultiDRXEvents_GetDialerSetupCompleteEvent e) {
            if ((this.GetDialerSetupComplete != null)) {
                this.GetDialerSetupComplete(sender, e);
            }
        }

        internal void RaiseOnPutDialerSetupComplete(object sender, _DMultiDRXEvents_PutDialerSetupCompleteEvent e) {
            if ((this.PutDialerSetupComplete != null)) {
                this.PutDialerSetupComplete(sender, e);
            }
        }

        internal void RaiseOnGetHistoryComplete(object sender, _DMultiDRXEvents_GetHistoryCompleteEvent e) {
            if ((this.GetHistoryComplete != null)) {
                this.GetHistoryComplete(sender, e);
            }
        }

        internal void RaiseOnGetMagicComplete(object sender, _DMultiDRXEvents_GetMagicCompleteEvent e) {
            if ((this.GetMagicComplete != null)) {
                this.GetMagicComplete(sender, e);
            }
        }

        internal void RaiseOnGetNewEventComplete(object sender, _DMultiDRXEvents_GetNewEventCompleteEvent e) {
            if ((this.GetNewEventComplete != null)) {
                this.GetNewEventComplete(sender, e);
            }
        }

        internal void RaiseOnGetSetupComplete(object sender, _DMultiDRXEvents_GetSetupCompleteEvent e) {
            if ((this.GetSetupComplete != null)) {
                this.GetSetupComplete(sender, e);
            }
        }

        internal void RaiseOnPutSetupComplete(object sender, _DMultiDRXEvents_PutSetupCompleteEvent e) {
            if ((this.PutSetupComplete != null)) {
                this.PutSetupComplete(sender, e);
            }
        }

        internal void RaiseOnGetStatusComplete(object sender, _DMultiDRXEvents_GetStatusCompleteEvent e) {
            if ((this.GetStatusComplete != null)) {
                this.GetStatusComplete(sender, e);
            }
        }

        internal void RaiseOnGetVersionComplete(object sender, _DMultiDRXEvents_GetVersionCompleteEvent e) {
            if ((this.GetVersionComplete != null)) {
                this.GetVersionComplete(sender, e);
            }
        }

        internal void RaiseOnReadMemComplete(object sender, _DMultiDRXEvents_ReadMemCompleteEvent e) {
            if ((this.ReadMemComplete != null)) {
                this.ReadMemComplete(sender, e);
            }
        }

        internal void RaiseOnReadStringComplete(object sender, _DMultiDRXEvents_ReadStringCompleteEvent e) {
            if ((this.ReadStringComplete != null)) {
                this.ReadStringComplete(sender, e);
            }
        }

        internal void RaiseOnWriteStringComplete(object sender, _DMultiDRXEvents_WriteStringCompleteEvent e) {
            if ((this.WriteStringComplete != null)) {
                this.WriteStringComplete(sender, e);
            }
        }

        internal void RaiseOnResetEventPntComplete(object sender, _DMultiDRXEvents_ResetEventPntCompleteEvent e) {
            if ((this.ResetEventPntComplete != null)) {
                this.ResetEventPntComplete(sender, e);
            }
        }

        internal void RaiseOnSendCommandComplete(object sender, _DMultiDRXEvents_SendCommandCompleteEvent e) {
            if ((this.SendCommandComplete != null)) {
                this.SendCommandComplete(sender, e);
            }
        }

        internal void RaiseOnReadSetupPartComplete(object sender, _DMultiDRXEvents_ReadSetupPartCompleteEvent e) {
            if ((this.ReadSetupPartComplete != null)) {
                this.ReadSetupPartComplete(sender, e);
            }
        }

        /// <summary>
        /// Last of the 43 RaiseOn methods, one for each public event. A new event needs both a
        /// public event and a RaiseOn method here for the multicaster to call.
        /// </summary>
        internal void RaiseOnUpdateProgress(object sender, _DMultiDRXEvents_UpdateProgressEvent e) {
            if ((this.UpdateProgress != null)) {
                this.UpdateProgress(sender, e);
            }
        }
    }
}
