/*
 * A plain record of one firmware entry read from the update list, whose display text is the file
 * name without its extension (for example "fw_1.bin" shows as "fw_1").
 */
using System;
using System.IO;
using GalleRex.Utilities;

namespace GalleRex.Browsers.FirmwareUpdate
{
    //smart application updater item, describes the firmware updates
    public class FwUpdaterItem
    {
        #region Properties
        public string ModuleName { get; set; }
        public VersionData Version { get; set; }
        public string Language { get; set; }
        public string Filename { get; set; }
        public string DownloadUrl { get; set; }
        public ushort CRC { get; set; }
        #endregion

        #region Overrides

        public override string ToString()
        {
            return Path.GetFileNameWithoutExtension(this.Filename);
        }
        #endregion
    }
}
