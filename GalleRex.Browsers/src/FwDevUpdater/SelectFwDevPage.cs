/*
 * Fills in the firmware-selection wizard step for device firmware by plugging the FwDevUpdater
 * singleton into the SelectFwPage base. It supplies the .prgd extension, the update URL, the
 * download call, the local archive folder and the lists of remote and local firmware files. The
 * list is refreshed whenever the wizard's update package reports a property change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.Browsers.FirmwareUpdate;

namespace GalleRex.Browsers.FwDevUpdater {
    /// <summary>
    /// Pagina di selezione del firmware di aggiornamento del dispositivo
    /// </summary>
    public class SelectFwDevPage : SelectFwPage {
        #region Constructors

        /// <summary>
        /// This constructor leaves the update-package event unsubscribed, so the list is not
        /// refreshed on package changes.
        /// </summary>
        public SelectFwDevPage() {
        }

        /// <summary>
        /// Wizard must be a FwDevUpdateWizardForm, since the cast below needs its UpdatePackage.
        /// </summary>
        public SelectFwDevPage(FwDevUpdateWizardForm parent)
            : base(parent) {

            FwDevUpdateWizardForm form = (FwDevUpdateWizardForm)Wizard;            
            form.UpdatePackage.PropertyChanged += new EventHandler(UpdatePackage_PropertyChanged);        
        }

        private void UpdatePackage_PropertyChanged(object sender, EventArgs e) {
            // Invoke runs RefreshList on the control's UI thread and waits for it to finish, so
            // the event may be raised from another thread.
            this.Invoke(new MethodInvoker(RefreshList));
        }

        #endregion

        protected override String FwExtension {
            get { return "prgd"; }
        }

        protected override List<FwUpdaterItem> GetLastFirmwares() {
            List<FwUpdaterItem> ret = new List<FwUpdaterItem>();

            //cerco i firmware di corrispondenza per versioni hardware da 0 a 19
            UInt32 maxHWVerToLook = 20; //versione dell'HW esclusa dalla ricerca

            // Asks for the latest firmware of each hardware version from 0 through 19 in turn and
            // concatenates the results in that order; duplicates across versions are not removed.
            for(UInt32 hwVersion = 0; hwVersion < maxHWVerToLook; hwVersion++)
                //cerco i firmware compatibili con la versione dell'hardware corrente
                ret.AddRange(FwDevUpdater.GetInstance().GetLastFirmwares(Wizard.ArchiveName, hwVersion));       
            
            return ret;
        }

        protected override String DownloadFirmware(FwUpdaterItem item) {
            return FwDevUpdater.GetInstance().DownloadFirmware(item);
        }

        protected override String GetFwArchiveLocalFolder() {
            // The folder is looked up with the fixed second argument 255, not with one of the
            // hardware versions searched above.
            return FwDevUpdater.GetInstance().GetFwArchiveLocalFolder(Wizard.ArchiveName, 255);
        }

        protected override List<String> GetLocalArchiveFiles() {
            List<String> retVal = new List<String>();

            String archiveFolder = GetFwArchiveLocalFolder();

            // A missing folder yields an empty list rather than an exception; only bare file names
            // are returned, without the folder path.
            if (System.IO.Directory.Exists(archiveFolder)) {
                String[] files = System.IO.Directory.GetFiles(archiveFolder, "*." + FwExtension);
                
                for (Int32 i = 0; i < files.Length; i++)
                    retVal.Add(System.IO.Path.GetFileName(files[i]));
            }

            return retVal;
        }

        protected override string GetUpdateURL() {
            return FwDevUpdater.GetInstance().UpdateURL;
        }
    }
}
