namespace GalleRex.Browsers.FirmwareDevUpdater.Pages.Usb 
{
    partial class SetDevForFwUpdateEndPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.lblWizSetDevForFwUpdateEnd1 = new System.Windows.Forms.Label();
            this.lblWizSetDevForFwUpdate3 = new System.Windows.Forms.Label();
            this.lblWizSetDevForFwUpdate2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWizSetDevForFwUpdateEnd1
            // 
            this.lblWizSetDevForFwUpdateEnd1.Location = new System.Drawing.Point(7, 6);
            this.lblWizSetDevForFwUpdateEnd1.Name = "lblWizSetDevForFwUpdateEnd1";
            this.lblWizSetDevForFwUpdateEnd1.Size = new System.Drawing.Size(380, 20);
            this.lblWizSetDevForFwUpdateEnd1.TabIndex = 5;
            this.lblWizSetDevForFwUpdateEnd1.Tag = "lblWizSetDevForFwUpdateEnd1";
            this.lblWizSetDevForFwUpdateEnd1.Text = "Impostare il dispositivo in modalità opetativa";
            // 
            // lblWizSetDevForFwUpdate3
            // 
            this.lblWizSetDevForFwUpdate3.Location = new System.Drawing.Point(7, 46);
            this.lblWizSetDevForFwUpdate3.Name = "lblWizSetDevForFwUpdate3";
            this.lblWizSetDevForFwUpdate3.Size = new System.Drawing.Size(380, 20);
            this.lblWizSetDevForFwUpdate3.TabIndex = 7;
            this.lblWizSetDevForFwUpdate3.Tag = "lblWizSetDevForFwUpdate3";
            this.lblWizSetDevForFwUpdate3.Text = "quindi proseguire allo step successivo.";
            // 
            // lblWizSetDevForFwUpdate2
            // 
            this.lblWizSetDevForFwUpdate2.ForeColor = System.Drawing.Color.Red;
            this.lblWizSetDevForFwUpdate2.Location = new System.Drawing.Point(7, 26);
            this.lblWizSetDevForFwUpdate2.Name = "lblWizSetDevForFwUpdate2";
            this.lblWizSetDevForFwUpdate2.Size = new System.Drawing.Size(380, 20);
            this.lblWizSetDevForFwUpdate2.TabIndex = 6;
            this.lblWizSetDevForFwUpdate2.Tag = "";
            this.lblWizSetDevForFwUpdate2.Text = "(alzare il dipswitch 5 e poi premere e rilasciare il pulsante reset)";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Image = global::GalleRex.Browsers.Properties.Resources.GatewayNGTRX_D5_down;
            this.pictureBox1.ImageLocation = "";
            this.pictureBox1.Location = new System.Drawing.Point(43, 79);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(380, 291);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // SetDevForFwUpdateEndPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblWizSetDevForFwUpdate3);
            this.Controls.Add(this.lblWizSetDevForFwUpdate2);
            this.Controls.Add(this.lblWizSetDevForFwUpdateEnd1);
            this.Name = "SetDevForFwUpdateEndPage";
            this.Size = new System.Drawing.Size(467, 390);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblWizSetDevForFwUpdateEnd1;
        private System.Windows.Forms.Label lblWizSetDevForFwUpdate3;
        private System.Windows.Forms.Label lblWizSetDevForFwUpdate2;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
