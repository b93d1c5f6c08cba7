namespace GalleRex.Browsers.Forms.Device485Management
{
    partial class Device485ProgressForm
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Rilasciare le risorse in uso.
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

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Device485ProgressForm));
            this.buttonAbort = new System.Windows.Forms.Button();
            this.progressBarProgressForm = new System.Windows.Forms.ProgressBar();
            this.labelProgress = new System.Windows.Forms.Label();
            this.chkProgress485Devices = new System.Windows.Forms.CheckBox();
            this.ledLabelControl485Devices = new LedLabelControl();
            this.ledLabelControlCentrale = new LedLabelControl();
            this.SuspendLayout();
            // 
            // buttonAbort
            // 
            this.buttonAbort.Image = GalleRex.Browsers.Properties.Resources.Abort;
            this.buttonAbort.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonAbort.Location = new System.Drawing.Point(251, 136);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(125, 45);
            this.buttonAbort.TabIndex = 0;
            this.buttonAbort.Tag = "btnProgressFormAbort";
            this.buttonAbort.Text = "Interrompi";
            this.buttonAbort.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonAbort.UseVisualStyleBackColor = true;
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // progressBarProgressForm
            // 
            this.progressBarProgressForm.Location = new System.Drawing.Point(14, 91);
            this.progressBarProgressForm.Name = "progressBarProgressForm";
            this.progressBarProgressForm.Size = new System.Drawing.Size(362, 23);
            this.progressBarProgressForm.Step = 1;
            this.progressBarProgressForm.TabIndex = 2;
            // 
            // labelProgress
            // 
            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new System.Drawing.Point(13, 76);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(116, 13);
            this.labelProgress.TabIndex = 16;
            this.labelProgress.Text = "Operation in progress...";
            // 
            // chkProgress485Devices
            // 
            this.chkProgress485Devices.Checked = true;
            this.chkProgress485Devices.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProgress485Devices.Location = new System.Drawing.Point(14, 136);
            this.chkProgress485Devices.Name = "chkProgress485Devices";
            this.chkProgress485Devices.Size = new System.Drawing.Size(197, 45);
            this.chkProgress485Devices.TabIndex = 18;
            this.chkProgress485Devices.Tag = "chkProgress485Devices";
            this.chkProgress485Devices.Text = "Abilita lettura/scrittura dispositivi 485 configurati";
            this.chkProgress485Devices.UseVisualStyleBackColor = true;
            this.chkProgress485Devices.CheckedChanged += new System.EventHandler(this.chkProgress485Devices_CheckedChanged);
            // 
            // ledLabelControl485Devices
            // 
            this.ledLabelControl485Devices.Color = LedColor.OFF;
            this.ledLabelControl485Devices.Enabled = false;
            this.ledLabelControl485Devices.Location = new System.Drawing.Point(39, 42);
            this.ledLabelControl485Devices.Name = "ledLabelControl485Devices";
            this.ledLabelControl485Devices.Size = new System.Drawing.Size(250, 16);
            this.ledLabelControl485Devices.TabIndex = 17;
            this.ledLabelControl485Devices.Tag = "lblProgressFormDispositivi";
            this.ledLabelControl485Devices.Text = "Dispositivi 485";
            // 
            // ledLabelControlCentrale
            // 
            this.ledLabelControlCentrale.Color = LedColor.OFF;
            this.ledLabelControlCentrale.Location = new System.Drawing.Point(39, 16);
            this.ledLabelControlCentrale.Name = "ledLabelControlCentrale";
            this.ledLabelControlCentrale.Size = new System.Drawing.Size(250, 16);
            this.ledLabelControlCentrale.TabIndex = 8;
            this.ledLabelControlCentrale.Tag = "lblProgressFormCentrale";
            this.ledLabelControlCentrale.Text = "Centrale";
            // 
            // Device485ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 195);
            this.Controls.Add(this.chkProgress485Devices);
            this.Controls.Add(this.ledLabelControl485Devices);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.ledLabelControlCentrale);
            this.Controls.Add(this.progressBarProgressForm);
            this.Controls.Add(this.buttonAbort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Device485ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "D485M_ProgressForm_Title";
            this.Text = "Lettura/Scrittura";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonAbort;
        private System.Windows.Forms.ProgressBar progressBarProgressForm;
        private LedLabelControl ledLabelControlCentrale;
        private System.Windows.Forms.Label labelProgress;
        private LedLabelControl ledLabelControl485Devices;
        private System.Windows.Forms.CheckBox chkProgress485Devices;
    }
}
