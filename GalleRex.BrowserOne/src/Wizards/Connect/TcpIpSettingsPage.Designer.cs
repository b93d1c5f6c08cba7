using MultiDRX.Controls;
namespace GalleRex.BrowserOne.Wizards.Connect
{
    partial class TcpIpSettingsPage
    {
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
            this.tcpIPSettingsControl1 = new MultiDRX.Controls.TcpIPSettingsControl();
            this.SuspendLayout();
            // 
            // tcpIPSettingsControl1
            // 
            this.tcpIPSettingsControl1.BackColor = System.Drawing.Color.Transparent;
            this.tcpIPSettingsControl1.Location = new System.Drawing.Point(22, 32);
            this.tcpIPSettingsControl1.Name = "tcpIPSettingsControl1";
            this.tcpIPSettingsControl1.Size = new System.Drawing.Size(304, 109);
            this.tcpIPSettingsControl1.TabIndex = 0;
            // 
            // TcpIpSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.tcpIPSettingsControl1);
            this.Name = "TcpIpSettingsPage";
            this.Size = new System.Drawing.Size(348, 177);
            this.ResumeLayout(false);

        }

        #endregion

        private TcpIPSettingsControl tcpIPSettingsControl1;
    }
}
