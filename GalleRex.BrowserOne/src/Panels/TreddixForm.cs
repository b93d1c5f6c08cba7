/*
 * Modal editor for a block of configuration text: the caller sets Configuration, shows the form
 * and, after an OK result, reads the edited text back from the same property. OK and Cancel close
 * the form through their DialogResult, and Escape acts as Cancel.
 */
using System;
using System.Windows.Forms;
using GalleRex.BrowserOne;
using GalleRex.Localization;

namespace GalleRex.Browsers.Panels
{
    /// <summary>
    /// Gestione Treddix: modifica della configurazione Treddix che la setup della centrale conserva
    /// tra le sue informazioni aggiuntive.
    /// </summary>
    public class TreddixForm : Form, IStringManaged
    {
        private TextBox txtConfiguration;
        private Button btnOk;
        private Button btnCancel;

        public TreddixForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the controls it localizes already exist.
            StringManager.SetControlText(this);
        }

        /// <summary>
        /// La configurazione; null è mostrato come testo vuoto.
        /// </summary>
        public string Configuration
        {
            get { return txtConfiguration.Text; }
            set { txtConfiguration.Text = value ?? string.Empty; }
        }

        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        private void InitializeComponent()
        {
            this.txtConfiguration = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtConfiguration
            // 
            this.txtConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConfiguration.Location = new System.Drawing.Point(12, 12);
            this.txtConfiguration.Multiline = true;
            this.txtConfiguration.Name = "txtConfiguration";
            this.txtConfiguration.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtConfiguration.Size = new System.Drawing.Size(420, 240);
            this.txtConfiguration.TabIndex = 0;
            this.txtConfiguration.WordWrap = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(254, 262);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(86, 26);
            this.btnOk.TabIndex = 1;
            this.btnOk.Tag = "GNR_OkButton";
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(346, 262);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "GNR_CancelButton";
            this.btnCancel.Text = "Annulla";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // TreddixForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 300);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtConfiguration);
            this.MinimizeBox = false;
            this.Name = "TreddixForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "MN_Treddix";
            this.Text = "Gestione Treddix";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
