/*
 * Validates the firmware update package chosen in the wizard. It loads the package, then checks
 * the device class and type against the module's supported device, the major version against the
 * module version, and the CRCs of the device and audio files. Each failure sets Message, calls
 * OnAborted and returns. Progress steps through 40, 50, 60, 80 and 100.
 */
using System;
using System.Text;
using GalleRex.Forms.Wizard;

namespace GalleRex.Browsers.GallerexHercola.Wizards.FirmwareUpdate
{
    public class PerformCheckPackageOperations : ProgressOperation
    {
        private FirmwareUpdateWizardForm _wizard;

        public PerformCheckPackageOperations(FirmwareUpdateWizardForm wizard)
        {
            _wizard = wizard;
        }

        protected override void Run()
        {
            Message = _wizard.StringManager.GetString("WIZCHECKPACKAGEPAGE_MESSAGE");

            // The generic package error is fetched once and reused; the version and CRC checks
            // append a specific reason in parentheses.
            string messageError = _wizard.StringManager.GetString("WIZCHECKPACKAGEPAGE_PACKET_ERROR");
            try
            {
                if (!_wizard.UpdatePackage.LoadUpdatePackage(_wizard.UpdatePackageFileName))
                {
                    Message = messageError;
                    OnAborted();
                    return;
                }
            }
            catch (Exception e)
            {
                // An exception during loading is reported with its own message instead of the
                // generic error.
                Message = e.Message;
                OnAborted();
                return;
            }

            OnProgress(40);

            // Rejects packages whose device class is not 80 or whose device type differs from the
            // module's supported device.
            if (_wizard.UpdatePackage.DeviceData.Class != 80u
                || _wizard.Module.Info.SupportedDevice.Type != _wizard.UpdatePackage.DeviceData.Type)
            {
                Message = messageError;
                OnAborted();
                return;
            }

            OnProgress(50);
            // Only major versions must match, so a 2.1 package passes on a 2.3 module.
            if (_wizard.UpdatePackage.DeviceFileVersion.MajorVersion != _wizard.Module.Info.ModuleVersion.MajorVersion)
            {
                Message = messageError + " ("+_wizard.StringManager.GetString("WIZCHECKPACKAGEPAGE_DEVICE_VERSION_ERROR")+")";
                OnAborted();
                return;
            }

            OnProgress(60);
            if (!_wizard.UpdatePackage.IsDeviceFileCrcCorrect)
            {
                Message = messageError + " (" + _wizard.StringManager.GetString("WIZCHECKPACKAGEPAGE_DEVICE_CRC_ERROR") + ")";
                OnAborted();
                return;
            }

            OnProgress(80);
            if (!_wizard.UpdatePackage.IsAudioFileCrcCorrect)
            {
                Message = messageError + " (" + _wizard.StringManager.GetString("WIZCHECKPACKAGEPAGE_AUDIO_CRC_ERROR") + ")";
                OnAborted();
                return;
            }

            OnProgress(100);

            // Reached only when every check has passed, because each failure path returns before
            // this line.
            IsCompleted = true;
        }

    }
}
