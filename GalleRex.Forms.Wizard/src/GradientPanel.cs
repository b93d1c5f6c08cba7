/*
 * Paints a panel as a background color, an optional image scaled to the panel's height, and a
 * linear gradient in the space beside the image. All drawing happens in the Paint handler wired in
 * the constructor, and the four properties only store values, so a change shows on the next
 * repaint. The handler first maps the image position to Right, Left or Center, then places the
 * image, then sizes the gradient rectangle from the image's width. It finally clears, fills and
 * draws in that order, so the image lands on top.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace GalleRex.Forms.Wizard
{
    public class GradientPanel : Panel
    {
        /// <summary>
        /// Starting color of the gradient; when it equals BackColor no gradient is drawn at all.
        /// </summary>
        private Color _gradientColor = Color.White;
        private Image _image;
        private WizardImagePosition _imagePosition = WizardImagePosition.Right;
        /// <summary>
        /// When true, Left and Right placements leave the gradient spanning the whole panel beneath
        /// the image; Center ignores it.
        /// </summary>
        private bool _transparent;

        public GradientPanel()
        {
            // Matches the default GradientColor, so a new panel shows no gradient until one of the
            // two colors changes.
            this.BackColor = Color.White;
            Paint += new PaintEventHandler(GradientPanel_Paint);
        }
       
        public Color GradientColor
        {
            get { return _gradientColor; }
            set { _gradientColor = value; }
        }
        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        public WizardImagePosition ImagePosition
        {
            get { return _imagePosition ; }
            set { _imagePosition = value; }
        }
        public bool Transparent
        {
            get { return _transparent; }
            set { _transparent = value; }
        }
        void GradientPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics gp = e.Graphics;
            Rectangle imgRec = new Rectangle(0, 0, 0, 0);
            Rectangle all = new Rectangle(0, 0, this.Width, this.Height);
            // Starts as the whole panel and is narrowed below according to the image position.
            Rectangle grid = new Rectangle(0, 0, all.Width , all.Height);
            Brush gb = null;
            int deg = 0;
            bool drawGrad = GradientColor != BackColor;
               
            float ratio;
            bool loopGrad = false;
            // Top, Bottom and Middle are rewritten to Right, Center and Left and stored back
            // through the property, so after the first paint ImagePosition reads the mapped value.
            switch (ImagePosition)
            {
                case WizardImagePosition.Top:
                    ImagePosition = WizardImagePosition.Right;
                    break;
                case WizardImagePosition.Bottom:
                    ImagePosition = WizardImagePosition.Center;
                    break;
                case WizardImagePosition.Middle:
                    ImagePosition = WizardImagePosition.Left;
                    break;
            }
            if (_image != null)
            {
                imgRec.Size = _image.Size;
                Size imgSize = imgRec.Size;
                // The image is scaled to the panel's height, keeping its aspect ratio: a 100x200
                // image in a 300-high panel gives ratio 1.5 and a 150x300 rectangle, with the
                // width truncated to an int.
                if (imgSize.Height != all.Size.Height)
                {
                    ratio = (float)all.Height / (float)imgRec.Height; 
                    imgRec.Size = new Size((int)(imgRec.Width * ratio), all.Height);
                }
                switch (ImagePosition)
                {
                    case WizardImagePosition.Right:
                        imgRec.Location = new Point(all.Width - imgRec.Width, 0);
                        break;
                    case WizardImagePosition.Left:
                        imgRec.Location = new Point(0,0);
                        break;
                       
                    case WizardImagePosition.Center:
                        // For a 400-wide panel and a 150-wide image, x = (400 - 150) * 0.5 = 125.
                        imgRec.Location = new Point((int)(((float)all.Width - (float)imgRec.Width) * 0.5), 0);
						break;
                }
          
            }
            if (drawGrad)
            {
                // Without an image imgRec stays empty, so the widths below subtract zero.
                switch (ImagePosition)
                {
                    case WizardImagePosition.Left:
                        if (!_transparent)
                        {
                            // At 180 degrees the gradient runs from GradientColor at the panel's
                            // right edge to BackColor next to the image.
                            grid.Location = new Point(imgRec.Width - 1, 0);
                            grid.Size = new Size(grid.Width - imgRec.Width, grid.Height);
                            deg = 180;
                        }
                        break;
                    case WizardImagePosition.Right:
                        if (!_transparent)
                        {
                            // At 0 degrees the gradient runs from GradientColor at the left edge
                            // to BackColor where the image begins.
                            grid.Location = new Point(0, 0);
                            grid.Size = new Size(grid.Width - imgRec.Width, grid.Height);
                            deg = 0;
                        }
                        break;
                   case WizardImagePosition.Center:
                        // The first strip covers the left half of the free space, and loopGrad
                        // adds a mirrored strip after the image; a 400-wide panel with a 150-wide
                        // image gives two 125-wide strips.
                        loopGrad = true;
                        grid.Location = new Point(0, 0);
                        grid.Size = new Size((int)(((float)grid.Width - (float)imgRec.Width) * 0.5), grid.Height);
                        deg = 0;
                        break;
                }
                // LinearGradientBrush throws on an empty rectangle, so an image as wide as the
                // panel leaves gb null and only the background and image are drawn.
                if (grid.Width > 0)
                    gb = new LinearGradientBrush(grid, GradientColor, BackColor, deg);
            }
            // Clearing first gives BackColor everywhere the gradient and image do not cover.
            gp.Clear(BackColor);
            if (drawGrad && gb!=null )
            {
                gp.FillRectangle(gb, grid);
                if (loopGrad)
                {
                    gb.Dispose();
                    // The angle flips to 180 and the strip moves to grid.Width + imgRec.Width (125
                    // + 150 = 275 in the example), so both strips fade into BackColor toward the
                    // image.
                    deg = deg == 180 ? 0 : 180;
                    grid.Location = new Point(grid.Width + imgRec.Width, 0);
                    gb = new LinearGradientBrush(grid, GradientColor, BackColor, deg);
                    gp.FillRectangle(gb, grid);
                }
                gb.Dispose();
            }
            if (_image != null)
            {
                // Drawn last so it sits over the gradient.
                gp.DrawImage(_image, imgRec);
            }
        }


    }
}
