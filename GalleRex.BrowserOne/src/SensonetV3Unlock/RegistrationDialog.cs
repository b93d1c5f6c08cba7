/*
 * Collects an unlock code against the control key of this installation. The caller may set
 * CommunicationControl and ControlCode before showing the dialog. On load, the key that
 * CommunicationControl generates replaces ControlCode; if generating throws, the message is shown
 * and the earlier value stays. OK is enabled only while both the trimmed unlock code and the
 * control key are non-empty.
 */
using System;
using System.Windows.Forms;
using GalleRex.BrowserOne;
using GalleRex.Localization;
using MultiDRX;

namespace GalleRex.Browsers.SensonetV3Unlock
{
    /// <summary>
    /// Registrazione del controllo di comunicazione: mostra la chiave di controllo di questa
    /// installazione e raccoglie il codice di sblocco. Il codice viene verificato dal controllo
    /// quando il chiamante lo applica.
    /// </summary>
    public class RegistrationDialog : Form, IStringManaged
    {
        private Label lblControlCode;
        private TextBox txtControlCode;
        private Label lblUnlockCode;
        private TextBox txtUnlockCode;
        private Button btnOk;
        private Button btnCancel;

        public RegistrationDialog()
        {
            InitializeComponent();
            StringManager.SetControlText(this);
            txtUnlockCode.TextChanged += new EventHandler(txtUnlockCode_TextChanged);
            // OK starts disabled and is re-evaluated only when the unlock text changes, so setting
            // a control key later does not enable it by itself.
            btnOk.Enabled = false;
        }

        public CommunicationControl CommunicationControl { get; set; }

        public string ControlCode
        {
            get { return txtControlCode.Text; }
            set { txtControlCode.Text = value; }
        }

        public string UnlockCode
        {
            // Trimmed, so "  AB12 " gives "AB12", and blanks alone count as empty for the OK
            // check.
            get { return txtUnlockCode.Text.Trim(); }
            set { txtUnlockCode.Text = value; }
        }

        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        /// <summary>
        /// The control key shown is the one the communication control makes for this installation;
        /// the stored one stays when the control can't make it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Without a control, the key stays whatever the caller set.
            if (CommunicationControl == null) return;
            try
            {
                ControlCode = CommunicationControl.GenerateControlKey();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtUnlockCode_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = UnlockCode.Length > 0 && ControlCode.Length > 0;
        }

        private void InitializeComponent()
        {
            this.lblControlCode = new System.Windows.Forms.Label();
            this.txtControlCode = new System.Windows.Forms.TextBox();
            this.lblUnlockCode = new System.Windows.Forms.Label();
            this.txtUnlockCode = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblControlCode
            // 
            this.lblControlCode.Location = new System.Drawing.Point(12, 12);
            this.lblControlCode.Name = "lblControlCode";
            this.lblControlCode.Size = new System.Drawing.Size(360, 16);
            this.lblControlCode.TabIndex = 0;
            this.lblControlCode.Tag = "RD_ControlCode";
            this.lblControlCode.Text = "Chiave di controllo";
            // 
            // txtControlCode
            // 
            this.txtControlCode.Location = new System.Drawing.Point(12, 30);
            this.txtControlCode.Name = "txtControlCode";
            this.txtControlCode.ReadOnly = true;
            this.txtControlCode.Size = new System.Drawing.Size(360, 20);
            this.txtControlCode.TabIndex = 1;
            // 
            // lblUnlockCode
            // 
            this.lblUnlockCode.Location = new System.Drawing.Point(12, 60);
            this.lblUnlockCode.Name = "lblUnlockCode";
            this.lblUnlockCode.Size = new System.Drawing.Size(360, 16);
            this.lblUnlockCode.TabIndex = 2;
            this.lblUnlockCode.Tag = "RD_UnlockCode";
            this.lblUnlockCode.Text = "Codice di sblocco";
            // 
            // txtUnlockCode
            // 
            this.txtUnlockCode.Location = new System.Drawing.Point(12, 78);
            this.txtUnlockCode.Name = "txtUnlockCode";
            this.txtUnlockCode.Size = new System.Drawing.Size(360, 20);
            this.txtUnlockCode.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(194, 112);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(86, 26);
            this.btnOk.TabIndex = 4;
            this.btnOk.Tag = "GNR_OkButton";
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(286, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "GNR_CancelButton";
            this.btnCancel.Text = "Annulla";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // RegistrationDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 150);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtUnlockCode);
            this.Controls.Add(this.lblUnlockCode);
            this.Controls.Add(this.txtControlCode);
            this.Controls.Add(this.lblControlCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "MN_RegistrationMenu";
            this.Text = "Registrazione";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
