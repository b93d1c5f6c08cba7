namespace MultiDRX.Controls
{
  partial class ModemInitControl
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
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.txtInitString = new System.Windows.Forms.TextBox();
      this.chkDialTone = new System.Windows.Forms.CheckBox();
      this.chkReset = new System.Windows.Forms.CheckBox();
      this.lblCustomString = new System.Windows.Forms.Label();
      this.lblSpeakerVolume = new System.Windows.Forms.Label();
      this.lblSpeakerON = new System.Windows.Forms.Label();
      this.cmbSpeakerVolume = new GalleRex.Localization.Controls.ExtendedComboBox();
      this.cmbSpeakerON = new GalleRex.Localization.Controls.ExtendedComboBox();
      this.txtCustomString = new System.Windows.Forms.TextBox();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.txtInitString);
      this.groupBox2.Controls.Add(this.chkDialTone);
      this.groupBox2.Controls.Add(this.chkReset);
      this.groupBox2.Controls.Add(this.lblCustomString);
      this.groupBox2.Controls.Add(this.lblSpeakerVolume);
      this.groupBox2.Controls.Add(this.lblSpeakerON);
      this.groupBox2.Controls.Add(this.cmbSpeakerVolume);
      this.groupBox2.Controls.Add(this.cmbSpeakerON);
      this.groupBox2.Controls.Add(this.txtCustomString);
      this.groupBox2.Location = new System.Drawing.Point(3, 3);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(455, 218);
      this.groupBox2.TabIndex = 1;
      this.groupBox2.TabStop = false;
      this.groupBox2.Tag = "";
      // 
      // txtInitString
      // 
      this.txtInitString.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
      this.txtInitString.Location = new System.Drawing.Point(11, 180);
      this.txtInitString.Name = "txtInitString";
      this.txtInitString.ReadOnly = true;
      this.txtInitString.Size = new System.Drawing.Size(438, 20);
      this.txtInitString.TabIndex = 11;
      this.txtInitString.Text = "INIT_STRING";
      this.txtInitString.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // chkDialTone
      // 
      this.chkDialTone.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkDialTone.Location = new System.Drawing.Point(11, 112);
      this.chkDialTone.Name = "chkDialTone";
      this.chkDialTone.Size = new System.Drawing.Size(233, 24);
      this.chkDialTone.TabIndex = 4;
      this.chkDialTone.Tag = "MI_IGNORE_DIALTONE";
      this.chkDialTone.Text = "MI_IGNORE_DIALTONE";
      this.chkDialTone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkDialTone.UseVisualStyleBackColor = true;
      this.chkDialTone.CheckedChanged += new System.EventHandler(this.chkDialTone_CheckedChanged);
      // 
      // chkReset
      // 
      this.chkReset.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkReset.Location = new System.Drawing.Point(11, 79);
      this.chkReset.Name = "chkReset";
      this.chkReset.Size = new System.Drawing.Size(233, 24);
      this.chkReset.TabIndex = 3;
      this.chkReset.Tag = "MI_RESET_CHECK";
      this.chkReset.Text = "MI_RESET_CHECK";
      this.chkReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chkReset.UseVisualStyleBackColor = true;
      this.chkReset.CheckedChanged += new System.EventHandler(this.chkReset_CheckedChanged);
      // 
      // lblCustomString
      // 
      this.lblCustomString.Location = new System.Drawing.Point(8, 145);
      this.lblCustomString.Name = "lblCustomString";
      this.lblCustomString.Size = new System.Drawing.Size(215, 21);
      this.lblCustomString.TabIndex = 8;
      this.lblCustomString.Tag = "MI_CUSTOM_STRING";
      this.lblCustomString.Text = "MI_CUSTOM_STRING";
      this.lblCustomString.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblSpeakerVolume
      // 
      this.lblSpeakerVolume.Location = new System.Drawing.Point(8, 49);
      this.lblSpeakerVolume.Name = "lblSpeakerVolume";
      this.lblSpeakerVolume.Size = new System.Drawing.Size(215, 21);
      this.lblSpeakerVolume.TabIndex = 7;
      this.lblSpeakerVolume.Tag = "MI_SPEAKER_VOLUME";
      this.lblSpeakerVolume.Text = "MI_SPEAKER_VOLUME";
      this.lblSpeakerVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblSpeakerON
      // 
      this.lblSpeakerON.Location = new System.Drawing.Point(8, 19);
      this.lblSpeakerON.Name = "lblSpeakerON";
      this.lblSpeakerON.Size = new System.Drawing.Size(215, 21);
      this.lblSpeakerON.TabIndex = 6;
      this.lblSpeakerON.Tag = "MI_SPEAKER_MODE";
      this.lblSpeakerON.Text = "MI_SPEAKER_MODE";
      this.lblSpeakerON.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cmbSpeakerVolume
      // 
      this.cmbSpeakerVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSpeakerVolume.FormattingEnabled = true;
      this.cmbSpeakerVolume.Location = new System.Drawing.Point(229, 49);
      this.cmbSpeakerVolume.Name = "cmbSpeakerVolume";
      this.cmbSpeakerVolume.SelectedData = null;
      this.cmbSpeakerVolume.Size = new System.Drawing.Size(220, 21);
      this.cmbSpeakerVolume.TabIndex = 2;
      this.cmbSpeakerVolume.SelectedIndexChanged += new System.EventHandler(this.cmbSpeakerVolume_SelectedIndexChanged);
      // 
      // cmbSpeakerON
      // 
      this.cmbSpeakerON.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSpeakerON.FormattingEnabled = true;
      this.cmbSpeakerON.Location = new System.Drawing.Point(229, 19);
      this.cmbSpeakerON.Name = "cmbSpeakerON";
      this.cmbSpeakerON.SelectedData = null;
      this.cmbSpeakerON.Size = new System.Drawing.Size(220, 21);
      this.cmbSpeakerON.TabIndex = 0;
      this.cmbSpeakerON.SelectedIndexChanged += new System.EventHandler(this.cmbSpeakerON_SelectedIndexChanged);
      // 
      // txtCustomString
      // 
      this.txtCustomString.Location = new System.Drawing.Point(229, 145);
      this.txtCustomString.Name = "txtCustomString";
      this.txtCustomString.Size = new System.Drawing.Size(220, 20);
      this.txtCustomString.TabIndex = 6;
      this.txtCustomString.TextChanged += new System.EventHandler(this.txtCustomString_TextChanged);
      // 
      // ModemInitControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox2);
      this.Name = "ModemInitControl";
      this.Size = new System.Drawing.Size(461, 230);
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox groupBox2;
    private GalleRex.Localization.Controls.ExtendedComboBox cmbSpeakerVolume;
    private GalleRex.Localization.Controls.ExtendedComboBox cmbSpeakerON;
    private System.Windows.Forms.TextBox txtCustomString;
    private System.Windows.Forms.Label lblCustomString;
    private System.Windows.Forms.Label lblSpeakerVolume;
    private System.Windows.Forms.Label lblSpeakerON;
    private System.Windows.Forms.CheckBox chkReset;
    private System.Windows.Forms.CheckBox chkDialTone;
    private System.Windows.Forms.TextBox txtInitString;
  }
}
