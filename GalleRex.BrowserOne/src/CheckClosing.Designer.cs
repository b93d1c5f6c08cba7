namespace GalleRex.BrowserOne
{
    partial class CheckClosing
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckClosing));
            this.buttonModule = new System.Windows.Forms.Button();
            this.buttonApplication = new System.Windows.Forms.Button();
            this.labelCheckClosing = new System.Windows.Forms.Label();
            this.pictureBoxQuestion = new System.Windows.Forms.PictureBox();
            this.groupBoxQuestion = new System.Windows.Forms.GroupBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQuestion)).BeginInit();
            this.groupBoxQuestion.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonModule
            // 
            this.buttonModule.Location = new System.Drawing.Point(35, 77);
            this.buttonModule.Name = "buttonModule";
            this.buttonModule.Size = new System.Drawing.Size(132, 31);
            this.buttonModule.TabIndex = 1;
            this.buttonModule.Tag = "GEN_ClosingModule";
            this.buttonModule.Text = "Modulo";
            this.buttonModule.UseVisualStyleBackColor = true;
            this.buttonModule.Click += new System.EventHandler(this.buttonModule_Click);
            // 
            // buttonApplication
            // 
            this.buttonApplication.Location = new System.Drawing.Point(261, 77);
            this.buttonApplication.Name = "buttonApplication";
            this.buttonApplication.Size = new System.Drawing.Size(132, 31);
            this.buttonApplication.TabIndex = 0;
            this.buttonApplication.Tag = "GEN_ClosingApplication";
            this.buttonApplication.Text = "Applicazione";
            this.buttonApplication.UseVisualStyleBackColor = true;
            this.buttonApplication.Click += new System.EventHandler(this.buttonApplication_Click);
            // 
            // labelCheckClosing
            // 
            this.labelCheckClosing.AutoSize = true;
            this.labelCheckClosing.Location = new System.Drawing.Point(81, 31);
            this.labelCheckClosing.Name = "labelCheckClosing";
            this.labelCheckClosing.Size = new System.Drawing.Size(267, 13);
            this.labelCheckClosing.TabIndex = 3;
            this.labelCheckClosing.Tag = "GEN_CheckClosingQuestion";
            this.labelCheckClosing.Text = "Chiudere solo il modulo corrente o l'intera applicazione?";
            // 
            // pictureBoxQuestion
            // 
            this.pictureBoxQuestion.Image = global::GalleRex.BrowserOne.Properties.Resources.Question;
            this.pictureBoxQuestion.Location = new System.Drawing.Point(30, 13);
            this.pictureBoxQuestion.Name = "pictureBoxQuestion";
            this.pictureBoxQuestion.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxQuestion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxQuestion.TabIndex = 3;
            this.pictureBoxQuestion.TabStop = false;
            // 
            // groupBoxQuestion
            // 
            this.groupBoxQuestion.Controls.Add(this.pictureBoxQuestion);
            this.groupBoxQuestion.Controls.Add(this.labelCheckClosing);
            this.groupBoxQuestion.Controls.Add(this.buttonModule);
            this.groupBoxQuestion.Controls.Add(this.buttonApplication);
            this.groupBoxQuestion.Location = new System.Drawing.Point(12, 4);
            this.groupBoxQuestion.Name = "groupBoxQuestion";
            this.groupBoxQuestion.Size = new System.Drawing.Size(428, 126);
            this.groupBoxQuestion.TabIndex = 2;
            this.groupBoxQuestion.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(337, 143);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(103, 26);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Tag = "GNR_CancelButton";
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // CheckClosing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 181);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxQuestion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckClosing";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQuestion)).EndInit();
            this.groupBoxQuestion.ResumeLayout(false);
            this.groupBoxQuestion.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonModule;
        private System.Windows.Forms.Button buttonApplication;
        private System.Windows.Forms.Label labelCheckClosing;
        private System.Windows.Forms.PictureBox pictureBoxQuestion;
        private System.Windows.Forms.GroupBox groupBoxQuestion;
        private System.Windows.Forms.Button buttonCancel;
    }
}
