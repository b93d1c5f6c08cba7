/*
 * Runs the package check behind CheckDevPackagePage as a chain of steps, each raising progress and
 * aborting with a localized message on failure. It loads the package file, matches its declared
 * device class to the class in its device data, and verifies the device file CRC. For USB updates
 * it then finishes with both versions shown as "--". Otherwise, for class 0x51, it reads a gateway
 * device on the module's session, and two event handlers chain the firmware and bootloader version
 * reads; the last of these completes or aborts the operation.
 */
using System;
using GalleRex.Localization;
using GalleRex.Browsers;
using GalleRex.Forms.Wizard;
using MultiDRX;
using MultiDRX.Devices485.Commands;

using MultiDRX.Devices485;
using MultiDRX.Devices485.Devices;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages
{
	/// <summary>
	/// Descrizione di riepilogo per PerformCheckPackageOperations.
	/// </summary>
	public class PerformCheckPackageOperations : ProgressOperation
	{
		private FirmwareDevUpdateWizardForm _wizard;
		private IDeviceUpdatable _upDevice;

		public PerformCheckPackageOperations(FirmwareDevUpdateWizardForm wizard)
		{
			_wizard = wizard;
		}

		protected override void Run() {
			this.Message = _wizard.StringManager.GetString("WIZCHECKPACKAGEPAGE_MESSAGE");
			string errorMsg = _wizard.StringManager.GetString("WIZCHECKPACKAGEPAGE_PACKET_ERROR");

			#region caricamento del pacchetto

			// A false return and an exception both abort, but the exception's own message replaces
			// the generic package error.
			try {
				if(_wizard.UpdatePackage.LoadUpdatePackage(_wizard.UpdatePackageFileName) == false) {
					this.Message = errorMsg;
					OnAborted();
					return;
				}
			}
			catch(Exception exc) {
				this.Message = exc.Message;
				OnAborted();
				return;
			}
			this.OnProgress(20);

			System.Threading.Thread.Sleep(200);

			#endregion

			#region check classe device

			if(_wizard.UpdatePackage.DeviceClass != _wizard.UpdatePackage.DeviceData.Class) {
				this.Message = errorMsg;
				OnAborted();
				return;
			}
			this.OnProgress(40);

			System.Threading.Thread.Sleep(200);

			#endregion

			#region check crc file dev

			if(_wizard.UpdatePackage.IsDeviceFileCrcCorrect == false) {
				this.Message = errorMsg + " (" + _wizard.StringManager.GetString("WIZCHECKPACKAGEPAGE_DEVICE_CRC_ERROR") + ")";
				OnAborted();
				return;
			}
			this.OnProgress(60);

			#endregion

			#region Versions
			// No device is queried for USB updates, so the versions are placeholders and the
			// operation completes at once.
			if(_wizard.UpdateType == FwDevUpdater.FimrwareDevUpdateTypeEnum.UpdateByUSB) {
				_wizard.DeviceVersion = "--";
				_wizard.BootloaderVersion = "--";
				OnProgress(100);
				IsCompleted = true;
				return;
			}

			if(_wizard.UpdatePackage.DeviceClass == 0x51) {
				Device485 gateway = new GatewayNGTRX(_wizard.UpdatePackage.DeviceAddress);
				gateway.Session = _wizard.Module.Session;
				_upDevice = (IDeviceUpdatable)gateway;
				// Run returns right after starting the read; progress past 60 and completion come
				// from the handlers below.
				_upDevice.ReadFirmwareVersionCompleted += new EventHandler<FirmwareVersionEventArgs>(_device_ReadFirmwareVersionCompleted);
				_upDevice.ReadFirmwareVersion();
			}
			#endregion
		}

		private void _device_ReadFirmwareVersionCompleted(object sender, FirmwareVersionEventArgs e)
		{
			// Unsubscribing first makes this handler run once per read request.
			_upDevice.ReadFirmwareVersionCompleted -= new EventHandler<FirmwareVersionEventArgs>(_device_ReadFirmwareVersionCompleted);
			if(e.IsSuccessful) {
				if(e.Major == 0 && e.Minor == 0 && e.Revision == 0 && e.Build == 0)
					_wizard.DeviceVersion = "--";
				else {
					if(_wizard.Module.TestMode)
						_wizard.DeviceVersion = "v" + e.Major + "." + e.Minor + "." + e.Revision + "." + e.Build;
					else
						_wizard.DeviceVersion = "v" + e.Major + "." + e.Minor;
				}
			}
			else
				_wizard.DeviceVersion = "--";

			this.OnProgress(80);

			// A failed firmware read does not abort: the bootloader read is still started, and
			// only its outcome decides between completion and abort.
			_upDevice.ReadBootloaderFirmwareVersionCompleted += new VersionEvent(_device_ReadBootloaderFirmwareVersionCompleted);
			_upDevice.ReadBootloaderFirmwareVersion();
		}

		private void _device_ReadBootloaderFirmwareVersionCompleted(VersionEventArgs e)
		{
			_upDevice.ReadBootloaderFirmwareVersionCompleted -= new VersionEvent(_device_ReadBootloaderFirmwareVersionCompleted);
			if(e.IsSuccessful) {
				if(_wizard.Module.TestMode)
					_wizard.BootloaderVersion = "v" + e.Major + "." + e.Minor + "." + e.Revision + "." + e.Build;
				else
					_wizard.BootloaderVersion = "v" + e.Major + "." + e.Minor;
				this.OnProgress(100);
				IsCompleted = true;
			} else {
				this.Message = _wizard.StringManager.GetString("WIZCHECKPACKAGEPAGE_DEVICE_NON_AVAILABLE");
				OnAborted();
			}
		}
	}
}
