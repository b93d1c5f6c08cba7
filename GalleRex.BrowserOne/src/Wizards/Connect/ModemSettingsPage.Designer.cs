namespace GalleRex.BrowserOne.Wizards.Connect
{
    partial class ModemSettingsPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.modemSettingsControl1 = new MultiDRX.Controls.ModemSettingsControl();
            this.SuspendLayout();
            // 
            // modemSettingsControl1
            // 
            this.modemSettingsControl1.BackColor = System.Drawing.Color.Transparent;
            this.modemSettingsControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.modemSettingsControl1.Location = new System.Drawing.Point(11, 0);
            this.modemSettingsControl1.Name = "modemSettingsControl1";
            this.modemSettingsControl1.Size = new System.Drawing.Size(396, 255);
            this.modemSettingsControl1.TabIndex = 0;
            // 
            // ModemSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.modemSettingsControl1);
            this.Name = "ModemSettingsPage";
            this.Size = new System.Drawing.Size(418, 256);
            this.ResumeLayout(false);
        }

        #endregion

        private MultiDRX.Controls.ModemSettingsControl modemSettingsControl1;
    }
}
