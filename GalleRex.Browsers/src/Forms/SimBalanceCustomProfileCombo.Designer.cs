namespace GalleRex.Browsers.Forms
{
    partial class SimBalanceCustomProfileCombo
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
            this.btnDialerSimBalanceCustomProfile = new System.Windows.Forms.Button();
            this.cmbDialerSimBalanceCheckProfile = new GalleRex.Browsers.Forms.SimBalanceExtendedComboBox();
            this.SuspendLayout();
            // 
            // btnDialerSimBalanceCustomProfile
            // 
            this.btnDialerSimBalanceCustomProfile.BackgroundImage = global::GalleRex.Browsers.Properties.Resources.edit;
            this.btnDialerSimBalanceCustomProfile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDialerSimBalanceCustomProfile.Location = new System.Drawing.Point(133, 2);
            this.btnDialerSimBalanceCustomProfile.Margin = new System.Windows.Forms.Padding(0);
            this.btnDialerSimBalanceCustomProfile.Name = "btnDialerSimBalanceCustomProfile";
            this.btnDialerSimBalanceCustomProfile.Size = new System.Drawing.Size(38, 26);
            this.btnDialerSimBalanceCustomProfile.TabIndex = 94;
            this.btnDialerSimBalanceCustomProfile.UseVisualStyleBackColor = true;
            this.btnDialerSimBalanceCustomProfile.Visible = false;
            this.btnDialerSimBalanceCustomProfile.Click += new System.EventHandler(this.btnDialerSimBalanceCustomProfile_Click);
            // 
            // cmbDialerSimBalanceCheckProfile
            // 
            this.cmbDialerSimBalanceCheckProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDialerSimBalanceCheckProfile.FormattingEnabled = true;
            this.cmbDialerSimBalanceCheckProfile.Location = new System.Drawing.Point(0, 5);
            this.cmbDialerSimBalanceCheckProfile.Margin = new System.Windows.Forms.Padding(0);
            this.cmbDialerSimBalanceCheckProfile.Name = "cmbDialerSimBalanceCheckProfile";
            this.cmbDialerSimBalanceCheckProfile.SelectedData = null;
            this.cmbDialerSimBalanceCheckProfile.Size = new System.Drawing.Size(127, 21);
            this.cmbDialerSimBalanceCheckProfile.TabIndex = 95;
            this.cmbDialerSimBalanceCheckProfile.SelectedIndexChanged += new System.EventHandler(this.cmbDialerSimBalanceCheckProfile_SelectedIndexChanged);
            // 
            // SimBalanceCustomProfileCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbDialerSimBalanceCheckProfile);
            this.Controls.Add(this.btnDialerSimBalanceCustomProfile);
            this.Name = "SimBalanceCustomProfileCombo";
            this.Size = new System.Drawing.Size(171, 30);
            this.Resize += new System.EventHandler(this.SimBalanceCustomProfileCombo_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnDialerSimBalanceCustomProfile;
        private SimBalanceExtendedComboBox cmbDialerSimBalanceCheckProfile;
    }
}
