/*
 * Supplies the device-firmware flavour of the firmware updater. It holds one shared instance whose
 * update address depends on test mode, and whose local archive folder sits under the download
 * directory. It also provides a static CRC-16 routine over a byte array.
 */
using System;
using System.IO;
using MultiDRX.Devices485.Devices;

namespace GalleRex.Browsers.FwDevUpdater
{
    public class FwDevUpdater : GalleRex.Browsers.FirmwareUpdate.FwUpdater
    {
        #region Variables

        private static FwDevUpdater _instance = null;

        #endregion



        #region Constructor

        protected FwDevUpdater() { }

        #endregion



        #region Override

        public override string UpdateURL
        {
            get
            {
                // Checked on every read, so a change of test mode changes the returned address
                // without recreating the instance.
                if (GetTestMode())
                    return "http://203.0.113.76/update/browserone/updater_internal_rs/Firmware/Devices";
                else
                    return "http://update.vendor.example/browserone/updater/Firmware/Devices";
            }
        }

        /// <summary>
        /// Instance 를 get 합니다.
        /// </summary>
        public static GalleRex.Browsers.FirmwareUpdate.FwUpdater GetInstance()
        {
            // The first call creates the instance and every later call returns that same object;
            // the constructor is protected, so this is how callers obtain it.
            if (_instance == null)
                _instance = new FwDevUpdater();
            return _instance;
        }

        public override string GetFwArchiveLocalFolder(string moduleName, uint dummyMajorRelease)
        {
            string filePath = Path.Combine(Directories.DownloadDirectory, "Firmware");
            filePath = Path.Combine(filePath, "Devices");
            // For module name A the result is the download directory followed by Firmware, Devices
            // and A.
            filePath = Path.Combine(filePath, moduleName);

            return filePath;
        }

        protected override string GetUpdateURL()
        {
            return (FwDevUpdater.GetInstance() as FwDevUpdater).UpdateURL;
        }

        #endregion


        #region Method
        /// <summary>
        /// Starts from 0xFFFF and feeds each byte in low bit first, XORing 0x8408 whenever a 1 bit
        /// shifts out; the result is then complemented and byte-swapped. An empty array yields
        /// 0x0000.
        /// </summary>
        public static UInt16 CCITT_CRC16(Byte[] bytes)
        {
            const UInt16 CRC_INITIAL_VALUE = unchecked((UInt16)(-1));

            UInt16 crc = CRC_INITIAL_VALUE;

            for (int i = 0; i < bytes.Length; i++)
            {
                crc ^= (UInt16)bytes[i];

                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) == 0x0001)
                        crc = (UInt16)((crc >> 1) ^ 0x8408);
                    else
                        crc = (UInt16)(crc >> 1);
                }
            }

            crc = unchecked((UInt16)~crc);
            UInt16 temp = crc;
            // Swaps the two bytes: 0x1234 becomes 0x3400 after the shift and 16-bit cast, then
            // 0x3412 after XOR with the old high byte.
            crc = unchecked((UInt16)((crc << 8) ^ (temp >> 8 & 0xFF)));

            return crc;
        }
        #endregion
    }
}
