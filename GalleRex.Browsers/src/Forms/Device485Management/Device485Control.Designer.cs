namespace GalleRex.Browsers.Forms.Device485Management
{
    partial class Device485Control
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbDevice485Mode = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.groupBoxDevice485 = new System.Windows.Forms.GroupBox();
            this.labelProgress = new System.Windows.Forms.Label();
            this.progressBarDevice485 = new System.Windows.Forms.ProgressBar();
            this.labelNotSupported = new System.Windows.Forms.Label();
            this.pictureBoxLedDefault = new System.Windows.Forms.PictureBox();
            this.pictureBoxLedGreen = new System.Windows.Forms.PictureBox();
            this.pictureBoxLedRed = new System.Windows.Forms.PictureBox();
            this.groupBoxDevice485.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLedDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLedGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLedRed)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbDevice485Mode
            // 
            this.cmbDevice485Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevice485Mode.FormattingEnabled = true;
            this.cmbDevice485Mode.Location = new System.Drawing.Point(10, 25);
            this.cmbDevice485Mode.Name = "cmbDevice485Mode";
            this.cmbDevice485Mode.SelectedData = null;
            this.cmbDevice485Mode.Size = new System.Drawing.Size(124, 21);
            this.cmbDevice485Mode.TabIndex = 0;
            
            // 
            // groupBoxDevice485
            // 
            this.groupBoxDevice485.Controls.Add(this.labelProgress);
            this.groupBoxDevice485.Controls.Add(this.progressBarDevice485);
            this.groupBoxDevice485.Controls.Add(this.cmbDevice485Mode);
            this.groupBoxDevice485.Controls.Add(this.labelNotSupported);
            this.groupBoxDevice485.Location = new System.Drawing.Point(12, 3);
            this.groupBoxDevice485.Name = "groupBoxDevice485";
            this.groupBoxDevice485.Size = new System.Drawing.Size(392, 60);
            this.groupBoxDevice485.TabIndex = 1;
            this.groupBoxDevice485.TabStop = false;
            // 
            // labelProgress
            // 
            this.labelProgress.BackColor = System.Drawing.Color.Transparent;
            this.labelProgress.Location = new System.Drawing.Point(303, 25);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(83, 22);
            this.labelProgress.TabIndex = 3;
            this.labelProgress.Text = "0 / 0";
            this.labelProgress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBarDevice485
            // 
            this.progressBarDevice485.Location = new System.Drawing.Point(140, 25);
            this.progressBarDevice485.Name = "progressBarDevice485";
            this.progressBarDevice485.Size = new System.Drawing.Size(157, 23);
            this.progressBarDevice485.Step = 1;
            this.progressBarDevice485.TabIndex = 1;
            // 
            // labelNotSupported
            // 
            this.labelNotSupported.BackColor = System.Drawing.Color.Transparent;
            this.labelNotSupported.Location = new System.Drawing.Point(7, 25);
            this.labelNotSupported.Name = "labelNotSupported";
            this.labelNotSupported.Size = new System.Drawing.Size(379, 22);
            this.labelNotSupported.TabIndex = 4;
            this.labelNotSupported.Tag = "labelNotSupported";
            this.labelNotSupported.Text = "Non configurabile per la centrale in uso";
            this.labelNotSupported.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNotSupported.Visible = false;
            // 
            // pictureBoxLedDefault
            // 
            this.pictureBoxLedDefault.Image = LedIcons.Off;
            this.pictureBoxLedDefault.Location = new System.Drawing.Point(413, 21);
            this.pictureBoxLedDefault.Name = "pictureBoxLedDefault";
            this.pictureBoxLedDefault.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxLedDefault.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLedDefault.TabIndex = 2;
            this.pictureBoxLedDefault.TabStop = false;
            // 
            // pictureBoxLedGreen
            // 
            this.pictureBoxLedGreen.Image = LedIcons.Green;
            this.pictureBoxLedGreen.Location = new System.Drawing.Point(413, 21);
            this.pictureBoxLedGreen.Name = "pictureBoxLedGreen";
            this.pictureBoxLedGreen.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxLedGreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLedGreen.TabIndex = 3;
            this.pictureBoxLedGreen.TabStop = false;
            this.pictureBoxLedGreen.Visible = false;
            // 
            // pictureBoxLedRed
            // 
            this.pictureBoxLedRed.Image = LedIcons.Red;
            this.pictureBoxLedRed.Location = new System.Drawing.Point(413, 21);
            this.pictureBoxLedRed.Name = "pictureBoxLedRed";
            this.pictureBoxLedRed.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxLedRed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLedRed.TabIndex = 4;
            this.pictureBoxLedRed.TabStop = false;
            this.pictureBoxLedRed.Visible = false;
            // 
            // Device485Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pictureBoxLedRed);
            this.Controls.Add(this.pictureBoxLedDefault);
            this.Controls.Add(this.groupBoxDevice485);
            this.Controls.Add(this.pictureBoxLedGreen);
            this.Name = "Device485Control";
            this.Size = new System.Drawing.Size(452, 73);
            this.groupBoxDevice485.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLedDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLedGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLedRed)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GalleRex.Localization.Controls.ExtendedComboBox cmbDevice485Mode;
        private System.Windows.Forms.GroupBox groupBoxDevice485;
        private System.Windows.Forms.ProgressBar progressBarDevice485;
        private System.Windows.Forms.PictureBox pictureBoxLedDefault;
        private System.Windows.Forms.PictureBox pictureBoxLedGreen;
        private System.Windows.Forms.PictureBox pictureBoxLedRed;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.Label labelNotSupported;
    }

}
