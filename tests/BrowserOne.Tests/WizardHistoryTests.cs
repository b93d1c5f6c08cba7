using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using Xunit;

namespace BrowserOne.Tests
{
    public class WizardHistoryTests
    {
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

        private class QuickOperation : ProgressOperation
        {
            protected override void Run()
            {
                OnProgress(50);
                IsCompleted = true;
            }
        }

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
                Button next = FindButton(wizard, "Next >");
                Button back = FindButton(wizard, "< Back");
                Assert.False(back.Enabled);

                second.Valid = false;
                next.PerformClick();
                Assert.False(next.Enabled);
                next.PerformClick();
                Assert.True(second.Visible);

                second.Valid = true;
                wizard.UpdateButtonsStatus();
                next.PerformClick();
                Assert.True(last.Visible);
                Assert.Equal("Finish", next.Text);

                back.PerformClick();
                back.PerformClick();
                Assert.True(first.Visible);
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
                WaitFor(() => last.Visible);
                Assert.True(last.Visible);
                Assert.Equal(1, completed);
                Assert.Equal(50, progress.Progress);

                // Back from the page after the progress page skips it.
                wizard.MovePrevious();
                Assert.True(first.Visible);
            }
        }
    }
}
