using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Button with a drop-down part on its right edge: a click there (or anywhere, with
    /// AlwaysDropDown) opens the ContextMenuStrip under the button, a click elsewhere raises
    /// ButtonClick. The *Image properties name the image of each state in the ImageList.
    /// </summary>
    public class SplitButton : Button
    {
        private const int SPLIT_WIDTH = 18;

        public event EventHandler ButtonClick;

        [DefaultValue(false)]
        public bool AlwaysDropDown { get; set; }

        public string NormalImage { get; set; }
        public string HoverImage { get; set; }
        public string ClickedImage { get; set; }
        public string DisabledImage { get; set; }
        public string FocusedImage { get; set; }

        private bool InSplit(Point p)
        {
            return AlwaysDropDown || p.X >= Width - SPLIT_WIDTH;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left && InSplit(mevent.Location) && ContextMenuStrip != null)
            {
                ContextMenuStrip.Show(this, new Point(0, Height));
                return;
            }
            base.OnMouseUp(mevent);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Point p = PointToClient(Cursor.Position);
            if (!(InSplit(p) && ContextMenuStrip != null) && ButtonClick != null)
            {
                ButtonClick(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = Width - SPLIT_WIDTH;
            using (Pen pen = new Pen(Enabled ? SystemColors.ControlDark : SystemColors.GrayText))
            {
                pevent.Graphics.DrawLine(pen, x, 4, x, Height - 5);
            }
            int cx = x + SPLIT_WIDTH / 2, cy = Height / 2;
            Point[] arrow = { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
            pevent.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, arrow);
        }
    }
}
