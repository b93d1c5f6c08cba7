/*
 * Builds a fixed-size About dialog. Its constructor fills three labels once: one from the
 * application's product name and version, one from the loaded module and one from the
 * communication control version. Each looked-up text comes from the localization StringManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Browsers.Modules;
using GalleRex.Localization;
using GalleRex.Utilities;

namespace GalleRex.BrowserOne
{
    /// <summary>
    /// Informazioni sul programma: prodotto e versione, modulo caricato e versione del controllo
    /// di comunicazione.
    /// </summary>
    public class AboutForm : Form, IStringManaged
    {
        private Label lblProduct;
        private Label lblModule;
        private Label lblComControl;
        private Button btnOk;

        /// <param name="module">Il modulo caricato, null se nessuno.</param>
        /// <param name="comControlVersion">La versione del controllo di comunicazione, null se non letta.</param>
        /// <param name="enterprise">True per l'edizione enterprise.</param>
        public AboutForm(ModuleInfo module, VersionData comControlVersion, bool enterprise)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the controls already exist when their texts are
            // set.
            StringManager.SetControlText(this);

            VersionData version = new VersionData(Application.ProductVersion, false);
            this.Text = Application.ProductName;
            lblProduct.Text = Application.ProductName + " " + version.ToString();
            if (enterprise)
            {
                // Appended after the version, so an enterprise edition reads as the product name,
                // the version and the localized edition text.
                lblProduct.Text += " " + StringManager.GetString("RD_Enterprise");
            }
            // A null module shows the localized no-module text instead of throwing.
            lblModule.Text = module == null ? StringManager.GetString("GEN_NoModuleLoaded")
                : module.SupportedDevice.Description + " " + module.ModuleVersion.ToString();
            // A version that was not read shows as a dash.
            lblComControl.Text = StringManager.GetString("ABOUT_ComControl") + " "
                + (comControlVersion == null ? "-" : comControlVersion.ToString());
        }

        public StringManager StringManager
        {
            // Looked up on each access rather than stored in the form.
            get { return BOLocalization.getInstance().StringManager; }
        }

        private void InitializeComponent()
        {
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblModule = new System.Windows.Forms.Label();
            this.lblComControl = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblProduct.Location = new System.Drawing.Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(360, 24);
            this.lblProduct.TabIndex = 0;
            // 
            // lblModule
            // 
            this.lblModule.Location = new System.Drawing.Point(12, 46);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(360, 18);
            this.lblModule.TabIndex = 1;
            // 
            // lblComControl
            // 
            this.lblComControl.Location = new System.Drawing.Point(12, 70);
            this.lblComControl.Name = "lblComControl";
            this.lblComControl.Size = new System.Drawing.Size(360, 18);
            this.lblComControl.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(286, 100);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(86, 26);
            this.btnOk.TabIndex = 3;
            this.btnOk.Tag = "GNR_OkButton";
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(384, 138);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblComControl);
            this.Controls.Add(this.lblModule);
            this.Controls.Add(this.lblProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
