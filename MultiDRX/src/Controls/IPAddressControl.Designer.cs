namespace MultiDRX.Controls
{
    partial class IPAddressControl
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
            this.components = new System.ComponentModel.Container();
            this.cmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiResolve = new System.Windows.Forms.ToolStripMenuItem();
            this.mtbO4 = new System.Windows.Forms.MaskedTextBox();
            this.mtbO2 = new System.Windows.Forms.MaskedTextBox();
            this.mtbO1 = new System.Windows.Forms.MaskedTextBox();
            this.mtbO3 = new System.Windows.Forms.MaskedTextBox();
            this.lblDot1 = new System.Windows.Forms.Label();
            this.lblDot2 = new System.Windows.Forms.Label();
            this.lblDot3 = new System.Windows.Forms.Label();
            this.cmenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmenu
            // 
            this.cmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiResolve});
            this.cmenu.Name = "cmenu";
            this.cmenu.Size = new System.Drawing.Size(181, 48);
            this.cmenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmenu_Opening);
            // 
            // tsmiResolve
            // 
            this.tsmiResolve.Name = "tsmiResolve";
            this.tsmiResolve.Size = new System.Drawing.Size(180, 22);
            this.tsmiResolve.Tag = "RESOLVER_FROMNAME";
            this.tsmiResolve.Text = "Resolve From Name";
            this.tsmiResolve.Click += new System.EventHandler(this.tsmiResolve_Click);
            // 
            // mtbO4
            // 
            this.mtbO4.AsciiOnly = true;
            this.mtbO4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mtbO4.ContextMenuStrip = this.cmenu;
            this.mtbO4.HidePromptOnLeave = true;
            this.mtbO4.Location = new System.Drawing.Point(159, 0);
            this.mtbO4.Margin = new System.Windows.Forms.Padding(0);
            this.mtbO4.Mask = "000";
            this.mtbO4.Name = "mtbO4";
            this.mtbO4.PromptChar = ' ';
            this.mtbO4.ResetOnPrompt = false;
            this.mtbO4.ResetOnSpace = false;
            this.mtbO4.Size = new System.Drawing.Size(34, 17);
            this.mtbO4.TabIndex = 7;
            this.mtbO4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbO4.Enter += new System.EventHandler(this.OnEnterMTB);
            this.mtbO4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            this.mtbO4.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // mtbO2
            // 
            this.mtbO2.AsciiOnly = true;
            this.mtbO2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mtbO2.ContextMenuStrip = this.cmenu;
            this.mtbO2.Location = new System.Drawing.Point(53, 0);
            this.mtbO2.Margin = new System.Windows.Forms.Padding(0);
            this.mtbO2.Mask = "000";
            this.mtbO2.Name = "mtbO2";
            this.mtbO2.PromptChar = ' ';
            this.mtbO2.Size = new System.Drawing.Size(33, 17);
            this.mtbO2.TabIndex = 5;
            this.mtbO2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbO2.Enter += new System.EventHandler(this.OnEnterMTB);
            this.mtbO2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            this.mtbO2.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // mtbO1
            // 
            this.mtbO1.AsciiOnly = true;
            this.mtbO1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mtbO1.ContextMenuStrip = this.cmenu;
            this.mtbO1.Location = new System.Drawing.Point(0, 0);
            this.mtbO1.Margin = new System.Windows.Forms.Padding(0);
            this.mtbO1.Mask = "000";
            this.mtbO1.Name = "mtbO1";
            this.mtbO1.PromptChar = ' ';
            this.mtbO1.Size = new System.Drawing.Size(33, 17);
            this.mtbO1.TabIndex = 4;
            this.mtbO1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbO1.Enter += new System.EventHandler(this.OnEnterMTB);
            this.mtbO1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            this.mtbO1.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // mtbO3
            // 
            this.mtbO3.AsciiOnly = true;
            this.mtbO3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mtbO3.ContextMenuStrip = this.cmenu;
            this.mtbO3.Location = new System.Drawing.Point(106, 0);
            this.mtbO3.Margin = new System.Windows.Forms.Padding(0);
            this.mtbO3.Mask = "000";
            this.mtbO3.Name = "mtbO3";
            this.mtbO3.PromptChar = ' ';
            this.mtbO3.Size = new System.Drawing.Size(33, 17);
            this.mtbO3.TabIndex = 6;
            this.mtbO3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbO3.Enter += new System.EventHandler(this.OnEnterMTB);
            this.mtbO3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            this.mtbO3.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // lblDot1
            // 
            this.lblDot1.AutoSize = true;
            this.lblDot1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDot1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDot1.Location = new System.Drawing.Point(36, 2);
            this.lblDot1.Name = "lblDot1";
            this.lblDot1.Size = new System.Drawing.Size(14, 20);
            this.lblDot1.TabIndex = 8;
            this.lblDot1.Text = ".";
            // 
            // lblDot2
            // 
            this.lblDot2.AutoSize = true;
            this.lblDot2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDot2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDot2.Location = new System.Drawing.Point(89, 2);
            this.lblDot2.Name = "lblDot2";
            this.lblDot2.Size = new System.Drawing.Size(14, 20);
            this.lblDot2.TabIndex = 9;
            this.lblDot2.Text = ".";
            // 
            // lblDot3
            // 
            this.lblDot3.AutoSize = true;
            this.lblDot3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDot3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDot3.Location = new System.Drawing.Point(142, 2);
            this.lblDot3.Name = "lblDot3";
            this.lblDot3.Size = new System.Drawing.Size(14, 20);
            this.lblDot3.TabIndex = 10;
            this.lblDot3.Text = ".";
            // 
            // IPAddressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ContextMenuStrip = this.cmenu;
            this.Controls.Add(this.lblDot3);
            this.Controls.Add(this.lblDot2);
            this.Controls.Add(this.lblDot1);
            this.Controls.Add(this.mtbO4);
            this.Controls.Add(this.mtbO2);
            this.Controls.Add(this.mtbO1);
            this.Controls.Add(this.mtbO3);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "IPAddressControl";
            this.Size = new System.Drawing.Size(196, 26);
            this.FontChanged += new System.EventHandler(this.OnMainFontChanged);
            this.Resize += new System.EventHandler(this.IPAddressControl_Resize);
            this.cmenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cmenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiResolve;
        private System.Windows.Forms.MaskedTextBox mtbO4;
        private System.Windows.Forms.MaskedTextBox mtbO2;
        private System.Windows.Forms.MaskedTextBox mtbO1;
        private System.Windows.Forms.MaskedTextBox mtbO3;
        private System.Windows.Forms.Label lblDot1;
        private System.Windows.Forms.Label lblDot2;
        private System.Windows.Forms.Label lblDot3;
    }
}
