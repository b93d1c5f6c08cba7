namespace GalleRex.Browsers.Modules.Pages
{
    partial class Siren485Sound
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
            this.cmbSoundMode = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.chkShow = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cmbSoundMode
            // 
            this.cmbSoundMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSoundMode.FormattingEnabled = true;
            this.cmbSoundMode.Location = new System.Drawing.Point(3, 5);
            this.cmbSoundMode.Name = "cmbSoundMode";
            this.cmbSoundMode.SelectedData = null;
            this.cmbSoundMode.Size = new System.Drawing.Size(158, 21);
            this.cmbSoundMode.TabIndex = 4;
            // 
            // chkShow
            // 
            this.chkShow.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkShow.Image = GalleRex.Browsers.Properties.Resources.sound_mute;
            this.chkShow.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkShow.Location = new System.Drawing.Point(167, 4);
            this.chkShow.Name = "chkShow";
            this.chkShow.Size = new System.Drawing.Size(45, 24);
            this.chkShow.TabIndex = 6;
            this.chkShow.Text = ">>";
            this.chkShow.UseVisualStyleBackColor = true;
            this.chkShow.CheckedChanged += new System.EventHandler(this.chkShow_CheckedChanged);
            // 
            // Siren485Sound
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkShow);
            this.Controls.Add(this.cmbSoundMode);
            this.Name = "Siren485Sound";
            this.Size = new System.Drawing.Size(216, 31);
            this.ResumeLayout(false);

        }

        #endregion

        private GalleRex.Localization.Controls.ExtendedComboBox cmbSoundMode;
        private System.Windows.Forms.CheckBox chkShow;
    }
}
