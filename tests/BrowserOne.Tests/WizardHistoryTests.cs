/*
 * Tests the wizard's page navigation, its progress page and its header panel painting, and the
 * history event decoder and filter. Wizard tests chain pages with AddNextPage, show the form and
 * drive it through its buttons or its MoveNext and MovePrevious methods, checking page visibility
 * and the order in which pages are entered. History tests write a language file and a decode file
 * to a fresh temporary directory, build 10-byte records with Record and check the decoded date,
 * description and details.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using GalleRex.Forms.Wizard;
using GalleRex.History;
using GalleRex.Localization;
using Xunit;

namespace BrowserOne.Tests
{
    public class WizardHistoryTests
    {
        /// <summary>
        /// A wizard page whose validation result the test can set, and which appends "enter " plus
        /// its name to a shared log on each entry, so one list records the order of visits across
        /// all pages.
        /// </summary>
        private class TestPage : WizardPage
        {
            public bool Valid = true;
            public List<string> Log;

            public TestPage(WizardForm parent, WizardPageType type, string name, List<string> log) : base(parent, type)
            {
                Name = name;
                Log = log;
            }

            public override bool ValidatePage() { return Valid; }
            public override void OnEnterPage() { Log.Add("enter " + Name); }
        }

        /// <summary>
        /// An operation that reports 50 percent and then marks itself completed, so the progress
        /// page has a known final value to check.
        /// </summary>
        private class QuickOperation : ProgressOperation
        {
            protected override void Run()
            {
                OnProgress(50);
                IsCompleted = true;
            }
        }

        /// <summary>
        /// Searches depth first through nested controls and returns the first button whose text
        /// matches exactly, or null if none does. The wizard's buttons are found by their visible
        /// text, so the same button can be found again after its text changes.
        /// </summary>
        private static Button FindButton(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Text == text) { return (Button)c; }
                Button b = FindButton(c, text);
                if (b != null) { return b; }
            }
            return null;
        }

        /// <summary>
        /// Pumps the message loop every 10 ms until the condition holds or ten seconds pass. It
        /// returns quietly on timeout, so the assertion that follows is what reports a failure.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void WizardWalksForwardAndBackAndAPageVetoesNext()
        {
            List<string> log = new List<string>();
            using (WizardForm wizard = new WizardForm())
            {
                TestPage first = new TestPage(wizard, WizardPageType.Intermediate, "first", log);
                TestPage second = new TestPage(wizard, WizardPageType.Intermediate, "second", log);
                TestPage last = new TestPage(wizard, WizardPageType.Finish, "last", log);
                first.AddNextPage(second);
                second.AddNextPage(last);
                wizard.Show();
                // The wizard starts on the first page, which has no previous page, so Back must be
                // disabled.
                Button next = FindButton(wizard, "Next >");
                Button back = FindButton(wizard, "< Back");
                Assert.False(back.Enabled);

                second.Valid = false;
                // The first page is valid, so this click moves to the second page. Because the
                // second page now fails validation, Next is disabled there and the following click
                // leaves the wizard on the second page.
                next.PerformClick();
                Assert.False(next.Enabled);
                next.PerformClick();
                Assert.True(second.Visible);

                second.Valid = true;
                // Validation is not checked again by itself, so the buttons must be refreshed
                // before Next is enabled again.
                wizard.UpdateButtonsStatus();
                next.PerformClick();
                Assert.True(last.Visible);
                // On a Finish page the Next button shows "Finish", which is why the Finish lookup
                // further down finds that same button.
                Assert.Equal("Finish", next.Text);

                back.PerformClick();
                back.PerformClick();
                Assert.True(first.Visible);
                // Each move, forward or back, calls OnEnterPage, so the return trip logs the
                // second and first pages again.
                Assert.Equal(new[] { "enter first", "enter second", "enter last", "enter second", "enter first" }, log);

                wizard.MoveNext();
                wizard.MoveNext();
                FindButton(wizard, "Finish").PerformClick();
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
            }
        }

        [Fact]
        public void ProgressOperationReportsItsEndAndTheWizardMovesOn()
        {
            List<string> log = new List<string>();
            using (WizardForm wizard = new WizardForm())
            {
                TestPage first = new TestPage(wizard, WizardPageType.Intermediate, "first", log);
                QuickOperation operation = new QuickOperation();
                ProgressPage progress = new ProgressPage(wizard, operation);
                progress.ProgressBarStyle = ProgressBarStyle.Continuous;
                TestPage last = new TestPage(wizard, WizardPageType.Finish, "last", log);
                first.AddNextPage(progress);
                progress.AddNextPage(last);
                int completed = 0;
                operation.Completed += delegate { completed++; };
                wizard.Show();

                wizard.MoveNext();
                // The move past the progress page takes place while messages are pumped, so the
                // test waits for the last page to show before checking anything.
                WaitFor(() => last.Visible);
                Assert.True(last.Visible);
                Assert.Equal(1, completed);
                // The page keeps the last value reported, which is the 50 from QuickOperation.Run.
                Assert.Equal(50, progress.Progress);

                // Back from the page after the progress page skips it.
                wizard.MovePrevious();
                Assert.True(first.Visible);
            }
        }

        /// <summary>
        /// The wizard's header panel paints when its image, scaled to its height, is as wide as
        /// the panel.
        /// </summary>
        [Fact]
        public void GradientPanelPaintsAnImageAsWideAsItself()
        {
            // There is no assertion here; the test passes as long as painting an image exactly as
            // wide as the panel, at 100 by 60, raises no exception.
            using (GradientPanel panel = new GradientPanel())
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(100, 60))
            using (System.Drawing.Bitmap target = new System.Drawing.Bitmap(100, 60))
            {
                panel.Size = new System.Drawing.Size(100, 60);
                panel.GradientColor = System.Drawing.Color.Gray;
                panel.Image = image;
                panel.ImagePosition = WizardImagePosition.Right;
                panel.DrawToBitmap(target, new System.Drawing.Rectangle(0, 0, 100, 60));
            }
        }

        /// <summary>
        /// Each call uses its own directory named with a new GUID, so tests do not share files.
        /// </summary>
        private static HistoryEventDecoder CreateDecoder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wizhist" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Panel_en.lang"), "<Language ID=\"en\" Name=\"English\">" +
                "<String Key=\"EV_ALARM\">Alarm</String><String Key=\"EV_TAMPER\">Tamper</String>" +
                "<String Key=\"EV_RATIO\">Ratio</String><String Key=\"ZONE_FMT\">Zone {0} of area {1}</String>" +
                "<String Key=\"OPEN\">open</String><String Key=\"CLOSED\">closed</String></Language>");
            string hdt = Path.Combine(dir, "Panel.hdt");
            File.WriteAllText(hdt, "[Constants]\nOFFSET=1\n[ParamClasses]\n" +
                "PCP0=&\"ZONE_FMT\",[L+OFFSET],[H]&{H==2?\" \"\"OPEN\":\" \"\"CLOSED\"}\nPCE0=1,2\n" +
                "PCP1=[100/P]\nPCE1=3\n[Events]\n1=EV_ALARM\n2=EV_TAMPER\n3=EV_RATIO\n");
            return new HistoryEventDecoder(hdt, new StringManager("Panel", dir));
        }

        /// <summary>
        /// Lays out one record as id (two bytes, high first), parameter (two bytes, high first),
        /// day, 6, 26, hour, 30 and 15. The test below expects these bytes to decode as the given
        /// day and hour of June 2026 at 30 minutes and 15 seconds.
        /// </summary>
        private static byte[] Record(int id, int parameter, int day, int hour)
        {
            return new byte[] { (byte)(id >> 8), (byte)id, (byte)(parameter >> 8), (byte)parameter, (byte)day, 6, 26, (byte)hour, 30, 15 };
        }

        [Fact]
        public void HistoryRecordIsDecodedIntoDescriptionAndDetails()
        {
            HistoryEventDecoder decoder = CreateDecoder();
            byte[] data = new byte[20];
            // The parameter 0x0204 has low byte 4 and high byte 2. The expected details, "Zone 5
            // of area 2 open", come from L+OFFSET = 4+1, H = 2, and the H==2 branch choosing OPEN.
            Record(1, 0x0204, 12, 8).CopyTo(data, 0);
            // Index 1 reads the record at byte offset 10. It uses event 3, whose class divides 100
            // by a parameter of 0.
            Record(3, 0, 13, 9).CopyTo(data, 10);

            HistoryEvent alarm = new HistoryEvent(data, 0, decoder);
            Assert.Equal(new DateTime(2026, 6, 12, 8, 30, 15), alarm.DateTime);
            Assert.Equal("Alarm", alarm.Description);
            Assert.Equal("Zone 5 of area 2 open", alarm.Details);

            // Division by a zero parameter falls back to the decoding error pattern of Data/History_en.lang.
            HistoryEvent ratio = new HistoryEvent(data, 1, decoder);
            Assert.Equal("Ratio", ratio.Description);
            Assert.Equal("Parameter 0", ratio.Details);
            // The decode file lists three events.
            Assert.Equal(3, decoder.GetSupportedEvents().Length);
        }

        /// <summary>
        /// A decode file with a pattern on the lines below its key and a blank line after it, a
        /// 1-based event name reference, and a constant whose name begins with a shorter one's.
        /// </summary>
        [Fact]
        public void DecoderLoadsMultiLinePatternsEventNamesAndConstants()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wizhist" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Panel_en.lang"), "<Language ID=\"en\" Name=\"English\">" +
                "<String Key=\"EV_ALARM\">Alarm</String><String Key=\"EV_TAMPER\">Tamper</String>" +
                "<String Key=\"EV_ZONE\">Zone</String><String Key=\"AFTER\">After {0}</String></Language>");
            string hdt = Path.Combine(dir, "Panel.hdt");
            // OFFSETAREA comes before OFFSET, so the constant lookup must match the whole name.
            // The test expects [P+OFFSET] with P = 4 to give 5 (4 + 1) and not 20 (4 + 16).
            File.WriteAllText(hdt, "[Constants]\nOFFSETAREA=16\nOFFSET=1\n[ParamClasses]\n" +
                "PCP0=\n  &\"AFTER\",$E1>P$&\n\nPCE0=1,2\nPCP1=[P+OFFSET]\nPCE1=3\n[Events]\n1=EV_ALARM\n2=EV_TAMPER\n3=EV_ZONE\n");
            HistoryEventDecoder decoder = new HistoryEventDecoder(hdt, new StringManager("Panel", dir));
            byte[] data = new byte[20];
            Record(2, 2, 12, 8).CopyTo(data, 0);
            Record(3, 4, 12, 9).CopyTo(data, 10);

            // The test expects the first record (event 2, parameter 2) to produce "After Alarm"
            // through the multi-line PCP0 pattern.
            Assert.Equal("After Alarm", new HistoryEvent(data, 0, decoder).Details);
            Assert.Equal("5", new HistoryEvent(data, 1, decoder).Details);
        }

        [Fact]
        public void FilterKeepsOnlyTheEventsOfItsIdsAndDates()
        {
            HistoryEventDecoder decoder = CreateDecoder();
            byte[] data = new byte[30];
            // Three records: event 1 on the 10th, event 2 on the 11th and event 1 on the 20th, all
            // with the same parameter.
            Record(1, 0x0101, 10, 8).CopyTo(data, 0);
            Record(2, 0x0101, 11, 8).CopyTo(data, 10);
            Record(1, 0x0101, 20, 8).CopyTo(data, 20);
            List<HistoryEvent> events = new List<HistoryEvent>();
            for (int i = 0; i < 3; i++) { events.Add(new HistoryEvent(data, i, decoder)); }

            HistoryEventFilter filter = new HistoryEventFilter();
            int changes = 0;
            filter.FilterChanged += delegate { changes++; };
            filter.ExcludedIds = new uint[] { 2 };
            filter.DateEnd = new DateTime(2026, 6, 15);

            // Setting each of the two properties raises FilterChanged once.
            Assert.Equal(2, changes);
            // The first event passes. The second is excluded by its id, and the third falls after
            // the end date of June 15.
            Assert.Equal(new[] { true, false, false }, events.ConvertAll(filter.CheckEvent).ToArray());
        }
    }
}
