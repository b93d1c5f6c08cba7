/*
 * Updater is a single shared instance that downloads an XML manifest from one of two base
 * addresses, chosen by a test flag. It keeps the module entries the manifest lists and stores the
 * manifest's release number in application settings. Once modules are cached, CheckForUpdate makes
 * no new request, so EnableTestMode clears the cache to force a fresh fetch from the test address.
 * Network and XML failures end the check silently.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using System.IO;
using GalleRex.Browsers.Modules;
using GalleRex.BrowserOne.Properties;

namespace GalleRex.BrowserOne.Updater
{
    public class Updater
    {
        /// <summary>
        /// Created on the first GetInstance call; because the constructor is private, this is the
        /// only instance.
        /// </summary>
        private static Updater _instance = null;
        private bool _newVersionAvailable = false;
        /// <summary>
        /// Selects which base address UpdateURL returns.
        /// </summary>
        private bool _testMode = false;
        /// <summary>
        /// Module entries from the last successful check; a non-empty list makes CheckForUpdate
        /// return early. The Modules getter hands out this same list, so callers see later changes
        /// to it.
        /// </summary>
        private List<string> _modules = new List<string>();

        private Updater()
        {
            
        }
        
        public string UpdateURL
        {
            get
            {
                if (_testMode)
                {
                    return "http://updates-internal.example/update/browserone/updater_internal_rs/";
                }
                else
                {
                    return "http://update.vendor.example/browserone/updater/";
                }
            }
        }

        public void EnableTestMode()
        {
            _testMode = true;
            // Emptying the cache lets the next CheckForUpdate reach the test address instead of
            // returning early.
            _modules.Clear();
        }

        public bool NewVersionAvailable
        {
            get
            {
                return _newVersionAvailable;
            }
        }

        public List<string> Modules
        {
            get
            {
                return _modules;
            }
        }

        public void CheckForUpdate()
        {
            // A populated list means an earlier check already succeeded.
            if (_modules.Count > 0)
            {
                return;
            }
            string url = GetInstance().UpdateURL + "/updater.xml";
            WebRequest req = WebRequest.Create(url);
            WebResponse response = null;
            try
            {
                response = req.GetResponse();
            }
            catch
            {
                // A failed request leaves the modules, the flag and the settings as they were.
                return;
            }
            Stream stream = response.GetResponseStream();
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            if (stream != null) try
            {
                xml.Load(stream);
            }
            catch
            {
                response.Close();
                return;
            }
            // Frees the connection for the items' requests, which Mono otherwise holds.
            response.Close();

            try
            {
                // Expects a root element "item" with a child "release" and repeated "module"
                // children.
                XmlNode item = xml.SelectSingleNode("item");
                int release = 0;
                XmlNode node = item == null ? null : item.SelectSingleNode("release");
                if (node != null)
                {
                    // A missing or non-numeric release leaves release at 0, which skips both the
                    // new-version flag and the settings save below.
                    int.TryParse(node.InnerText, out release);
                }
                XmlNodeList children = item == null ? null : item.SelectNodes("module");
                // Without an "item" root, the list keeps its earlier contents.
                if (children == null) return;
                _modules.Clear();
                foreach (XmlNode i in children)
                {
                    if (i != null) _modules.Add(i.InnerText);
                }
                // For example, a saved release of 5 and a fetched 6 set the flag. A saved 0, as on
                // a first run, never sets it and only records the release.
                if (Settings.Default.LastUpdaterRelease > 0 && release > Settings.Default.LastUpdaterRelease)
                {
                    _newVersionAvailable = true;
                }
                // Saving after the comparison makes the next check compare against this release.
                if (release > 0)
                {
                    Settings.Default.LastUpdaterCheck = DateTime.Now;
                    Settings.Default.LastUpdaterRelease = release;
                    Settings.Default.Save();
                }
            }
            catch
            {
            }
        }

        public static Updater GetInstance()
        {
            if (_instance == null)
            {
                _instance = new Updater();
            }
            return _instance;
        }
    }
}
