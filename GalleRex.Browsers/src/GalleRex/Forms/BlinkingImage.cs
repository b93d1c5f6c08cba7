/*
 * Makes a picture blink: a timer started in the constructor flips a flag on each tick and asks for
 * a repaint, and painting draws the image only while the flag is set.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Picture that shows and hides its Image every BlinkingInterval milliseconds while visible.
    /// </summary>
    public class BlinkingImage : PictureBox
    {
        private readonly Timer _timer = new Timer();
        private bool _shown = true;

        public BlinkingImage()
        {
            // With the default 500 ms the image is shown for one interval and hidden for the next.
            _timer.Interval = 500;
            _timer.Tick += new EventHandler(_timer_Tick);
            _timer.Enabled = true;
        }

        public int BlinkingInterval
        {
            get { return _timer.Interval; }
            set { _timer.Interval = value; }
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            _shown = !_shown;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // When hidden, skipping base.OnPaint leaves only the background showing.
            if (_shown)
                base.OnPaint(pe);
        }

        protected override void Dispose(bool disposing)
        {
            // The timer belongs to this control and is disposed with it, so its ticks stop.
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
