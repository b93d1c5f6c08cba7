/*
 * Read-only viewer for a module's changelog: SetText puts the module name in the title and the
 * text in a scrolling box, and Close or Escape dismisses it.
 */
using System;
using System.Windows.Forms;
using GalleRex.Localization;

namespace GalleRex.BrowserOne.Updater
{
    /// <summary>
    /// Mostra il changelog scaricato di un modulo.
    /// </summary>
    public class UpdaterChangelog : Form, IStringManaged
    {
        private TextBox txtChangelog;
        private Button btnClose;

        public UpdaterChangelog()
        {
            InitializeComponent();
            StringManager.SetControlText(this);
        }

        /// <summary>
        /// Imposta il nome del modulo nel titolo e il testo del changelog.
        /// </summary>
        public void SetText(string name, string text)
        {
            this.Text = name;
            // CRLF is first folded to LF so it is not doubled, then every LF becomes
            // Environment.NewLine: "a\r\nb\nc" becomes "a\nb\nc", then "a\r\nb\r\nc" on Windows.
            txtChangelog.Text = text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            // Puts the caret at the start with nothing selected.
            txtChangelog.Select(0, 0);
        }

        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        private void InitializeComponent()
        {
            this.txtChangelog = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtChangelog
            // 
            this.txtChangelog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChangelog.BackColor = System.Drawing.SystemColors.Window;
            this.txtChangelog.Location = new System.Drawing.Point(12, 12);
            this.txtChangelog.Multiline = true;
            this.txtChangelog.Name = "txtChangelog";
            this.txtChangelog.ReadOnly = true;
            this.txtChangelog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtChangelog.Size = new System.Drawing.Size(460, 300);
            this.txtChangelog.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(386, 322);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 26);
            this.btnClose.TabIndex = 1;
            this.btnClose.Tag = "GNR_CloseButton";
            this.btnClose.Text = "Chiudi";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // UpdaterChangelog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 360);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtChangelog);
            this.MinimizeBox = false;
            this.Name = "UpdaterChangelog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
