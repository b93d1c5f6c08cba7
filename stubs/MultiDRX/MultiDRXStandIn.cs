// STAND-IN, not the real thing: replaces the native MultiDRX communication control (an ActiveX driver
// that talks to alarm panels over serial, modem or TCP/IP). It implements MultiDRXLib._DMultiDRX for the
// members that part 009 calls and holds one simulated panel on its line (SimulatedPanel.cs): setup memory,
// status, history, clock, version, extended memory and an RS485 bus. Requests are checked and accepted at
// once; their completions are raised as the control raises them, afterwards (an RS485 device's answer once
// the bus has carried it), from the message loop of the thread that created the control (through a hidden
// window), to the _DMultiDRXEvents sinks advised on its connection point. Serial and TCP/IP lines open on
// the simulated panel, but for the serial ports of an MDDVR485 board (SimulatedBoard.cs), where the board
// answers version and setup; modem lines need an authorization, and the authorization calls refuse every
// key, so the licence checks of the program stay in force.
// Only AxMultiDRXLib.AxMultiDRX creates it, where the control object would come from.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace MultiDRXLib
{
    public class MultiDRXStandIn : _DMultiDRX, IConnectionPointContainer, IConnectionPoint
    {
        const short OK = (short)mdxResultCodes.mdxrcOk;
        const short POLLER = (short)mdxRequestIDs.mdxridPollerOperation;

        /// <summary>The one panel on the line, shared by every control in the program.</summary>
        static readonly SimulatedPanel _panel = new SimulatedPanel();
        /// <summary>The MDDVR485 board on its own serial line (SimulatedBoard.cs).</summary>
        static readonly SimulatedBoard _board = new SimulatedBoard();

        class Resource
        {
            public short ConnectionType;
            public short Protocol;
            public string Parameters;
            public bool Board;
            public Dictionary<string, string> Options = new Dictionary<string, string>();
            public short Level2Timeout = 2000;
            public short PollingDelay = 1000;
            public short ModemIdleTimeout;
            public int DeviceID;
            public List<short> PollerOperations = new List<short>();
            public int NextEvent;
            public DateTime LastPoll = DateTime.MinValue;
        }

        readonly Dictionary<short, Resource> _resources = new Dictionary<short, Resource>();
        readonly Dictionary<int, _DMultiDRXEvents> _sinks = new Dictionary<int, _DMultiDRXEvents>();
        int _lastCookie;
        readonly Control _window = new Control();
        readonly Timer _poller = new Timer();

        public MultiDRXStandIn()
        {
            // The window exists from the start, so completions can be posted from any request.
            IntPtr handle = _window.Handle;
            _poller.Interval = 100;
            _poller.Tick += delegate { Poll(); };
        }

        #region events
        /// <summary>Raises a completion on every sink once the current message has been handled.</summary>
        void Raise(Action<_DMultiDRXEvents> completion)
        {
            _window.BeginInvoke((MethodInvoker)delegate {
                foreach (_DMultiDRXEvents sink in new List<_DMultiDRXEvents>(_sinks.Values)) {
                    completion(sink);
                }
            });
        }

        void IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_DMultiDRXEvents).GUID) {
                throw new COMException("No such connection point", unchecked((int)0x80040200));
            }
            ppCP = this;
        }

        void IConnectionPointContainer.EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        void IConnectionPoint.Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++_lastCookie;
            // The COM contract for Advise has the connection point ask the sink for its outgoing
            // interface and return CONNECT_E_CANNOTCONNECT when the sink lacks it. This stub casts
            // instead. A sink that does not implement _DMultiDRXEvents therefore throws
            // InvalidCastException and gets no cookie, although _lastCookie has already been
            // raised.
            _sinks.Add(pdwCookie, (_DMultiDRXEvents)pUnkSink);
        }

        void IConnectionPoint.Unadvise(int dwCookie)
        {
            // A cookie that was never handed out, or was already removed, is ignored here because
            // Dictionary.Remove only returns false. The COM contract for Unadvise returns
            // CONNECT_E_NOCONNECTION for such a cookie.
            _sinks.Remove(dwCookie);
        }

        void IConnectionPoint.GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(_DMultiDRXEvents).GUID;
        }

        void IConnectionPoint.GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        void IConnectionPoint.EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotSupportedException();
        }
        #endregion events

        #region helpers
        static object Unwrap(object value)
        {
            VariantWrapper wrapper = value as VariantWrapper;
            return wrapper != null ? wrapper.WrappedObject : value;
        }

        static byte[] Bytes(object value)
        {
            Array array = Unwrap(value) as Array;
            if (array == null) {
                return null;
            }
            byte[] bytes = new byte[array.Length];
            array.CopyTo(bytes, 0);
            return bytes;
        }

        /// <summary>Checks that the resource is open; a request on any other id is refused.</summary>
        short Check(short resourceID)
        {
            return _resources.ContainsKey(resourceID) ? OK : (short)mdxResultCodes.mdxrcNoResourceOpened;
        }

        bool OnBoard(short resourceID)
        {
            Resource resource;
            return _resources.TryGetValue(resourceID, out resource) && resource.Board;
        }

        short Open(short resourceID, mdxConnectionTypes type, short protocol, string parameters, short requestID)
        {
            if (_resources.ContainsKey(resourceID)) {
                return (short)mdxResultCodes.mdxrcResourceIdPresent;
            }
            Resource resource = new Resource();
            resource.ConnectionType = (short)type;
            resource.Protocol = protocol;
            resource.Parameters = parameters;
            resource.NextEvent = _panel.EventCount;
            _resources.Add(resourceID, resource);
            Raise(delegate(_DMultiDRXEvents s) { short r = resourceID, res = OK, q = requestID; s.OpenResourceComplete(ref r, ref res, ref q); });
            return OK;
        }

        /// <summary>
        /// Carries out the request on the panel once the current message has been handled, then
        /// raises its completion on every sink, after the milliseconds that its bus takes where given.
        /// </summary>
        void Complete(short resourceID, int deviceID, short requestID, Func<short> request, Action<_DMultiDRXEvents, short, int, short, short> completion, Func<int> busTime = null)
        {
            _window.BeginInvoke((MethodInvoker)delegate {
                // The panel answers only while the line is open.
                short result = _resources.ContainsKey(resourceID) ? request() : (short)mdxResultCodes.mdxrcCommPortClosed;
                MethodInvoker complete = delegate {
                    foreach (_DMultiDRXEvents sink in new List<_DMultiDRXEvents>(_sinks.Values)) {
                        completion(sink, resourceID, deviceID, result, requestID);
                    }
                };
                int time = busTime == null ? 0 : busTime();
                if (time == 0) {
                    complete();
                    return;
                }
                Timer bus = new Timer();
                bus.Interval = time;
                bus.Tick += delegate { bus.Dispose(); complete(); };
                bus.Start();
            });
        }
        #endregion helpers

        #region resources
        public void AboutBox()
        {
            throw new NotSupportedException();
        }

        public short OpenComRequest(short ResourceID, short Protocol, string ComPort, string InitString, short RequestID)
        {
            if (string.IsNullOrEmpty(ComPort)) {
                return (short)mdxResultCodes.mdxrcInvalidArgument;
            }
            short result = Open(ResourceID, mdxConnectionTypes.mdxctSerial, Protocol, ComPort + "," + InitString, RequestID);
            if (result == OK) _resources[ResourceID].Board = SimulatedBoard.IsOnPort(ComPort);
            return result;
        }

        public short OpenSocketRequest(short ResourceID, short Protocol, string Address, int Port, string Password, short RequestID)
        {
            if (string.IsNullOrEmpty(Address) || Port <= 0 || Port > 65535) {
                return (short)mdxResultCodes.mdxrcInvalidArgument;
            }
            return Open(ResourceID, mdxConnectionTypes.mdxctTcpIp, Protocol, Address + ":" + Port, RequestID);
        }

        /// <summary>Modem lines need an authorized modem connection, which this control never has.</summary>
        public short ModemConnectRequest(short ResourceID, short Protocol, string ComPort, string ComInitString, string ModemInitString, string PhoneNumber, short CallBack, int DeviceID, string Password, short RequestID)
        {
            return (short)mdxResultCodes.mdxrcAccessDenied;
        }

        public short LiveModemConnectRequest(short ResourceID, short Protocol, string ComPort, string ComInitString, string ModemInitString, int DeviceID, string Password, short RequestID)
        {
            return (short)mdxResultCodes.mdxrcAccessDenied;
        }

        public short SetLiveConnectText(string Caption, string Description, string Step1, string Step2, string Step3, string Step4, string CancelTip, string ConnectButton, string CancelButton)
        {
            return OK;
        }

        public short CloseResourceRequest(short ResourceID, short RequestID)
        {
            short check = Check(ResourceID);
            if (check != OK) {
                return check;
            }
            _resources.Remove(ResourceID);
            Raise(delegate(_DMultiDRXEvents s) { short r = ResourceID, res = OK, q = RequestID; s.CloseResourceComplete(ref r, ref res, ref q); });
            return OK;
        }

        /// <summary>Drops the line at once; the close is reported as aborted by the user.</summary>
        public short Abort(short ResourceID)
        {
            short check = Check(ResourceID);
            if (check != OK) {
                return check;
            }
            _resources.Remove(ResourceID);
            Raise(delegate(_DMultiDRXEvents s) { short r = ResourceID, res = (short)mdxResultCodes.mdxrcAbortedByUser, q = 0; s.CloseResourceComplete(ref r, ref res, ref q); });
            return OK;
        }

        public short CloseAllResources(short RequestID)
        {
            throw new NotSupportedException();
        }

        public object GetResourceArray()
        {
            throw new NotSupportedException();
        }

        public short GetResourceInfo(short ResourceID, ref short ConnectionType, ref short Protocol, ref string Parameters)
        {
            Resource resource;
            if (!_resources.TryGetValue(ResourceID, out resource)) {
                return (short)mdxResultCodes.mdxrcInvalidResourceId;
            }
            ConnectionType = resource.ConnectionType;
            Protocol = resource.Protocol;
            Parameters = resource.Parameters;
            return OK;
        }

        public short SetOptionString(short ResourceID, string OptionString)
        {
            Resource resource;
            if (!_resources.TryGetValue(ResourceID, out resource)) {
                return (short)mdxResultCodes.mdxrcInvalidResourceId;
            }
            foreach (string option in OptionString.Split(',')) {
                int equal = option.IndexOf('=');
                if (equal > 0) {
                    resource.Options[option.Substring(0, equal)] = option.Substring(equal + 1);
                }
            }
            return OK;
        }

        public short GetOptionString(short ResourceID, ref string OptionString)
        {
            Resource resource;
            if (!_resources.TryGetValue(ResourceID, out resource)) {
                return (short)mdxResultCodes.mdxrcInvalidResourceId;
            }
            List<string> options = new List<string>();
            foreach (KeyValuePair<string, string> option in resource.Options) {
                options.Add(option.Key + "=" + option.Value);
            }
            OptionString = string.Join(",", options.ToArray());
            return OK;
        }

        public short SetLevel2Timeout(short ResourceID, short Level2Timeout)
        {
            short check = Check(ResourceID);
            if (check == OK) _resources[ResourceID].Level2Timeout = Level2Timeout;
            return check;
        }

        public short GetLevel2Timeout(short ResourceID, ref short Level2Timeout)
        {
            short check = Check(ResourceID);
            if (check == OK) Level2Timeout = _resources[ResourceID].Level2Timeout;
            return check;
        }

        public short SetPollingDelay(short ResourceID, short PollingDelay)
        {
            short check = Check(ResourceID);
            if (check == OK) _resources[ResourceID].PollingDelay = PollingDelay;
            return check;
        }

        public short GetPollingDelay(short ResourceID, ref short PollingDelay)
        {
            short check = Check(ResourceID);
            if (check == OK) PollingDelay = _resources[ResourceID].PollingDelay;
            return check;
        }

        public short SetModemIdleTimeout(short ResourceID, short IdleTimeout)
        {
            short check = Check(ResourceID);
            if (check == OK) _resources[ResourceID].ModemIdleTimeout = IdleTimeout;
            return check;
        }

        public short GetModemIdleTimeout(short ResourceID, ref short ModemIdleTimeout)
        {
            short check = Check(ResourceID);
            if (check == OK) ModemIdleTimeout = _resources[ResourceID].ModemIdleTimeout;
            return check;
        }
        #endregion resources

        #region poller
        public short AddPollerOperation(short ResourceID, int DeviceID, short OperationID, ref object OperationData)
        {
            short check = Check(ResourceID);
            if (check != OK) {
                return check;
            }
            Resource resource = _resources[ResourceID];
            if (resource.PollerOperations.Contains(OperationID)) {
                return (short)mdxResultCodes.mdxrcPollerOperationPresent;
            }
            resource.DeviceID = DeviceID;
            resource.PollerOperations.Add(OperationID);
            _poller.Enabled = true;
            return OK;
        }

        public short RemovePollerOperation(short ResourceID, int DeviceID, short OperationID)
        {
            short check = Check(ResourceID);
            if (check != OK) {
                return check;
            }
            return _resources[ResourceID].PollerOperations.Remove(OperationID) ? OK : (short)mdxResultCodes.mdxrcPollerOperationNotFound;
        }

        public short RemoveAllPollerOperations(short ResourceID)
        {
            short check = Check(ResourceID);
            if (check == OK) _resources[ResourceID].PollerOperations.Clear();
            return check;
        }

        public short PollerShutdownRequest(short ResourceID, short RequestID)
        {
            throw new NotSupportedException();
        }

        public short PollerOperationShutdownRequest(short ResourceID, int DeviceID, short OperationID, short RequestID)
        {
            throw new NotSupportedException();
        }

        /// <summary>Runs the poller operations of every open line, each line at its own polling delay.</summary>
        void Poll()
        {
            foreach (KeyValuePair<short, Resource> pair in new List<KeyValuePair<short, Resource>>(_resources)) {
                Resource resource = pair.Value;
                if ((DateTime.Now - resource.LastPoll).TotalMilliseconds < resource.PollingDelay) {
                    continue;
                }
                resource.LastPoll = DateTime.Now;
                short r = pair.Key;
                int d = resource.DeviceID;
                foreach (short operation in resource.PollerOperations.ToArray()) {
                    PollOperation(r, d, resource, operation);
                }
            }
        }

        void PollOperation(short r, int d, Resource resource, short operation)
        {
            short res = OK, q = POLLER;
            switch ((mdxPollerOperations)operation) {
                case mdxPollerOperations.mdxpoCheckConnection:
                    foreach (_DMultiDRXEvents s in _sinks.Values) s.CheckConnectionComplete(ref r, ref d, ref res, ref q);
                    break;
                case mdxPollerOperations.mdxpoGetArmBitmap:
                case mdxPollerOperations.mdxpoGetBypassBitmap:
                case mdxPollerOperations.mdxpoGetInputBitmap:
                case mdxPollerOperations.mdxpoGetStatusBitmap:
                    RaiseBitmap(_sinks.Values, (mdxPollerOperations)operation, r, d, res, q);
                    break;
                case mdxPollerOperations.mdxpoGetStatus:
                    foreach (_DMultiDRXEvents s in _sinks.Values) { object status = _panel.Status; s.GetStatusComplete(ref r, ref d, ref res, ref status, ref q); }
                    break;
                case mdxPollerOperations.mdxpoGetNewEvent:
                    while (resource.NextEvent < _panel.EventCount) {
                        SimulatedPanel.PanelEvent panelEvent = _panel.GetEvent(resource.NextEvent++);
                        foreach (_DMultiDRXEvents s in _sinks.Values) {
                            short number = (short)panelEvent.Number, flags = 63, index = (short)resource.NextEvent;
                            int parameter = panelEvent.Parameter;
                            object time = panelEvent.Time, extra = new byte[0];
                            s.GetNewEventComplete(ref r, ref d, ref res, ref number, ref parameter, ref time, ref extra, ref flags, ref index, ref q);
                        }
                    }
                    break;
                // Operations of newer panels (such as the configuration read) need no answer here.
            }
        }

        static void RaiseBitmap(IEnumerable<_DMultiDRXEvents> sinks, mdxPollerOperations kind, short r, int d, short res, short q)
        {
            foreach (_DMultiDRXEvents s in new List<_DMultiDRXEvents>(sinks)) {
                object bitmap = _panel.GetBitmap(kind);
                switch (kind) {
                    case mdxPollerOperations.mdxpoGetArmBitmap: s.GetArmBitmapComplete(ref r, ref d, ref res, ref bitmap, ref q); break;
                    case mdxPollerOperations.mdxpoGetBypassBitmap: s.GetBypassBitmapComplete(ref r, ref d, ref res, ref bitmap, ref q); break;
                    case mdxPollerOperations.mdxpoGetInputBitmap: s.GetInputBitmapComplete(ref r, ref d, ref res, ref bitmap, ref q); break;
                    default: s.GetStatusBitmapComplete(ref r, ref d, ref res, ref bitmap, ref q); break;
                }
            }
        }

        public short CheckConnectionRequest(short ResourceID, int DeviceID, short RequestID)
        {
            throw new NotSupportedException();
        }
        #endregion poller

        #region status
        short Bitmap(short ResourceID, int DeviceID, short RequestID, mdxPollerOperations kind)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                Raise(delegate(_DMultiDRXEvents s) {
                    if (_resources.ContainsKey(ResourceID)) RaiseBitmap(new[] { s }, kind, ResourceID, DeviceID, OK, RequestID);
                });
            }
            return check;
        }

        public short GetArmBitmapRequest(short ResourceID, int DeviceID, short RequestID)
        {
            return Bitmap(ResourceID, DeviceID, RequestID, mdxPollerOperations.mdxpoGetArmBitmap);
        }

        public short GetBypassBitmapRequest(short ResourceID, int DeviceID, short RequestID)
        {
            return Bitmap(ResourceID, DeviceID, RequestID, mdxPollerOperations.mdxpoGetBypassBitmap);
        }

        public short GetInputBitmapRequest(short ResourceID, int DeviceID, short RequestID)
        {
            return Bitmap(ResourceID, DeviceID, RequestID, mdxPollerOperations.mdxpoGetInputBitmap);
        }

        public short GetStatusBitmapRequest(short ResourceID, int DeviceID, short RequestID)
        {
            return Bitmap(ResourceID, DeviceID, RequestID, mdxPollerOperations.mdxpoGetStatusBitmap);
        }

        public short GetStatusRequest(short ResourceID, int DeviceID, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                object status = null;
                Complete(ResourceID, DeviceID, RequestID, delegate { status = _panel.Status; return OK; },
                    delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { s.GetStatusComplete(ref r, ref d, ref res, ref status, ref q); });
            }
            return check;
        }
        #endregion status

        #region system
        public short GetVersionRequest(short ResourceID, int DeviceID, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                Complete(ResourceID, DeviceID, RequestID, delegate { return OK; }, delegate(_DMultiDRXEvents s, short r, int d, short res, short q) {
                    bool board = OnBoard(r);
                    short deviceClass = board ? SimulatedBoard.CLASS : SimulatedPanel.CLASS;
                    short major = board ? SimulatedBoard.MAJOR : SimulatedPanel.MAJOR, minor = board ? SimulatedBoard.MINOR : SimulatedPanel.MINOR;
                    string description = board ? SimulatedBoard.DESCRIPTION : SimulatedPanel.DESCRIPTION;
                    s.GetVersionComplete(ref r, ref d, ref res, ref deviceClass, ref description, ref major, ref minor, ref q);
                });
            }
            return check;
        }

        /// <summary>Selector 3 reads the extended version; the others are the encryption steps.</summary>
        public short GenericRequest(short ResourceID, int DeviceID, short SrtParam, ref object VarParam, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                byte[] data = Bytes(VarParam);
                short param = SrtParam;
                object answer = null;
                Complete(ResourceID, DeviceID, RequestID, delegate { return _panel.Generic(param, data, out answer); },
                    delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { short p = param; s.GenericComplete(ref r, ref d, ref res, ref p, ref answer, ref q); });
            }
            return check;
        }

        public short GetGenericData(short Param, ref object VarData)
        {
            throw new NotSupportedException();
        }

        public short SystemAccessRequest(short ResourceID, int DeviceID, int User, string Password, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                int user = User;
                Complete(ResourceID, DeviceID, RequestID, delegate { return _panel.Login(user, Password); },
                    delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { int u = user; s.SystemAccessComplete(ref r, ref d, ref res, ref u, ref q); });
            }
            return check;
        }

        public short PasswordChangeRequest(short ResourceID, int DeviceID, int User, string Password, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                int user = User;
                Complete(ResourceID, DeviceID, RequestID, delegate { return _panel.ChangePassword(user, Password); },
                    delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { int u = user; s.PasswordChangeComplete(ref r, ref d, ref res, ref u, ref q); });
            }
            return check;
        }

        public short GetDateTimeRequest(short ResourceID, int DeviceID, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                object time = null;
                Complete(ResourceID, DeviceID, RequestID, delegate { time = _panel.Clock; return OK; },
                    delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { short flags = 63; s.GetDateTimeComplete(ref r, ref d, ref res, ref time, ref flags, ref q); });
            }
            return check;
        }

        public short PutDateTimeRequest(short ResourceID, int DeviceID, ref object DateAndTime, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                object time = Unwrap(DateAndTime);
                if (!(time is DateTime)) {
                    return (short)mdxResultCodes.mdxrcInvalidDateTime;
                }
                Complete(ResourceID, DeviceID, RequestID, delegate { _panel.Clock = (DateTime)time; return OK; },
                    delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { s.PutDateTimeComplete(ref r, ref d, ref res, ref q); });
            }
            return check;
        }

        public short GetDaylightSavingTimeRequest(short ResourceID, int DeviceID, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                Complete(ResourceID, DeviceID, RequestID, delegate { return OK; }, delegate(_DMultiDRXEvents s, short r, int d, short res, short q) {
                    short[] dst = (short[])_panel.DaylightSaving.Clone();
                    s.GetDaylightSavingTimeComplete(ref r, ref d, ref res, ref dst[0], ref dst[1], ref dst[2], ref dst[3], ref dst[4], ref dst[5], ref q);
                });
            }
            return check;
        }

        public short PutDaylightSavingTimeRequest(short ResourceID, int DeviceID, short DSTDay, short DSTMonth, short DSTHour, short StandardDay, short StandardMonth, short StandardHour, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                short[] dst = { DSTDay, DSTMonth, DSTHour, StandardDay, StandardMonth, StandardHour };
                Complete(ResourceID, DeviceID, RequestID, delegate { _panel.DaylightSaving = dst; return OK; },
                    delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { s.PutDaylightSavingTimeComplete(ref r, ref d, ref res, ref q); });
            }
            return check;
        }

        /// <summary>The firmware is taken in steps, each reported by UpdateProgress, then the update completes.</summary>
        public short FirmwareUpdateRequest(short ResourceID, int DeviceID, ref object Info, ref object FwData, short RequestID)
        {
            short check = Check(ResourceID);
            if (check != OK) {
                return check;
            }
            byte[] info = Bytes(Info), data = Bytes(FwData);
            if (info == null || data == null || data.Length == 0) {
                return (short)mdxResultCodes.mdxrcInvalidArgument;
            }
            for (short step = 10; step <= 100; step += 10) {
                short progress = step;
                Raise(delegate(_DMultiDRXEvents s) {
                    if (_resources.ContainsKey(ResourceID)) { short r = ResourceID, p = progress, q = RequestID; int d = DeviceID; s.UpdateProgress(ref r, ref d, ref p, ref q); }
                });
            }
            Complete(ResourceID, DeviceID, RequestID, delegate { return _panel.UpdateFirmware(info, data); },
                delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { s.FirmwareUpdateComplete(ref r, ref d, ref res, ref q); });
            return OK;
        }
        #endregion system

        #region setup
        public short GetSetupRequest(short ResourceID, int DeviceID, int ReferenceMagic, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                object setup = null;
                int magic = 0;
                Complete(ResourceID, DeviceID, RequestID, delegate {
                    if (OnBoard(ResourceID)) { byte[] board; short res = _board.ReadSetup(out board); setup = board; return res; }
                    setup = _panel.ReadSetup(0, SimulatedPanel.SETUP_SIZE); magic = _panel.Magic; return OK;
                },
                    delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { s.GetSetupComplete(ref r, ref d, ref res, ref setup, ref magic, ref q); });
            }
            return check;
        }

        /// <summary>The reference setup only tells the control what changed; the panel takes the whole new setup.</summary>
        public short PutSetupRequest(short ResourceID, int DeviceID, ref object ReferenceSetup, ref object NewSetup, int ReferenceMagic, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                byte[] setup = Bytes(NewSetup);
                if (setup == null) {
                    return (short)mdxResultCodes.mdxrcInvalidArgument;
                }
                object written = null;
                int magic = 0;
                Complete(ResourceID, DeviceID, RequestID, delegate {
                    if (OnBoard(ResourceID)) { written = setup; return _board.WriteSetup(setup); }
                    if (setup.Length != SimulatedPanel.SETUP_SIZE) return (short)mdxResultCodes.mdxrcSetupSizeMismatch;
                    _panel.WriteSetup(0, setup);
                    written = _panel.ReadSetup(0, SimulatedPanel.SETUP_SIZE);
                    magic = _panel.Magic;
                    return OK;
                }, delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { s.PutSetupComplete(ref r, ref d, ref res, ref written, ref magic, ref q); });
            }
            return check;
        }

        public short ReadSetupPartRequest(short ResourceID, int DeviceID, int PartOffset, int PartSize, int ReferenceMagic, short RequestID)
        {
            short check = Check(ResourceID);
            if (check != OK) {
                return check;
            }
            if (PartOffset < 0 || PartSize <= 0 || PartOffset + PartSize > SimulatedPanel.SETUP_SIZE) {
                return (short)mdxResultCodes.mdxrcInvalidArgument;
            }
            object part = null;
            int magic = 0;
            Complete(ResourceID, DeviceID, RequestID, delegate { part = _panel.ReadSetup(PartOffset, PartSize); magic = _panel.Magic; return OK; },
                delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { int o = PartOffset, z = PartSize; s.ReadSetupPartComplete(ref r, ref d, ref res, ref o, ref z, ref part, ref magic, ref q); });
            return OK;
        }

        public short WriteSetupPartRequest(short ResourceID, int DeviceID, int PartOffset, ref object ReferenceSetupPart, ref object NewSetupPart, int ReferenceMagic, short RequestID)
        {
            short check = Check(ResourceID);
            if (check != OK) {
                return check;
            }
            byte[] part = Bytes(NewSetupPart);
            if (part == null || PartOffset < 0 || PartOffset + part.Length > SimulatedPanel.SETUP_SIZE) {
                return (short)mdxResultCodes.mdxrcInvalidArgument;
            }
            object written = null;
            int magic = 0;
            Complete(ResourceID, DeviceID, RequestID, delegate { _panel.WriteSetup(PartOffset, part); written = _panel.ReadSetup(PartOffset, part.Length); magic = _panel.Magic; return OK; },
                delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { int o = PartOffset, z = part.Length; s.WriteSetupPartComplete(ref r, ref d, ref res, ref o, ref z, ref written, ref magic, ref q); });
            return OK;
        }

        public short GetMagicRequest(short ResourceID, int DeviceID, short RequestID)
        {
            throw new NotSupportedException();
        }

        public short GetDialerSetupRequest(short ResourceID, int DeviceID, int Address, int SetupSize, short RequestID)
        {
            short check = Check(ResourceID);
            if (check != OK) {
                return check;
            }
            if (Address < 0 || SetupSize <= 0 || Address + SetupSize > SimulatedPanel.DIALER_SIZE) {
                return (short)mdxResultCodes.mdxrcInvalidArgument;
            }
            object setup = null;
            Complete(ResourceID, DeviceID, RequestID, delegate { setup = _panel.ReadDialer(Address, SetupSize); return OK; },
                delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { s.GetDialerSetupComplete(ref r, ref d, ref res, ref setup, ref q); });
            return OK;
        }

        public short PutDialerSetupRequest(short ResourceID, int DeviceID, ref object Setup, int Address, short RequestID)
        {
            short check = Check(ResourceID);
            if (check != OK) {
                return check;
            }
            byte[] setup = Bytes(Setup);
            if (setup == null || Address < 0 || Address + setup.Length > SimulatedPanel.DIALER_SIZE) {
                return (short)mdxResultCodes.mdxrcInvalidArgument;
            }
            Complete(ResourceID, DeviceID, RequestID, delegate { _panel.WriteDialer(Address, setup); return OK; },
                delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { s.PutDialerSetupComplete(ref r, ref d, ref res, ref q); });
            return OK;
        }

        public short ReadMemRequest(short ResourceID, int DeviceID, short MemoryType, int Address, int NumBytes, short RequestID)
        {
            short check = Check(ResourceID);
            if (check != OK) {
                return check;
            }
            object data = null;
            Complete(ResourceID, DeviceID, RequestID, delegate { byte[] bytes; short res = _panel.ReadMemory(MemoryType, Address, NumBytes, out bytes); data = bytes; return res; },
                delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { short t = MemoryType; int a = Address; s.ReadMemComplete(ref r, ref d, ref res, ref t, ref a, ref data, ref q); });
            return OK;
        }

        public short GetExtendedMemoryRequest(short ResourceID, int DeviceID, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                object info = null;
                Complete(ResourceID, DeviceID, RequestID, delegate { info = _panel.ExtendedMemoryInfo; return OK; },
                    delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { s.GetExtendedMemoryComplete(ref r, ref d, ref res, ref info, ref q); });
            }
            return check;
        }

        public short ReadExtendedMemoryRequest(short ResourceID, int DeviceID, short MemType, int Address, int Length, short RequestID)
        {
            short check = Check(ResourceID);
            if (check != OK) {
                return check;
            }
            object data = null;
            Complete(ResourceID, DeviceID, RequestID, delegate { byte[] bytes; short res = _panel.ReadMemory(MemType, Address, Length, out bytes); data = bytes; return res; },
                delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { short t = MemType; int a = Address; s.ReadExtendedMemoryComplete(ref r, ref d, ref res, ref t, ref a, ref data, ref q); });
            return OK;
        }

        public short WriteExtendedMemoryRequest(short ResourceID, int DeviceID, short MemType, int Address, ref object MemData, short RequestID)
        {
            short check = Check(ResourceID);
            if (check != OK) {
                return check;
            }
            byte[] data = Bytes(MemData);
            if (data == null) {
                return (short)mdxResultCodes.mdxrcInvalidArgument;
            }
            Complete(ResourceID, DeviceID, RequestID, delegate { return _panel.WriteMemory(MemType, Address, data); },
                delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { short t = MemType; int a = Address, l = data.Length; s.WriteExtendedMemoryComplete(ref r, ref d, ref res, ref t, ref a, ref l, ref q); });
            return OK;
        }
        #endregion setup

        #region history and remote commands
        public short GetHistoryRequest(short ResourceID, int DeviceID, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                object history = null;
                Complete(ResourceID, DeviceID, RequestID, delegate { history = _panel.History; return OK; },
                    delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { s.GetHistoryComplete(ref r, ref d, ref res, ref history, ref q); });
            }
            return check;
        }

        public short GetNewEventRequest(short ResourceID, int DeviceID, short Index, short RequestID)
        {
            throw new NotSupportedException();
        }

        public short ResetEventPntRequest(short ResourceID, int DeviceID, short RequestID)
        {
            throw new NotSupportedException();
        }

        public short ReadStringRequest(short ResourceID, int DeviceID, short ElementClass, int ElementNumber, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                string text = null;
                Complete(ResourceID, DeviceID, RequestID, delegate { text = _panel.GetString(ElementClass, ElementNumber); return OK; },
                    delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { short c = ElementClass; int n = ElementNumber; s.ReadStringComplete(ref r, ref d, ref res, ref text, ref c, ref n, ref q); });
            }
            return check;
        }

        public short WriteStringRequest(short ResourceID, int DeviceID, string ElementString, short ElementClass, int ElementNumber, short RequestID)
        {
            short check = Check(ResourceID);
            if (check == OK) {
                Complete(ResourceID, DeviceID, RequestID, delegate { _panel.SetString(ElementClass, ElementNumber, ElementString); return OK; },
                    delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { short c = ElementClass; int n = ElementNumber; s.WriteStringComplete(ref r, ref d, ref res, ref c, ref n, ref q); });
            }
            return check;
        }

        /// <summary>Each command is an int array whose fourth element receives the command's result.</summary>
        public short SendCommandRequest(short ResourceID, int DeviceID, ref object Command1, ref object Command2, ref object Command3, ref object Command4, ref object Command5, short RequestID)
        {
            short check = Check(ResourceID);
            if (check != OK) {
                return check;
            }
            object[] commands = { Unwrap(Command1), Unwrap(Command2), Unwrap(Command3), Unwrap(Command4), Unwrap(Command5) };
            Complete(ResourceID, DeviceID, RequestID, delegate {
                for (int i = 0; i < commands.Length; i++) commands[i] = _panel.Execute((int[])commands[i]);
                return OK;
            }, delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { s.SendCommandComplete(ref r, ref d, ref res, ref commands[0], ref commands[1], ref commands[2], ref commands[3], ref commands[4], ref q); });
            return OK;
        }

        public short Comm485Request(short ResourceID, int DeviceID, short CommClass, short CommAddress, short CommCommand, ref object CommData, short RequestID)
        {
            short check = Check(ResourceID);
            if (check != OK) {
                return check;
            }
            byte[] data = Bytes(CommData) ?? new byte[0];
            object answer = null;
            // A device's answer comes after the panel's RS485 bus has carried the command and the answer,
            // each with six bytes of framing, at 19200 baud (as the program's own 485 protocol opens its
            // port), ten bits a byte.
            Complete(ResourceID, DeviceID, RequestID, delegate { byte[] reply; short res = _panel.Bus485(CommClass, CommAddress, CommCommand, data, out reply); answer = reply; return res; },
                delegate(_DMultiDRXEvents s, short r, int d, short res, short q) { short c = CommClass, a = CommAddress, k = CommCommand; s.Comm485Complete(ref r, ref d, ref res, ref c, ref a, ref k, ref answer, ref q); },
                delegate { return answer == null ? 0 : (12 + data.Length + ((byte[])answer).Length) * 10 * 1000 / 19200; });
            return OK;
        }
        #endregion history and remote commands

        #region authorization and version
        /// <summary>Every key is refused: no access level, connection or protocol is granted.</summary>
        public short SetAuthorizationKey(string Key, ref short AccessLevel, ref short AvailableConnections, ref short AvailableProtocols, ref short Aux)
        {
            GetAuthorizationLevel(ref AccessLevel, ref AvailableConnections, ref AvailableProtocols, ref Aux);
            return (short)mdxResultCodes.mdxrcAccessDenied;
        }

        public short GetAuthorizationLevel(ref short AccessLevel, ref short AvailableConnections, ref short AvailableProtocols, ref short Aux)
        {
            AccessLevel = (short)mdxAccessLevels.mdxalNone;
            AvailableConnections = 0;
            AvailableProtocols = 0;
            Aux = 0;
            return OK;
        }

        /// <summary>
        /// The control key identifies this computer to the one who hands out unlock codes; the
        /// simplified form, asked for with "GetSimplifiedKey", has no separator.
        /// </summary>
        public short GetControlKey(ref string Key)
        {
            int hash = 17;
            foreach (char c in Environment.MachineName) {
                hash = unchecked(hash * 31 + c);
            }
            string key = (hash & 0x7FFFFFFF).ToString("X8");
            Key = Key == "GetSimplifiedKey" ? key : key.Substring(0, 4) + "-" + key.Substring(4);
            return OK;
        }

        public short GetDeregistrationKey(ref string Key)
        {
            return (short)mdxResultCodes.mdxrcAccessDenied;
        }

        public short GetVersion(ref short Major, ref short Minor, ref short Revision, ref short Build)
        {
            Major = 2;
            Minor = 2;
            Revision = 1;
            Build = 0;
            return OK;
        }

        public short GetComPorts(ref object IndexArray, ref object DescriptionArray)
        {
            throw new NotSupportedException();
        }
        #endregion authorization and version
    }
}
