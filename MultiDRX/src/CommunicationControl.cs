/*
 * Wraps a hosted ActiveX communication control in a Windows Forms user control. It re-raises the
 * control's asynchronous info notifications as OnAsyncInfo and hands out CommunicationSession
 * objects, each with its own resource index. The authorization calls pass the cached level,
 * connection, protocol and auxiliary fields by reference so the control fills them in. The
 * read-only properties and availability checks then read those cached values. Every call whose
 * integer result is checked turns a failed result into a CommunicationException.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MultiDRX.Devices485;
using MultiDRX.Groups;
using GalleRex.Utilities;
using MultiDRX.Controls;

namespace MultiDRX
{
    public partial class CommunicationControl : UserControl
    {
        #region private fields
        /// <summary>
        /// All four values stay at their defaults (zero) until GetAuthorizationLevel or SetKey
        /// succeeds in filling them.
        /// </summary>
        short _accessLevel = 0;
        short _availConnections;
        short _availProtocols;
        /// <summary>
        /// Next resource index to hand out: the first session gets 1, the next 2, and so on.
        /// </summary>
        short _resourceIndex = 1;
        short _aux;

        List<CommunicationSession> _sessions = new List<CommunicationSession>();
        #endregion private fields
        #region events
        public event AsyncInfoEvent OnAsyncInfo;
        #endregion events
        #region constructor
        public CommunicationControl()
        {
            InitializeComponent();
            // Without this subscription the control's notifications would never reach OnAsyncInfo;
            // with no handlers attached they are simply dropped.
            axMultiDRX1.AsyncInfo += new AxMultiDRXLib._DMultiDRXEvents_AsyncInfoEventHandler(axMultiDRX1_AsyncInfo);
        }
        #endregion constructor
        #region internal event handlers
        private void axMultiDRX1_AsyncInfo(object sender, AxMultiDRXLib._DMultiDRXEvents_AsyncInfoEvent e)
        {
            if (OnAsyncInfo != null) {
                OnAsyncInfo(new AsyncInfoEventArgs(e.resourceID, e.deviceID, e.srtParam, e.lngParam, e.infoData));
            }
        }
        #endregion internal event handlers

        public CommunicationSession CreateSession()
        {
            // The post-increment gives this session the current index and advances it for the next
            // session.
            CommunicationSession session = new CommunicationSession(this.axMultiDRX1, _resourceIndex++);
            this._sessions.Add(session);
            return session;
        }

        public AccessLevelsEnum AccessLevel {
            get { return (AccessLevelsEnum)_accessLevel; }
        }

        public short AvailConnections {
            get { return _availConnections; }
        }

        public bool IsConnectionAvailable(AuthorizedConnectionsEnum conn)
        {
            // The enum value is tested as a bit mask: with AvailConnections 5 and a flag of 4, 5 &
            // 4 = 4 gives true, while a flag of 2 gives 0 and false.
            return (this.AvailConnections & (short)conn) != 0;
        }

        public short AvailProtocols {
            get { return _availProtocols; }
        }

        public bool IsProtocolAvailable(AuthorizedProtocolClassesEnum protocol)
        {
            // Same bit test as IsConnectionAvailable, applied to the protocol mask.
            return (this.AvailProtocols & (short)protocol) != 0;
        }

        public short Aux {
            get { return _aux; }
        }

        public void GetAuthorizationLevel()
        {
            int error = axMultiDRX1.GetAuthorizationLevel(ref _accessLevel, ref _availConnections, ref _availProtocols, ref _aux);
            if (!CommunicationSession.ResultIsSuccessful(error)) {
                throw new CommunicationException(error);
            }
        }

        public void SetKey(string key)
        {
            int error = axMultiDRX1.SetAuthorizationKey(key, ref _accessLevel, ref _availConnections, ref _availProtocols, ref _aux);
            if (!CommunicationSession.ResultIsSuccessful(error)) {
                throw new CommunicationException(error);
            }
        }

        public string GenerateControlKey()
        {
            string key = null;
            int error = axMultiDRX1.GetControlKey(ref key);
            if (!CommunicationSession.ResultIsSuccessful(error)) {
                throw new CommunicationException(error);
            }
            return key;
        }

        public string GenerateSimplifiedControlKey()
        {
            // The ref argument is seeded with this string instead of null, so the control receives
            // it as input; the returned key overwrites it.
            string key = "GetSimplifiedKey";
            int error = axMultiDRX1.GetControlKey(ref key);
            if (!CommunicationSession.ResultIsSuccessful(error)) {
                throw new CommunicationException(error);
            }
            return key;
        }

        public string GenerateDeregistrationKey()
        {
            string key = null;
            int error = axMultiDRX1.GetDeregistrationKey(ref key);
            if (!CommunicationSession.ResultIsSuccessful(error)) {
                throw new CommunicationException(error);
            }
            return key;
        }

        public VersionData GetComControlVersion()
        {
            short _Ver1 = 0;
            short _Ver2 = 0;
            short _Ver3 = 0;
            short _Build = 0;
            // The result code of GetVersion is not checked, so if the call fails the four parts
            // stay at zero.
            axMultiDRX1.GetVersion(ref _Ver1, ref _Ver2, ref _Ver3, ref _Build);
            return new VersionData((uint)_Ver1, (uint)_Ver2, (uint)_Ver3, (uint)_Build);
        }
    }
}
