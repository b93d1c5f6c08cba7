/*
 * Button split into a main part and an arrow strip at its right edge: OnClick uses the cursor's
 * position to decide whether to open the context menu or raise ButtonClick. The mouse, focus and
 * enabled handlers keep the hover and pressed flags and pick an ImageList key for the current
 * state. OnPaint draws the arrow over the base drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Button with a drop-down part on its right: a click there (or anywhere, with AlwaysDropDown)
    /// opens the ContextMenuStrip below the button, a click on the rest raises ButtonClick. The
    /// image keys name the ImageList images for the button's states.
    /// </summary>
    public class SplitButton : Button
    {
        /// <summary>
        /// Width in pixels of the drop-down strip at the right edge; OnPaint also uses it to centre
        /// the arrow.
        /// </summary>
        private const int SPLIT_WIDTH = 18;

        private bool _hover;
        private bool _pressed;

        public event EventHandler ButtonClick;

        public bool AlwaysDropDown { get; set; }

        public string NormalImage { get; set; }
        public string HoverImage { get; set; }
        public string ClickedImage { get; set; }
        public string DisabledImage { get; set; }
        public string FocusedImage { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Point location = PointToClient(Cursor.Position);
            // With Width 100, clicks at X 82 or more open the menu just below the button's
            // lower-left corner; without a ContextMenuStrip, every click raises ButtonClick.
            if ((AlwaysDropDown || location.X >= Width - SPLIT_WIDTH) && ContextMenuStrip != null)
                ContextMenuStrip.Show(this, new Point(0, Height));
            else if (ButtonClick != null)
                ButtonClick(this, e);
        }

        protected override void OnMouseEnter(EventArgs e) { _hover = true; UpdateImage(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { _hover = false; UpdateImage(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { _pressed = true; UpdateImage(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { _pressed = false; UpdateImage(); base.OnMouseUp(e); }
        protected override void OnEnabledChanged(EventArgs e) { UpdateImage(); base.OnEnabledChanged(e); }
        protected override void OnGotFocus(EventArgs e) { UpdateImage(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { UpdateImage(); base.OnLostFocus(e); }

        private void UpdateImage()
        {
            // Priority is disabled, then pressed, hover, focused and normal; a null key leaves the
            // current ImageKey in place.
            string key = !Enabled ? DisabledImage : _pressed ? ClickedImage : _hover ? HoverImage : Focused ? FocusedImage : NormalImage;
            if (ImageList != null && key != null)
                ImageKey = key;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // Width 100 and Height 24 give a downward triangle at (87,10), (95,10) and (91,14).
            int x = Width - SPLIT_WIDTH / 2, y = Height / 2;
            using (Brush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                pevent.Graphics.FillPolygon(brush, new Point[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
        }
    }
}
