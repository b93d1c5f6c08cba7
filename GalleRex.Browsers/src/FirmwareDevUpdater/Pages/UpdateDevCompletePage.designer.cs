using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GalleRex.Forms;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages
{
	/// <summary>
	/// Summary description for UpdateDevCompletePage.
	/// </summary>
	public partial class UpdateDevCompletePage : GalleRex.Forms.Wizard.WizardPage
	{
		private System.ComponentModel.IContainer components = null;
        
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        
		#region Component Designer generated code

		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateDevCompletePage));
      this.lblWizUpdateCompleted = new System.Windows.Forms.Label();
      this.pnlCompleteUpdateWarning = new System.Windows.Forms.Panel();
      this.blinkingWarning1 = new GalleRex.Browsers.Forms.BlinkingImage();
      this.lblWizPanelCompleteUpdateWarning = new System.Windows.Forms.Label();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.pnlCompleteUpdateWarning.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // lblWizUpdateCompleted
      // 
      this.lblWizUpdateCompleted.Location = new System.Drawing.Point(9, 21);
      this.lblWizUpdateCompleted.Name = "lblWizUpdateCompleted";
      this.lblWizUpdateCompleted.Size = new System.Drawing.Size(390, 43);
      this.lblWizUpdateCompleted.TabIndex = 4;
      this.lblWizUpdateCompleted.Tag = "lblWizUpdateCompleted";
      this.lblWizUpdateCompleted.Text = "Aggiornamento completato con successo!";
      this.lblWizUpdateCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // pnlCompleteUpdateWarning
      // 
      this.pnlCompleteUpdateWarning.BackColor = System.Drawing.Color.Transparent;
      this.pnlCompleteUpdateWarning.Controls.Add(this.blinkingWarning1);
      this.pnlCompleteUpdateWarning.Controls.Add(this.lblWizPanelCompleteUpdateWarning);
      this.pnlCompleteUpdateWarning.Location = new System.Drawing.Point(5, 179);
      this.pnlCompleteUpdateWarning.Name = "pnlCompleteUpdateWarning";
      this.pnlCompleteUpdateWarning.Size = new System.Drawing.Size(417, 68);
      this.pnlCompleteUpdateWarning.TabIndex = 6;
      this.pnlCompleteUpdateWarning.Visible = false;
      // 
      // blinkingWarning1
      // 
      this.blinkingWarning1.BackColor = System.Drawing.Color.Transparent;
      this.blinkingWarning1.BlinkingInterval = 700;
      this.blinkingWarning1.Image = ((System.Drawing.Image)(resources.GetObject("blinkingWarning1.Image")));
      this.blinkingWarning1.Location = new System.Drawing.Point(10, 10);
      this.blinkingWarning1.Margin = new System.Windows.Forms.Padding(0);
      this.blinkingWarning1.Name = "blinkingWarning1";
      this.blinkingWarning1.Size = new System.Drawing.Size(48, 48);
      this.blinkingWarning1.TabIndex = 3;
      // 
      // lblWizPanelCompleteUpdateWarning
      // 
      this.lblWizPanelCompleteUpdateWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblWizPanelCompleteUpdateWarning.ForeColor = System.Drawing.Color.Red;
      this.lblWizPanelCompleteUpdateWarning.Location = new System.Drawing.Point(61, 21);
      this.lblWizPanelCompleteUpdateWarning.Name = "lblWizPanelCompleteUpdateWarning";
      this.lblWizPanelCompleteUpdateWarning.Size = new System.Drawing.Size(352, 37);
      this.lblWizPanelCompleteUpdateWarning.TabIndex = 2;
      this.lblWizPanelCompleteUpdateWarning.Tag = "WIZ_UPDATE_IN_BOOTLOADING";
      this.lblWizPanelCompleteUpdateWarning.Text = "Il dispositivo è in modalità di bootloading";
      this.lblWizPanelCompleteUpdateWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = global::GalleRex.Browsers.Properties.Resources.Agt_Action_Success64;
      this.pictureBox1.Location = new System.Drawing.Point(172, 67);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(64, 64);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox1.TabIndex = 5;
      this.pictureBox1.TabStop = false;
      // 
      // UpdateDevCompletePage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlCompleteUpdateWarning);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.lblWizUpdateCompleted);
      this.Name = "UpdateDevCompletePage";
      this.Size = new System.Drawing.Size(427, 260);
      this.pnlCompleteUpdateWarning.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
		}
    #endregion

    private System.Windows.Forms.Label lblWizUpdateCompleted;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Panel pnlCompleteUpdateWarning;
    private System.Windows.Forms.Label lblWizPanelCompleteUpdateWarning;
    private GalleRex.Browsers.Forms.BlinkingImage blinkingWarning1;
	}
}
