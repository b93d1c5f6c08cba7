using System;
using System.Text;
using System.Windows.Forms;

using GalleRex.Localization;
using GalleRex.Forms.Wizard;

using MultiDRX.Devices485;
using MultiDRX.Devices485.Commands;
using MultiDRX.Devices485.Devices;
using MultiDRX;

using GalleRex.Browsers.FwDevUpdater;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages.Bus485
{
    /// <summary>
    /// Performs all the 485-devices firmware update operations.
    /// </summary>
    public class PerformDevUpdate485Operations : ProgressOperation
    {
        #region Constants

        #region Private constants

        /// <summary>
        /// Max number of attempts for the operation VerifyWrite ( bootloader integrity check ).
        /// </summary>
        private const int MAX_VERIFYWRITE = 15;

        #endregion

        #endregion

        #region Fields

        #region Private fields

        /// <summary>
        /// Wizard in use.
        /// </summary>
        private FirmwareDevUpdateWizardForm _wizard;

        /// <summary>
        /// Data array in which is stored the firmware binary to update.
        /// </summary>
        private byte[] _data;

        /// <summary>
        /// The CRC16-Check-PPP Checksum relative to the firmware to update.
        /// </summary>
        private ushort _dataCrc16;

        /// <summary>
        /// The memory pointer to the next part of data to send.
        /// </summary>
        private int _dataIndex;

        /// <summary>
        /// Counts the number of times the VerifyWrite operation has been executed.
        /// </summary>
        private int _countVerifyWrite;

        /// <summary>
        /// true if the operation has been aborted.
        /// </summary>
        private bool _aborted;

        /// <summary>
        /// true when abort operation triggered by user.
        /// </summary>
        private bool _abortByUser = true;

        #endregion

        #endregion

        #region Construction

        /// <summary>
        /// The wizard must be a FirmwareDevUpdateWizardForm; the cast throws InvalidCastException
        /// for any other FwDevUpdateWizardForm.
        /// </summary>
        public PerformDevUpdate485Operations(FwDevUpdateWizardForm wizard)
        {
            _wizard = (FirmwareDevUpdateWizardForm)wizard;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Executes all the operations of this wizard page. Sends all the commads required to write on the 
        /// 485-device flash memory an upgraded firmware version.
        /// </summary>
        protected override void Run()
        {
            // Reset on every run. Until ManageError clears _abortByUser, an abort is treated as a
            // user request and OnAborted asks for confirmation.
            _abortByUser = true;
            _aborted = false;

            this.Message = _wizard.StringManager.GetString("WIZ_UPDATING");

            //the number of attempts to execute VerifyWrite operation is intialized to zero
            _countVerifyWrite = 0;

            //the data buffer index is intialized to zero
            _dataIndex = 0;

            //retrieves from this wizard the binary data of the new firmware to write
            _data = _wizard.UpdatePackage.DeviceFirmwareData();

            // The CRC is computed once over the whole image and sent only with EndWriting, after
            // the last block has been accepted.
            _dataCrc16 = FwDevUpdater.FwDevUpdater.CCITT_CRC16(_data);


            //Performs the update operations based on the device type
            Device485 device485 = null;

            // Only device class 0x51 creates a device. Any other class aborts and leaves device485
            // null, so Run returns at the null check below.
            switch (_wizard.UpdatePackage.DeviceClass)
            {
                case 0x51: //GatewayNGTRX

                    device485 = new GatewayNGTRX(_wizard.UpdatePackage.DeviceAddress);
                    device485.Session = _wizard.Module.Session;
                    break;

                default:

                    this.Message = _wizard.StringManager.GetString("WIZ_FIRMWARE_UPDATE_ERROR");
                    OnAborted();
                    break;
            }

            // Casting null yields null. A device that does not implement IDeviceUpdatable makes
            // this cast throw.
            _wizard.Device485 = (IDeviceUpdatable)device485;

            if (_wizard.Device485 == null)
                return;

            //1) initializes Gateway in bootloader mode ( sends the command GoInBootloaderMode )
            _wizard.Device485.GoInBootloaderModeCompleted += new DataEvent(_upDevice_GoInBootloaderModeCompleted);
            // The update is a chain of asynchronous steps. Each step attaches its completion
            // handler before sending its command, and each handler detaches itself first, so every
            // completion is handled once.
            _wizard.Device485.GoInBootloaderMode();

        }

        //1) operation GoInBootloaderMode completed 
        private void _upDevice_GoInBootloaderModeCompleted(DataEventArgs args)
        {
            // This detach is required because a retry or a later step attaches a handler to the
            // same device again.
            _wizard.Device485.GoInBootloaderModeCompleted -= new DataEvent(_upDevice_GoInBootloaderModeCompleted);

            if (args.IsSuccessful == true)
            {
                //sends the command FirmwareUpdateOperation( STARTWRITING, data_lenght ) 
                System.Threading.Thread.Sleep(2000);

                // FirmwareUpdateOperationCompleted is shared by StartWriting and EndWriting. Each
                // handler must be removed before the other is attached, or one completion would
                // run both.
                _wizard.Device485.FirmwareUpdateOperationCompleted += new DataEvent(_upDevice_FirmwareUpdateOperationStartWritingCompleted);

                byte lsb, mid = 0, msb = 0;

                // The image length is sent as 3 bytes, big-endian, so it must stay below 0x1000000
                // bytes. For example, 200000 = 0x030D40 is sent as { 0x03, 0x0D, 0x40 }.
                msb = (byte)((_data.Length & 0xFF0000) >> 16);
                mid = (byte)((_data.Length & 0xFF00) >> 8);
                lsb = (byte)(_data.Length & 0xFF);

                _wizard.Device485.FirmwareUpdateOperation(FirmwareUpdateOperationEnum.StartWriting, new byte[] { msb, mid, lsb }); 
            }
            else
            {
                ManageError(_wizard.StringManager.GetString("WIZ_ERROR_GOBOOT"));
            }
        }

        //2)
        private void _upDevice_FirmwareUpdateOperationStartWritingCompleted(DataEventArgs args)
        {
            _wizard.Device485.FirmwareUpdateOperationCompleted -= new DataEvent(_upDevice_FirmwareUpdateOperationStartWritingCompleted);

            if (args.IsSuccessful == true)
            {
                //we init the number of attempts to VerifyWrite to 0
                _countVerifyWrite = 0;

                //Perform the VerifyWrite operation to check the bootloader integrity
                _wizard.Device485.VerifyWriteCompleted += new DataEvent(_upDevice_VerifyWriteCompleted);
                // A failed VerifyWrite is retried until the counter exceeds MAX_VERIFYWRITE, so
                // the 16th consecutive failure ends the update.
                _wizard.Device485.VerifyWrite();
            }
            else
            {
                ManageError(args);                
            }
        }

        //3)
        private void _upDevice_VerifyWriteCompleted(DataEventArgs args)
        {
            _wizard.Device485.VerifyWriteCompleted -= new DataEvent(_upDevice_VerifyWriteCompleted);


            if (args.IsSuccessful == true)
            {
                //starts the update procedure
                _dataIndex = 0;
                UpdateFirmware();
            }
            else
            {
                //increments the number of attempts to VerifyWrite
                _countVerifyWrite += 1;

                if (_countVerifyWrite > MAX_VERIFYWRITE)
                {
                    //stops the update operation
                    _countVerifyWrite = 0;
                    
                    ManageError(args);
                    return;
                }

                //Tries again to Verify the Write procedure
                _wizard.Device485.VerifyWriteCompleted += new DataEvent(_upDevice_VerifyWriteCompleted);
                _wizard.Device485.VerifyWrite();
            }
        }

        /// <summary>
        /// Sends data blocks ( with total length of Gateway.BufferDimension ) to write the new firmware on the device 
        /// flash memory.
        /// </summary>
        private void UpdateFirmware()
        {
            _wizard.Device485.SendFirmwareUpdateDataCompleted += new DataEvent(_upDevice_SendFirmwareUpdateDataCompleted);

            //sends to the Gateway a block of data to write
            byte[] data = null;


            // Blocks are Buffer485Dimension bytes long and the last one is shorter. With a
            // 10000-byte image and a 256-byte buffer, 39 full blocks are sent, then one of 16
            // bytes. An empty image sends one zero-length block.
            if (_dataIndex + _wizard.Module.Buffer485Dimension > _data.Length)
            {
                data = new byte[_data.Length - _dataIndex];
            }
            else
            {
                data = new byte[_wizard.Module.Buffer485Dimension];
            }

            Buffer.BlockCopy(_data, _dataIndex, data, 0, data.Length);
            // The index is advanced before sending, so the completion handler sees how much has
            // already been sent.
            _dataIndex += data.Length;

            _wizard.Device485.SendFirmwareUpdateData(data);
        }

        //4)
        private void _upDevice_SendFirmwareUpdateDataCompleted(DataEventArgs args)
        {
            _wizard.Device485.SendFirmwareUpdateDataCompleted -= new DataEvent(_upDevice_SendFirmwareUpdateDataCompleted);

            if (args.IsSuccessful == true)
            {
                // _dataIndex never passes _data.Length, so equality means the last block was
                // accepted.
                if (_dataIndex == _data.Length)
                {
                    //5) sends the command FirmwareUpdateOperation( ENDWRITING, CRC16 ) 
                    OnProgress(100);

                    _wizard.Device485.FirmwareUpdateOperationCompleted += new DataEvent(_upDevice_FirmwareUpdateOperationEndWritingCompleted);

                    // The CRC16 is sent as 2 bytes, high byte first.
                    byte msb = (byte)((_dataCrc16 & 0xFF00) >> 8);
                    byte lsb = (byte)(_dataCrc16 & 0xFF);

                    _wizard.Device485.FirmwareUpdateOperation(FirmwareUpdateOperationEnum.EndWriting, new byte[] { msb, lsb });
                }
                else
                {
                    this.Message = _wizard.StringManager.GetString("WIZ_UPDATING");
                    // The product is computed as a double so that large images cannot overflow
                    // int. For example, 5120 of 10240 bytes gives 50.
                    OnProgress((int)(((_dataIndex * 100.0) / _data.Length)));

                    // A confirmed user abort sets IsCompleted, which stops any further blocks from
                    // being sent.
                    if (IsCompleted == true)
                        return;

                    //4) sends the next block of data to write
                    UpdateFirmware();
                }
            }
            else
            {
                ManageError(args);
            }
        }

        //5) FirmwareUpdateOperationEndWritingCompleted
        private void _upDevice_FirmwareUpdateOperationEndWritingCompleted(DataEventArgs args)
        {
            _wizard.Device485.FirmwareUpdateOperationCompleted -= new DataEvent(_upDevice_FirmwareUpdateOperationEndWritingCompleted);

            //OPERATION COMPLETED
            if (args.IsSuccessful == true)
            {
                _dataIndex = 0;
                // Besides OnAborted, this is the only place that marks the operation completed.
                IsCompleted = true;
            }
            else
            {
                ManageError(args);
            }
        }

        /// <summary>
        /// Visualize the error string to show the operator and terminates the operation on device.
        /// passed data = { origin_code, error_code }
        /// </summary>
        /// <param name="args">args data payload = { origin_code, error_code } </param>
        private void ManageError(DataEventArgs args)
        {
            // The device error payload is { origin_code, error_code }, and only error_code selects
            // the message. Any other length falls back to the generic error text.
            if (args.Data != null && args.Data.Length == 2)
            {
                Message = _wizard.Device485.GetResultCodeString(args.Data[1]);
            }
            else
            {
                Message = _wizard.StringManager.GetString("WIZ_FIRMWARE_UPDATE_ERROR");
            }

            // Clearing this flag makes OnAborted skip the confirmation dialog, so dr stays Yes.
            _abortByUser = false;
            OnAborted();
        }

        /// <summary>
        /// Visualize the specified error string to show the operator and terminates the operation on device.        
        /// </summary>
        /// <param name="message">message</param>
        private void ManageError(string message)
        {
            Message = message;

            _abortByUser = false;
            OnAborted();
        }

        /// <summary>
        /// Aborts the operation.    
        /// </summary>
        protected override void OnAborted()
        {
            DialogResult dr = DialogResult.Yes;

            // If the user answers No, nothing is detached and the pending step keeps running.
            if (_abortByUser)
            {
                dr = MessageBox.Show(_wizard.StringManager.GetString("WIZ_FIRMWARE_UPDATE_WARNING"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            if (dr == DialogResult.Yes)
            {
                if (_abortByUser || _aborted)
                {
                    IsCompleted = true;
                }

                //Disengages from all the events possibly triggered
                if (_wizard.Device485 != null)
                {
                    // Every possible handler is removed, because any step may be pending. Removing
                    // a delegate that is not attached has no effect.
                    _wizard.Device485.GoInBootloaderModeCompleted -= new DataEvent(_upDevice_GoInBootloaderModeCompleted);
                    _wizard.Device485.FirmwareUpdateOperationCompleted -= new DataEvent(_upDevice_FirmwareUpdateOperationStartWritingCompleted);
                    _wizard.Device485.VerifyWriteCompleted -= new DataEvent(_upDevice_VerifyWriteCompleted);
                    _wizard.Device485.SendFirmwareUpdateDataCompleted -= new DataEvent(_upDevice_SendFirmwareUpdateDataCompleted);
                    _wizard.Device485.FirmwareUpdateOperationCompleted -= new DataEvent(_upDevice_FirmwareUpdateOperationEndWritingCompleted);
                }
                base.OnAborted();
                _aborted = true;
            }
        }

        #endregion

    }
}
