namespace GalleRex.Browsers.Modules.Pages {
    partial class Siren485Led {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.cmbLedMode = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.chkShow = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cmbLedMode
            // 
            this.cmbLedMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLedMode.FormattingEnabled = true;
            this.cmbLedMode.Location = new System.Drawing.Point(3, 5);
            this.cmbLedMode.Name = "cmbLedMode";
            this.cmbLedMode.SelectedData = null;
            this.cmbLedMode.Size = new System.Drawing.Size(158, 21);
            this.cmbLedMode.TabIndex = 4;
            // 
            // chkShow
            // 
            this.chkShow.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkShow.Image = Properties.Resources.squareGray;
            this.chkShow.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkShow.Location = new System.Drawing.Point(167, 4);
            this.chkShow.Name = "chkShow";
            this.chkShow.Size = new System.Drawing.Size(45, 24);
            this.chkShow.TabIndex = 6;
            this.chkShow.Text = ">>";
            this.chkShow.UseVisualStyleBackColor = true;
            this.chkShow.CheckedChanged += new System.EventHandler(this.chkShow_CheckedChanged);
            // 
            // Siren485Led
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkShow);
            this.Controls.Add(this.cmbLedMode);
            this.Name = "Siren485Led";
            this.Size = new System.Drawing.Size(216, 31);
            this.ResumeLayout(false);
        }

        #endregion

        private GalleRex.Localization.Controls.ExtendedComboBox cmbLedMode;
        private System.Windows.Forms.CheckBox chkShow;
    }
}
