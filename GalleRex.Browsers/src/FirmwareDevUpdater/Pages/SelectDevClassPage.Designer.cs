using GalleRex.Browsers.Properties;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages
{
	partial class SelectDevClassPage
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
			this.cmbDeviceType = new GalleRex.Localization.Controls.ExtendedComboBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// cmbDeviceType
			// 
			this.cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDeviceType.FormattingEnabled = true;
			this.cmbDeviceType.Location = new System.Drawing.Point(128, 237);
			this.cmbDeviceType.Name = "cmbDeviceType";
			this.cmbDeviceType.SelectedData = null;
			this.cmbDeviceType.Size = new System.Drawing.Size(210, 21);
			this.cmbDeviceType.TabIndex = 67;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = Resources.choose;
			this.pictureBox2.Location = new System.Drawing.Point(197, 132);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(72, 72);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 70;
			this.pictureBox2.TabStop = false;
			// 
			// SelectDevClassPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.cmbDeviceType);
			this.Name = "SelectDevClassPage";
			this.Size = new System.Drawing.Size(467, 390);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private GalleRex.Localization.Controls.ExtendedComboBox cmbDeviceType;
		private System.Windows.Forms.PictureBox pictureBox2;
	}
}
