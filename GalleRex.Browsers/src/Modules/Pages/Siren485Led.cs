/*
 * Lets the user pick a siren LED mode from a combo box and preview it on a toggle button whose
 * image blinks with that mode's on/off timing. Checking the button starts the preview, and
 * unchecking it stops the timer and shows the gray square. Changing the mode while the button is
 * checked restarts the preview. DataBindings is redirected to the combo box, and PropertyChanged
 * reports SelectedData on every selection change, so a binding placed on this control reaches the
 * combo's selected data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using GalleRex.Localization;

namespace GalleRex.Browsers.Modules.Pages {
    public partial class Siren485Led : UserControl {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Lit and dark phase lengths in milliseconds; only the blinking modes set them.
        /// </summary>
        private int _onInterval;
        private int _offInterval;
        private Timer _timer = new Timer();
        /// <summary>
        /// True while the lit image is shown, so the next tick switches to the dark phase.
        /// </summary>
        private bool _timerOn = true;
        /// <summary>
        /// Image for the lit phase, chosen by Color; the dark phase always uses the gray square.
        /// </summary>
        private Bitmap _ledON;
        private SirenLedColor _color;

        public Siren485Led() {
            InitializeComponent();

            // Items are added in enum order because StartLedBlinking casts the selected index
            // straight to Siren485LedIntervals; each item also carries the enum value as its data.
            cmbLedMode.Items.Add(new StringItem("OFF", (byte)Siren485LedIntervals.OFF));
            cmbLedMode.Items.Add(new StringItem("ON", (byte)Siren485LedIntervals.ON));
            cmbLedMode.Items.Add(new StringItem("200ms ON, 200ms OFF", (byte)Siren485LedIntervals.ON200msOFF200ms));
            cmbLedMode.Items.Add(new StringItem("80ms ON, 3s OFF", (byte)Siren485LedIntervals.ON80msOFF3s));
            cmbLedMode.Items.Add(new StringItem("2s ON, 2s OFF", (byte)Siren485LedIntervals.ON2sOFF2s));
            cmbLedMode.Items.Add(new StringItem("600ms ON, 600ms OFF", (byte)Siren485LedIntervals.ON600msOFF600ms));
            cmbLedMode.Items.Add(new StringItem("40ms ON, 40ms OFF", (byte)Siren485LedIntervals.ON40msOFF40ms));

            cmbLedMode.SelectedIndexChanged += new EventHandler(cmbLedMode_SelectedIndexChanged);
            cmbLedMode.EnabledChanged += new EventHandler(cmbLedMode_EnabledChanged);
            // Sets the lit image before any preview can start.
            Color = SirenLedColor.GREEN;

            chkShow.Image = Properties.Resources.squareGray;

            _timer.Tick += new EventHandler(_timer_Tick);
        }

        /// <summary>
        /// Keeps chkShow enabled in step with the combo. The combo's own Enabled is left alone: it
        /// also changes with its parents' (under Mono a message box disables the form), and the
        /// combo must come back with them.
        /// </summary>
        private void cmbLedMode_EnabledChanged(object sender, EventArgs e) {
            bool isEnabled = ((Control)sender).Enabled;

            chkShow.Enabled = isEnabled;
        }

        public void Close() {
            // Stops only the preview timer; nothing is disposed here.
            if (_timer != null) _timer.Stop();
        }

        public SirenLedColor Color {
            set {
                _color = value;
                switch (value) {
                    case SirenLedColor.GREEN:
                        _ledON = Properties.Resources.squareGreen;
                        break;
                    case SirenLedColor.RED:
                        _ledON = Properties.Resources.squareRed;
                        break;
                    case SirenLedColor.BLUE:
                        _ledON = Properties.Resources.squareBlue;
                        break;
                    case SirenLedColor.WHITE:
                        _ledON = Properties.Resources.squareWhite;
                        break;
                    // Any other color falls back to the green image.
                    default:
                        _ledON = Properties.Resources.squareGreen;
                        break;
                }
            }

            get { return _color; }
        }
        
        /// <summary>
        /// Hides UserControl.DataBindings so that bindings added to this control go to the combo
        /// box.
        /// </summary>
        public new ControlBindingsCollection DataBindings {
            get { return cmbLedMode.DataBindings; }
        }

        /// <summary>
        /// Indica se è stata premuta la freccia per visualizzare l'anteprima
        /// </summary>
        private bool Pressed {
            set {
                // The assigned value is ignored: the setter always acts on chkShow.Checked, and it
                // stops any running preview first.
                _timer.Stop();
                if (chkShow.Checked) {
                    chkShow.Text = "<<";
                    StartLedBlinking();
                }
                else {
                    chkShow.Text = ">>";
                    chkShow.Image = Properties.Resources.squareGray;
                }
            }
            get { return chkShow.Checked; }
        }

        /// <summary>
        /// Dopo che è stata premuta la freccia per visualizzare l'anteprima, cerca di avviare l'intermittenza del led in base al valore della combo
        /// </summary>
        private void StartLedBlinking() {
            _timer.Stop();

            // With nothing selected, the timer stays stopped and the button keeps its current
            // image.
            if (cmbLedMode.SelectedIndex < 0) return;
            Siren485LedIntervals interval = (Siren485LedIntervals)cmbLedMode.SelectedIndex;

            switch (interval) {
                case Siren485LedIntervals.OFF: 
                    chkShow.Image = Properties.Resources.squareGray;
                    break;
                case Siren485LedIntervals.ON: 
                    chkShow.Image = _ledON;
                    break;
                case Siren485LedIntervals.ON200msOFF200ms:
                    chkShow.Image = _ledON;
                    _onInterval = 200;
                    _offInterval = 200;
                    break;
                case Siren485LedIntervals.ON80msOFF3s:
                    chkShow.Image = _ledON;
                    _onInterval = 80;
                    _offInterval = 3000;
                    break;
                case Siren485LedIntervals.ON2sOFF2s:
                    chkShow.Image = _ledON;
                    _onInterval = 2000;
                    _offInterval = 2000;
                    break;
                case Siren485LedIntervals.ON600msOFF600ms:
                    chkShow.Image = _ledON;
                    _onInterval = 600;
                    _offInterval = 600;
                    break;
                case Siren485LedIntervals.ON40msOFF40ms:
                    chkShow.Image = _ledON;
                    _onInterval = 40;
                    _offInterval = 40;
                    break;
            }

            // The steady modes need only the image set above, so the timer stays stopped.
            if (interval == Siren485LedIntervals.ON || interval == Siren485LedIntervals.OFF)
                return;

            // Blinking starts in the lit phase; e.g. for 80 ms on, 3 s off, the first tick fires
            // after 80 ms and shows gray for 3000 ms, then the next tick restores the lit image
            // for 80 ms.
            _timer.Interval = _onInterval;
            _timerOn = true;
            _timer.Start();

        }

        private void _timer_Tick(object sender, EventArgs e) {
            // The timer is stopped and restarted so the new Interval counts from this tick.
            _timer.Stop();

            if (_timerOn) {
                _timer.Interval = _offInterval;
                chkShow.Image = Properties.Resources.squareGray;
            }
            else {
                _timer.Interval = _onInterval;
                chkShow.Image = _ledON;
            }

            _timerOn = !_timerOn;
            _timer.Start();
        }

        private void cmbLedMode_SelectedIndexChanged(object sender, EventArgs e) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("SelectedData"));

            // A running preview switches to the new mode at once.
            if (Pressed) StartLedBlinking();
        }

        private void chkShow_CheckedChanged(object sender, EventArgs e) {
            Pressed = chkShow.Checked;
        }
    }
}
