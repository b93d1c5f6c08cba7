/*
 * Shows a device address as seven switch images drawn over a background picture. Setting
 * DeviceAddress stores the value and checks its seven lowest bits one at a time: a set bit shows
 * the _r4off bitmap and a clear bit shows _r4on. Bit 0 goes to pictureBox1 and bit 6 to
 * pictureBox7. The constructor builds the controls first, then assigns the background and the
 * address.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using GalleRex.Browsers.Forms;

using GalleRex.Browsers.Properties;

namespace GalleRex.Forms
{
	///<summary>
	///Control di visualizzazione Indirizzo River2
    ///</summary>
    public class River2AddressViewer : UserControl, IDeviceAddressViewer
    {

        private int _riverAddress;

        /// <summary>
        /// Static bitmaps are loaded once from resources and shared by every instance of the
        /// control.
        /// </summary>
        private static Bitmap _river2 = Resources.River2;

        private static Bitmap _r4off = Resources.r4off;

        private static Bitmap _r4on = Resources.r4on;

        private IContainer components;
        private PictureBox pbBackground;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private PictureBox pictureBox7;

        ///<summary>
        ///Crea un visualizzatore di indirizzoRiver2 con indirizzo 0
        ///</summary>
        public River2AddressViewer() : this(0)
        {
        }

        ///<summary>
		///Crea un visualizzatore di indirizzo RiverII impostanto l'indirizzo fornito
		///</summary>
		///<param name="deviceAddress">Indirizzo del dispositivo</param>
        public River2AddressViewer(int deviceAddress)
        {
            // Must run before the DeviceAddress assignment, because the setter writes to the
            // picture boxes and they are null until this call creates them.
            InitializeComponent();
            pbBackground.Image = _river2;
            DeviceAddress = deviceAddress;
        }

        ///<summary>
        ///Restituisce/Imposta l'indirizzo
        ///</summary>
        public int DeviceAddress
        {
            set
            {
                const byte pos1 = 0x01;

	            int tempVal = value;
                // Keeps the full value, so the getter also returns bits above bit 6 that no switch
                // image shows.
                _riverAddress = tempVal;
                // Example: value 5 (binary 0000101) sets pictureBox1 and pictureBox3 to _r4off and
                // the other five to _r4on.
                if ((tempVal & pos1) != 0) pictureBox1.Image = _r4off; else pictureBox1.Image = _r4on;
                // Shifting moves the next bit into position 0, so the same mask tests each switch
                // in turn.
                tempVal >>= 1;
                if ((tempVal & pos1) != 0) pictureBox2.Image = _r4off; else pictureBox2.Image = _r4on;
                tempVal >>= 1;
                if ((tempVal & pos1) != 0) pictureBox3.Image = _r4off; else pictureBox3.Image = _r4on;
                tempVal >>= 1;
                if ((tempVal & pos1) != 0) pictureBox4.Image = _r4off; else pictureBox4.Image = _r4on;
                tempVal >>= 1;
                if ((tempVal & pos1) != 0) pictureBox5.Image = _r4off; else pictureBox5.Image = _r4on;
                tempVal >>= 1;
                if ((tempVal & pos1) != 0) pictureBox6.Image = _r4off; else pictureBox6.Image = _r4on;
                tempVal >>= 1;
                if ((tempVal & pos1) != 0) pictureBox7.Image = _r4off; else pictureBox7.Image = _r4on;
            }
            get { return _riverAddress; }
        }

        ///<summary>
        ///Libera le risorse utilizzate
        ///</summary>
        ///<param name="disposing">true se le risorse gestite devono essere liberate</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pbBackground = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.pictureBox6 = new PictureBox();
            this.pictureBox7 = new PictureBox();
            ((ISupportInitialize)(this.pbBackground)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.SuspendLayout();
            // 
            // pbBackground
            // 
            this.pbBackground.Location = new Point(15, 9);
            this.pbBackground.Name = "pbBackground";
            this.pbBackground.Size = new Size(166, 44);
            this.pbBackground.TabIndex = 0;
            this.pbBackground.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(25, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(18, 23);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new Point(46, 20);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(18, 23);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new Point(67, 20);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(18, 23);
            this.pictureBox3.TabIndex = 4;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new Point(88, 20);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(18, 23);
            this.pictureBox4.TabIndex = 5;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new Point(109, 20);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(18, 23);
            this.pictureBox5.TabIndex = 6;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new Point(130, 20);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new Size(18, 23);
            this.pictureBox6.TabIndex = 7;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new Point(151, 20);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new Size(18, 23);
            this.pictureBox7.TabIndex = 8;
            this.pictureBox7.TabStop = false;
            // 
            // River2AddressViewer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pbBackground);
            this.Name = "River2AddressViewer";
            this.Size = new Size(193, 64);
            ((ISupportInitialize)(this.pbBackground)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            ((ISupportInitialize)(this.pictureBox5)).EndInit();
            ((ISupportInitialize)(this.pictureBox6)).EndInit();
            ((ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
