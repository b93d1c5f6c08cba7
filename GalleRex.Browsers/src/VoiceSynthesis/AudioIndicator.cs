/*
 * Draws a vertical level bar. Setting Amplitude invalidates the control, and each repaint draws a
 * black border and fills a light green rectangle up from the bottom edge. The rectangle's height
 * is Amplitude's share of MaxAmplitude, scaled to the control's height, and MaxAmplitude starts at
 * Int16.MaxValue.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.Browsers.VoiceSynthesis
{
    public class AudioIndicator : UserControl
    {
        private int _amplitude;
        private int _maxAmplitude;

        private System.ComponentModel.IContainer components;

        public AudioIndicator()
        {
            InitializeComponent();
            this.MaxAmplitude = Int16.MaxValue;
        }

		protected override void OnPaint( PaintEventArgs pe )
		{
            SetVolume();
        }

        private void SetVolume()
        {
            using (Brush brush = new SolidBrush(Color.LightGreen))
            using (Pen pen = new Pen(Color.Red))
            using (Graphics g = this.CreateGraphics())
            {
            // The product and the division are done in integers before conversion to double. With
            // Height 115, Amplitude 16383 and MaxAmplitude 32767, 115*16383/32767 gives 57, so the
            // bar starts at y = 115-57-1 = 57 and is 57 pixels tall.
            double db = this.Height * _amplitude / this.MaxAmplitude;
            g.DrawRectangle(Pens.Black, -1, -1, this.Width - 1, this.Height - 1);
            g.FillRectangle(brush, 0, this.Height - (int)db - 1, this.Width - 1, (int)db);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public int Amplitude
        {
            get { return _amplitude; }
            set
            {
                _amplitude = value;
                // Invalidate queues the repaint that redraws the bar; a change to MaxAmplitude
                // only shows at the next repaint.
                Invalidate();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int MaxAmplitude
        {
            get { return _maxAmplitude; }
            set { _maxAmplitude = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // VolumeIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VolumeIndicator";
            this.Size = new System.Drawing.Size(25, 115);
            this.ResumeLayout(false);

		}
		#endregion
    }
}
