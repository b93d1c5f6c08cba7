/*
 * Runs a communication control's sessions against a panel on the line and checks what comes back.
 * Each request reports its result through an event, and a delegate captures the event arguments.
 * WaitFor pumps the message loop until the captured value appears. Connect and ReadSetup wrap the
 * connect and read-setup round trips and assert that each succeeded, so the tests can chain them.
 * An assembly-level attribute moves the pointer to the screen's corner before every test. A few
 * tests check the control without any session, such as its key, its version, its mnemonics and one
 * reply parser.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using MultiDRX;
using MultiDRX.Devices485.Devices;
using MultiDRX.Settings;
using Xunit;

[assembly: BrowserOne.Tests.PointerInTheCorner]

namespace BrowserOne.Tests
{
    /// <summary>
    /// Puts the X pointer in the screen's corner before each test. The wait window opens in the
    /// middle, where Xvfb's pointer starts, on its own thread; Mono's pointer-hover timer is one
    /// for all threads, and the crossings of the pointer made that thread start and stop it on the
    /// test thread's timer list while the test thread ran it (an index out of range in
    /// XplatUIX11.CheckTimers, or a page's poll timer lost).
    /// </summary>
    class PointerInTheCornerAttribute : Xunit.Sdk.BeforeAfterTestAttribute
    {
        /// <summary>
        /// Because the attribute is applied to the whole assembly, xUnit calls this before every
        /// test in it, not only in this class.
        /// </summary>
        public override void Before(System.Reflection.MethodInfo methodUnderTest)
        {
            // Point.Empty is (0, 0), the top-left corner, away from the middle where the wait
            // window opens.
            Cursor.Position = System.Drawing.Point.Empty;
        }
    }

    /// <summary>
    /// Part 009's session on the communication control, created as the main form creates it; its
    /// completions arrive through the message loop, which these tests run while they wait.
    /// </summary>
    public class CommunicationTests
    {
        /// <summary>
        /// Polls the condition about every 5 ms and calls DoEvents each time, so completions posted
        /// to this thread's message loop can run; without DoEvents the handlers would never fire
        /// and every wait would run out its time.
        /// </summary>
        internal static void WaitFor(Func<bool> done, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before the first pump, so a request that is already
            // complete returns at once; the default limit is 10000 ms.
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // The condition is checked once more after the loop, so a completion that arrives on
            // the last pass still passes.
            Assert.True(done(), "no completion from the communication control");
        }

        /// <summary>
        /// The OnConnect handler is attached before Connect is called, so a completion raised
        /// during that call is not missed. The handler stays attached to the returned session.
        /// </summary>
        internal static CommunicationSession Connect(CommunicationControl control)
        {
            CommunicationSession session = control.CreateSession();
            CommunicationEventArgs connected = null;
            session.OnConnect += delegate(CommunicationEventArgs args) { connected = args; };
            session.Connect(new SerialSettings());
            WaitFor(() => connected != null);
            Assert.True(connected.IsSuccessful);
            Assert.True(session.IsOpen);
            return session;
        }

        /// <summary>
        /// The handler is kept in a local so this call can remove exactly its own. Repeated reads
        /// on one session then do not pile up handlers.
        /// </summary>
        static SetupEventArgs ReadSetup(CommunicationSession session)
        {
            SetupEventArgs read = null;
            SetupEvent handler = delegate(SetupEventArgs args) { read = args; };
            session.Setup.OnReadSetup += handler;
            session.Setup.ReadSetup();
            WaitFor(() => read != null);
            session.Setup.OnReadSetup -= handler;
            Assert.True(read.IsSuccessful);
            return read;
        }

        [Fact]
        public void SessionOpensAndReadsThePanelsVersionAndSetup()
        {
            CommunicationControl control = new CommunicationControl();
            CommunicationSession session = Connect(control);

            VersionEventArgs version = null;
            session.System.OnGetVersion += delegate(VersionEventArgs args) { version = args; };
            session.System.GetVersion();
            WaitFor(() => version != null);
            Assert.True(version.IsSuccessful);
            Assert.Equal(81, version.Class);
            Assert.Equal(8, version.Major);

            SetupEventArgs setup = ReadSetup(session);
            // 12288 bytes means the last two indexes are 12286 and 12287.
            Assert.Equal(12288, setup.Data.Length);
            // Magic must equal those two bytes read high byte first: 0x12 and 0x34 give 0x1234,
            // which is 4660.
            Assert.Equal((setup.Data[12286] << 8) + setup.Data[12287], setup.Magic);

            CommunicationEventArgs closed = null;
            session.OnDisconnect += delegate(CommunicationEventArgs args) { closed = args; };
            // Disconnect also completes through the message loop, so IsOpen is checked only after
            // OnDisconnect has fired.
            session.Disconnect();
            WaitFor(() => closed != null);
            Assert.False(session.IsOpen);
        }

        [Fact]
        public void WrittenSetupIsReadBackWithANewMagic()
        {
            CommunicationControl control = new CommunicationControl();
            CommunicationSession session = Connect(control);
            SetupEventArgs before = ReadSetup(session);

            // Cloning keeps before.Data unchanged for the later comparison. The byte cast wraps,
            // so 255 + 1 becomes 0 and is still a change.
            byte[] setup = (byte[])before.Data.Clone();
            setup[100] = (byte)(setup[100] + 1);
            SetupEventArgs written = null;
            session.Setup.OnWriteSetup += delegate(SetupEventArgs args) { written = args; };
            session.Setup.WriteSetup(setup);
            WaitFor(() => written != null);
            Assert.True(written.IsSuccessful);
            // A successful write must report a magic different from the one read before it.
            Assert.NotEqual(before.Magic, written.Magic);

            // Another control on the same line reads what was written.
            SetupEventArgs after = ReadSetup(Connect(new CommunicationControl()));
            // Both the changed byte and the write's magic must come back through a separate
            // control and session.
            Assert.Equal(setup[100], after.Data[100]);
            Assert.Equal(written.Magic, after.Magic);
        }

        [Fact]
        public void HistoryIsReadAsSixteenByteEvents()
        {
            CommunicationSession session = Connect(new CommunicationControl());
            DataEventArgs history = null;
            session.History.OnReadHistory += delegate(DataEventArgs args) { history = args; };
            session.History.ReadHistory();
            WaitFor(() => history != null);
            Assert.True(history.IsSuccessful);
            Assert.NotEmpty(history.Data);
            // The history must be whole 16-byte events: for example, 48 bytes are three events,
            // and 50 would fail.
            Assert.Equal(0, history.Data.Length % 16);
        }

        [Fact]
        public void PanelClockIsSetAndReadBack()
        {
            CommunicationSession session = Connect(new CommunicationControl());
            DateTime time = new DateTime(2030, 6, 15, 12, 30, 0);
            CommunicationEventArgs set = null;
            session.System.OnSetDateTime += delegate(CommunicationEventArgs args) { set = args; };
            session.System.SetDateTime(time);
            WaitFor(() => set != null);
            Assert.True(set.IsSuccessful);

            DateTimeEventArgs read = null;
            session.System.OnGetDateTime += delegate(DateTimeEventArgs args) { read = args; };
            session.System.GetDateTime();
            WaitFor(() => read != null);
            // The read clock may be up to 60 seconds past the time that was set, because the
            // panel's clock keeps running between the set and the read. A reading earlier than the
            // set time fails.
            Assert.InRange((read.DateTime - time).TotalSeconds, 0, 60);
        }

        [Fact]
        public void RequestOnAClosedSessionThrowsCommunicationException()
        {
            // Connect is never called, so the session is not open.
            CommunicationSession session = new CommunicationControl().CreateSession();
            // The request throws at once with NoResourceOpened; no event is waited for.
            CommunicationException error = Assert.Throws<CommunicationException>(() => session.Setup.ReadSetup());
            Assert.Equal(CommunicationErrors.NoResourceOpened, error.ErrorCode);
        }

        [Fact]
        public void AuthorizationKeyIsRefusedAndModemStaysLocked()
        {
            CommunicationControl control = new CommunicationControl();
            // The key is refused synchronously with AccessDenied.
            CommunicationException error = Assert.Throws<CommunicationException>(() => control.SetKey("1234-5678-9ABC-DEF0"));
            Assert.Equal(CommunicationErrors.AccessDenied, error.ErrorCode);
            // After the refusal, the level read back is None, the modem connection is unavailable,
            // and Aux is 0.
            control.GetAuthorizationLevel();
            Assert.Equal(AccessLevelsEnum.None, control.AccessLevel);
            Assert.False(control.IsConnectionAvailable(AuthorizedConnectionsEnum.Modem));
            Assert.Equal(0, control.Aux);

            // A modem connection is refused at the Connect call itself, with the same AccessDenied
            // code.
            error = Assert.Throws<CommunicationException>(() => control.CreateSession().Connect(new ModemSettings()));
            Assert.Equal(CommunicationErrors.AccessDenied, error.ErrorCode);
        }

        [Fact]
        public void PanelOnTheLineIsDetected()
        {
            GalleRex.BrowserOne.DetectionEventArgs found = null;
            GalleRex.BrowserOne.DetectPanel panel = new GalleRex.BrowserOne.DetectPanel();
            panel.DetectionFinished += delegate(object sender, GalleRex.BrowserOne.DetectionEventArgs e) { found = e; };
            // Detection gets a session that is not yet connected, plus the port to try. Its result
            // comes through DetectionFinished, which is why the test pumps with WaitFor.
            panel.Detect(new CommunicationControl().CreateSession(), "/dev/ttyS0");
            WaitFor(() => found != null);
            Assert.True(found.Detected);
            Assert.Equal("/dev/ttyS0", found.ComPort);
            Assert.Equal("Hercola", found.DetectionResult);
        }

        [Fact]
        public void BusDeviceSetupIsWrittenAndReadBack()
        {
            CommunicationSession session = Connect(new CommunicationControl());
            Power485 device = new Power485(1);
            device.Session = session;
            VersionEventArgs version = null;
            device.ReadFwVersionCompleted += delegate(VersionEventArgs args) { version = args; };
            // The firmware version is read first. The EPROM write and read below follow only after
            // it succeeds on the session.
            device.ReadFwVersion();
            WaitFor(() => version != null);
            Assert.True(version.IsSuccessful);

            byte[] setup = new byte[Power485.SETUP_SIZE];
            // Each byte gets its index plus one, so the pattern differs from a zeroed buffer. The
            // byte cast wraps past 255.
            for (int i = 0; i < setup.Length; i++) setup[i] = (byte)(i + 1);
            CommunicationEventArgs written = null;
            device.EPROMWriteCompleted += delegate(object sender, CommunicationEventArgs args) { written = args; };
            device.WriteEprom(setup);
            WaitFor(() => written != null);
            Assert.True(written.IsSuccessful);

            CommunicationEventArgs read = null;
            device.EPROMReadCompleted += delegate(object sender, CommunicationEventArgs args) { read = args; };
            device.ReadEprom();
            WaitFor(() => read != null);
            Assert.True(read.IsSuccessful);
            // Assert.Equal compares the arrays element by element, so device.EPROM must hold
            // exactly what was written.
            Assert.Equal(setup, device.EPROM);
        }

        [Fact]
        public void SetupOfAnAbsentPowerSupplyIsNeitherReadNorWritten()
        {
            // A device built with 9 is expected to fail both the read and the write. Each failure
            // is still reported through its completion event, not thrown.
            Power485 device = new Power485(9);
            device.Session = Connect(new CommunicationControl());
            CommunicationEventArgs read = null;
            device.EPROMReadCompleted += delegate(object sender, CommunicationEventArgs args) { read = args; };
            device.ReadEprom();
            WaitFor(() => read != null);
            Assert.False(read.IsSuccessful);

            CommunicationEventArgs written = null;
            device.EPROMWriteCompleted += delegate(object sender, CommunicationEventArgs args) { written = args; };
            device.WriteEprom(new byte[Power485.SETUP_SIZE]);
            WaitFor(() => written != null);
            Assert.False(written.IsSuccessful);
        }

        [Fact]
        public void RiverTHAnswersItsStatusAndItsSetupIsRead()
        {
            RiverTH device = new RiverTH(1);
            device.Session = Connect(new CommunicationControl());
            CommunicationEventArgs read = null;
            device.EPROMReadCompleted += delegate(object sender, CommunicationEventArgs args) { read = args; };
            device.ReadEprom();
            WaitFor(() => read != null);
            // The error code is passed as the assertion message, so a failure shows why the read
            // was refused.
            Assert.True(read.IsSuccessful, read.ErrorCode.ToString());
            Assert.Equal(RiverTypesEnum.ThTemperature, device.Status.RiverType);
        }

        [Fact]
        public void ControlVersionIsTheOneTheProgramRequires()
        {
            GalleRex.Utilities.VersionData version = new CommunicationControl().GetComControlVersion();
            Assert.True(version.CompareTo(new GalleRex.Utilities.VersionData(2, 2, 1, 0)) >= 0);
        }

        [Fact]
        public void AltKeysOfAFormHoldingTheControlPassIt()
        {
            // As the main form holds it: Ctrl+Alt+T (test mode) and menu mnemonics ask each child.
            using (Form form = new Form())
            {
                // The control is added and the form shown, so the mnemonic search walks a child
                // with a live handle.
                form.Controls.Add(new CommunicationControl());
                form.Show();
                // ProcessMnemonic is protected, so reflection is needed to call it on the form.
                System.Reflection.MethodInfo mnemonic = typeof(Control).GetMethod("ProcessMnemonic", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                // False means no child, this control included, claimed the 't' mnemonic, so the
                // Alt key goes on to the form.
                Assert.False((bool)mnemonic.Invoke(form, new object[] { 't' }));
            }
        }

        [Fact]
        public void ARiverRadioAnomaliesReplyShorterThanNineBytesIsRefused()
        {
            // Eight bytes throw ArgumentOutOfRangeException. Nine bytes are accepted, and with
            // 0x08 as the last byte, Attenuation reads true.
            Assert.Throws<ArgumentOutOfRangeException>(() => new RiverRadioAnomalies(new byte[8]));
            Assert.True(new RiverRadioAnomalies(new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 0x08 }).Attenuation);
        }
    }
}
