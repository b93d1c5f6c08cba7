using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// A horizontal bar filled to Percent of its width (full at 100 and above) with the value
    /// written over it, e.g. the load of a power supply output.
    /// </summary>
    public class PercentIndicator : Control
    {
        private float _percent;

        public PercentIndicator()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public float Percent
        {
            get { return _percent; }
            set
            {
                _percent = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            int filled = (int)(bounds.Width * Math.Max(0f, Math.Min(_percent, 100f)) / 100f);
            e.Graphics.FillRectangle(_percent > 100f ? Brushes.Red : Brushes.LimeGreen, 0, 0, filled, bounds.Height);
            e.Graphics.DrawRectangle(Pens.Gray, bounds);
            TextRenderer.DrawText(e.Graphics, _percent + " %", Font, bounds, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
