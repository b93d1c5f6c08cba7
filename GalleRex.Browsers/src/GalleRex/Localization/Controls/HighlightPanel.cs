/*
 * Draws a hollow frame by clipping the control's Region, not by painting. ShowPanel resets the
 * blink state and shows the frame; each timer tick toggles the whole region on or off, and
 * OnSizeChanged rebuilds it for the new size. Losing the focus stops the timer and hides the
 * panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.Localization.Controls
{
    /// <summary>
    /// A frame of BorderWidth pixels in BackColor laid over a control to show where an edit was
    /// undone or redone. ShowPanel(true) makes it blink BlinkNumber times, BlinkInterval ms apart;
    /// it stays until it loses the focus.
    /// </summary>
    public class HighlightPanel : Control
    {
        private readonly Timer _timer = new Timer();
        private int _borderWidth = 3;
        private int _blinkNumber = 3;
        private int _blinks;
        private bool _on = true;

        public HighlightPanel()
        {
            // Being selectable lets the panel hold the focus, which OnLostFocus needs in order to
            // hide it.
            SetStyle(ControlStyles.Selectable, true);
            _timer.Interval = 500;
            _timer.Tick += new EventHandler(_timer_Tick);
        }

        public int BorderWidth
        {
            get { return _borderWidth; }
            set { _borderWidth = value; UpdateRegion(); }
        }

        public int BlinkNumber
        {
            get { return _blinkNumber; }
            set { _blinkNumber = value; }
        }

        public int BlinkInterval
        {
            get { return _timer.Interval; }
            set { _timer.Interval = value; }
        }

        /// <summary>
        /// Shows the frame, blinking if blink is true.
        /// </summary>
        public void ShowPanel(bool blink)
        {
            _timer.Stop();
            _on = true;
            _blinks = 0;
            UpdateRegion();
            Visible = true;
            if (blink)
                _timer.Start();
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            // A blink is counted only when the frame turns back on, so it always stops visible.
            // With BlinkNumber 3 that takes six ticks.
            _on = !_on;
            if (_on && ++_blinks >= _blinkNumber)
                _timer.Stop();
            UpdateRegion();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateRegion();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            _timer.Stop();
            Visible = false;
        }

        private void UpdateRegion()
        {
            // When off, the region is empty, so nothing is drawn.
            Region frame = new Region(new Rectangle(Point.Empty, _on ? Size : Size.Empty));
            // The inner part is cut out only when it has a positive size. For example, 100x40 with
            // border 3 leaves a 94x34 hole at (3,3); a smaller control stays solid.
            if (Width > 2 * _borderWidth && Height > 2 * _borderWidth)
                frame.Exclude(new Rectangle(_borderWidth, _borderWidth, Width - 2 * _borderWidth, Height - 2 * _borderWidth));
            Region = frame;
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is disposed only on explicit disposal, not from a finalizer.
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
