/*
 * A WinForms check box whose look follows its Appearance. In button appearance the background
 * switches between CheckedColor and UncheckedColor whenever the checked state, the appearance or
 * either color changes. The Paint handler then draws a border over the default rendering: a focus
 * rectangle when focused, otherwise a 1-pixel outline when checked or a 2-pixel one when
 * unchecked. In normal appearance the background is transparent and only the standard focus
 * rectangle is drawn. ShowFocusCues returns false, so the base control draws no cue of its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace GalleRex.Forms
{
    /// <summary>
    /// Check box whose background color follows its checked state
    /// </summary>
    public class CheckBoxItem : CheckBox
    {
        int _index;
        Color _checkedColor = Color.Red;
        Color _uncheckedColor = Color.WhiteSmoke;
        Color _focusRectangleColor = SystemColors.Highlight;
        int _focusRectangleBorderSize = 2;

        #region Constructor

        public CheckBoxItem()
        {
            this.Paint += new PaintEventHandler(CheckBoxItem_Paint);
            Checked = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called from both color setters and from the checked and appearance change overrides, so
        /// the background always matches the current state; outside button appearance the two
        /// colors are kept but not shown.
        /// </summary>
        private void SetBackColor()
        {
            if (Appearance == Appearance.Button)
            {
                if (Checked)
                    BackColor = this.CheckedColor;
                else
                    BackColor = this.UncheckedColor;
            }
            else
                BackColor = Color.Transparent;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Checkbox background is checked in this color
        /// </summary>
        public Color CheckedColor
        {
            get
            {
                return _checkedColor;
            }
            set
            {
                _checkedColor = value;
                // Reapplied at once, so changing the color of the current state shows without
                // waiting for a toggle.
                SetBackColor();
            }
        }

        /// <summary>
        /// Checkbox background is unchecked in this color
        /// </summary>
        public Color UncheckedColor
        {
            get
            {
                return _uncheckedColor;
            }
            set
            {
                _uncheckedColor = value;
                SetBackColor();
            }
        }

        /// <summary>
        /// Checkbox draws a focus rectangle in this color
        /// </summary>
        public Color FocusRectangleColor
        {
            get
            {
                return _focusRectangleColor;
            }
            set
            {
                // No repaint is requested here; the Paint handler reads the new color the next
                // time it runs.
                _focusRectangleColor = value;
            }
        }

        /// <summary>
        /// Border size of focus rectangle
        /// </summary>
        public int FocusRectangleBorderSize
        {
            get
            {
                return _focusRectangleBorderSize;
            }
            set
            {
                // Used both as the inward inset and as the pen width in the Paint handler: a value
                // of 2 insets each edge by 2 pixels and draws with a 2-pixel pen.
                _focusRectangleBorderSize = value;
            }
        }

        /// <summary>
        /// Index at which this checkbox is placed in checkboxlist
        /// </summary>
        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        #endregion

        #region Event Handlers

        private void CheckBoxItem_Paint(object sender, PaintEventArgs e)
        {
            if (Appearance == Appearance.Button)
            {
                // Rectangle is a struct, so the Inflate and Location changes below touch only this
                // local copy, not the control's bounds.
                Rectangle rectangle = this.ClientRectangle;
                if (Focused)
                {
                    // Shrinking by the border size keeps the thick pen inside the control: with
                    // size 2 on a 100x30 control the rectangle becomes 96x26 at (2,2).
                    rectangle.Inflate(-FocusRectangleBorderSize, -FocusRectangleBorderSize);
                    e.Graphics.DrawRectangle(new Pen(FocusRectangleColor, FocusRectangleBorderSize), rectangle);
                }
                else
                {
                    if (Checked)
                    {
                        // The full-size rectangle moved to (1,1) puts its right and bottom edges
                        // past the client area, so only the top and left lines of the outline are
                        // visible.
                        rectangle.Location = new Point(1, 1);
                        e.Graphics.DrawRectangle(new Pen(SystemColors.ControlDarkDark, 1), rectangle);
                    }
                    else
                    {
                        // Moving the full-size rectangle to (-1,-1) brings its right and bottom
                        // edges to width-1 and height-1, just inside the client area, while the
                        // top and left lines fall partly outside.
                        rectangle.Location = new Point(-1, -1);
                        e.Graphics.DrawRectangle(new Pen(SystemColors.ControlDarkDark, 2), rectangle);
                    }
                }
            }
            else
            {
                if (Focused)
                    ControlPaint.DrawFocusRectangle(e.Graphics, this.ClientRectangle);
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            SetBackColor();
        }

        protected override void OnAppearanceChanged(EventArgs e)
        {
            base.OnAppearanceChanged(e);
            SetBackColor();
        }

        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        #endregion
    }
}
