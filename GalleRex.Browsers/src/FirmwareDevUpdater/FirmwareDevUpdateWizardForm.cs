using GalleRex.Browsers.FirmwareDevUpdater.Pages;
using GalleRex.Browsers.FirmwareDevUpdater.Pages.Bus485;
using GalleRex.Browsers.FirmwareDevUpdater.Pages.Usb;
using GalleRex.Browsers.FwDevUpdater;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;

namespace GalleRex.Browsers.FirmwareDevUpdater
{
    /// <summary>
    /// Wizard that updates the firmware of a device, over the panel's RS485 bus or over USB. It
    /// builds the page sequence on FwDevUpdateWizardForm, which holds the state the pages share:
    /// the way the update is sent, the update package, the device and its versions.
    /// Bus: device type, search on the bus, found devices, address, package, check, summary,
    /// update, completion. USB: device type, package, check, summary, device set for the update,
    /// connection, update, end.
    /// </summary>
    public class FirmwareDevUpdateWizardForm : FwDevUpdateWizardForm, IStringManaged
    {
        public FirmwareDevUpdateWizardForm(Modules.BrowserModule module, MultiDRX.CommunicationControl communicationControl)
            : base(module, communicationControl)
        {
            WizardPage transmissionPage = new SelectDevTransmissionType(this);
            WizardPage classPage = new SelectDevClassPage(this);
            ProgressPage searchPage = new SearchDevPage(this);
            WizardPage searchResultPage = new SearchDevResultPage(this);
            WizardPage addressPage = new SelectDevAddressPage(this);
            WizardPage selectFwPage = new SelectFwDevPage(this);
            ProgressPage checkPackagePage = new CheckDevPackagePage(this);
            WizardPage summaryPage = new VersionDevSummaryPage(this);
            ProgressPage update485Page = new PerformDevUpdate485Page(this);
            WizardPage completePage = new UpdateDevCompletePage(this);
            WizardPage setDevicePage = new SetDevForFwUpdatePage(this);
            WizardPage connectUsbPage = new ConnectDevUpdateUsbPage(this);
            ProgressPage updateUsbPage = new PerformDevUpdateUsbPage(this);
            WizardPage usbEndPage = new SetDevForFwUpdateEndPage(this);

            transmissionPage.AddNextPage(classPage);
            // The class page and the summary page take the first page for the bus and the second
            // for USB.
            classPage.AddNextPage(searchPage, selectFwPage);
            searchPage.AddNextPage(searchResultPage);
            searchResultPage.AddNextPage(addressPage);
            addressPage.AddNextPage(selectFwPage);
            selectFwPage.AddNextPage(checkPackagePage);
            checkPackagePage.AddNextPage(summaryPage);
            summaryPage.AddNextPage(update485Page, setDevicePage);
            update485Page.AddNextPage(completePage);
            setDevicePage.AddNextPage(connectUsbPage);
            connectUsbPage.AddNextPage(updateUsbPage);
            updateUsbPage.AddNextPage(usbEndPage);

            SerialPortsDetector = new SerialPortsDetector(this);
            StringManager.SetControlText(this);
        }

        public StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }
    }
}
