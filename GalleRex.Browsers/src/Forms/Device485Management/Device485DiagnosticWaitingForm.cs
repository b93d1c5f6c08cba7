/*
 * Shows diagnostic progress as a percentage and raises AbortDiagnosticSelected at most once, when
 * the user presses the abort button or closes the form, unless progress has reached 100. The abort
 * button carries DialogResult.Cancel, so one click can both call Abort directly and close the
 * form, calling it again.
 */
using System;
using System.Windows.Forms;
using GalleRex.Localization;

namespace GalleRex.Browsers.Forms.Device485Management
{
    public partial class Device485DiagnosticWaitingForm : Form, IStringManaged
    {
        public event System.EventHandler AbortDiagnosticSelected;

        /// <summary>
        /// Set once the abort event has fired, so the second call that follows from the same click
        /// raises nothing.
        /// </summary>
        private bool _abortEventGenerated = false;
        private int _progress;

        public Device485DiagnosticWaitingForm()
        {
            InitializeComponent();

            StringManager.SetControlText(this);
        }

        /// <summary>
        /// Stores the value used by Abort's check of 100 and shows it as text, with no range check.
        /// </summary>
        public void SetValue(int value)
        {
            _progress = value;
            labelWait.Text = value.ToString() + "%";
        }

        private void Abort()
        {
            // No event is raised after completion, after an earlier abort, or with no subscriber;
            // in the last case the flag stays clear, so a later subscriber can still be notified.
            if (_progress != 100 && AbortDiagnosticSelected != null && !_abortEventGenerated)
            {
                _abortEventGenerated = true;
                AbortDiagnosticSelected(this, System.EventArgs.Empty);
            }
        }

        private void btnAbort_Click(object sender, System.EventArgs e)
        {
            Abort();
        }

        private void Device485DiagnosticWaitingForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Abort();
        }

        public StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }
    }
}
