using System;
using System.Collections.Generic;

using System.Text;
using MultiDRX.Groups;
using AxMultiDRXLib;
using System.Timers;

namespace MultiDRX
{
    /// <summary>
    /// One drive session, identified by a resource ID inside a shared COM control. Every control
    /// event is filtered by that ID, because the control raises the events of all sessions.
    /// </summary>
    public class CommunicationSession
    {
        #region FIELDS
        /// <summary>
        /// The default reconnection interval is 3 seconds
        /// </summary>
        private const double DEFAULT_RECONNECT_INTERVAL = 3000;

        /// <summary>
        /// The 'OnConnect' event handler
        /// This event can be hooked to in order to receive connect events
        /// </summary>
        private CommunicationEvent _onConnectHandler;

        /// <summary>
        /// The 'OnDisconnect' event handler
        /// This event can be hooked to in order to receive disconnect events
        /// </summary>
        private CommunicationEvent _onDisconnectHandler;

        /// <summary>
        /// The 'OnReconnect' event handler
        /// This event can be hooked to in order to receive reconnect events
        /// </summary>
        private CommunicationEvent _onReconnectHandler;

        /// <summary>
        /// The 'OnAbort' event handler
        /// This event can be hooked to in order to receive abort events
        /// </summary>
        private CommunicationEvent _onAbortHandler;

        /// <summary>
        /// The 'OnProgress' event handler
        /// This event can be hooked to in order to receive progress events
        /// </summary>
        private ProgressEvent _onProgressHandler;

        /// <summary>
        /// The 'ModemStatusChanged' event handler
        /// </summary>
        private EventHandler _modemStatusChangedhandler;

        /// <summary>
        /// The SystemCommands group object
        /// </summary>
        private SystemCommands _system;

        /// <summary>
        /// The SetupCommands group object
        /// </summary>
        private SetupCommands _setup;

        /// <summary>
        /// The HistoryCommands group object
        /// </summary>
        private HistoryCommands _history;

        /// <summary>
        /// The StatusCommands group object
        /// </summary>
        private StatusCommands _status;

        /// <summary>
        /// The RemoteCommands group object
        /// </summary>
        private RemoteCommands _remote;

        /// <summary>
        /// The EventsCommands group object
        /// </summary>
        private EventsCommands _events;

        /// <summary>
        /// The ActivePoller group object
        /// </summary>
        private Poller _poller;

        /// <summary>
        /// The Encryption group object
        /// </summary>
        private EncryptionCommands _encryption;

        /// <summary>
        /// The 485 Bus group object
        /// </summary>
        private Bus485Commands _bus485;

        /// <summary>
        /// Timer used to wait before trying to reconnect
        /// </summary>
        private System.Timers.Timer _reconnectTimer = new System.Timers.Timer(2000);

        /// <summary>
        /// Indicates the status of the modem
        /// </summary>
        private ModemStatusEnum _modemStatus;

        /// <summary>
        /// The InsiteLibrary COM object
        /// </summary>
        private AxMultiDRX _comControl;

        /// <summary>
        /// Identifies this object instance in the InsiteLibrary COM object
        /// </summary>
        private short _resourceID;

        /// <summary>
        /// Selected drive ID
        /// </summary>
        private int _deviceID;

        /// <summary>
        /// Connection settings to use then processing a "Connect" request
        /// </summary>
        private Settings.ConnectionSettings _settings;

        /// <summary>
        /// Indicates whether the connection is currently open
        /// </summary>
        private bool _isOpen;

        /// <summary>
        /// Indicates whether expect to reconnect
        /// </summary>
        private bool _reconnect;

        /// <summary>
        /// Address to direct the connection to
        /// </summary>
        private string _redirectToAddress = string.Empty;

        /// <summary>
        /// Indicates whether the remote assistance command were enabled or not
        /// </summary>
        private bool _isRemoteControlEnabled;
        #endregion



        #region EVENTS
        /// <summary>
        /// Represents the method that contains the logic to respond to connect events
        /// </summary>
        public event CommunicationEvent OnConnect
        {
            // Lock-free subscribe: a new invocation list is built and swapped in with
            // CompareExchange. If another thread changed the field in the meantime, the loop
            // starts again from the value it found there. The same pattern is used for every event
            // below.
            add
            {
                CommunicationEvent handler = _onConnectHandler;
                CommunicationEvent temp;
                do
                {
                    temp = handler;
                    CommunicationEvent newHandler = (CommunicationEvent)Delegate.Combine(temp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref _onConnectHandler, newHandler, temp);
                }
                while (handler != temp);
            }

            // Delegate.Remove on a handler that was never added leaves the list unchanged, so that
            // loop ends after one pass.
            remove
            {
                CommunicationEvent handler = _onConnectHandler;
                CommunicationEvent temp;
                do
                {
                    temp = handler;
                    CommunicationEvent newHandler = (CommunicationEvent)Delegate.Remove(temp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref _onConnectHandler, newHandler, temp);
                }
                while (handler != temp);
            }
        }

        /// <summary>
        /// Represents the method that contains the logic to respond to disconnect events
        /// </summary>
        public event CommunicationEvent OnDisconnect
        {
            add
            {
                CommunicationEvent handler = _onDisconnectHandler;
                CommunicationEvent temp;
                do
                {
                    temp = handler;
                    CommunicationEvent newHandler = (CommunicationEvent)Delegate.Combine(temp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref _onDisconnectHandler, newHandler, temp);
                }
                while (handler != temp);
            }

            remove
            {
                CommunicationEvent handler = _onDisconnectHandler;
                CommunicationEvent temp;
                do
                {
                    temp = handler;
                    CommunicationEvent newHandler = (CommunicationEvent)Delegate.Remove(temp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref _onDisconnectHandler, newHandler, temp);
                }
                while (handler != temp);
            }
        }

        /// <summary>
        /// Represents the method that contains the logic to respond to reconnect events
        /// </summary>
        public event CommunicationEvent OnReconnect
        {
            add
            {
                CommunicationEvent handler = _onReconnectHandler;
                CommunicationEvent temp;
                do
                {
                    temp = handler;
                    CommunicationEvent newHandler = (CommunicationEvent)Delegate.Combine(temp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref _onReconnectHandler, newHandler, temp);
                }
                while (handler != temp);
            }

            remove
            {
                CommunicationEvent handler = _onReconnectHandler;
                CommunicationEvent temp;
                do
                {
                    temp = handler;
                    CommunicationEvent newHandler = (CommunicationEvent)Delegate.Remove(temp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref _onReconnectHandler, newHandler, temp);
                }
                while (handler != temp);
            }
        }

        /// <summary>
        /// Represents the method that contains the logic to respond to abort events
        /// </summary>
        public event CommunicationEvent OnAbort
        {
            add
            {
                CommunicationEvent handler = _onAbortHandler;
                CommunicationEvent temp;
                do
                {
                    temp = handler;
                    CommunicationEvent newHandler = (CommunicationEvent)Delegate.Combine(temp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref _onAbortHandler, newHandler, temp);
                }
                while (handler != temp);
            }

            remove
            {
                CommunicationEvent handler = _onAbortHandler;
                CommunicationEvent temp;
                do
                {
                    temp = handler;
                    CommunicationEvent newHandler = (CommunicationEvent)Delegate.Remove(temp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref _onAbortHandler, newHandler, temp);
                }
                while (handler != temp);
            }
        }
        /// <summary>
        /// Represents the method that contains the logic to respond to progress events
        /// </summary>
        public event ProgressEvent OnProgress
        {
            add
            {
                ProgressEvent handler = _onProgressHandler;
                ProgressEvent temp;
                do
                {
                    temp = handler;
                    ProgressEvent newHandler = (ProgressEvent)Delegate.Combine(temp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref _onProgressHandler, newHandler, temp);
                }
                while (handler != temp);
            }

            remove
            {
                ProgressEvent handler = _onProgressHandler;
                ProgressEvent temp;
                do
                {
                    temp = handler;
                    ProgressEvent newHandler = (ProgressEvent)Delegate.Remove(temp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref _onProgressHandler, newHandler, temp);
                }
                while (handler != temp);
            }
        }

        /// <summary>
        /// Represents the method that contains the logic to respond to modem status events
        /// </summary>
        public event EventHandler ModemStatusChanged
        {
            add
            {
                EventHandler handler = _modemStatusChangedhandler;
                EventHandler temp;
                do
                {
                    temp = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(temp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref _modemStatusChangedhandler, newHandler, temp);
                }
                while (handler != temp);
            }

            remove
            {
                EventHandler handler = _modemStatusChangedhandler;
                EventHandler temp;
                do
                {
                    temp = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(temp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref _modemStatusChangedhandler, newHandler, temp);
                }
                while (handler != temp);
            }
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Gets the underlying COM object
        /// </summary>
        internal AxMultiDRX ComControl
        {
            get { return _comControl; }
        }

        /// <summary>
        /// Gets the unique identifier for the current session
        /// </summary>
        internal short ResourceID
        {
            get { return _resourceID; }
        }

        /// <summary>
        /// Gets the unique identifier for the current device
        /// </summary>
        internal int DeviceID
        {
            get { return _deviceID; }
        }

        /// <summary>
        /// Gets or sets flag for reconnect
        /// </summary>
        internal bool ReconnectFlag
        {
            get { return _reconnect; }
            set { _reconnect = value; }
        }

        /// <summary>
        /// Gets or sets reconnect interval
        /// </summary>
        public double ReconnectInterval
        {
            get { return _reconnectTimer.Interval; }
            set { _reconnectTimer.Interval = value; }
        }
        #endregion



        #region CONSTRUCTORS
        /// <summary>
        /// This constructor will be used by a factory object to create instances of the CommunicationSession object.
        /// </summary>
        /// <param name="comControl">COM object that contains the functionality for this library.</param>
        /// <param name="resourceID">Unique identifier generated by the Factory object.</param>
        internal CommunicationSession(AxMultiDRX comControl, short resourceID)
        {
            _comControl = comControl;
            _resourceID = resourceID;

            _system = new SystemCommands(this);
            _setup = new SetupCommands(this);
            _history = new HistoryCommands(this);
            _status = new StatusCommands(this);
            _remote = new RemoteCommands(this);
            _events = new EventsCommands(this);
            _poller = new Poller(this);
            _encryption = new EncryptionCommands(this);
            _bus485 = new Bus485Commands(this);

            // The control is shared and its events reach every session built on it. Each handler
            // starts by checking the resource ID.
            _comControl.OpenResourceComplete += new _DMultiDRXEvents_OpenResourceCompleteEventHandler(_comControl_OpenResourceComplete);
            _comControl.CloseResourceComplete += new _DMultiDRXEvents_CloseResourceCompleteEventHandler(_comControl_CloseResourceComplete);
            _comControl.UpdateProgress += new _DMultiDRXEvents_UpdateProgressEventHandler(_comControl_UpdateProgress);
            _comControl.SendingIdentification += new _DMultiDRXEvents_SendingIdentificationEventHandler(_comControl_SendingIdentification);
            _comControl.WaitingCallback += new _DMultiDRXEvents_WaitingCallbackEventHandler(_comControl_WaitingCallback);
            _comControl.IncomingCall += new _DMultiDRXEvents_IncomingCallEventHandler(_comControl_IncomingCall);
            _comControl.ModemDisconnected += new _DMultiDRXEvents_ModemDisconnectedEventHandler(_comControl_ModemDisconnected);

            // A single shot: the timer only runs again when a later close finds ReconnectFlag set.
            _reconnectTimer.AutoReset = false;
            // Overrides the 2000 ms passed to the field initializer, so the effective default is
            // 3000 ms.
            _reconnectTimer.Interval = DEFAULT_RECONNECT_INTERVAL;
            // Elapsed is marshalled onto the control's UI thread, so ReconnectEx runs on the
            // thread where the control's other calls are made.
            _reconnectTimer.SynchronizingObject = _comControl;
            _reconnectTimer.Elapsed += new ElapsedEventHandler(_reconnectTimer_Elapsed);
        }
        #endregion

        #region EVENT HANDLERS
        /// <summary>
        /// Handles InsiteLibrary event OnModemDisconnected
        /// </summary>
        private void _comControl_ModemDisconnected(object sender, _DMultiDRXEvents_ModemDisconnectedEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
            {
                return;
            }

            ModemStatus = ModemStatusEnum.Disconnected;
        }

        /// <summary>
        /// Handles InsiteLibrary event OnIncomingCall
        /// </summary>
        private void _comControl_IncomingCall(object sender, _DMultiDRXEvents_IncomingCallEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
            {
                return;
            }

            ModemStatus = ModemStatusEnum.IncomingCall;
        }

        /// <summary>
        /// Handles InsiteLibrary event OnWaitingCallback
        /// </summary>
        private void _comControl_WaitingCallback(object sender, _DMultiDRXEvents_WaitingCallbackEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
            {
                return;
            }

            ModemStatus = ModemStatusEnum.WaitingCallback;
        }

        /// <summary>
        /// Handles InsiteLibrary event OnSendingIdentification
        /// </summary>
        private void _comControl_SendingIdentification(object sender, _DMultiDRXEvents_SendingIdentificationEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
            {
                return;
            }

            ModemStatus = ModemStatusEnum.SendingIdentification;
        }

        /// <summary>
        /// Handles InsiteLibrary event OnUpdateProgress
        /// </summary>
        private void _comControl_UpdateProgress(object sender, _DMultiDRXEvents_UpdateProgressEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
            {
                return;
            }

            short requestID = e.requestID;
            // CommandHistory progress is reported under the Load value. The request ID is then
            // cast straight to the group enum, so the command and group values have to match.
            if (requestID == (short)CommandTypesEnum.CommandHistory)
            {
                requestID = (short)CommandTypesEnum.Load;
            }

            if (_onProgressHandler != null)
            {
                _onProgressHandler(new ProgressEventArgs(e.progress, (CommandsGroupEnum)requestID));
            }
        }

        /// <summary>
        /// Handles "Elapsed" event from _reconnectTimer
        /// </summary>
        private void _reconnectTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The reconnect runs from the timer, so its result is reported only through
            // OnReconnect.
            ReconnectEx(true);
        }

        /// <summary>
        /// Handles InsiteLibrary event OnOpenResourceComplete
        /// </summary>
        internal void _comControl_OpenResourceComplete(object sender, _DMultiDRXEvents_OpenResourceCompleteEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
            {
                return;
            }

            // A failed open falls through and raises OnConnect with the error code.
            if (ResultIsSuccessful((CommunicationErrors)e.result))
            {
                IsOpen = true;
                // Leaves a Disconnected modem status unchanged and only marks other states as
                // Connected.
                if (!ModemStatus.Equals(ModemStatusEnum.Disconnected))
                {
                    ModemStatus = ModemStatusEnum.Connected;
                }

                // The timeout depends on Settings, so it can only be set once the resource is open
                // and Settings holds the link type.
                AutoSetLevel2Timeout();

                // Only one TCP/IP connect attempt is made on this resource. This also covers a
                // reopen after a redirect.
                _comControl.SetOptionString(e.resourceID, "SingleTcpIpAttempt=Yes");

                // Special sub session for the Gallerex Connect case
                if (this.Settings.Type == MultiDRX.Settings.ConnectionType.GallerexConnect)
                {
                    Encryption.Helper.OnEnableEncryption += new CommunicationEvent(Helper_OnEnableEncryption);
                    Encryption.Helper.OnRedirect += Helper_OnRedirect;
                    Encryption.Helper.EnableEncryption(EncryptionTypeEnum.GalleRexConnect);
                    return;
                }
            }

            if (_onConnectHandler != null)
            {
                _onConnectHandler(new CommunicationEventArgs((CommunicationErrors)e.result));
            }
        }

        /// <summary>
        /// Received when the server aks to redirect
        /// </summary>
        private void Helper_OnRedirect(DataEventArgs args)
        {
            // Both handlers are detached first, so a second redirect or a late handshake result
            // cannot run them again.
            Encryption.Helper.OnEnableEncryption -= Helper_OnEnableEncryption;
            Encryption.Helper.OnRedirect -= Helper_OnRedirect;
            try
            {
                // The address text is stored before Disconnect. The close-complete handler reads
                // it and opens the new socket in place of a plain disconnect.
                _redirectToAddress = Encoding.ASCII.GetString(args.Data);
                // ask current socket to closed
                Disconnect();
            }
            catch (CommunicationException ex)
            {
                // Generate the connection complete event, with error
                if (_onConnectHandler != null)
                {
                    _onConnectHandler(new CommunicationEventArgs(ex.ErrorCode));
                }
            }
            catch
            {
                // Generate the connection complete event, with error
                if (_onConnectHandler != null)
                {
                    _onConnectHandler(new CommunicationEventArgs(CommunicationErrors.InvalidArgument));
                }
            }
        }

        /// <summary>
        /// Received when the encryption handshake is completed
        /// </summary>
        private void Helper_OnEnableEncryption(CommunicationEventArgs args)
        {
            // Detaches both handlers so that they are only ever used once per handshake.
            Encryption.Helper.OnEnableEncryption -= Helper_OnEnableEncryption;
            Encryption.Helper.OnRedirect -= Helper_OnRedirect;

            // generate connect event
            if (_onConnectHandler != null)
            {
                _onConnectHandler(args);
            }
        }


        /// <summary>
        /// Handles InsiteLibrary event OnCloseResourceComplete
        /// </summary>
        internal void _comControl_CloseResourceComplete(object sender, _DMultiDRXEvents_CloseResourceCompleteEvent e)
        {
            if (!IsCurrentSession(e.resourceID))
            {
                return;
            }

            // An abort raises only OnAbort, and a pending redirect address is left in place.
            if (e.result == (short)CommunicationErrors.Abort)
            {
                if (_onAbortHandler != null)
                {
                    _onAbortHandler(new CommunicationEventArgs((CommunicationErrors)e.result));
                }
            }
            // redirect if requested
            else if (!string.IsNullOrEmpty(_redirectToAddress))
            {
                try
                {
                    // Only a GallerexConnect session sets a redirect address, so the cast matches.
                    // A failed cast lands in the catch and becomes an InvalidArgument connect
                    // error.
                    Settings.GallerexConnectSettings settings = (Settings.GallerexConnectSettings)Settings;
                    string serverIp = _redirectToAddress;
                    int port = settings.Port;
                    // The address is cleared before the reopen, so the next close is handled as a
                    // normal disconnect.
                    _redirectToAddress = string.Empty;

                    string[] splitted;
                    if (serverIp.Contains(":"))
                    {
                        // extract port
                        splitted = serverIp.Split(':');
                        serverIp = splitted[0];
                        port = Int32.Parse(splitted[1]);
                    }

                    int result = _comControl.OpenSocketRequest(_resourceID,
                        (short)settings.Protocol,
                        serverIp,
                        port,
                        settings.Password,
                        (short)_deviceID);

                    // On success the new socket's OpenResourceComplete reports the connect, so
                    // nothing is raised here.
                    if (ResultIsSuccessful(result))
                        return;
                }
                catch
                { }

                // generate error
                if (_onConnectHandler != null)
                {
                    _onConnectHandler(new CommunicationEventArgs(CommunicationErrors.InvalidArgument));
                }
            }
            else
            {
                // IsOpen and ModemStatus only change on a real close. During a redirect the
                // session is still treated as open.
                IsOpen = false;
                ModemStatus = ModemStatusEnum.Disconnected;

                if (_onDisconnectHandler != null)
                {
                    _onDisconnectHandler(new CommunicationEventArgs((CommunicationErrors)e.result));
                }
            }

            // Checked after every kind of close, including abort and redirect. The wait comes from
            // ReconnectInterval.
            if (ReconnectFlag)
            {
                _reconnectTimer.Start();
            }
        }
        #endregion



        #region PRIVATE METHODS
        /// <summary>
        /// Checks whether the COM control is using this object's System ResourceID or not
        /// </summary>
        protected bool IsCurrentSession(short resourceID)
        {
            return ResourceID == resourceID;
        }
        #endregion

        #region INTERNAL METHODS
        /// <summary>
        /// Returns true if the InsiteLibrary COM DLL result code does not 
        /// contain an error code
        /// </summary>
        internal static bool ResultIsSuccessful(int result)
        {
            // The COM control returns 1 for success; any other value is treated as an error code.
            return result == 1;
        }

        /// <summary>
        /// Returns true if the enumeration result does not contain an error
        /// </summary>
        internal static bool ResultIsSuccessful(CommunicationErrors result)
        {
            return result == CommunicationErrors.Ok;
        }

        /// <summary>
        /// Copy variant data to byte array
        /// </summary>
        internal static byte[] CloneVariantArray(object array)
        {
            // A null variant gives null back instead of an empty array.
            if (array == null)
            {
                return null;
            }
            // Throws InvalidCastException if the variant is not an array. CopyTo also fails unless
            // the elements can be stored as bytes.
            Array newArray = (Array)array;
            byte[] buffer = new byte[newArray.Length];
            newArray.CopyTo(buffer, 0);
            return buffer;
        }

        /// <summary>
        /// Gets session options
        /// </summary>
        internal Dictionary<string, string> GetOptionString()
        {
            string options = string.Empty;
            int result = _comControl.GetOptionString(_resourceID, ref options);
            if (!ResultIsSuccessful(result))
            {
                throw new CommunicationException(result);
            }

            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Parses "key=value,key=value". Entries without '=' are skipped, and only the text
            // between the first and second '=' is kept as the value. A repeated key makes
            // Dictionary.Add throw.
            string[] splitted = options.Split(',');
            string[] keyValue;
            foreach (string s in splitted)
            {
                if (s.Contains("="))
                {
                    keyValue = s.Split('=');
                    dic.Add(keyValue[0], keyValue[1]);
                }
            }

            return dic;
        }

        /// <summary>
        /// Sets session options
        /// </summary>
        internal void SetOptionString(Dictionary<string, string> dictionary)
        {
            // Builds the same "key=value,..." form that GetOptionString parses, without a trailing
            // comma. An empty dictionary sends an empty string.
            StringBuilder values = new StringBuilder();

            List<string> keys = new List<string>(dictionary.Keys);
            for (int index = 0; index < keys.Count; index++)
            {
                values.Append(keys[index]);
                values.Append("=");
                values.Append(dictionary[keys[index]]);
                if (index < keys.Count - 1) values.Append(",");
            }
            int result = _comControl.SetOptionString(_resourceID, values.ToString());
            if (!ResultIsSuccessful(result))
            {
                throw new CommunicationException(result);
            }
        }
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Gets or sets the session Level2Timeout
        /// </summary>
        public short Level2Timeout
        {
            get
            {
                short timeout = 0;
                int result = _comControl.GetLevel2Timeout(_resourceID, ref timeout);
                if (!ResultIsSuccessful(result))
                {
                    throw new CommunicationException(result);
                }

                return timeout;
            }

            set
            {
                int result = _comControl.SetLevel2Timeout(_resourceID, value);
                if (!ResultIsSuccessful(result))
                {
                    throw new CommunicationException(result);
                }
            }
        }

        /// <summary>
        /// Gets or sets the session ModemIdleTimeout
        /// </summary>
        public short ModemIdleTimeout
        {
            get
            {
                short timeout = 0;
                int result = _comControl.GetModemIdleTimeout(_resourceID, ref timeout);
                if (!ResultIsSuccessful(result))
                {
                    throw new CommunicationException(result);
                }

                return timeout;
            }

            set
            {
                int result = _comControl.SetModemIdleTimeout(_resourceID, value);
                if (!ResultIsSuccessful(result))
                {
                    throw new CommunicationException(result);
                }
            }
        }

        /// <summary>
        /// Return whether the command is available for the current object
        /// </summary>
        public bool IsCommandEnabled
        {
            get
            {
                // Commands count as enabled before any connect, when no link type is known yet.
                if (Settings == null)
                {
                    return true;
                }

                // Remote links (modem, live modem, GallerexConnect) need remote assistance to be
                // enabled; local links always allow commands.
                switch (Settings.Type)
                {
                    case MultiDRX.Settings.ConnectionType.ModemConnection:
                    case MultiDRX.Settings.ConnectionType.LiveModemConnection:
                    case MultiDRX.Settings.ConnectionType.GallerexConnect:
                        return RemoteAssistanceCommandsEnable;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// Return whether the Remote Assistance commands are enabled
        /// </summary>
        public bool RemoteAssistanceCommandsEnable
        {
            get
            {
                return _isRemoteControlEnabled;
            }
            set
            {
                _isRemoteControlEnabled = value;
            }
        }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Opens a session to the MultiDRX_Plus DLL
        /// </summary>
        /// <param name="settings">
        /// Settings object containing all the proper settings 
        /// to connect using a COM, TCP/IP or Modem connection.
        /// </param>
        public void Connect(Settings.ConnectionSettings settings)
        {
            int result = 0;
            // Settings are stored before the request. Reconnect and the open-complete handler read
            // them back, even if this request fails.
            this.Settings = settings;

            // A connection type not listed here leaves result at 0, which fails the check below
            // and throws.
            switch (this.Settings.Type)
            {
                case MultiDRX.Settings.ConnectionType.SerialConnection:
                    Settings.SerialSettings serialSettings = (Settings.SerialSettings)settings;
                    // The "\\.\" prefix is the Win32 device path form. It lets port names such as
                    // COM10 and higher open.
                    result = _comControl.OpenComRequest(_resourceID, (short)serialSettings.Protocol,
                        @"\\.\" + serialSettings.COMPort, serialSettings.InitString, (short)_deviceID);
                    break;
                case MultiDRX.Settings.ConnectionType.TcpIpConnection:
                    Settings.TcpIpSettings tcpipSettings = (Settings.TcpIpSettings)settings;
                    result = _comControl.OpenSocketRequest(_resourceID, (short)tcpipSettings.Protocol,
                        tcpipSettings.Address, (int)tcpipSettings.Port, tcpipSettings.Password, (short)_deviceID);
                    break;
                case MultiDRX.Settings.ConnectionType.GallerexConnect:
                    Settings.GallerexConnectSettings gallerexSettings = (Settings.GallerexConnectSettings)settings;
                    result = _comControl.OpenSocketRequest(_resourceID, (short)gallerexSettings.Protocol,
                        gallerexSettings.GetServerAddress(), (int)gallerexSettings.Port, gallerexSettings.Password, (short)_deviceID);
                    break;
                case MultiDRX.Settings.ConnectionType.ModemConnection:
                    Settings.ModemSettings modemSettings = (Settings.ModemSettings)settings;
                    result = _comControl.ModemConnectRequest(_resourceID, (short)modemSettings.Protocol,
                        @"\\.\" + modemSettings.COMPort, modemSettings.InitString, modemSettings.ModemInitString.ToString(),
                        modemSettings.PhoneNumberWithDialMode, modemSettings.Callback, 0, modemSettings.RequestPassword, (short)_deviceID);
                    break;
                case MultiDRX.Settings.ConnectionType.LiveModemConnection:
                    // The live dialog text has to be set before the request, since the control may
                    // show the dialog during that call.
                    SetLiveConnectDialogText();

                    Settings.LiveSettings liveSettings = (Settings.LiveSettings)settings;
                    result = _comControl.LiveModemConnectRequest(_resourceID, (short)liveSettings.Protocol,
                        @"\\.\" + liveSettings.COMPort, liveSettings.InitString, liveSettings.ModemInitString.ToString(),
                        0, liveSettings.RequestPassword, (short)_deviceID);
                    break;
            }

            // Only the queuing of the request is checked here. Whether the link actually opened
            // comes later through OnConnect.
            if (!ResultIsSuccessful(result))
            {
                throw new CommunicationException(result);
            }
        }

        /// <summary>
        /// Closes the connection that this object created by using
        /// the 'Open' command.
        /// </summary>
        public void Disconnect()
        {
            // The close completes in CloseResourceComplete, which also handles redirect and
            // reconnect.
            int result = _comControl.CloseResourceRequest(_resourceID, (short)_deviceID);
            if (!ResultIsSuccessful(result))
            {
                throw new CommunicationException(result);
            }
        }

        /// <summary>
        /// This method is for EventsDlg use only.
        /// </summary>
        public void Abort()
        {
            int result = _comControl.Abort(_resourceID);
            if (!ResultIsSuccessful(result))
            {
                throw new CommunicationException(result);
            }
        }
        #endregion

        #region RECONNECT
        /// <summary>
        /// Reconnect to the last selected drive after the get your level 2 command
        /// is complete.
        /// </summary>
        public void Reconnect()
        {
            Reconnect(ReconnectInterval);
        }

        /// <summary>
        /// Reconnect to the last selected drive after the get your level 2 command
        /// is complete.
        /// </summary>
        /// <param name="interval">
        /// Set reconnect interval
        /// </param>
        /// <exception cref="CommunicationException">
        /// If the current connection is already open, the command will cause the COM
        /// control to stop using the current connection and create a new connection
        /// using the previously opened resource.  This means that this resource will
        /// no longer be valid (although is open and available for use)
        /// </exception>
        public void Reconnect(double interval)
        {
            if (Settings == null)
            {
                throw new NullReferenceException("The session property is not set");
            }

            // When open, the new connect waits for the close to complete and then for the timer,
            // and its outcome arrives only through OnReconnect. When closed, it connects right
            // away and any failure is thrown here.
            if (IsOpen)
            {
                ReconnectFlag = true;
                ReconnectInterval = interval;
                Disconnect();
            }
            else
            {
                CommunicationErrors result = ReconnectEx(false);

                if (result != CommunicationErrors.Ok)
                {
                    throw new CommunicationException(result);
                }
            }
        }

        /// <summary>
        /// Reconnect process
        /// </summary>
        private CommunicationErrors ReconnectEx(bool generate)
        {
            CommunicationErrors errorCode = CommunicationErrors.Ok;
            // The flag is cleared before Connect, so a close during this attempt does not start
            // the timer again.
            ReconnectFlag = false;

            try
            {
                Connect(Settings);
            }
            catch (CommunicationException ex)
            {
                errorCode = ex.ErrorCode;
            }
            catch (Exception)
            {
                // Any other exception, such as a settings cast that fails, is reported as a
                // generic failure.
                errorCode = CommunicationErrors.Fail;
            }

            if (generate && _onReconnectHandler != null)
            {
                _onReconnectHandler(new CommunicationEventArgs(errorCode));
            }

            return errorCode;
        }
        #endregion

        #region RESOURCE INFO
        /// <summary>
        /// Returns resource information
        /// </summary>
        public ResourceInfo GetResourceInfo()
        {
            try
            {
                short connectionType = 0;
                short protocol = 0;
                string parameters = null;

                if (_comControl.GetResourceInfo(_resourceID, ref connectionType, ref protocol,
                    ref parameters) == 1)
                {
                    // The control's connection type numbers start one higher than the
                    // ConnectionType values, hence the -1.
                    return new ResourceInfo(_resourceID, (Settings.ConnectionType)connectionType - 1,
                        (Settings.CommunicationProtocol)protocol, parameters);
                }
            }
            catch { }

            // Any failure or COM exception returns an info object with only the ID and Unknown
            // fields.
            return new ResourceInfo(_resourceID);
        }
        #endregion

        #region GROUP ACCESSORS
        /// <summary>
        /// Gets the current settings
        /// These settings will be used to connect during a Reconnect() call
        /// </summary>
        public Settings.ConnectionSettings Settings
        {
            get { return _settings; }
            protected set { _settings = value; }
        }

        /// <summary>
        /// Gets this session's SystemCommands object.
        /// </summary>
        public SystemCommands System
        {
            get { return _system; }
        }

        /// <summary>
        /// Gets this session's SetupCommands object.
        /// </summary>
        public SetupCommands Setup
        {
            get { return _setup; }
        }

        /// <summary>
        /// Gets this session's HistoryCommands object.
        /// </summary>
        public HistoryCommands History
        {
            get { return _history; }
        }

        /// <summary>
        /// Gets this session's StatusCommands object
        /// </summary>
        public StatusCommands Status
        {
            get { return _status; }
        }

        /// <summary>
        /// Gets this session's RemoteCommands object
        /// </summary>
        public RemoteCommands RemoteControl
        {
            get { return _remote; }
        }

        /// <summary>
        /// Gets this session's EventsCommands object
        /// </summary>
        public EventsCommands Events
        {
            get { return _events; }
        }

        /// <summary>
        /// Gets this session's ActivePoller object
        /// </summary>
        public Poller Poller
        {
            get { return _poller; }
        }

        /// <summary>
        /// Gets this session's EncryptionCommands object
        /// </summary>
        public EncryptionCommands Encryption
        {
            get { return _encryption; }
        }

        /// <summary>
        /// Gets this session's 485Bus
        /// </summary>
        public Bus485Commands Bus485
        {
            get { return _bus485; }
        }
        #endregion

        #region STATUS
        /// <summary>
        /// Gets a value indicating whether this instance is open.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is open; otherwise, <c>false</c>.
        /// </value>
        public bool IsOpen
        {
            get
            {
                return _isOpen;
            }
            private set
            {
                // Writing the same value is skipped. No event is tied to IsOpen.
                if (value.Equals(IsOpen))
                {
                    return;
                }
                _isOpen = value;
            }
        }

        /// <summary>
        /// Gets the modem status.
        /// </summary>
        /// <value>
        /// The modem status.
        /// </value>
        public ModemStatusEnum ModemStatus
        {
            get
            {
                return _modemStatus;
            }
            set
            {
                // OnModemStatusChanged fires only on a real change, so repeated status events from
                // the control do not notify twice.
                if (value.Equals(ModemStatus))
                {
                    return;
                }

                _modemStatus = value;
                OnModemStatusChanged();
            }
        }

        /// <summary>
        /// UI translated description of the modem status
        /// </summary>
        public string ModemStatusDescription
        {
            get
            {
                switch (ModemStatus)
                {
                    case ModemStatusEnum.Disconnected:
                        return MultiDRXLocalization.getInstance().StringManager.GetString("MS_Disconnected");
                    case ModemStatusEnum.SendingIdentification:
                        return MultiDRXLocalization.getInstance().StringManager.GetString("MS_SendingIdentification");
                    case ModemStatusEnum.WaitingCallback:
                        return MultiDRXLocalization.getInstance().StringManager.GetString("MS_WaitingCallback");
                    case ModemStatusEnum.IncomingCall:
                        return MultiDRXLocalization.getInstance().StringManager.GetString("MS_IncomingCall");
                    case ModemStatusEnum.Connected:
                        return MultiDRXLocalization.getInstance().StringManager.GetString("MS_Connected");
                    default:
                        return string.Empty;
                }
            }
        }
        #endregion

        #region PROTECTED METHODS
        /// <summary>
        /// Called when modem status is changed
        /// </summary>
        protected virtual void OnModemStatusChanged()
        {
            if (_modemStatusChangedhandler != null)
            {
                _modemStatusChangedhandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Auto configure timeout according to connection type
        /// </summary>
        protected virtual void AutoSetLevel2Timeout()
        {
            // The timeout depends on the link. GallerexConnect gets 30 s, a modem at 300 baud 10
            // s, GSM 8 s, other modems 4 s, serial 3 s, and other links 2 s. The values are passed
            // to SetLevel2Timeout as they are.
            switch (Settings.Type)
            {
                case MultiDRX.Settings.ConnectionType.GallerexConnect:
                    Level2Timeout = 30000;
                    break;
                case MultiDRX.Settings.ConnectionType.ModemConnection:
                case MultiDRX.Settings.ConnectionType.LiveModemConnection:
                    // Both modem types are cast to LiveSettings, so ModemConnection settings have
                    // to derive from LiveSettings or this cast throws.
                    if (((Settings.LiveSettings)Settings).BaudRate == 300)
                    {
                        Level2Timeout = 10000;
                    }
                    else if (((Settings.LiveSettings)Settings).IsGSM)
                    {
                        Level2Timeout = 8000;
                    }
                    else
                    {
                        Level2Timeout = 4000;
                    }
                    break;
                case MultiDRX.Settings.ConnectionType.SerialConnection:
                    Level2Timeout = 3000;
                    break;
                default:
                    Level2Timeout = 2000;
                    break;
            }
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Sets the connection text for when this object makes a "Live" 
        /// modem connection (uses the Red Hawk style dialog)
        /// </summary>
        private void SetLiveConnectDialogText()
        {
            GalleRex.Localization.StringManager strings = MultiDRXLocalization.getInstance().StringManager;
            _comControl.SetLiveConnectText(
                strings.GetString("RH_Caption"),
                strings.GetString("RH_Description"),
                strings.GetString("RH_Step1"),
                strings.GetString("RH_Step2"),
                strings.GetString("RH_Step3"),
                strings.GetString("RH_Step4"),
                strings.GetString("RH_CancelTip"),
                strings.GetString("RH_Connect"),
                strings.GetString("RH_Cancel")
                );
        }
        #endregion
    }

    /// <summary>
    /// Contains information about an existing resource
    /// </summary>
    public class ResourceInfo : EventArgs
    {
        private short _resourceID;
        /// <summary>
        /// These defaults apply when GetResourceInfo could not read the resource.
        /// </summary>
        private Settings.ConnectionType _connectionType = Settings.ConnectionType.Unkwnown;
        private Settings.CommunicationProtocol _protocol = Settings.CommunicationProtocol.Unkwnown;
        private string _parameters = string.Empty;


        internal ResourceInfo(short resourceID, Settings.ConnectionType connectionType = Settings.ConnectionType.Unkwnown,
            Settings.CommunicationProtocol protocol = Settings.CommunicationProtocol.Unkwnown, string parameters = "")
        {
            _resourceID = resourceID;
            _connectionType = connectionType;
            _protocol = protocol;
            _parameters = parameters;
        }

        /// <summary>
        /// Resource identifier (specific to MultiDRX)
        /// </summary>
        public short ResourceID
        {
            get
            {
                return _resourceID;
            }
        }

        /// <summary>
        /// Connection type : ModemConnection, GallerexConnect, LIVE...
        /// </summary>
        public Settings.ConnectionType ConnectionType
        {
            get
            {
                return _connectionType;
            }
        }

        /// <summary>
        /// Connection protocol : 3964R , Modbus_RTU, Modbus_ASCII, Modbus_TCP
        /// </summary>
        public Settings.CommunicationProtocol Protocol
        {
            get
            {
                return _protocol;
            }
        }

        /// <summary>
        /// Connection parameters : COM port, TCP IP Adress ...
        /// </summary>
        public string Parameters
        {
            get
            {
                return _parameters;
            }
        }

    }
}
