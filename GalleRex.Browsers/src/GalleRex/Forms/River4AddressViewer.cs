/*
 * Displays a device address as six switch images laid over a background picture, one image for
 * each of the address's lowest six bits. Bit 0 drives pictureBox1 and bit 5 drives pictureBox6; a
 * set bit shows the r4off image and a clear bit shows r4on. The full value is stored and returned
 * unchanged, but higher bits do not affect the display. For example, address 5 (binary 000101)
 * shows r4off on boxes 1 and 3 and r4on on the other four.
 */
using GalleRex.Browsers.Forms;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.Forms
{
    public class River4AddressViewer : UserControl, IDeviceAddressViewer
    {
        /// <summary>
        /// Static, so every viewer shares the same three bitmaps loaded from resources.
        /// </summary>
        static Bitmap _r4off = GalleRex.Browsers.Properties.Resources.r4off;
        static Bitmap _r4on = GalleRex.Browsers.Properties.Resources.r4on;
        static Bitmap _river4 = GalleRex.Browsers.Properties.Resources.River4;

        int _riverAddress = 0;
        private System.ComponentModel.IContainer components = null;
        PictureBox pbBackground;
        PictureBox pictureBox1;
        PictureBox pictureBox2;
        PictureBox pictureBox3;
        PictureBox pictureBox4;
        PictureBox pictureBox5;
        PictureBox pictureBox6;

        public River4AddressViewer()
            : this(0)
        {
        }

        public River4AddressViewer(int deviceAddress)
        {
            // Must run before DeviceAddress is set, because the setter writes to the picture boxes
            // this creates.
            InitializeComponent();
            pbBackground.Image = _river4;
            this.DeviceAddress = deviceAddress;
        }

        public int DeviceAddress
        {
            get
            {
                return _riverAddress;
            }
            set
            {
                // Each step tests the lowest bit of num and then shifts num right by one, so the
                // six tests read bits 0 to 5 in turn.
                byte lmsk = (byte)(0x01);
                int num = value;
                _riverAddress = num;

                if ((num & lmsk) != 0)
                { pictureBox1.Image = _r4off; }
                else
                { pictureBox1.Image = _r4on; }
                num = num >> 1;

                if ((num & lmsk) != 0)
                { pictureBox2.Image = _r4off; }
                else
                { pictureBox2.Image = _r4on; }
                num = num >> 1;

                if ((num & lmsk) != 0)
                { pictureBox3.Image = _r4off; }
                else
                { pictureBox3.Image = _r4on; }
                num = num >> 1;

                if ((num & lmsk) != 0)
                { pictureBox4.Image = _r4off; }
                else
                { pictureBox4.Image = _r4on; }
                num = num >> 1;

                if ((num & lmsk) != 0)
                { pictureBox5.Image = _r4off; }
                else
                { pictureBox5.Image = _r4on; }
                num = num >> 1;

                if ((num & lmsk) != 0)
                { pictureBox6.Image = _r4off; }
                else
                { pictureBox6.Image = _r4on; }
            }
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
        /// Places the six boxes 21 pixels apart, starting at x = 34, over the background. They are
        /// added to Controls before the background, which keeps them in front of it in the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbBackground = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.SuspendLayout();
            // 
            // pbBackground
            // 
            this.pbBackground.Location = new System.Drawing.Point(17, 1);
            this.pbBackground.Name = "pbBackground";
            this.pbBackground.Size = new System.Drawing.Size(158, 60);
            this.pbBackground.TabIndex = 0;
            this.pbBackground.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(34, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 26);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(55, 18);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 26);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(76, 18);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 26);
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(97, 18);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 26);
            this.pictureBox4.TabIndex = 4;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(118, 18);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(20, 26);
            this.pictureBox5.TabIndex = 5;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(139, 18);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 26);
            this.pictureBox6.TabIndex = 6;
            this.pictureBox6.TabStop = false;
            // 
            // River4AddressViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pbBackground);
            this.Name = "River4AddressViewer";
            this.Size = new System.Drawing.Size(193, 64);
            ((System.ComponentModel.ISupportInitialize)(this.pbBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
