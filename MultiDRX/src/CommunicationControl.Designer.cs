using MultiDRX;
using GalleRex.Utilities;

namespace MultiDRX
{
    partial class CommunicationControl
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
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationControl));
            this.axMultiDRX1 = new AxMultiDRXLib.AxMultiDRX();
            ((System.ComponentModel.ISupportInitialize)(this.axMultiDRX1)).BeginInit();
            this.SuspendLayout();
            // 
            // axMultiDRX1
            // 
            this.axMultiDRX1.Enabled = true;
            this.axMultiDRX1.Location = new System.Drawing.Point(3, 3);
            this.axMultiDRX1.Name = "axMultiDRX1";
            this.axMultiDRX1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axMultiDRX1.OcxState")));
            this.axMultiDRX1.Size = new System.Drawing.Size(32, 32);
            this.axMultiDRX1.TabIndex = 0;
            // 
            // CommunicationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axMultiDRX1);
            this.Name = "CommunicationControl";
            this.Size = new System.Drawing.Size(39, 39);
            ((System.ComponentModel.ISupportInitialize)(this.axMultiDRX1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private AxMultiDRXLib.AxMultiDRX axMultiDRX1;

    }
}
