using System.Windows.Forms;
using System.Drawing;
using GalleRex.Localization;

namespace GalleRex.Browsers.Modules
{
    /// <summary>
    /// ToolStripButton inherited for use with ModuleBar
    /// </summary>
    internal class ModuleToolStripButton : ToolStripButton, IStringManaged
    {
        private ModulePage _page;

        /// <summary>
        /// Create new instance of ModuleToolStripButton with the specified ModulePage
        /// </summary>
        /// <param name="page">page relative to this button</param>
        public ModuleToolStripButton(ModulePage page)
        {
            // Page must be non-null, since its setter reads Key, Image and Title straight away.
            this.Page = page;
            this.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.Font = new Font(this.Font.FontFamily, this.Font.Size + 1, this.Font.Style | FontStyle.Bold);
            this.TextImageRelation = TextImageRelation.ImageAboveText;
        }

        /// <summary>
        /// Get the current StringManager
        /// </summary>
        public StringManager StringManager
        {
            get
            {
                if (_page == null)
                    return BSLocalization.getInstance().StringManager;
                else
                    return _page.StringManager;
            }
        }

        /// <summary>
        /// Get the Modulepage
        /// </summary>
        public ModulePage Page
        {
            get { return _page; }
            private set
            {
                _page = value;
                // Tag, Image and ToolTipText are taken from the page only when Page is assigned,
                // which happens only in the constructor.
                this.Tag = _page.Key;
                this.Image = _page.Image;
                this.ToolTipText = _page.Title;
            }
        }

        /// <summary>
        /// Paint the border
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Unchecked buttons get a right edge of gray at Width - 2 and white at Width - 1; for
            // a 60-pixel button that is x = 58 and x = 59.
            if (!Checked)
            {
                e.Graphics.DrawLine(Pens.Gray, Width - 2, 0, Width - 2, Height - 1);
                e.Graphics.DrawLine(Pens.White, Width - 1, 1, Width - 1, Height - 1);
            }
        }
    }
}
