namespace GalleRex.Forms.Wizard
{
    partial class ProgressPage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(29, 92);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(340, 27);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(393, 86);
            this.label1.TabIndex = 1;
            this.label1.Text = "Operazione in corso...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // ProgressPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar);
            this.Name = "ProgressPage";
            this.Size = new System.Drawing.Size(399, 135);
            this.ResumeLayout(false);
        }
    }
}
