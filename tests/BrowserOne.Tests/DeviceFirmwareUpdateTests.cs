/*
 * Tests for the device firmware update wizard, run in the "Modules" xUnit collection so they do
 * not run in parallel with other tests in that collection. A page subclass points the local
 * firmware archive at a temporary folder, so the archive purge can be called through reflection
 * without touching a real archive. Two tests go through ModuleTests.WithModule: one checks a bus
 * search against the results grid and the summary boxes. The other checks that a USB update of a
 * package for another device class aborts with the update error message.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.Browsers.FirmwareUpdate;
using GalleRex.Browsers.FirmwareDevUpdater;
using GalleRex.Browsers.FirmwareDevUpdater.Pages;
using GalleRex.Browsers.FirmwareDevUpdater.Pages.Usb;
using GalleRex.Browsers.FwDevUpdater;
using MultiDRX;
using MultiDRX.Settings;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The device firmware update wizard (Tools > Device firmware update) over a session on the
    /// communication control's stand-in.
    /// </summary>
    [Collection("Modules")]
    public class DeviceFirmwareUpdateTests
    {
        /// <summary>
        /// Searches depth-first and tests each child itself before its descendants, so the first
        /// match in that order is returned; gives null when nothing below the parent is a T.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Overriding the folder getter makes the purge read and delete files in the test's own
        /// folder.
        /// </summary>
        class ArchivePage : SelectFwDevPage
        {
            public string Folder;
            protected override string GetFwArchiveLocalFolder() { return Folder; }
        }

        /// <summary>Syncing with the online archive keeps a local file still listed online, not chosen for download.</summary>
        [Fact]
        public void TheArchiveSyncKeepsALocalFirmwareStillOnline()
        {
            // A random folder name under the temp path keeps runs from sharing or clobbering
            // files.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string file = Path.Combine(folder, "NGTRX_1_0.prgd");
            Directory.CreateDirectory(folder);
            File.WriteAllText(file, "firmware");
            try
            {
                using (ArchivePage page = new ArchivePage())
                {
                    page.Folder = folder;
                    FwUpdaterItem online = new FwUpdaterItem();
                    online.Filename = "NGTRX_1_0.prgd";
                    // The lookup goes through SelectFwPage, the class that declares the method,
                    // because reflection with NonPublic on a derived type does not return a base
                    // class's private members.
                    MethodInfo purge = typeof(SelectFwPage).GetMethod("PurgeLocalArchive", BindingFlags.Instance | BindingFlags.NonPublic);
                    // The online list holds an item with the local file's name and the second list
                    // is empty; the call must return false and leave the file on disk.
                    Assert.False((bool)purge.Invoke(page, new object[] { new List<FwUpdaterItem> { online }, new List<FwUpdaterItem>() }));
                }
                Assert.True(File.Exists(file));
            }
            finally
            {
                // The recursive delete sits in finally, so the folder is removed even when an
                // assertion fails.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheBusSearchListsTheDeviceFoundAndFillsTheSummary()
        {
            ModuleTests.WithModule(module =>
            {
                CommunicationSession session = ModuleTests.Connect(module);
                using (FirmwareDevUpdateWizardForm wizard = new FirmwareDevUpdateWizardForm(module, null))
                {
                    wizard.Show();
                    wizard.MoveNext(); // bus 485, to the device class: Gateway NGTRX
                    wizard.MoveNext(); // the search on the bus
                    SearchDevResultPage page = Find<SearchDevResultPage>(wizard);
                    // The search runs asynchronously, so the grid is read only once its page has
                    // been shown.
                    ModuleTests.WaitFor(() => page.Visible);
                    DataGridView grid = (DataGridView)page.Controls.Find("dataGridViewSearch", true)[0];
                    // Row 0 is the device at address 1; the summary's version and boot version
                    // must equal that row's columns 1 and 2.
                    Assert.Equal("1", grid.Rows[0].Cells[0].Value);
                    Assert.Equal("1", page.Controls.Find("txtWizSummaryDevAddress", true)[0].Text);
                    Assert.Equal(grid.Rows[0].Cells[1].Value, page.Controls.Find("txtWizSummaryDevVersion", true)[0].Text);
                    Assert.Equal(grid.Rows[0].Cells[2].Value, page.Controls.Find("txtWizSummaryBootVersion", true)[0].Text);
                }
                // The module is told of the disconnect before the session itself is closed.
                module.OnDisconnect();
                session.Disconnect();
            });
        }

        /// <summary>A USB update of a package for another device class ends with the update error, without sending the update.</summary>
        [Fact]
        public void TheUsbUpdateOfAnotherDeviceClassEndsWithTheError()
        {
            // The package holds one Intel HEX data record of a single byte at address 0, followed
            // by the standard end-of-file record.
            string path = BrowsersTests.FirmwarePackage(BrowsersTests.HexRecord(0, new byte[] { 0x10 }) + "\r\n:00000001FF\r\n", 0x10);
            ModuleTests.WithModule(module =>
            {
                using (FirmwareDevUpdateWizardForm wizard = new FirmwareDevUpdateWizardForm(module, new CommunicationControl()))
                {
                    // No device class chosen: the package's class stays 0xFF, not the gateway's 0x51.
                    Assert.True(wizard.UpdatePackage.LoadUpdatePackage(path));
                    // The test needs at least one serial port on the system; with none, indexing
                    // the list fails before the update starts.
                    wizard.ConnectionSettings.COMPort = SerialSettings.GetSystemSerialPorts()[0];
                    PerformDevUpdateUsbOperations operation = new PerformDevUpdateUsbOperations(wizard);
                    bool aborted = false;
                    // The handler is attached before Start so that an early abort is not missed.
                    operation.Aborted += delegate { aborted = true; };
                    operation.Start();
                    ModuleTests.WaitFor(() => aborted);
                    Assert.Equal(wizard.StringManager.GetString("WIZ_ERROR_UPDATING_DEVICE"), operation.Message);
                    // The unpacked package folder is removed while the wizard still exists; the
                    // package file itself is deleted after the module is released.
                    wizard.UpdatePackage.DeletePackageDir();
                }
            });
            File.Delete(path);
        }
    }
}
