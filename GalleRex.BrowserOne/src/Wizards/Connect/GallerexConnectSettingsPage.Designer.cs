using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.BrowserOne.Wizards.Connect
{
	partial class GallerexConnectSettingsPage
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.gallerexConnectSettingsControl1 = new MultiDRX.Controls.GallerexConnectSettingsControl();
            this.SuspendLayout();
            // 
            // gallerexConnectSettingsControl1
            // 
            this.gallerexConnectSettingsControl1.BackColor = System.Drawing.Color.Transparent;
            this.gallerexConnectSettingsControl1.Location = new System.Drawing.Point(22, 11);
            this.gallerexConnectSettingsControl1.Name = "gallerexConnectSettingsControl1";
            this.gallerexConnectSettingsControl1.Size = new System.Drawing.Size(372, 185);
            this.gallerexConnectSettingsControl1.TabIndex = 0;
            // 
            // GallerexConnectSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gallerexConnectSettingsControl1);
            this.Name = "GallerexConnectSettingsPage";
            this.Size = new System.Drawing.Size(420, 207);
            this.ResumeLayout(false);

		}
		#endregion

		private MultiDRX.Controls.GallerexConnectSettingsControl gallerexConnectSettingsControl1;
	}
}
