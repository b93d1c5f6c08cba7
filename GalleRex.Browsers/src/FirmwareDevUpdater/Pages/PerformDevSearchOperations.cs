/*
 * Reads the firmware and bootloader versions of devices, one address at a time, as a wizard
 * progress step. Run builds one GatewayNGTRX per counter value from 1 for device class 0x51, and
 * ends with an error message for any other class. SearchDevice then steps through that list: it
 * starts a firmware read, whose handler starts a bootloader read, whose handler records a
 * DeviceFirmwareInformation, reports progress and calls SearchDevice again.
 * UpdatePackage.DeviceAddress serves as the shared cursor, and _upDevice and _info hold the device
 * and record being read now.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GalleRex.Forms.Wizard;
using MultiDRX;

using MultiDRX.Devices485.Commands;
using MultiDRX.Devices485;
using MultiDRX.Devices485.Devices;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages
{
    public class PerformDevSearchOperations : ProgressOperation
    {
        FirmwareDevUpdateWizardForm _wizard;
        IDeviceUpdatable _upDevice;
        List<IDeviceUpdatable> _upDevices;
        FwDevUpdater.DeviceFirmwareInformation _info;

        public PerformDevSearchOperations(FwDevUpdater.FwDevUpdateWizardForm wizard)
        {
            // The cast throws InvalidCastException unless the wizard passed in is a
            // FirmwareDevUpdateWizardForm.
            _wizard = (FirmwareDevUpdateWizardForm)wizard;
            base.Title = _wizard.StringManager.GetString("UPDEV_SEARCH_Title");
        }

        protected override void Run()
        {
            base.Message = _wizard.StringManager.GetString("WIZ_SEARCHING");
            // Starts at 0 so that the first SearchDevice increments it to address 1.
            _wizard.UpdatePackage.DeviceAddress = 0;
            _upDevices = new List<IDeviceUpdatable>();
            if (_wizard.UpdatePackage.DeviceClass == 0x51)
            {
                uint i = 0;
                IDeviceUpdatable c = null;
                GatewayNGTRX g;
                // A do-while always creates at least one gateway, and stops after the one whose
                // Address equals its MaxDeviceAddress.
                do
                {
                    i++;
                    g = new GatewayNGTRX(i);
                    g.Session = _wizard.Module.Session;
                    c = g;
                    _upDevices.Add(c);
                    
                } while (g.Address != c.MaxDeviceAddress);
                // Takes the maximum from the last gateway created.
                _wizard.UpdatePackage.MaxDeviceAddress = c.MaxDeviceAddress;
            }
            else
            {
                base.Message = _wizard.StringManager.GetString("WIZ_FIRMWARE_UPDATE_ERROR");
                return;
            }

            _wizard.FirmwareInformation = new List<FwDevUpdater.DeviceFirmwareInformation>();
            SearchDevice();
        }

        private void SearchDevice()
        {
            // Set by OnAborted or after the last address, so no new read starts after either.
            if (IsCompleted == true)
            {
                return;
            }

            _wizard.UpdatePackage.DeviceAddress++;
            _info = new FwDevUpdater.DeviceFirmwareInformation();
            // Addresses are 1-based and the list is 0-based, so address 1 maps to element 0.
            _upDevice = _upDevices.ElementAt((int)_wizard.UpdatePackage.DeviceAddress - 1);

            // Subscribing before starting the read keeps the handler attached when the completion
            // is raised.
            _upDevice.ReadFirmwareVersionCompleted += new EventHandler<FirmwareVersionEventArgs>(_device_ReadFirmwareVersionCompleted);
            _upDevice.ReadFirmwareVersion();
        }

        void _device_ReadFirmwareVersionCompleted(object sender, FirmwareVersionEventArgs e)
        {
            // Detaching here means each device's handler runs once per read, and a new delegate
            // matches because delegate equality compares target and method.
            _upDevice.ReadFirmwareVersionCompleted -= new EventHandler<FirmwareVersionEventArgs>(_device_ReadFirmwareVersionCompleted);

            if (e.IsSuccessful == true)
            {
                // An all-zero version is shown as "--", the same as a failed read.
                if (e.Major == 0 && e.Minor == 0 && e.Revision == 0 && e.Build == 0)
                {
                    _info.DeviceVersion = "--";
                }
                else if (_wizard.Module.TestMode == true)
                {
                    _info.DeviceVersion = "v" + e.Major + "." + e.Minor + "." + e.Revision + "." + e.Build;
                }
                else
                {
                    _info.DeviceVersion = "v" + e.Major + "." + e.Minor;
                }
            }
            else
            {
                _info.DeviceVersion = "--";
            }

            _upDevice.ReadBootloaderFirmwareVersionCompleted += new VersionEvent(_device_ReadBootloaderFirmwareVersionCompleted);
            _upDevice.ReadBootloaderFirmwareVersion();
        }

        void _device_ReadBootloaderFirmwareVersionCompleted(VersionEventArgs e)
        {
            _upDevice.ReadBootloaderFirmwareVersionCompleted -= new VersionEvent(_device_ReadBootloaderFirmwareVersionCompleted);

            if (e.IsSuccessful == true)
            {
                if (_wizard.Module.TestMode == true)
                {
                    _info.BootloaderVersion = "v" + e.Major + "." + e.Minor + "." + e.Revision + "." + e.Build;
                }
                else
                {
                    _info.BootloaderVersion = "v" + e.Major + "." + e.Minor;
                }
                // Presence depends only on whether the bootloader read succeeds.
                _info.IsPresent = true;
            }
            else
            {
                _info.BootloaderVersion = "--";
                _info.IsPresent = false;
            }

            _info.Address = _wizard.UpdatePackage.DeviceAddress;

            // For example, address 8 with a maximum of 32 reports 100 × 8 / 32 = 25 percent.
            OnProgress((int)(100d * _wizard.UpdatePackage.DeviceAddress / _upDevice.MaxDeviceAddress));
            _wizard.FirmwareInformation.Add(_info);

            // The last list element has been read, so the chain ends here.
            if ((uint)_wizard.UpdatePackage.DeviceAddress >= _upDevices.Count)
            {
                IsCompleted = true;
                OnProgress(100);
                return;
            }

            SearchDevice();
        }
        protected override void OnAborted()
        {
            // Stops the chain at the next SearchDevice and removes both handlers from the current
            // device, so a late completion records nothing.
            IsCompleted = true;
            if (_upDevice != null)
            {
                _upDevice.ReadFirmwareVersionCompleted -= new EventHandler<FirmwareVersionEventArgs>(_device_ReadFirmwareVersionCompleted);
                _upDevice.ReadBootloaderFirmwareVersionCompleted -= new VersionEvent(_device_ReadBootloaderFirmwareVersionCompleted);
            }
            base.OnAborted();
        }
    }
}
