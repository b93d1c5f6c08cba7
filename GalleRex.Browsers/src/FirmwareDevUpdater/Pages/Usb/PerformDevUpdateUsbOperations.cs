/*
 * Runs a USB firmware update as an event-driven progress operation. If no COM port is ready, Run
 * waits on the wizard's port detector. The flow then connects the session, sends the firmware with
 * a flag chosen by device class, and disconnects. Each step subscribes a handler just before its
 * session call; the handler removes itself when it fires, or the catch removes it when the call
 * throws. Connected records whether the session is open, so error and restart paths disconnect
 * first. Errors set Message and end through OnAborted, while IsCompleted is set only after the
 * final disconnect.
 */
using GalleRex.Browsers.FwDevUpdater;
using GalleRex.Forms.Wizard;
using MultiDRX;
using MultiDRX.Settings;
using System;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages.Usb
{
    public class PerformDevUpdateUsbOperations : ProgressOperation
    {
        private FirmwareDevUpdateWizardForm _wizard;
        private bool _connected;

        public PerformDevUpdateUsbOperations(FwDevUpdateWizardForm wizard)
        {
            // The cast throws InvalidCastException if the passed wizard is not a
            // FirmwareDevUpdateWizardForm.
            this._wizard = (FirmwareDevUpdateWizardForm)wizard;
        }

        public bool Connected
        {
            get { return this._connected; }
            set { this._connected = value; }
        }

        /// <summary>
        /// When the port is not ready, Run returns at once and the flow continues from the
        /// detector's PortChanged or TimeOut handler.
        /// </summary>
        protected override void Run()
        {
            Message = _wizard.StringManager.GetString("WIZ_UPDATING");
            if (!_wizard.IsComPortReady)
            {
                StartPoller();
                return;
            }
            StartConnection();
        }

        /// <summary>
        /// The detector is stopped before the last check, so no later PortChanged can start a
        /// second connection.
        /// </summary>
        private void SerialPortsDetector_TimeOut(object sender, EventArgs e)
        {
            StopPoller();
            if (!_wizard.IsComPortReady)
            {
                Message = _wizard.StringManager.GetString("WIZ_ERROR_CONNECTING");
                OnAborted();
                return;
            }
            StartConnection();
        }

        /// <summary>
        /// A change that still leaves no ready port is ignored and polling continues; the first
        /// change that makes the port ready stops the poller and connects.
        /// </summary>
        private void SerialPortsDetector_PortChanged(object sender, ComPortArgs args)
        {
            if (!_wizard.IsComPortReady)
            {
                return;
            }
            StopPoller();
            StartConnection();
        }

        private void StartPoller()
        {
            _wizard.SerialPortsDetector.PortChanged += SerialPortsDetector_PortChanged;
            _wizard.SerialPortsDetector.TimeOut += SerialPortsDetector_TimeOut;
            _wizard.SerialPortsDetector.Start();
        }

        private void StopPoller()
        {
            _wizard.SerialPortsDetector.PortChanged -= SerialPortsDetector_PortChanged;
            _wizard.SerialPortsDetector.TimeOut -= SerialPortsDetector_TimeOut;
            _wizard.SerialPortsDetector.Stop();
        }

        /// <summary>
        /// With an open session, the abort waits for the disconnect event; if Disconnect throws,
        /// the handler is removed and the abort happens at once.
        /// </summary>
        private void EndWithError()
        {
            if (Connected)
            {
                _wizard.Session.OnDisconnect += new CommunicationEvent(Session_OnDisconnect_Error);
                try
                {
                    _wizard.Session.Disconnect();
                }
                catch
                {
                    // Removing a fresh delegate works because delegates compare equal when they
                    // have the same target and method.
                    _wizard.Session.OnDisconnect -= new CommunicationEvent(Session_OnDisconnect_Error);
                    this.OnAborted();
                }
                return;
            }
            this.OnAborted();
        }

        private void Session_OnDisconnect_Error(CommunicationEventArgs args)
        {
            _wizard.Session.OnDisconnect -= new CommunicationEvent(Session_OnDisconnect_Error);
            Connected = false;
            this.OnAborted();
        }

        /// <summary>
        /// When already connected, the session is disconnected first and Session_OnDisconnect
        /// clears Connected and calls back here, so the second pass goes straight to Connect. If
        /// Disconnect throws, the empty catch falls through to Connect.
        /// </summary>
        private void StartConnection()
        {
            _wizard.ConnectionSettings.Protocol = CommunicationProtocol.Usb;
            if (Connected)
            {
                _wizard.Session.OnDisconnect += new CommunicationEvent(Session_OnDisconnect);
                try
                {
                    _wizard.Session.Disconnect();
                    return;
                }
                catch
                {
                }
            }
            _wizard.Session.OnConnect += new CommunicationEvent(Session_OnConnect);
            try
            {
                _wizard.Session.Connect(_wizard.ConnectionSettings);
            }
            catch (Exception ex)
            {
                _wizard.Session.OnConnect -= new CommunicationEvent(Session_OnConnect);
                Message = GetErrorString("WIZ_ERROR_CONNECTING", ex);
                EndWithError();
            }
        }

        private void Session_OnDisconnect(CommunicationEventArgs args)
        {
            _wizard.Session.OnDisconnect -= new CommunicationEvent(Session_OnDisconnect);
            Connected = false;
            StartConnection();
        }

        /// <summary>
        /// A failed connect ends with the error code in Message. Success sets Connected, so every
        /// later error path disconnects before aborting, and reports 50 percent.
        /// </summary>
        private void Session_OnConnect(CommunicationEventArgs args)
        {
            _wizard.Session.OnConnect -= new CommunicationEvent(Session_OnConnect);
            if (!args.IsSuccessful)
            {
                Message = GetErrorString("WIZ_ERROR_CONNECTING", args.ErrorCode);
                EndWithError();
                return;
            }
            Connected = true;
            OnProgress(50);

            _wizard.Session.System.FirmwareUpdated += new CommunicationEvent(System_FirmwareUpdated);
            byte[] flag = null;
            // Only device class 81 gets a flag. For any other class the error message is set and
            // the operation ends with the error, with no update call.
            if (_wizard.UpdatePackage.DeviceClass == 81)
            {
                flag = new byte[] { 0x4d, 0x00, 0x00, 0x40, 0x00 };
            }
            else
            {
                _wizard.Session.System.FirmwareUpdated -= new CommunicationEvent(System_FirmwareUpdated);
                Message = _wizard.StringManager.GetString("WIZ_ERROR_UPDATING_DEVICE");
                EndWithError();
                return;
            }
            try
            {
                // Completion arrives through System_FirmwareUpdated; an exception thrown by the
                // call itself unsubscribes that handler and ends with the error.
                _wizard.Session.System.FirmwareUpdate(flag, _wizard.UpdatePackage.DeviceFirmwareData());
            }
            catch (Exception e)
            {
                _wizard.Session.System.FirmwareUpdated -= new CommunicationEvent(System_FirmwareUpdated);
                Message = GetErrorString("WIZ_ERROR_UPDATING_DEVICE", e);
                EndWithError();
            }
        }

        /// <summary>
        /// After a successful update the operation completes either through
        /// Session_OnDisconnect_Final or directly when Disconnect throws.
        /// </summary>
        private void System_FirmwareUpdated(CommunicationEventArgs args)
        {
            _wizard.Session.System.FirmwareUpdated -= new CommunicationEvent(System_FirmwareUpdated);
            if (!args.IsSuccessful)
            {
                Message = GetErrorString("WIZ_ERROR_UPDATING_DEVICE", args.ErrorCode);
                EndWithError();
                return;
            }

            OnProgress(100);
            _wizard.Session.OnDisconnect += new CommunicationEvent(Session_OnDisconnect_Final);
            try
            {
                _wizard.Session.Disconnect();
            }
            catch
            {
                SetCompleted();
            }
        }

        private void Session_OnDisconnect_Final(CommunicationEventArgs args)
        {
            SetCompleted();
        }

        /// <summary>
        /// Shared by the event path and the catch path; removing a handler that is not subscribed
        /// has no effect.
        /// </summary>
        private void SetCompleted()
        {
            _wizard.Session.OnDisconnect -= new CommunicationEvent(Session_OnDisconnect_Final);
            Connected = false;
            IsCompleted = true;
        }

        /// <summary>
        /// For example, an exception whose message is "Timeout" gives the localized text followed
        /// by " (Timeout)".
        /// </summary>
        private string GetErrorString(string key, Exception ex)
        {
            string message = _wizard.StringManager.GetString(key);
            message += " (" + ex.Message + ")";
            return message;
        }

        /// <summary>
        /// For example, an error whose integer value is 7 gives "&lt;text&gt; (Code 7:
        /// &lt;description from CommunicationException&gt;)".
        /// </summary>
        private string GetErrorString(string key, CommunicationErrors error)
        {
            string message = _wizard.StringManager.GetString(key);
            message += " (Code " + ((int)error).ToString();
            message += ": " + MultiDRX.CommunicationException.GetErrorString(error) + ")";
            return message;
        }
    }
}
