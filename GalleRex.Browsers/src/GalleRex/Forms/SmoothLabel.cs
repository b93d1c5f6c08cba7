/*
 * Label whose text is drawn with a chosen rendering hint: OnPaint sets the hint on the Graphics
 * before the base Label draws, and changing the property invalidates the control so the new hint
 * takes effect on the next paint.
 */
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Label that draws its text with the TextRenderingHint given (anti-aliased by default).
    /// </summary>
    public class SmoothLabel : Label
    {
        private TextRenderingHint _textRenderingHint = TextRenderingHint.AntiAlias;

        public SmoothLabel() { }

        public SmoothLabel(IContainer container)
        {
            container.Add(this);
        }

        public TextRenderingHint TextRenderingHint
        {
            get { return _textRenderingHint; }
            set { _textRenderingHint = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = _textRenderingHint;
            base.OnPaint(e);
        }
    }
}
