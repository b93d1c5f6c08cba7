/*
 * Asks which voice synthesis messages to manage, with the panel's own option preselected. After
 * ShowDialog, SelectedType turns the choice into a SyntProjectType mask.
 */
using System;
using System.Windows.Forms;
using GalleRex.Browsers.VoiceSynthesis;
using GalleRex.Browsers.VoiceSynthesisLeda;
using GalleRex.Localization;

namespace GalleRex.BrowserOne
{
    /// <summary>
    /// Scelta del tipo di sintesi vocale da gestire: i messaggi Leda o quelli propri della centrale.
    /// SelectedType è una maschera di SyntProjectType: LEDA, oppure tutti gli altri tipi, tra cui il
    /// chiamante sceglie quello della centrale; 0 se la scelta è annullata.
    /// </summary>
    public class SynthesisSelectionForm : Form, IStringManaged
    {
        private RadioButton radioPanel;
        private RadioButton radioLeda;
        private Button btnOk;
        private Button btnCancel;

        public SynthesisSelectionForm()
        {
            InitializeComponent();
            StringManager.SetControlText(this);
        }

        public Int32 SelectedType
        {
            get
            {
                // Before the form closes, DialogResult is None, so this also reads 0.
                if (DialogResult != DialogResult.OK) return 0;
                // Leda gives its own value. The panel option gives the bitwise complement, which
                // has set every bit Leda's value does not have, so any other type tested against
                // it with & is found.
                return radioLeda.Checked ? (Int32)SyntProjectType.Leda : ~(Int32)SyntProjectType.Leda;
            }
        }

        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        private void InitializeComponent()
        {
            this.radioPanel = new System.Windows.Forms.RadioButton();
            this.radioLeda = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioPanel
            // 
            this.radioPanel.Checked = true;
            this.radioPanel.Location = new System.Drawing.Point(20, 15);
            this.radioPanel.Name = "radioPanel";
            this.radioPanel.Size = new System.Drawing.Size(250, 20);
            this.radioPanel.TabIndex = 0;
            this.radioPanel.TabStop = true;
            this.radioPanel.Tag = "SYNT_SelectPanel";
            this.radioPanel.Text = "Sintesi vocale della centrale";
            // 
            // radioLeda
            // 
            this.radioLeda.Location = new System.Drawing.Point(20, 40);
            this.radioLeda.Name = "radioLeda";
            this.radioLeda.Size = new System.Drawing.Size(250, 20);
            this.radioLeda.TabIndex = 1;
            this.radioLeda.Text = "Leda";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(92, 74);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(86, 26);
            this.btnOk.TabIndex = 2;
            this.btnOk.Tag = "GNR_OkButton";
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(184, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "GNR_CancelButton";
            this.btnCancel.Text = "Annulla";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SynthesisSelectionForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(282, 112);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.radioLeda);
            this.Controls.Add(this.radioPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SynthesisSelectionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "MN_VoiceSynthesis";
            this.Text = "Sintesi vocale";
            this.ResumeLayout(false);
        }
    }
}
