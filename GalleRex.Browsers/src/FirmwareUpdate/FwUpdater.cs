/*
 * Fetches a per-module firmware list as XML from an update server and downloads a chosen firmware
 * file into a local archive folder, checking it against the CRC from the list. A single shared
 * instance comes from GetInstance, and test mode switches both the list and download URLs to
 * another server. DownloadFirmware blocks its caller by pumping the Windows Forms message loop
 * until the asynchronous download's completion handler clears _downloadPath. That field also
 * serves as the busy flag that rejects a second concurrent call.
 */
using System;
using System.IO;
using System.Xml;
using System.Net;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Globalization;
using GalleRex.Utilities;
using GalleRex.Browsers.Filesystem;

namespace GalleRex.Browsers.FirmwareUpdate
{
    //Firmware updater class
    public class FwUpdater
    {
        #region Constructor

        /// <summary>
        /// Protected so that only GetInstance or a subclass can create instances.
        /// </summary>
        protected FwUpdater() { }
        #endregion

        #region Properties
        private static FwUpdater _instance = null;

        /// <summary>
        /// Once enabled, test mode stays on for the life of the instance; nothing here turns it
        /// off.
        /// </summary>
        private bool _testMode = false; //used to switch between rsupdater and browser1updater in order to test download
        public virtual string UpdateURL
        {
            get
            {
                if (_testMode)
                    return "http://203.0.113.76/update/browserone/updater_internal_rs/Firmware"; // test...
                else
                    return "http://update.example/browserone/updater/Firmware";
            }
        }

        /// <summary>
        /// Non-empty while a download is in progress; OnDownloadComplete empties it, which ends the
        /// wait loop in DownloadFirmware.
        /// </summary>
        private string _downloadPath = string.Empty;
        #endregion

        #region Methods

        public void EnableTestMode()
        {
            _testMode = true;
        }

        public bool GetTestMode()
        {
            return _testMode;
        }

        public List<FwUpdaterItem> GetLastFirmwares(string moduleName, uint majorVersion)
        {
            // For module "Abc" and major version 3, this requests UpdateURL + "/Abc/Abc_v3.xml".
            string xmlPath = UpdateURL + "/" + moduleName + "/" + moduleName + "_v" + majorVersion + ".xml";
            WebRequest request = WebRequest.Create(xmlPath);
            WebResponse response;
            try
            {
                response = request.GetResponse();
            }
            catch // wrong url
            {
                // A failed request, a null stream, an unparsable document or a missing item/fw
                // structure all yield an empty list, so callers cannot tell these cases apart from
                // "no firmware".
                return new List<FwUpdaterItem>();
            }

            Stream newStream = response.GetResponseStream();

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            if (newStream != null)
            {
                try
                {
                    doc.Load(newStream);
                }
                catch// wrong url => wrong file => user message
                {
                    return new List<FwUpdaterItem>();
                }
            }
            else
                return new List<FwUpdaterItem>(); //if wrong url the new stream is null

            // The document root is expected to be an element named item, holding fw children with
            // version, language, file and crc.
            XmlNode item = doc.SelectSingleNode("item");
            XmlNodeList fws = item != null ? item.SelectNodes("fw") : null;
            if (fws == null)
                return new List<FwUpdaterItem>();

            List<FwUpdaterItem> updaterItems = new List<FwUpdaterItem>();
            foreach (XmlNode fw in fws)
            {
                if (fw == null)
                    continue;

                XmlNode versionNode = fw.SelectSingleNode("version");
                XmlNode languageNode = fw.SelectSingleNode("language");

                // version and language are read without a null check, so every fw entry is
                // expected to contain both.
                VersionData version = new VersionData(versionNode.InnerText);
                string language = languageNode.InnerText;

                XmlNode nodeFileName = fw.SelectSingleNode("file");

                string fileName = nodeFileName != null ? nodeFileName.InnerText : "";
                // Download links use GetUpdateURL, which by default reads the shared instance's
                // UpdateURL rather than this instance's.
                string downloadUrl = nodeFileName != null ? GetUpdateURL() + "/" + moduleName + "/" + nodeFileName.InnerText : "";
                XmlNode nodeChecksum = fw.SelectSingleNode("crc");
                // The first two characters are skipped as a prefix before hex parsing: "0x1A2B"
                // becomes 1A2B, which is 6699. A missing crc node gives 0.
                ushort checksum = nodeChecksum != null ? UInt16.Parse(nodeChecksum.InnerText.Substring(2), NumberStyles.AllowHexSpecifier) : (byte)0;

                updaterItems.Add(new FwUpdaterItem()
                {
                    ModuleName = moduleName,
                    Version = version,
                    Language = language,
                    Filename = fileName,
                    DownloadUrl = downloadUrl,
                    CRC = checksum
                });
            }

            return updaterItems;
        }

        protected virtual string GetUpdateURL()
        {
            return GetInstance().UpdateURL;
        }

        /// <summary>
        /// For "Abc" and major version 3 this returns DownloadDirectory\Firmware\Abc\v3; it does
        /// not create the folder.
        /// </summary>
        public virtual string GetFwArchiveLocalFolder(string moduleName, uint majorVersion)
        {
            string relativePath = Path.Combine(Directories.DownloadDirectory, "Firmware");
            relativePath = Path.Combine(relativePath, moduleName);
            relativePath = Path.Combine(relativePath, "v" + majorVersion);
            return relativePath;
        }

        public string DownloadFirmware(FwUpdaterItem item)
        {
            // An empty result here means another download is still running.
            if (string.IsNullOrEmpty(_downloadPath) == false)
                return string.Empty;

            var downloaduri = new Uri(item.DownloadUrl);

            _downloadPath = GetFwArchiveLocalFolder(item.ModuleName, item.Version.MajorVersion);
            if (Directory.Exists(_downloadPath) == false)
                Directory.CreateDirectory(_downloadPath);
            // The local file name is the last segment of the download URL's path, not the Filename
            // from the list.
            _downloadPath = Path.Combine(_downloadPath, Path.GetFileName(downloaduri.LocalPath));

            string localPath = _downloadPath;
            if (System.IO.File.Exists(localPath))
            {
                // A cached file with a matching CRC is returned without downloading; the busy flag
                // is cleared first so later calls are accepted.
                if (CRCHelper.CheckCRC(localPath, item.CRC))
                {
                    _downloadPath = string.Empty;
                    return localPath;
                }
                else
                    try
                    {
                        System.IO.File.Delete(localPath);
                    }
                    catch { }
            }

            WebClient wc = new WebClient();
            wc.DownloadFileCompleted += new AsyncCompletedEventHandler(OnDownloadComplete);
            wc.DownloadFileAsync(downloaduri, _downloadPath);
            // Polls every 500 ms while DoEvents keeps the UI responsive and lets the completion
            // event run on this thread.
            while (string.IsNullOrEmpty(_downloadPath) == false)
            {
                Application.DoEvents();
                Thread.Sleep(500);
            }

            // The CRC is checked again after the download. On a mismatch the file is deleted and
            // an empty string is returned, just as when a download is already running.
            if (CRCHelper.CheckCRC(localPath, item.CRC) == false)
            {
                try
                {
                    System.IO.File.Delete(localPath);
                }
                catch { }

                localPath = string.Empty;
            }


            return localPath;
        }

        private void OnDownloadComplete(object sender, AsyncCompletedEventArgs e)
        {
            _downloadPath = string.Empty;
        }

        /// <summary>
        /// Lazily creates the shared instance without locking, so it expects to be called from a
        /// single thread.
        /// </summary>
        public static FwUpdater GetInstance()
        {
            if (_instance == null)
                _instance = new FwUpdater();
            return _instance;
        }
        #endregion
    }
}
