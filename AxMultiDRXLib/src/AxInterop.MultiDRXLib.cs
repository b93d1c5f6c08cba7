using AxHost = System.Windows.Forms.AxHost;

namespace AxMultiDRXLib {
    
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' WriteSetupPartComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_WriteSetupPartCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code for the write of this one part. Handlers should check it before trusting
        /// partOffset, partSize, setupPart or newMagic.
        /// </summary>
        public short result;
        /// <summary>
        ///Offset of the returned part (bytes)
        ///</summary>
        public int partOffset;
        /// <summary>
        ///Number of bytes in the returned part
        ///</summary>
        public int partSize;
        /// <summary>
        /// Untyped payload holding the bytes of this part. Cast it to the array type the handler
        /// expects, and be ready for null when result reports a failure. The part covers partOffset
        /// up to partOffset + partSize - 1, so offset 1024 with size 256 spans bytes 1024 to 1279.
        /// </summary>
        public object setupPart;
        /// <summary>
        ///New device magic
        ///</summary>
        public int newMagic;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// The constructor copies each argument into the field of the same name and checks nothing.
        /// A null or out-of-range value reaches the handler exactly as the control supplied it.
        /// </summary>
        public _DMultiDRXEvents_WriteSetupPartCompleteEvent(short resourceID, int deviceID, short result, int partOffset, int partSize, object setupPart, int newMagic, short requestID) {
            // Assignment order has no effect, because every field is independent and none is
            // derived from another.
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.partOffset = partOffset;
            this.partSize = partSize;
            // Only the reference is stored, not a copy. A handler that changes the array changes
            // what any other reader of this event object sees.
            this.setupPart = setupPart;
            // Reported after the part is written, so it can differ from the magic held before the
            // write. Keep it in place of the earlier value for later setup parts.
            this.newMagic = newMagic;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' Comm485Complete event handler
    ///</summary>
    public class _DMultiDRXEvents_Comm485CompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of the 485 exchange. commAnswer is only meaningful when this reports
        /// success.
        /// </summary>
        public short result;
        /// <summary>
        /// The next three fields come back alongside the answer so a handler can tell which request
        /// this reply belongs to when several are outstanding.
        /// </summary>
        public short commClass;
        public short commAddress;
        public short commCommand;
        /// <summary>
        /// Untyped reply from the addressed unit. Its shape depends on commClass and commCommand,
        /// so cast it only after checking those. It may be null.
        /// </summary>
        public object commAnswer;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Stores the arguments unchanged. No field is validated or normalised here.
        /// </summary>
        public _DMultiDRXEvents_Comm485CompleteEvent(short resourceID, int deviceID, short result, short commClass, short commAddress, short commCommand, object commAnswer, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.commClass = commClass;
            this.commAddress = commAddress;
            this.commCommand = commCommand;
            // The answer object is stored by reference.
            this.commAnswer = commAnswer;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GenericComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GenericCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of the generic request. Check it before reading srtParam or varResult.
        /// </summary>
        public short result;
        /// <summary>
        ///Numeric reply to not in string format (see method documentation)
        ///</summary>
        public short srtParam;
        /// <summary>
        ///Requested information (see method documentation for data format)
        ///</summary>
        public object varResult;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. The meaning of srtParam and varResult depends on which generic method
        /// started the request, so this class cannot interpret them.
        /// </summary>
        public _DMultiDRXEvents_GenericCompleteEvent(short resourceID, int deviceID, short result, short srtParam, object varResult, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.srtParam = srtParam;
            // Untyped result whose layout depends on the method that was called. It may be null.
            // Cast only after checking result.
            this.varResult = varResult;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' SendingIdentification event handler
    ///</summary>
    public class _DMultiDRXEvents_SendingIdentificationEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        
        /// <summary>
        /// Carries nothing but the resource, because the notice itself is the whole message.
        /// </summary>
        public _DMultiDRXEvents_SendingIdentificationEvent(short resourceID) {
            this.resourceID = resourceID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' AsyncInfo event handler
    ///</summary>
    public class _DMultiDRXEvents_AsyncInfoEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        ///Type of information received (see method documentation)
        ///</summary>
        public short srtParam;
        /// <summary>
        ///Sequence number of unsolicited string received
        ///</summary>
        public int lngParam;
        /// <summary>
        ///Type varies with SrtParam (see method documentation)
        ///</summary>
        public object infoData;
        
        /// <summary>
        /// Unsolicited notice, so it has no result or requestID. It is not a reply to any caller
        /// request.
        /// </summary>
        public _DMultiDRXEvents_AsyncInfoEvent(short resourceID, int deviceID, short srtParam, int lngParam, object infoData) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            // srtParam selects how infoData must be read. Decode infoData only after switching on
            // this value.
            this.srtParam = srtParam;
            // Sequence number of the unsolicited string. A gap between consecutive values means a
            // string was not received here.
            this.lngParam = lngParam;
            // Type varies with srtParam. Never cast it without checking srtParam first.
            this.infoData = infoData;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' FirmwareUpdateComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_FirmwareUpdateCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of the whole firmware update. Progress arrives separately through
        /// UpdateProgress.
        /// </summary>
        public short result;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy with no validation.
        /// </summary>
        public _DMultiDRXEvents_FirmwareUpdateCompleteEvent(short resourceID, int deviceID, short result, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' SystemAccessComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_SystemAccessCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of the access request. user identifies who was granted access only when
        /// this reports success.
        /// </summary>
        public short result;
        /// <summary>
        ///User who was granted access
        ///</summary>
        public int user;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. user is passed through as given.
        /// </summary>
        public _DMultiDRXEvents_SystemAccessCompleteEvent(short resourceID, int deviceID, short result, int user, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.user = user;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' PasswordChangeComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_PasswordChangeCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of the password change for the user field.
        /// </summary>
        public short result;
        /// <summary>
        ///Changed user
        ///</summary>
        public int user;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy with no validation.
        /// </summary>
        public _DMultiDRXEvents_PasswordChangeCompleteEvent(short resourceID, int deviceID, short result, int user, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.user = user;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GetExtendedMemoryComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GetExtendedMemoryCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code. extdMemInfo is only worth reading when this reports success.
        /// </summary>
        public short result;
        /// <summary>
        ///Memory IDs and respective sizes
        ///</summary>
        public object extdMemInfo;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// The memory info object is stored by reference and is untyped. Cast it to the expected
        /// array layout of IDs and sizes.
        /// </summary>
        public _DMultiDRXEvents_GetExtendedMemoryCompleteEvent(short resourceID, int deviceID, short result, object extdMemInfo, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.extdMemInfo = extdMemInfo;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' ReadExtendedMemoryComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_ReadExtendedMemoryCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of the extended-memory read.
        /// </summary>
        public short result;
        /// <summary>
        ///Extended memory type read from
        ///</summary>
        public short memType;
        /// <summary>
        /// Start address of the read, returned with the data so the handler can place memData
        /// without tracking its own requests.
        /// </summary>
        public int address;
        /// <summary>
        ///Service data received
        ///</summary>
        public object memData;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. memData is stored by reference and may be null on failure.
        /// </summary>
        public _DMultiDRXEvents_ReadExtendedMemoryCompleteEvent(short resourceID, int deviceID, short result, short memType, int address, object memData, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.memType = memType;
            this.address = address;
            this.memData = memData;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' WriteExtendedMemoryComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_WriteExtendedMemoryCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of the extended-memory write.
        /// </summary>
        public short result;
        /// <summary>
        ///Extended memory type written to
        ///</summary>
        public short memType;
        /// <summary>
        /// Together with length, this gives the written range: address 0x100 with length 16 covers
        /// 0x100 to 0x10F.
        /// </summary>
        public int address;
        /// <summary>
        /// Byte count the write covered, echoed back for matching against the request.
        /// </summary>
        public int length;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy with no validation.
        /// </summary>
        public _DMultiDRXEvents_WriteExtendedMemoryCompleteEvent(short resourceID, int deviceID, short result, short memType, int address, int length, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.memType = memType;
            this.address = address;
            this.length = length;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' OpenResourceComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_OpenResourceCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        /// Completion code of opening the resource. There is no deviceID, because no device is yet
        /// involved.
        /// </summary>
        public short result;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy.
        /// </summary>
        public _DMultiDRXEvents_OpenResourceCompleteEvent(short resourceID, short result, short requestID) {
            this.resourceID = resourceID;
            this.result = result;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' CloseResourceComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_CloseResourceCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        /// Completion code of closing the resource. After it, resourceID should no longer be used
        /// for requests.
        /// </summary>
        public short result;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy.
        /// </summary>
        public _DMultiDRXEvents_CloseResourceCompleteEvent(short resourceID, short result, short requestID) {
            this.resourceID = resourceID;
            this.result = result;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' CheckConnectionComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_CheckConnectionCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of the connection check.
        /// </summary>
        public short result;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy.
        /// </summary>
        public _DMultiDRXEvents_CheckConnectionCompleteEvent(short resourceID, int deviceID, short result, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' WaitingCallback event handler
    ///</summary>
    public class _DMultiDRXEvents_WaitingCallbackEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        
        /// <summary>
        /// Notice only, carrying just the resource.
        /// </summary>
        public _DMultiDRXEvents_WaitingCallbackEvent(short resourceID) {
            this.resourceID = resourceID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' IncomingCall event handler
    ///</summary>
    public class _DMultiDRXEvents_IncomingCallEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        
        /// <summary>
        /// Notice only, carrying just the resource.
        /// </summary>
        public _DMultiDRXEvents_IncomingCallEvent(short resourceID) {
            this.resourceID = resourceID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' ModemDisconnected event handler
    ///</summary>
    public class _DMultiDRXEvents_ModemDisconnectedEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        
        /// <summary>
        /// Notice only, carrying just the resource.
        /// </summary>
        public _DMultiDRXEvents_ModemDisconnectedEvent(short resourceID) {
            this.resourceID = resourceID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' PollerShutdownComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_PollerShutdownCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        /// Completion code of shutting the poller down for this resource.
        /// </summary>
        public short result;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy.
        /// </summary>
        public _DMultiDRXEvents_PollerShutdownCompleteEvent(short resourceID, short result, short requestID) {
            this.resourceID = resourceID;
            this.result = result;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' PollerOperationShutdownComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_PollerOperationShutdownCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        ///Operating system operation identifier
        ///</summary>
        public short operationID;
        /// <summary>
        /// Completion code for shutting down the single operation named by operationID.
        /// </summary>
        public short result;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. operationID is returned so a handler can match it to the operation it
        /// asked to stop.
        /// </summary>
        public _DMultiDRXEvents_PollerOperationShutdownCompleteEvent(short resourceID, int deviceID, short operationID, short result, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.operationID = operationID;
            this.result = result;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GetArmBitmapComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GetArmBitmapCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code. bitmapArray is valid only when this reports success.
        /// </summary>
        public short result;
        /// <summary>
        ///The armed bitmap array
        ///</summary>
        public object bitmapArray;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// The bitmap array is stored by reference and is untyped. Cast it to the element type the
        /// handler expects.
        /// </summary>
        public _DMultiDRXEvents_GetArmBitmapCompleteEvent(short resourceID, int deviceID, short result, object bitmapArray, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.bitmapArray = bitmapArray;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GetBypassBitmapComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GetBypassBitmapCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code. bitmapArray is valid only when this reports success.
        /// </summary>
        public short result;
        /// <summary>
        ///The bypassed bitmap array
        ///</summary>
        public object bitmapArray;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// The bitmap array is stored by reference and is untyped.
        /// </summary>
        public _DMultiDRXEvents_GetBypassBitmapCompleteEvent(short resourceID, int deviceID, short result, object bitmapArray, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.bitmapArray = bitmapArray;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GetInputBitmapComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GetInputBitmapCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code. bitmapArray is valid only when this reports success.
        /// </summary>
        public short result;
        /// <summary>
        ///The current inputs bitmap array
        ///</summary>
        public object bitmapArray;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// The bitmap array is stored by reference and is untyped.
        /// </summary>
        public _DMultiDRXEvents_GetInputBitmapCompleteEvent(short resourceID, int deviceID, short result, object bitmapArray, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.bitmapArray = bitmapArray;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GetStatusBitmapComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GetStatusBitmapCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code. Only read bitmapArray when this reports success. The documented layout
        /// has eleven entries, indices 0 to 10, so reading index 10 needs an array of at least that
        /// length.
        /// </summary>
        public short result;
        /// <summary>
        ///The status bitmap: [0] = uninterruptable power supply status (1 = alert); [1] = auxiliary battery
        ///status (1 = alert); [2] = auxiliary power status (1 = alert); [3] = charger status (1 = alert); [4] =
        ///phone line status (1 = alert); [5] = relay status 1 (1 = alert); [6] = relay status 2 (1 = alert) [7] =
        ///output mask ("1" = Device blocked to send information); [8] = DRX blocked at computer; [9] = local call
        ///detected (1 = alert); [10] = tamper detected (1 = alert)
        ///</summary>
        public object bitmapArray;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// The bitmap is stored by reference and is untyped. Check its length before indexing.
        /// </summary>
        public _DMultiDRXEvents_GetStatusBitmapCompleteEvent(short resourceID, int deviceID, short result, object bitmapArray, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.bitmapArray = bitmapArray;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GetDateTimeComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GetDateTimeCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of the clock read.
        /// </summary>
        public short result;
        /// <summary>
        ///Device time: Day, Hour, Milliseconds, Minutes, Month, Seconds and Year
        ///</summary>
        public object dateAndTime;
        /// <summary>
        /// Flags that travel with dateAndTime. Read them before trusting the individual date and
        /// time parts.
        /// </summary>
        public short validateFlags;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. dateAndTime is untyped and stored by reference.
        /// </summary>
        public _DMultiDRXEvents_GetDateTimeCompleteEvent(short resourceID, int deviceID, short result, object dateAndTime, short validateFlags, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.dateAndTime = dateAndTime;
            this.validateFlags = validateFlags;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GetDaylightSavingTimeComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GetDaylightSavingTimeCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code. The six date fields below are only meaningful when this reports
        /// success.
        /// </summary>
        public short result;
        /// <summary>
        ///DST begin day
        ///</summary>
        public short dSTDay;
        /// <summary>
        ///DST begin month
        ///</summary>
        public short dSTMonth;
        /// <summary>
        ///DST begin hour
        ///</summary>
        public short dSTHour;
        /// <summary>
        ///Standard begin day
        ///</summary>
        public short standardDay;
        /// <summary>
        ///Standard begin month
        ///</summary>
        public short standardMonth;
        /// <summary>
        ///Standard begin hour
        ///</summary>
        public short standardHour;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. The values are not range-checked, so a month outside 1 to 12 arrives
        /// unchanged.
        /// </summary>
        public _DMultiDRXEvents_GetDaylightSavingTimeCompleteEvent(short resourceID, int deviceID, short result, short dSTDay, short dSTMonth, short dSTHour, short standardDay, short standardMonth, short standardHour, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.dSTDay = dSTDay;
            this.dSTMonth = dSTMonth;
            this.dSTHour = dSTHour;
            this.standardDay = standardDay;
            this.standardMonth = standardMonth;
            this.standardHour = standardHour;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' PutDateTimeComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_PutDateTimeCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of setting the device clock.
        /// </summary>
        public short result;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy.
        /// </summary>
        public _DMultiDRXEvents_PutDateTimeCompleteEvent(short resourceID, int deviceID, short result, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' PutDaylightSavingTimeComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_PutDaylightSavingTimeCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of setting the daylight-saving dates.
        /// </summary>
        public short result;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy.
        /// </summary>
        public _DMultiDRXEvents_PutDaylightSavingTimeCompleteEvent(short resourceID, int deviceID, short result, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GetDialerSetupComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GetDialerSetupCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code. setup is valid only when this reports success.
        /// </summary>
        public short result;
        /// <summary>
        ///Dialer setup
        ///</summary>
        public object setup;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// setup is untyped and stored by reference.
        /// </summary>
        public _DMultiDRXEvents_GetDialerSetupCompleteEvent(short resourceID, int deviceID, short result, object setup, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.setup = setup;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' PutDialerSetupComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_PutDialerSetupCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of writing the dialer setup.
        /// </summary>
        public short result;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy.
        /// </summary>
        public _DMultiDRXEvents_PutDialerSetupCompleteEvent(short resourceID, int deviceID, short result, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GetHistoryComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GetHistoryCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of the history read.
        /// </summary>
        public short result;
        /// <summary>
        /// Untyped history payload. It may be null when result reports a failure.
        /// </summary>
        public object history;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. history is stored by reference.
        /// </summary>
        public _DMultiDRXEvents_GetHistoryCompleteEvent(short resourceID, int deviceID, short result, object history, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.history = history;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GetMagicComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GetMagicCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code. magic is valid only when this reports success.
        /// </summary>
        public short result;
        /// <summary>
        ///Current device magic
        ///</summary>
        public int magic;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy.
        /// </summary>
        public _DMultiDRXEvents_GetMagicCompleteEvent(short resourceID, int deviceID, short result, int magic, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.magic = magic;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GetNewEventComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GetNewEventCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code. The event fields below are only meaningful when this reports success.
        /// </summary>
        public short result;
        /// <summary>
        /// Number of the event read from the device. Its meaning lies outside this class.
        /// </summary>
        public short eventNumber;
        /// <summary>
        /// Argument carried with the event. How it is read depends on eventNumber.
        /// </summary>
        public int parameter;
        /// <summary>
        ///Event date/time: Day, Hour, Milliseconds, Minutes, Month, Seconds and Year
        ///</summary>
        public object dateAndTime;
        /// <summary>
        /// Untyped additional event data. It may be null.
        /// </summary>
        public object extraData;
        /// <summary>
        /// Flags that travel with dateAndTime. Check them before trusting the event time.
        /// </summary>
        public short validateFlags;
        /// <summary>
        ///Event index in device
        ///</summary>
        public short index;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. dateAndTime and extraData are stored by reference.
        /// </summary>
        public _DMultiDRXEvents_GetNewEventCompleteEvent(short resourceID, int deviceID, short result, short eventNumber, int parameter, object dateAndTime, object extraData, short validateFlags, short index, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.eventNumber = eventNumber;
            this.parameter = parameter;
            this.dateAndTime = dateAndTime;
            this.extraData = extraData;
            this.validateFlags = validateFlags;
            this.index = index;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GetSetupComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GetSetupCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code. setup and magic are valid only when this reports success.
        /// </summary>
        public short result;
        /// <summary>
        ///Up-to-6k device setup
        ///</summary>
        public object setup;
        /// <summary>
        ///Current device magic
        ///</summary>
        public int magic;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. setup is untyped and stored by reference.
        /// </summary>
        public _DMultiDRXEvents_GetSetupCompleteEvent(short resourceID, int deviceID, short result, object setup, int magic, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.setup = setup;
            this.magic = magic;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' PutSetupComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_PutSetupCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code. newSetup and newMagic reflect the device only when this reports
        /// success.
        /// </summary>
        public short result;
        /// <summary>
        ///New device setup
        ///</summary>
        public object newSetup;
        /// <summary>
        ///New device magic
        ///</summary>
        public int newMagic;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. newSetup is stored by reference.
        /// </summary>
        public _DMultiDRXEvents_PutSetupCompleteEvent(short resourceID, int deviceID, short result, object newSetup, int newMagic, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.newSetup = newSetup;
            this.newMagic = newMagic;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GetStatusComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GetStatusCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code. Only read status when this reports success. The documented layout spans
        /// indices 0 to 10.
        /// </summary>
        public short result;
        /// <summary>
        ///Device status bitmap: [0] = uninterruptable power supply status (1 = alert); [1] = auxiliary battery
        ///status (1 = alert); [2] = auxiliary power status (1 = alert); [3] = charger status (1 = alert); [4] =
        ///phone line status (1 = alert); [5] = relay status 1 (1 = alert); [6] = relay status 2 (1 = alert) [7] =
        ///output mask ("1" = Device blocked to send information); [8] = DRX blocked at computer; [9] = local call
        ///detected (1 = alert); [10] = tamper detected (1 = alert)
        ///</summary>
        public object status;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. status is untyped and stored by reference.
        /// </summary>
        public _DMultiDRXEvents_GetStatusCompleteEvent(short resourceID, int deviceID, short result, object status, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.status = status;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' GetVersionComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_GetVersionCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code. The version fields are only meaningful when this reports success.
        /// </summary>
        public short result;
        /// <summary>
        ///Device class
        ///</summary>
        public short deviceClass;
        /// <summary>
        ///Device version description
        ///</summary>
        public string description;
        /// <summary>
        ///Device major release
        ///</summary>
        public short majorRelease;
        /// <summary>
        ///Device minor release
        ///</summary>
        public short minorRelease;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. description may be null.
        /// </summary>
        public _DMultiDRXEvents_GetVersionCompleteEvent(short resourceID, int deviceID, short result, short deviceClass, string description, short majorRelease, short minorRelease, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.deviceClass = deviceClass;
            this.description = description;
            this.majorRelease = majorRelease;
            this.minorRelease = minorRelease;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' ReadMemComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_ReadMemCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of the memory read.
        /// </summary>
        public short result;
        /// <summary>
        ///Memory type read from
        ///</summary>
        public short memoryType;
        /// <summary>
        /// Start address of the read, echoed with memoryData so the data can be placed without
        /// extra state.
        /// </summary>
        public int address;
        /// <summary>
        ///Data received
        ///</summary>
        public object memoryData;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. memoryData is stored by reference and may be null on failure.
        /// </summary>
        public _DMultiDRXEvents_ReadMemCompleteEvent(short resourceID, int deviceID, short result, short memoryType, int address, object memoryData, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.memoryType = memoryType;
            this.address = address;
            this.memoryData = memoryData;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' ReadStringComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_ReadStringCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of the string read.
        /// </summary>
        public short result;
        /// <summary>
        /// Text that was read. It may be null when result reports a failure.
        /// </summary>
        public string elementString;
        /// <summary>
        /// elementClass and elementNumber are echoed back to identify which element the string
        /// belongs to.
        /// </summary>
        public short elementClass;
        public int elementNumber;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy.
        /// </summary>
        public _DMultiDRXEvents_ReadStringCompleteEvent(short resourceID, int deviceID, short result, string elementString, short elementClass, int elementNumber, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.elementString = elementString;
            this.elementClass = elementClass;
            this.elementNumber = elementNumber;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' WriteStringComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_WriteStringCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of the string write.
        /// </summary>
        public short result;
        /// <summary>
        /// Echoed to identify the element that was written.
        /// </summary>
        public short elementClass;
        public int elementNumber;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy.
        /// </summary>
        public _DMultiDRXEvents_WriteStringCompleteEvent(short resourceID, int deviceID, short result, short elementClass, int elementNumber, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.elementClass = elementClass;
            this.elementNumber = elementNumber;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' ResetEventPntComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_ResetEventPntCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of resetting the event pointer.
        /// </summary>
        public short result;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy.
        /// </summary>
        public _DMultiDRXEvents_ResetEventPntCompleteEvent(short resourceID, int deviceID, short result, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' SendCommandComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_SendCommandCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code. The five answers are only meaningful when this reports success.
        /// </summary>
        public short result;
        /// <summary>
        ///First device command answer
        ///</summary>
        public object command1;
        /// <summary>
        ///Second device command answer
        ///</summary>
        public object command2;
        /// <summary>
        ///Third device command answer
        ///</summary>
        public object command3;
        /// <summary>
        ///Fourth device command answer
        ///</summary>
        public object command4;
        /// <summary>
        ///Fifth device command answer
        ///</summary>
        public object command5;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. Each answer is untyped and stored by reference, and any of them may be
        /// null.
        /// </summary>
        public _DMultiDRXEvents_SendCommandCompleteEvent(short resourceID, int deviceID, short result, object command1, object command2, object command3, object command4, object command5, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.command1 = command1;
            this.command2 = command2;
            this.command3 = command3;
            this.command4 = command4;
            this.command5 = command5;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' ReadSetupPartComplete event handler
    ///</summary>
    public class _DMultiDRXEvents_ReadSetupPartCompleteEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        /// Completion code of this part read. The part spans partOffset to partOffset + partSize -
        /// 1, so offset 0 with size 512 covers bytes 0 to 511.
        /// </summary>
        public short result;
        /// <summary>
        ///Offset of the returned part (bytes)
        ///</summary>
        public int partOffset;
        /// <summary>
        ///Number of bytes in the returned part
        ///</summary>
        public int partSize;
        /// <summary>
        /// Untyped bytes of this part. It may be null on failure.
        /// </summary>
        public object setupPart;
        /// <summary>
        ///Current device magic
        ///</summary>
        public int magic;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Plain field copy. setupPart is stored by reference.
        /// </summary>
        public _DMultiDRXEvents_ReadSetupPartCompleteEvent(short resourceID, int deviceID, short result, int partOffset, int partSize, object setupPart, int magic, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.result = result;
            this.partOffset = partOffset;
            this.partSize = partSize;
            this.setupPart = setupPart;
            this.magic = magic;
            this.requestID = requestID;
        }
    }
    
    /// <summary>
    ///This class contains the event parameters to be passed to users' UpdateProgress event handler
    ///</summary>
    public class _DMultiDRXEvents_UpdateProgressEvent {
        /// <summary>
        ///DRX unique reference number
        ///</summary>
        public short resourceID;
        /// <summary>
        ///Unique ID of the communicating device
        ///</summary>
        public int deviceID;
        /// <summary>
        ///Firmware/setup transmit progress (percentage)
        ///</summary>
        public short progress;
        /// <summary>
        ///Anything the caller wants (not used by DRX)
        ///</summary>
        public short requestID;
        
        /// <summary>
        /// Progress is reported as a percentage and the value is not range-checked here.
        /// </summary>
        public _DMultiDRXEvents_UpdateProgressEvent(short resourceID, int deviceID, short progress, short requestID) {
            this.resourceID = resourceID;
            this.deviceID = deviceID;
            this.progress = progress;
            this.requestID = requestID;
        }
    }
}
