/*
 * Describes a device whose firmware can be updated through asynchronous request pairs. Each void
 * method starts an operation, and its result arrives later through the event declared beside it.
 * The exception is GetResultCodeString, which maps a result byte to text synchronously.
 * FirmwareUpdateOperation takes a start or end marker together with a data buffer.
 */
using System;
using MultiDRX.Devices485.Commands;

namespace MultiDRX.Devices485
{
    public interface IDeviceUpdatable
    {
        //
        //MaxDeviceAddress
        //
        int MaxDeviceAddress { get; }

        //
        //GoToBootLoaderMode
        //
        void GoInBootloaderMode();
        /// <summary>
        /// Completion comes through this event rather than a return value; if an implementation
        /// raises it during the call, a handler added afterwards misses it.
        /// </summary>
        event DataEvent GoInBootloaderModeCompleted;

        //
        //FirmwareUpdateOperation
        //
        void FirmwareUpdateOperation(FirmwareUpdateOperationEnum operation, byte[] data);
        event DataEvent FirmwareUpdateOperationCompleted;

        //
        //VerifyWrite
        //
        void VerifyWrite();
        event DataEvent VerifyWriteCompleted;

        //
        //SendFirmwareUpdateData
        //
        void SendFirmwareUpdateData(byte[] data);
        event DataEvent SendFirmwareUpdateDataCompleted;

        //
        //GetResultCodeString
        //
        String GetResultCodeString(byte result);

        //
        //ReadFirmwareVersion
        //
        void ReadFirmwareVersion();
        /// <summary>
        /// Unlike the other completion events, this one follows the EventHandler pattern with a
        /// sender.
        /// </summary>
        event EventHandler<FirmwareVersionEventArgs> ReadFirmwareVersionCompleted;

        //
        //ReadBootloaderFirmwareVersion
        //
        void ReadBootloaderFirmwareVersion();
        event VersionEvent ReadBootloaderFirmwareVersionCompleted;

        //
        //GetBootloaderStatusRunning
        //
        void GetBootloaderStatusRunning();
        event DataEvent GetBootloaderStatusRunningCompleted;
    }
}
