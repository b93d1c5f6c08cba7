namespace GalleRex.BrowserOne.PlantManagement
{
    partial class UserLostPassword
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserLostPassword));
            this.btnOK = new System.Windows.Forms.Button();
            this.lblUserLostWarning1 = new System.Windows.Forms.Label();
            this.lblUserLostWarning2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblUserLostWarning3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(135, 311);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(201, 25);
            this.btnOK.TabIndex = 5;
            this.btnOK.Tag = "UM_ReturnToLogin";
            this.btnOK.Text = "Torna alla finestra di login";
            this.btnOK.UseVisualStyleBackColor = true;
            this.lblUserLostWarning1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserLostWarning1.Location = new System.Drawing.Point(30, 25);
            this.lblUserLostWarning1.Name = "lblUserLostWarning1";
            this.lblUserLostWarning1.Size = new System.Drawing.Size(400, 35);
            this.lblUserLostWarning1.TabIndex = 6;
            this.lblUserLostWarning1.Tag = "lblUserLostWarning1";
            this.lblUserLostWarning1.Text = "E' possibile accedere a BrowserOne utilizzando una password temporanea per l'operatore principale (\"admin\").";
            this.lblUserLostWarning2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserLostWarning2.Location = new System.Drawing.Point(30, 60);
            this.lblUserLostWarning2.Name = "lblUserLostWarning2";
            this.lblUserLostWarning2.Size = new System.Drawing.Size(400, 35);
            this.lblUserLostWarning2.TabIndex = 7;
            this.lblUserLostWarning2.Tag = "lblUserLostWarning2";
            this.lblUserLostWarning2.Text = "Per ottenere una password temporanea contattare l'assistenza tecnica Nordsud Sistemi S.r.l. comunicando la seguente chiave di recupero:";
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(163, 132);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(141, 26);
            this.textBox1.TabIndex = 8;
            this.textBox1.Text = "12345678";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lblUserLostWarning3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserLostWarning3.Location = new System.Drawing.Point(30, 190);
            this.lblUserLostWarning3.Name = "lblUserLostWarning3";
            this.lblUserLostWarning3.Size = new System.Drawing.Size(400, 97);
            this.lblUserLostWarning3.TabIndex = 9;
            this.lblUserLostWarning3.Tag = "lblUserLostWarning3";
            this.lblUserLostWarning3.Text = resources.GetString("lblUserLostWarning3.Text");
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 358);
            this.Controls.Add(this.lblUserLostWarning3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.lblUserLostWarning2);
            this.Controls.Add(this.lblUserLostWarning1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserLostPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "UM_FORM_LOST_PASSWORD";
            this.Text = "UserLostPassword";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblUserLostWarning1;
        private System.Windows.Forms.Label lblUserLostWarning2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lblUserLostWarning3;
    }
}
