/*
 * Tests for printing, print-data comparison, device firmware packages, the supervisor ini and the
 * RS485 device manager and page over a connected session. Printed pages are counted through a
 * print preview, so no printer is needed. Firmware packages are built in the temp folder as
 * password-protected zips of a header and Intel HEX text, then loaded. The RS485 tests connect a
 * session, wait for its connect event, and join a device collection and the session in a manager.
 * Every asynchronous read or write is awaited through its completion event before anything is
 * asserted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing.Printing;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Browsers;
using MultiDRX.Devices485.Devices;
using GalleRex.Browsers.FwDevUpdater;
using GalleRex.Browsers.Supervisor;
using GalleRex.Browsers.Supervisor.Sections;
using GalleRex.Utilities;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;
using GalleRex.Browsers.Printing;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// Printing matches fonts through fontconfig, which crashes when other tests match fonts at
    /// the same time: these tests run alone.
    /// </summary>
    [CollectionDefinition("Printing", DisableParallelization = true)]
    public class PrintingCollection { }

    /// <summary>
    /// Joining the Printing collection makes every test of this class run with no other test
    /// alongside, not only the ones that print.
    /// </summary>
    [Collection("Printing")]
    public class BrowsersTests
    {
        /// <summary>
        /// Builds one print block of an options section with two items and a three-column table
        /// whose rows are numbered from 1. Only the zone name and the row count vary, so two blocks
        /// can differ in exactly one value or in length; rows=3 gives rows 1, 2 and 3, each in area
        /// "1".
        /// </summary>
        static ModulePagePrintData PageData(string zoneName, int rows)
        {
            ModulePagePrintData data = new ModulePagePrintData("Zones");
            ModulePagePrintParamSection options = new ModulePagePrintParamSection("Options");
            options.AddItem("Zone name", zoneName, false);
            options.AddItem("Alarm delay", "30", false);
            data.AddSection(options);
            ModulePagePrintTableSection table = new ModulePagePrintTableSection("Zone list");
            table.AddHeader("Zone", HorizontalAlignment.Left);
            table.AddHeader("Area", HorizontalAlignment.Center);
            table.AddHeader("Description", HorizontalAlignment.Left);
            for (int i = 0; i < rows; i++)
                table.AddItem(new PrintTableItem(new[] { (i + 1).ToString(), "1", "Zone number " + (i + 1) }, false, false));
            data.AddSection(table);
            return data;
        }

        /// <summary>
        /// The preview controller renders each page into memory instead of sending it to a printer,
        /// and the length of its page info is the number of pages laid out.
        /// </summary>
        static int PrintedPages(params ModulePagePrintData[] blocks)
        {
            BrowserOnePrintDocument doc = new BrowserOnePrintDocument();
            doc.DocumentTitle = "Setup";
            doc.DataSource = blocks;
            PreviewPrintController preview = new PreviewPrintController();
            doc.PrintController = preview;
            doc.Print();
            return preview.GetPreviewPageInfo().Length;
        }

        [Fact]
        public void PrintLaysOutSectionsOverAsManyPagesAsTheyNeed()
        {
            // Three rows fit on one page, while 200 must spill over; the range bounds the layout
            // without fixing rows per page, which depend on the fonts found.
            Assert.Equal(1, PrintedPages(PageData("Door", 3)));
            int pages = PrintedPages(PageData("Door", 200));
            Assert.InRange(pages, 3, 20);
        }

        [Fact]
        public void ATableWithNoRowsPrintsWithoutFailing()
        {
            // A table with headers and no rows still yields one page holding the options section.
            Assert.Equal(1, PrintedPages(PageData("Door", 0)));
        }

        [Fact]
        public void MddvrManagementStartsFromTheDefaultSetup()
        {
            // As Tools > MDDVR485 management opens it the first time: no module, no setup read yet.
            using (GalleRex.Browsers.Forms.MDvr485FormPanel form = new GalleRex.Browsers.Forms.MDvr485FormPanel(null, null, string.Empty, new MultiDRX.CommunicationControl()))
                Assert.Equal(new byte[1300], form.Setup);
        }

        [Fact]
        public void CompareKeepsOnlyTheValuesThatDifferAndPrintsThem()
        {
            // The blocks differ only in zone name, so the shared "Alarm delay" of 30 is dropped
            // and the options section keeps one item; the difference still prints on one page.
            ModulePagePrintData diff = PageData("Door", 5).CompareData(PageData("Window", 5), false);
            ModulePagePrintSection options = diff.GetSection(0);
            Assert.Equal(1, options.ItemCount);
            Assert.Equal("Zone name", ((PrintParamItem)options.GetItem(0)).Name);
            Assert.Equal(1, PrintedPages(diff));
        }
        /// <summary>
        /// The password that FirmwarePackage sets on the zip it writes.
        /// </summary>
        const string FW_PACKAGE_PASSWORD = "ZIP_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Builds one Intel HEX data record: length, big-endian address, record type 0, the data,
        /// then a checksum that brings the byte sum to zero modulo 256. For the six firmware bytes
        /// at address 0 the bytes sum to 675, which is 163 modulo 256, so the checksum is 93 and
        /// the record reads :0600000010203040FFFE5D.
        /// </summary>
        internal static string HexRecord(int address, byte[] data)
        {
            List<byte> bytes = new List<byte> { (byte)data.Length, (byte)(address >> 8), (byte)address, 0 };
            bytes.AddRange(data);
            byte sum = 0;
            foreach (byte b in bytes) sum += b;
            bytes.Add((byte)(-sum));
            return ":" + BitConverter.ToString(bytes.ToArray()).Replace("-", "");
        }

        /// <summary>
        /// Each call writes a new zip under a unique name in the temp folder with two entries, the
        /// header naming the device class and file CRC and the HEX text; the caller deletes it.
        /// </summary>
        internal static string FirmwarePackage(string hex, uint crc)
        {
            string path = Path.Combine(Path.GetTempPath(), "dev" + Guid.NewGuid().ToString("N") + ".prgd");
            string header = "[UpdateCommonData]\r\nUpdateVersion=1.2.0.0\r\nReleaseDate=2026-01-01\r\nDeviceName=NGTRX\r\nDeviceType=1\r\nDeviceClass=81\r\n"
                          + "[DeviceFirmwareFile]\r\nDeviceFileName=NGTRX.HEX\r\nDeviceFileVersion=1.0.3.0\r\nDeviceFileCRC=" + crc + "\r\n";
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)))
            {
                zip.Password = FW_PACKAGE_PASSWORD;
                foreach (KeyValuePair<string, string> entry in new Dictionary<string, string> { { "NGTRX.FW", header }, { "NGTRX.HEX", hex } })
                {
                    byte[] data = Encoding.ASCII.GetBytes(entry.Value);
                    zip.PutNextEntry(new ZipEntry(entry.Key));
                    zip.Write(data, 0, data.Length);
                }
            }
            return path;
        }

        [Fact]
        public void DeviceFirmwarePackageIsCheckedAndADamagedOneRefused()
        {
            byte[] firmware = { 0x10, 0x20, 0x30, 0x40, 0xFF, 0xFE };
            // The CRC given to the header is the plain byte sum as an unsigned number:
            // 16+32+48+64+255+254 = 669.
            uint crc = 0;
            foreach (byte b in firmware) crc += b;
            // The record is followed by the end-of-file record, so the HEX text is complete.
            string hex = HexRecord(0, firmware) + "\r\n:00000001FF\r\n";

            FwDevUpdatePackage package = new FwDevUpdatePackage();
            string good = FirmwarePackage(hex, crc);
            // The same package object is loaded three times, each load replacing what the previous
            // one read.
            Assert.True(package.LoadUpdatePackage(good));
            Assert.Equal(81u, package.DeviceData.Class);
            Assert.Equal(firmware, package.DeviceFirmwareData());
            Assert.True(package.IsDeviceFileCrcCorrect);

            // Changing the data byte 0x40 to 0x41 leaves the record's checksum and the header CRC
            // as they were, so the zip still opens while the firmware data comes back null and the
            // CRC check fails.
            string damaged = FirmwarePackage(hex.Replace("10203040", "10203041"), crc);
            Assert.True(package.LoadUpdatePackage(damaged));
            Assert.Null(package.DeviceFirmwareData());
            Assert.False(package.IsDeviceFileCrcCorrect);

            // Three bytes that are no zip make the load itself fail.
            File.WriteAllBytes(damaged, new byte[] { 1, 2, 3 });
            Assert.False(package.LoadUpdatePackage(damaged));
            package.DeletePackageDir();
            File.Delete(good);
            File.Delete(damaged);
        }

        /// <summary>
        /// The smallest supervisor that yields ini sections: a 64-byte zeroed setup, one area
        /// section and two outputs.
        /// </summary>
        class PanelSupervisor : SupervisorManager
        {
            public PanelSupervisor() : base(new ByteArrayWithMagic(new byte[64])) { }
            public override AreaSection InitializeArea() { return new AreaSection(1, 1); }
            public override OutputSection InitializeOutput() { return new OutputSection(2); }
        }

        [Fact]
        public void SupervisorIniHoldsTheNamesOfTheEnabledElements()
        {
            PanelSupervisor supervisor = new PanelSupervisor();
            supervisor.Output[0].Name = "Siren";
            supervisor.Output[1].Name = "Lights";
            // Disabling the second output must keep its name out of the file, while the first
            // one's name is written.
            supervisor.Output[1].Enabled = false;
            string file = Path.GetTempFileName();
            using (TextFileWriter writer = new TextFileWriter(file, Encoding.ASCII))
                foreach (FileIniSection section in supervisor.IniManager.GetIniSections())
                    section.WriteToFile(writer);
            string text = File.ReadAllText(file);
            File.Delete(file);
            Assert.Contains("[" + SupervisorManager.TIME_SECTION + "]", text);
            Assert.Contains("[NOMI USCITE]", text);
            Assert.Contains("USCITA1=", text);
            Assert.Contains("Siren", text);
            Assert.DoesNotContain("Lights", text);
        }

        static void WaitFor(Func<bool> done)
        {
            CommunicationTests.WaitFor(done);
        }

        [Fact]
        public void Rs485DeviceSetupIsWrittenToTheBusAndReadBackByTheManager()
        {
            // The session connects with default serial settings and reports it through OnConnect,
            // so the test waits for that event before using it.
            MultiDRX.CommunicationSession session = new MultiDRX.CommunicationControl().CreateSession();
            MultiDRX.CommunicationEventArgs connected = null;
            session.OnConnect += delegate(MultiDRX.CommunicationEventArgs args) { connected = args; };
            session.Connect(new MultiDRX.Settings.SerialSettings());
            WaitFor(() => connected != null);

            // Joined as BrowserModule joins them: the setup's collection first, then the session.
            Devices485Manager manager = new Devices485Manager(false);
            Devices485Collection devices = new Devices485Collection();
            byte[] setup = new byte[MultiDRX.Devices485.Devices.Power485.SETUP_SIZE];
            // Filling byte i with i+3 gives a non-zero pattern, wrapping past 255, so a readback
            // of zeros or of shifted bytes fails the final comparison.
            for (int i = 0; i < setup.Length; i++) setup[i] = (byte)(i + 3);
            devices.Add(new MultiDRX.Devices485.Devices.Power485(1), setup);
            manager.Collection = devices;
            manager.Session = session;
            Device485Item item = devices.Devices[0];
            // Copied before writing, because the item's setup is zeroed later and this copy holds
            // the values expected back.
            byte[] written = (byte[])item.Setup.Data.Clone();

            ReportEventArgs writeReport = null;
            manager.WriteSetupCompleted += delegate(object sender, ReportEventArgs e) { writeReport = e; };
            Assert.True(manager.WriteSetup());
            WaitFor(() => writeReport != null);
            Assert.Equal(MultiDRX.CommunicationErrors.Ok, writeReport.Devices[0].Error);

            // Zeroing the item's setup before reading proves the values compared afterwards came
            // back from the bus, not from memory.
            item.Setup.SetBytes(0, new byte[setup.Length]);
            ReportEventArgs readReport = null;
            manager.ReadSetupCompleted += delegate(object sender, ReportEventArgs e) { readReport = e; };
            Assert.True(manager.ReadSetup());
            WaitFor(() => readReport != null);
            Assert.Equal(MultiDRX.CommunicationErrors.Ok, readReport.Devices[0].Error);
            Assert.Equal(written, item.Setup.Data);
        }

        [Fact]
        public void PowerSupplyPageShowsAndEditsTheSetupAndFollowsEachStatusReadFromTheBus()
        {
            MultiDRX.CommunicationSession session = new MultiDRX.CommunicationControl().CreateSession();
            MultiDRX.CommunicationEventArgs connected = null;
            session.OnConnect += delegate(MultiDRX.CommunicationEventArgs args) { connected = args; };
            session.Connect(new MultiDRX.Settings.SerialSettings());
            WaitFor(() => connected != null);
            Power485 device = new Power485(1);
            Power485Setup stored = new Power485Setup(new byte[Power485Setup.SETUP_SIZE]);
            // The setup keeps the battery current in hundredths: 150 shows as 1.5 and, below, 2.25
            // is stored as 225.
            stored.BatteryCurrent.Value = 150;
            Devices485Collection devices = new Devices485Collection();
            devices.Add(device, stored.Data);
            Devices485Manager manager = new Devices485Manager(false);
            manager.Collection = devices;
            manager.Session = session;

            using (Form form = new Form())
            {
                // As Power485FormPanel holds it: the page over the item, then each status that the device answers.
                Power485Page page = new Power485Page();
                form.Controls.Add(page);
                form.Show();
                page.Init(devices.Devices[0]);
                // Finding by name searches all nested controls; indexing [0] throws if the page
                // has no such control.
                NumericUpDown current = (NumericUpDown)page.Controls.Find("nudBatteryCurrent", true)[0];
                Assert.Equal(1.5m, current.Value);
                current.Value = 2.25m;
                Assert.Equal(225, page.Setup.BatteryCurrent.Value);

                MultiDRX.VersionEventArgs version = null;
                device.ReadFwVersionCompleted += delegate(MultiDRX.VersionEventArgs args) { version = args; };
                // Each device read completes through its own event, so the test waits for the
                // version before asking for the extended status.
                device.ReadFwVersion();
                WaitFor(() => version != null);
                byte[] status = null;
                device.ReadExtendedStatusCompleted += delegate(MultiDRX.DataEventArgs args) { status = args.Data; };
                device.ReadExtendedStatus();
                WaitFor(() => status != null);
                page.Status = new Power485Status(status);
                TextBox battery = (TextBox)page.Controls.Find("tbPower485Battery", true)[0];
                // The expected texts come from the localization strings, so the check holds
                // whatever language is loaded.
                Assert.Equal(BSLocalization.getInstance().StringManager.GetString("Power485Battery0"), battery.Text);
                Power485Status low = new Power485Status(status);
                // A copy of the same status with only the battery value set to 2 shows that each
                // Status assignment refreshes the battery text.
                low.Battery.Value = 2;
                page.Status = low;
                Assert.Equal(BSLocalization.getInstance().StringManager.GetString("Power485Battery2"), battery.Text);
            }
        }
    }
}
