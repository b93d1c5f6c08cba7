/*
 * Shows the progress of a read or write pass over the panel and the configured 485 devices, with
 * one progress bar, a status label and two LEDs. A caller first sizes the bar with
 * InitDevice485Data, then reports each step through PerformStep and moves the form between phases
 * through Status. PerformStep, Progress and StatusText share the current product name, a
 * per-product step count and an accumulated error flag. In the Idle phase the bar's fill decides
 * between an abort message and a completion message. The abort button and the checkbox only raise
 * events for the owner to handle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Forms.Device485Management
{
    public partial class Device485ProgressForm : Form, IStringManaged, IDevice485Form
    {
        /// <summary>
        /// Product last reported. It starts as the panel name, and PerformStep compares against it
        /// to detect a switch to another product.
        /// </summary>
        private string _lastProductName = string.Empty;
        /// <summary>
        /// Starts at the enum's default value, so a first assignment of that same value to Status
        /// does nothing.
        /// </summary>
        private Device485FormManagerState _lastStatus;
        private Timer _requestCloseTimer = new Timer();
        private Timer _statusTextTimer = new Timer();
        /// <summary>
        /// Keyed by localized product name, the same form StatusText receives, so the label can
        /// append per-product counts.
        /// </summary>
        private Dictionary<string, int> _devicesTotalProgressDictionary;
        /// <summary>
        /// Steps counted for the current product. PerformStep resets it when the product changes,
        /// and each non-negative Progress assignment adds one.
        /// </summary>
        private int _deviceProgress;
        /// <summary>
        /// Accumulated error state that turns a finished LED red instead of green.
        /// </summary>
        private bool _errorOccurred;

        public event EventHandler Abort;
        public event EventHandler Enable485Devices;
        public event EventHandler Disable485Devices;

        public Device485ProgressForm()
        {
            InitializeComponent();
            _devicesTotalProgressDictionary = new Dictionary<string, int>();

            StringManager.SetControlText(this);

            _lastProductName = Device485FormManager.PanelName;
            // The dictionary is still empty here, so the label shows the bare panel name without
            // counts.
            StatusText = _lastProductName;
            _requestCloseTimer.Interval = 2000;
            _requestCloseTimer.Tick += new EventHandler(_requestCloseTimer_Tick);
            _statusTextTimer.Interval = 1000;
            _statusTextTimer.Tick += new EventHandler(_statusTextTimer_Tick);
        }

        /// <summary>
        /// A hidden form ignores the request. A delayed close leaves the form open for the 2000 ms
        /// timer interval.
        /// </summary>
        public void RequestClose(bool delayed)
        {
            if (!Visible)
                return;

            if (delayed)
            {
                _requestCloseTimer.Start();
            }
            else
            {
                _statusTextTimer.Stop();
                this.Close();
            }
        }

        public Device485FormManagerState Status
        {
            get { return _lastStatus; }
            set
            {
                // Repeating the current state is ignored, so a running completion-text timer is
                // not stopped.
                if (_lastStatus == value)
                    return;

                _statusTextTimer.Stop();
                switch (value)
                {
                    case Device485FormManagerState.ReadingWritingPanel:
                        buttonAbort.Enabled = true;
                        LedSwitch(Device485FormManager.PanelName, false, false);
                        break;
                    case Device485FormManagerState.Reading485:
                    case Device485FormManagerState.Writing485:
                        buttonAbort.Enabled = true;
                        break;
                    case Device485FormManagerState.Disconnected:
                        buttonAbort.Enabled = false;
                        break;
                    case Device485FormManagerState.Idle:
                    default:
                        // Reaching Idle with the bar not full counts as an abort: the last
                        // product's LED turns red and the error flag is set. A full bar instead
                        // shows the completion text after one second and colours the LED from the
                        // accumulated errors.
                        if (progressBarProgressForm.Value != progressBarProgressForm.Maximum)
                        {
                            StatusText = StringManager.GetString("D485M_Abort");
                            LedSwitch(_lastProductName, true, true);
                            _errorOccurred = true;
                        }
                        else
                        {
                            _statusTextTimer.Start();
                            LedSwitch(_lastProductName, true, _errorOccurred);
                        }

                        buttonAbort.Enabled = false;
                        break;
                }
                _lastStatus = value;
            }
        }

        /// <summary>
        /// Sums every device's TotalProgress into the bar's Maximum; totals of 10 and 5 give
        /// Maximum 15. Two devices with the same localized name make Dictionary.Add throw. The 485
        /// LED uses |=, so once enabled it stays enabled.
        /// </summary>
        public void InitDevice485Data(List<Device485Data> devices, Device485FormManagerState state)
        {
            var totalProgress = 0;
            _devicesTotalProgressDictionary.Clear();

            for (int i = 0; i < devices.Count; i++)
            {
                ledLabelControl485Devices.Enabled |= (devices[i].TotalProgress > 0);
                totalProgress += devices[i].TotalProgress;
                _devicesTotalProgressDictionary.Add(GalleRex.Browsers.Devices.Devices485Manager.LocalizeProductName(devices[i].ProductName), devices[i].TotalProgress);
            }

            if (totalProgress > 0)
            {
                progressBarProgressForm.Value = 0;
                progressBarProgressForm.Maximum = totalProgress;
            }
            else
                if (state == Device485FormManagerState.Idle)
                {
                    progressBarProgressForm.Maximum = 100;
                    Progress = progressBarProgressForm.Maximum;
                    LedSwitch(Device485FormManager.PanelName, true, false);
                    buttonAbort.Enabled = false;
                    _errorOccurred = false;
                }
        }

        public void PerformStep(String productName, bool errorOccurred, bool devicePresent, params object[] args)
        {
            // On a product change the per-product count restarts. Leaving the panel finalizes the
            // panel LED, restarts the error flag from this step, and sets the 485 LED to blinking
            // yellow. Moving between two 485 devices keeps the flag.
            if (!_lastProductName.Equals(productName))
            {
                _deviceProgress = 0;
                if (_lastProductName.Equals(Device485FormManager.PanelName))
                {
                    LedSwitch(_lastProductName, true, _errorOccurred);
                    _errorOccurred = errorOccurred;
                    LedSwitch(productName, false, false);
                }
            }
            _errorOccurred |= errorOccurred;

            if (args != null && args.Length > 0)
            {
                // An argument sets the absolute position and must be a boxed int. Otherwise
                // Progress++ runs both getter and setter, which also advances _deviceProgress.
                Progress = ((int)args[0]);
            }
            else
            {
                Progress++;
            }

            // Set after Progress so the shown count includes this step.
            StatusText = GalleRex.Browsers.Devices.Devices485Manager.LocalizeProductName(productName);

            // Progress is clamped, so an argument beyond Maximum also finalizes the LED here.
            if (Progress == progressBarProgressForm.Maximum)
            {
                LedSwitch(productName, true, _errorOccurred);
            }

            _lastProductName = productName;
        }

        public int Progress
        {
            get { return progressBarProgressForm.Value; }
            set
            {
                // A negative value sets the bar to zero without counting a step. Any other value
                // is clamped; with Maximum 15, a value of 20 gives 15.
                if (value < 0)
                {
                    progressBarProgressForm.Value = 0;
                    return;
                }
                if (value >= progressBarProgressForm.Maximum)
                    progressBarProgressForm.Value = progressBarProgressForm.Maximum;
                else
                    progressBarProgressForm.Value = value;
                _deviceProgress++;
            }
        }

        public string StatusText
        {
            get { return labelProgress.Text; }
            set
            {
                // With a total of 10 and three steps, "Name" becomes "Name [3 / 10]".
                if (_devicesTotalProgressDictionary.ContainsKey(value))
                {
                    labelProgress.Text = string.Format("{0} [{1} / {2}]", value, _deviceProgress, _devicesTotalProgressDictionary[value]);
                }
                else
                {
                    labelProgress.Text = value;
                }
            }
        }

        public StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }

        /// <summary>
        /// Unfinished means blinking yellow, and finished means red or green. The panel name drives
        /// the Centrale LED, while any other string drives the 485 LED.
        /// </summary>
        public void LedSwitch(string type, bool completed, bool errorOccurred)
        {
            LedColor col = LedColor.YELLOWBLINKING;
            if (completed)
            {
                if (errorOccurred) col = LedColor.RED;
                else col = LedColor.GREEN;
            }
            if (type == Device485FormManager.PanelName)
            {
                if (ledLabelControlCentrale.Color != col) ledLabelControlCentrale.Color = col;
            }
            else
            {
                if (ledLabelControl485Devices.Color != col) ledLabelControl485Devices.Color = col;
            }
        }

        public void SetEnableCheckStatus(bool value)
        {
            // CheckBox raises CheckedChanged only when the value actually changes, so this can
            // fire Enable485Devices or Disable485Devices.
            chkProgress485Devices.Checked = value;
        }

        private void _statusTextTimer_Tick(object sender, EventArgs e)
        {
            // The timer repeats every second until a Status change or a close stops it.
            StatusText = StringManager.GetString("D485M_Complete");
        }

        private void _requestCloseTimer_Tick(object sender, EventArgs e)
        {
            // Both timers stop before Close so that no tick runs against the closing form.
            _requestCloseTimer.Stop();
            _statusTextTimer.Stop();
            Close();
        }

        private void buttonAbort_Click(object sender, EventArgs e)
        {
            var message = StringManager.GetString("D485M_AbortConfirmMessage");
            var caption = StringManager.GetString("D485M_AbortConfirmTitle");

            // Abort is raised only after the user confirms with Yes.
            if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                if (Abort != null)
                    Abort(this, e);
            }
        }

        #region IDevice485Form Members

        /// <summary>
        /// These explicit implementations forward the interface members to the Form's own members.
        /// </summary>
        void IDevice485Form.Show(IWin32Window owner)
        {
            this.Show(owner);
        }

        Control IDevice485Form.Parent
        {
            get { return Parent; }
            set { Parent = value; }
        }

        event EventHandler IDevice485Form.Shown
        {
            add { this.Shown += value; }
            remove { this.Shown -= value; }
        }

        event FormClosedEventHandler IDevice485Form.FormClosed
        {
            add { this.FormClosed += value; }
            remove { this.FormClosed -= value; }
        }

        #endregion

        private void chkProgress485Devices_CheckedChanged(object sender, EventArgs e)
        {
            // The checked state picks which of the two events is raised.
            if (chkProgress485Devices.Checked)
            {
                if (Enable485Devices != null)
                    Enable485Devices(this, EventArgs.Empty);
            }
            else
            {
                if (Disable485Devices != null)
                    Disable485Devices(this, EventArgs.Empty);
            }
        }
    }
}
