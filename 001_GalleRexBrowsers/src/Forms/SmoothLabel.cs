using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Label that draws its text with the chosen TextRenderingHint (anti-aliased by default).
    /// </summary>
    public class SmoothLabel : Label
    {
        private TextRenderingHint _hint = TextRenderingHint.AntiAlias;

        public SmoothLabel()
        {
        }

        public SmoothLabel(IContainer container)
        {
            container.Add(this);
        }

        [DefaultValue(TextRenderingHint.AntiAlias)]
        public TextRenderingHint TextRenderingHint
        {
            get { return _hint; }
            set { _hint = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = _hint;
            base.OnPaint(e);
        }
    }
}
