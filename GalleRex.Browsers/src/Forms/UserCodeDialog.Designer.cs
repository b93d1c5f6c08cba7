using GalleRex.Utilities;
namespace GalleRex.Browsers.Forms
{
    partial class UserCodeDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblCode;
		private GalleRex.Localization.Controls.ExtendedBCDTextBox txtCode;
		private System.Windows.Forms.Label lblConfirmCode;
		private GalleRex.Localization.Controls.ExtendedBCDTextBox txtConfirmCode;
		private System.Windows.Forms.Button btnConfirmCode;
		private System.Windows.Forms.Button btnCancelCode;
		private System.Windows.Forms.Label lblError;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCodeDialog));
			this.lblCode = new System.Windows.Forms.Label();
			this.txtCode = new GalleRex.Localization.Controls.ExtendedBCDTextBox();
			this.lblConfirmCode = new System.Windows.Forms.Label();
			this.txtConfirmCode = new GalleRex.Localization.Controls.ExtendedBCDTextBox();
			this.btnConfirmCode = new System.Windows.Forms.Button();
			this.btnCancelCode = new System.Windows.Forms.Button();
			this.lblError = new System.Windows.Forms.Label();
			this.SuspendLayout();
            // 
            // lblCode
            // 
			this.lblCode.Location = new System.Drawing.Point(21, 18);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(123, 16);
			this.lblCode.TabIndex = 26;
            this.lblCode.Tag = "lblCode";
            this.lblCode.Text = "Inserisci codice";
            // 
            // txtCode
            // 
			this.txtCode.BCDValue = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
			this.txtCode.Location = new System.Drawing.Point(169, 15);
			this.txtCode.MaxCodeLength = ((uint)(3u));
			this.txtCode.MaxLength = 6;
			this.txtCode.Mode = GalleRex.Utilities.BCDTextBoxMode.ASCII;
			this.txtCode.Name = "txtCode";
			this.txtCode.PasswordChar = '*';
			this.txtCode.Size = new System.Drawing.Size(124, 20);
			this.txtCode.TabIndex = 25;
            this.txtCode.Tag = "txtCode";
            this.txtCode.Text = "000000";
			this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // lblConfirmCode
            // 
			this.lblConfirmCode.Location = new System.Drawing.Point(21, 47);
			this.lblConfirmCode.Name = "lblConfirmCode";
			this.lblConfirmCode.Size = new System.Drawing.Size(123, 16);
			this.lblConfirmCode.TabIndex = 28;
            this.lblConfirmCode.Tag = "lblConfirmCode";
            this.lblConfirmCode.Text = "Conferma codice";
            // 
            // txtConfirmCode
            // 
			this.txtConfirmCode.BCDValue = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
			this.txtConfirmCode.Location = new System.Drawing.Point(169, 44);
			this.txtConfirmCode.MaxCodeLength = ((uint)(3u));
			this.txtConfirmCode.MaxLength = 6;
			this.txtConfirmCode.Mode = GalleRex.Utilities.BCDTextBoxMode.ASCII;
			this.txtConfirmCode.Name = "txtConfirmCode";
			this.txtConfirmCode.PasswordChar = '*';
			this.txtConfirmCode.Size = new System.Drawing.Size(124, 20);
			this.txtConfirmCode.TabIndex = 27;
            this.txtConfirmCode.Tag = "txtConfirmCode";
            this.txtConfirmCode.Text = "000000";
			this.txtConfirmCode.TextChanged += new System.EventHandler(this.txtConfirmCode_TextChanged);
            // 
            // btnConfirmCode
            // 
			this.btnConfirmCode.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnConfirmCode.Location = new System.Drawing.Point(24, 100);
			this.btnConfirmCode.Name = "btnConfirmCode";
			this.btnConfirmCode.Size = new System.Drawing.Size(123, 32);
			this.btnConfirmCode.TabIndex = 29;
            this.btnConfirmCode.Tag = "GNR_OkButton";
            this.btnConfirmCode.Text = "&OK";
			this.btnConfirmCode.UseVisualStyleBackColor = true;
            // 
            // btnCancelCode
            // 
			this.btnCancelCode.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancelCode.Location = new System.Drawing.Point(170, 100);
			this.btnCancelCode.Name = "btnCancelCode";
			this.btnCancelCode.Size = new System.Drawing.Size(123, 32);
			this.btnCancelCode.TabIndex = 30;
            this.btnCancelCode.Tag = "GNR_CancelButton";
            this.btnCancelCode.Text = "Annulla";
			this.btnCancelCode.UseVisualStyleBackColor = true;
            // 
            // lblError
            // 
			this.lblError.Location = new System.Drawing.Point(24, 67);
			this.lblError.Name = "lblError";
			this.lblError.Size = new System.Drawing.Size(269, 30);
			this.lblError.TabIndex = 31;
			this.lblError.Text = "xxxxxxxxxxxxxxxxx xxxxxxxxxxxxxxxxxx xxxxxxxxxxxxxxxxx xxxxxxxxxxxxxxxxxx ";
			this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserCodeDialog
            // 
			this.AcceptButton = this.btnConfirmCode;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancelCode;
			this.ClientSize = new System.Drawing.Size(312, 146);
			this.Controls.Add(this.lblError);
			this.Controls.Add(this.btnCancelCode);
			this.Controls.Add(this.btnConfirmCode);
			this.Controls.Add(this.lblConfirmCode);
			this.Controls.Add(this.txtConfirmCode);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.txtCode);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserCodeDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "frmCodeWithConfirm";
            this.Text = "frmCodeWithConfirm";
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
    }
}
