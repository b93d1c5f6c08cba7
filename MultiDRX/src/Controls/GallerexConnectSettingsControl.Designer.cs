namespace MultiDRX.Controls
{
  partial class GallerexConnectSettingsControl
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.txtIpAddress = new System.Windows.Forms.TextBox();
      this.rbCustomServer = new System.Windows.Forms.RadioButton();
      this.rbDefaultServer = new System.Windows.Forms.RadioButton();
      this.txtDefaultServer = new System.Windows.Forms.TextBox();
      this.txtAccountName = new System.Windows.Forms.TextBox();
      this.txtAccountPassword = new System.Windows.Forms.TextBox();
      this.lblPassword = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Controls.Add(this.txtIpAddress);
      this.groupBox1.Controls.Add(this.rbCustomServer);
      this.groupBox1.Controls.Add(this.rbDefaultServer);
      this.groupBox1.Controls.Add(this.txtDefaultServer);
      this.groupBox1.Controls.Add(this.txtAccountName);
      this.groupBox1.Controls.Add(this.txtAccountPassword);
      this.groupBox1.Controls.Add(this.lblPassword);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Location = new System.Drawing.Point(0, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(377, 177);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      // 
      // txtIpAddress
      // 
      this.txtIpAddress.Location = new System.Drawing.Point(145, 65);
      this.txtIpAddress.Name = "txtIpAddress";
      this.txtIpAddress.Size = new System.Drawing.Size(216, 20);
      this.txtIpAddress.TabIndex = 3;
      this.txtIpAddress.TextChanged += new System.EventHandler(this.txtIpAddress_TextChanged);
      // 
      // rbCustomServer
      // 
      this.rbCustomServer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.rbCustomServer.Location = new System.Drawing.Point(9, 66);
      this.rbCustomServer.Name = "rbCustomServer";
      this.rbCustomServer.Size = new System.Drawing.Size(130, 19);
      this.rbCustomServer.TabIndex = 1;
      this.rbCustomServer.Tag = "ELMOCONNECT_CUSTOM_SERVER";
      this.rbCustomServer.Text = "Server personalizzato";
      this.rbCustomServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.rbCustomServer.UseVisualStyleBackColor = true;
      this.rbCustomServer.CheckedChanged += new System.EventHandler(this.rbCustomServer_CheckedChanged);
      // 
      // rbDefaultServer
      // 
      this.rbDefaultServer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.rbDefaultServer.Checked = true;
      this.rbDefaultServer.Location = new System.Drawing.Point(9, 29);
      this.rbDefaultServer.Name = "rbDefaultServer";
      this.rbDefaultServer.Size = new System.Drawing.Size(131, 20);
      this.rbDefaultServer.TabIndex = 0;
      this.rbDefaultServer.TabStop = true;
      this.rbDefaultServer.Tag = "ELMOCONNECT_DEFAULT_SERVER";
      this.rbDefaultServer.Text = "Server predefinito";
      this.rbDefaultServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.rbDefaultServer.UseVisualStyleBackColor = true;
      this.rbDefaultServer.CheckedChanged += new System.EventHandler(this.rbDefaultServer_CheckedChanged);
      // 
      // txtDefaultServer
      // 
      this.txtDefaultServer.Enabled = false;
      this.txtDefaultServer.Location = new System.Drawing.Point(146, 29);
      this.txtDefaultServer.Name = "txtDefaultServer";
      this.txtDefaultServer.Size = new System.Drawing.Size(216, 20);
      this.txtDefaultServer.TabIndex = 2;
      // 
      // txtAccountName
      // 
      this.txtAccountName.Location = new System.Drawing.Point(146, 102);
      this.txtAccountName.Name = "txtAccountName";
      this.txtAccountName.Size = new System.Drawing.Size(216, 20);
      this.txtAccountName.TabIndex = 4;
      this.txtAccountName.TextChanged += new System.EventHandler(this.txtAccountName_TextChanged);
      // 
      // txtAccountPassword
      // 
      this.txtAccountPassword.Location = new System.Drawing.Point(146, 138);
      this.txtAccountPassword.Name = "txtAccountPassword";
      this.txtAccountPassword.PasswordChar = '*';
      this.txtAccountPassword.Size = new System.Drawing.Size(118, 20);
      this.txtAccountPassword.TabIndex = 5;
      this.txtAccountPassword.TextChanged += new System.EventHandler(this.txtAccountPassword_TextChanged);
      // 
      // lblPassword
      // 
      this.lblPassword.Location = new System.Drawing.Point(6, 141);
      this.lblPassword.Name = "lblPassword";
      this.lblPassword.Size = new System.Drawing.Size(134, 13);
      this.lblPassword.TabIndex = 11;
      this.lblPassword.Tag = "ELMOCONNECT_ACCOUNT_PASSWORD";
      this.lblPassword.Text = "label3";
      this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(6, 106);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(134, 13);
      this.label2.TabIndex = 10;
      this.label2.Tag = "ELMOCONNECT_ACCOUNT_NAME";
      this.label2.Text = "label2";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // GallerexConnectSettingsControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox1);
      this.Name = "GallerexConnectSettingsControl";
      this.Size = new System.Drawing.Size(377, 180);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txtAccountName;
    private System.Windows.Forms.TextBox txtAccountPassword;
    private System.Windows.Forms.Label lblPassword;
    private System.Windows.Forms.TextBox txtDefaultServer;
    private System.Windows.Forms.RadioButton rbCustomServer;
    private System.Windows.Forms.RadioButton rbDefaultServer;
    private System.Windows.Forms.TextBox txtIpAddress;
  }
}
