using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Picture box whose image blinks: it is shown and hidden every BlinkingInterval milliseconds
    /// while the control is visible.
    /// </summary>
    public class BlinkingImage : PictureBox
    {
        private readonly Timer _timer = new Timer();
        private bool _imageShown = true;

        public BlinkingImage()
        {
            _timer.Interval = 500;
            _timer.Tick += OnTimerTick;
        }

        [DefaultValue(500)]
        public int BlinkingInterval
        {
            get { return _timer.Interval; }
            set { _timer.Interval = value; }
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            _imageShown = !_imageShown;
            Invalidate();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            _imageShown = true;
            _timer.Enabled = Visible && !DesignMode;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (_imageShown)
            {
                base.OnPaint(pe);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
