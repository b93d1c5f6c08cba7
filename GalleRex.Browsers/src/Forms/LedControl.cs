/*
 * A 16x16 LED indicator that shows a colour image in a child PictureBox. For the blinking colours
 * it subscribes to the shared LedTimer.BlinkTimer and alternates images on each BlinkChanged tick.
 * Mouse events on the picture box are re-raised as the control's own, because the picture box
 * covers the whole control. The control unsubscribes from the timer when it is disposed.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms
{
    //custom control that show various led light
    public partial class LedControl : UserControl
    {
        #region Constructor

        public LedControl()
        {
            InitializeComponent();

            //initialize the led element
            _ledElement.Location = new System.Drawing.Point(0, 0);
            _ledElement.Size = new System.Drawing.Size(16, 16);
            _ledElement.MouseClick += new MouseEventHandler(_ledElement_MouseClick);
            _ledElement.MouseEnter += new EventHandler(_ledElement_MouseEnter);
            _ledElement.MouseLeave += new EventHandler(_ledElement_MouseLeave);
            // Setting Color here draws the initial OFF image and leaves the control unsubscribed
            // from the blink timer.
            Color = LedColor.OFF;

            this.Controls.Add(_ledElement);
            this.Disposed += new EventHandler(LedControl_Disposed);
        }
        #endregion

        #region Blinker

        private bool Blinked
        {
            get { return _blinked; }
            // Tracks which half of the blink cycle is showing; it starts false.
            set { _blinked = value; }
        }
        #endregion

        #region Properties

        PictureBox _ledElement = new PictureBox();
        LedColor _color;
        bool _blinked;

        public LedColor Color
        {
            get { return _color; }
            set
            {
                _color = value;
                // The handler is always removed before it is possibly re-added, so setting a
                // blinking colour repeatedly leaves at most one subscription.
                LedTimer.BlinkTimer.BlinkChanged -= new EventHandler(BlinkTimer_BlinkChanged);
                // Only REDBLINKING, YELLOWBLINKING and ARMEDBLINKING receive ticks; every other
                // colour shows a steady image.
                if (Color == LedColor.REDBLINKING || Color == LedColor.YELLOWBLINKING || Color == LedColor.ARMEDBLINKING)
                    LedTimer.BlinkTimer.BlinkChanged += new EventHandler(BlinkTimer_BlinkChanged);

                _ledElement.Image = LedImage.GetColorImage16x16(Color);
            }
        }

        private void BlinkTimer_BlinkChanged(object sender, EventArgs e)
        {
            switch (Color)
            {
                case LedColor.YELLOWBLINKING:
                case LedColor.REDBLINKING:
                    // Starting from Blinked false, the first tick redraws the colour image already
                    // shown and the second switches to OFF, so the first visible change comes on
                    // the second tick.
                    if (Blinked)
                        _ledElement.Image = LedImage.GetColorImage16x16(LedColor.OFF);
                    else
                        _ledElement.Image = LedImage.GetColorImage16x16(Color);

                    Blinked = !Blinked;
                    break;

                case LedColor.ARMEDBLINKING:
                    // Armed blinking alternates with the DISARMED image instead of OFF.
                    if (Blinked)
                        _ledElement.Image = LedImage.GetColorImage16x16(LedColor.DISARMED);
                    else
                        _ledElement.Image = LedImage.GetColorImage16x16(Color);

                    Blinked = !Blinked;
                    break;

                default:
                    _ledElement.Image = LedImage.GetColorImage16x16(Color);
                    break;
            }
        }
        #endregion

        #region EventHandlers
        private void LedControl_Disposed(object sender, EventArgs e)
        {
            // Detaches from the shared timer so its ticks no longer reach a disposed control.
            LedTimer.BlinkTimer.BlinkChanged -= new EventHandler(BlinkTimer_BlinkChanged);
        }

        private void _ledElement_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        private void _ledElement_MouseEnter(object sender, EventArgs e)
        {
            this.OnMouseEnter(e);
        }

        private void _ledElement_MouseClick(object sender, MouseEventArgs e)
        {
            this.OnMouseClick(e);
        }
        #endregion
    }
}
