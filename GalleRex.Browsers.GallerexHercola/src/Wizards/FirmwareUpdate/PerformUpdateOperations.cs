/*
 * Runs the update as a chain of asynchronous session calls, each one started by the completion
 * handler of the step before it. Run connects, Session_OnConnect either logs in or goes straight
 * to SendFile, the update handler writes the setup back or disconnects, and the final disconnect
 * marks the operation completed. Progress reads 20, 40, 70, 90 and 100 as each handler is reached.
 * A failure before the connection exists aborts at once; any later failure goes through
 * EndWithError, which disconnects first and aborts when the disconnect reports back.
 */
using System;
using GalleRex.Forms.Wizard;
using MultiDRX;
using MultiDRX.Settings;

namespace GalleRex.Browsers.GallerexHercola.Wizards.FirmwareUpdate
{
    /// <summary>
    /// Sends a firmware file to the panel: connect, log in with the installer code (not in
    /// emergency mode, where the bootloader answers), send the file, write back the setup read
    /// before the update (only when it was read), disconnect. Like GetSetupOperations, each step
    /// subscribes its handler before the call and unsubscribes on entry or on a synchronous throw.
    /// </summary>
    public class PerformUpdateOperations : ProgressOperation
    {
        /// <summary>
        /// The wizard owns the session, the settings, the package and the setup that every step
        /// reads; this operation only keeps the wizard's Connected flag in step with the link.
        /// </summary>
        private FirmwareUpdateWizardForm _wizard;
        private bool _audio;

        /// <param name="audio">True to send the voice messages file, false for the panel firmware</param>
        public PerformUpdateOperations(FirmwareUpdateWizardForm wizard, bool audio)
        {
            _wizard = wizard;
            _audio = audio;
        }

        /// <summary>
        /// Info block sent with the file: the four version numbers and the CRC, most significant byte first
        /// </summary>
        private byte[] FileInfo
        {
            get
            {
                // The version and CRC come from the same file that SendFile picks with _audio, so
                // the block describes the bytes that are sent.
                GalleRex.Utilities.VersionData version = _audio ? _wizard.UpdatePackage.AudioFileVersion : _wizard.UpdatePackage.DeviceFileVersion;
                uint crc = _audio ? _wizard.UpdatePackage.AudioFileCRC : _wizard.UpdatePackage.DeviceFileCRC;
                // Eight bytes: each version part keeps only its low byte, then the CRC follows
                // high byte first, so a CRC of 0x12345678 gives 12 34 56 78.
                return new byte[] { (byte)version.MajorVersion, (byte)version.MinorVersion, (byte)version.Revision, (byte)version.Build,
                    (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc };
            }
        }

        private bool Login
        {
            // The voice file always goes through a logged-in session; only device firmware in
            // Emergency mode skips the login.
            get { return _audio || _wizard.UpdateMode != DeviceUpdateMode.Emergency; }
        }

        protected override void Run()
        {
            Message = _wizard.StringManager.GetString("WIZ_MESSAGE_CONNECTING");

            // Nothing has been subscribed or connected yet, so this aborts without taking the
            // disconnect path.
            if (!_wizard.IsComPortReady)
            {
                Message = _wizard.StringManager.GetString("WIZ_ERROR_CONNECTING");
                OnAborted();
                return;
            }

            _wizard.Session.OnConnect += new CommunicationEvent(Session_OnConnect);
            try
            {
                _wizard.Session.Connect((ConnectionSettings)_wizard.ConnectionSettings);
            }
            catch (Exception ex)
            {
                // Removing a new delegate works because delegates of the same method and target
                // compare equal; no connection exists yet, so the operation aborts directly.
                _wizard.Session.OnConnect -= new CommunicationEvent(Session_OnConnect);
                Message = GetErrorString("WIZ_ERROR_CONNECTING", ex);
                OnAborted();
            }
        }

        private void Session_OnConnect(CommunicationEventArgs args)
        {
            OnProgress(20);
            // Unsubscribing on entry keeps this handler from running again on a later connect
            // event of the shared session.
            _wizard.Session.OnConnect -= new CommunicationEvent(Session_OnConnect);

            if (!args.IsSuccessful)
            {
                Message = GetErrorString("WIZ_ERROR_CONNECTING", args.ErrorCode);
                OnAborted();
                return;
            }
            // From here on every failure goes through EndWithError, which disconnects and clears
            // this flag.
            _wizard.Connected = true;

            if (!Login)
            {
                SendFile();
                return;
            }

            _wizard.Session.System.OnLogin += new CommunicationEvent(System_OnLogin);
            try
            {
                _wizard.Session.System.Login(0, _wizard.InstallerCode);
            }
            catch (Exception ex)
            {
                _wizard.Session.System.OnLogin -= new CommunicationEvent(System_OnLogin);
                Message = GetErrorString("WIZ_ERROR_LOGGING_IN", ex);
                EndWithError();
            }
        }

        private void System_OnLogin(CommunicationEventArgs args)
        {
            OnProgress(40);
            _wizard.Session.System.OnLogin -= new CommunicationEvent(System_OnLogin);

            if (!args.IsSuccessful)
            {
                Message = GetErrorString("WIZ_ERROR_LOGGING_IN", args.ErrorCode);
                EndWithError();
                return;
            }
            SendFile();
        }

        private void SendFile()
        {
            Message = _wizard.StringManager.GetString("WIZ_MESSAGE_UPDATING");

            byte[] data = _audio ? _wizard.UpdatePackage.AudioFirmwareData() : _wizard.UpdatePackage.DeviceFirmwareData();
            // A null file aborts with the package error text, and it goes through EndWithError
            // because the session is already connected.
            if (data == null)
            {
                Message = _wizard.StringManager.GetString("WIZCHECKPACKAGEPAGE_PACKET_ERROR");
                EndWithError();
                return;
            }

            _wizard.Session.System.FirmwareUpdated += new CommunicationEvent(System_FirmwareUpdated);
            try
            {
                // FileInfo is built at this point from the same _audio choice as data.
                _wizard.Session.System.FirmwareUpdate(FileInfo, data);
            }
            catch (Exception ex)
            {
                _wizard.Session.System.FirmwareUpdated -= new CommunicationEvent(System_FirmwareUpdated);
                Message = GetErrorString("WIZ_ERROR_UPDATING", ex);
                EndWithError();
            }
        }

        private void System_FirmwareUpdated(CommunicationEventArgs args)
        {
            OnProgress(70);
            _wizard.Session.System.FirmwareUpdated -= new CommunicationEvent(System_FirmwareUpdated);

            if (!args.IsSuccessful)
            {
                Message = GetErrorString("WIZ_ERROR_UPDATING", args.ErrorCode);
                EndWithError();
                return;
            }

            // The setup read before the update goes back to the panel, so the update keeps it.
            if (!_audio && _wizard.Device != null)
            {
                Message = _wizard.StringManager.GetString("WIZ_MESSAGE_WRITING");
                _wizard.Session.Setup.OnWriteSetup += new SetupEvent(Setup_OnWriteSetup);
                try
                {
                    _wizard.Session.Setup.WriteSetup(_wizard.DeviceSetup.Setup.Data);
                }
                catch (Exception ex)
                {
                    _wizard.Session.Setup.OnWriteSetup -= new SetupEvent(Setup_OnWriteSetup);
                    Message = GetErrorString("WIZ_ERROR_WRITING", ex);
                    EndWithError();
                }
                // Returning leaves the disconnect to Setup_OnWriteSetup, or to EndWithError when
                // WriteSetup throws.
                return;
            }
            // For the voice file, or when no setup was read, there is nothing to restore, so
            // progress goes from 70 straight to 100.
            Disconnect();
        }

        private void Setup_OnWriteSetup(SetupEventArgs args)
        {
            OnProgress(90);
            _wizard.Session.Setup.OnWriteSetup -= new SetupEvent(Setup_OnWriteSetup);

            if (!args.IsSuccessful)
            {
                Message = GetErrorString("WIZ_ERROR_WRITING", args.ErrorCode);
                EndWithError();
                return;
            }
            Disconnect();
        }

        private void Disconnect()
        {
            _wizard.Session.OnDisconnect += new CommunicationEvent(Session_OnDisconnect_Final);
            try
            {
                _wizard.Session.Disconnect();
            }
            catch
            {
                // The file is already on the panel, so a failed disconnect still completes.
                SetCompleted();
            }
        }

        private void Session_OnDisconnect_Final(CommunicationEventArgs args)
        {
            // SetCompleted also runs from the catch in Disconnect, which is why it removes the
            // disconnect handler itself.
            SetCompleted();
        }

        private void SetCompleted()
        {
            OnProgress(100);
            _wizard.Session.OnDisconnect -= new CommunicationEvent(Session_OnDisconnect_Final);
            _wizard.Connected = false;
            Message = _wizard.StringManager.GetString("WIZ_MESSAGE_UPDATED");
            // IsCompleted is set last, after Message already holds the success text.
            IsCompleted = true;
        }

        private void EndWithError()
        {
            // The caller has already set Message to the error text; neither this method nor its
            // handler changes it, so that text is what stays shown.
            _wizard.Session.OnDisconnect += new CommunicationEvent(Session_OnDisconnect_Error);
            try
            {
                _wizard.Session.Disconnect();
            }
            catch
            {
                // A disconnect that throws is treated as no longer connected, and the operation
                // aborts at once.
                _wizard.Session.OnDisconnect -= new CommunicationEvent(Session_OnDisconnect_Error);
                _wizard.Connected = false;
                OnAborted();
            }
        }

        private void Session_OnDisconnect_Error(CommunicationEventArgs args)
        {
            _wizard.Session.OnDisconnect -= new CommunicationEvent(Session_OnDisconnect_Error);
            _wizard.Connected = false;
            OnAborted();
        }

        private string GetErrorString(string key, Exception ex)
        {
            // The exception's message follows the localized text in brackets.
            return _wizard.StringManager.GetString(key) + " (" + ex.Message + ")";
        }

        private string GetErrorString(string key, CommunicationErrors error)
        {
            // An error whose value is 3 adds " (Code 3: " followed by its description and ")".
            return _wizard.StringManager.GetString(key) + " (Code " + ((int)error).ToString() + ": " + CommunicationException.GetErrorString(error) + ")";
        }
    }
}
