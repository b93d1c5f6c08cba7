/*
 * Shows a fixed dialog where the user picks basic or advanced operation mode for a module, then
 * reports the choice. The two radio buttons drive the private Basic and Advanced setters, which
 * keep the radios and the two module images in step, so only the image for the selected mode is
 * visible. After the dialog closes, callers read IsAdvancedOperationMode for the choice and
 * ShowAgain for the "don't show again" checkbox. OK and Escape both just close the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.Browsers;
using GalleRex.Localization;

namespace GalleRex.Browsers {
    public class ModuleModeForm : Form {
        private IContainer components;
        private SplitContainer splitContainer1;
        private PictureBox pbModule;
        private Button btnOk;
        private Label lblTitle;
        private RadioButton rbAdvanced;
        private RadioButton rbBasic;
        private PictureBox pbModuleColor;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label label5;
        private Panel panel1;
        private GroupBox groupBox1;
        private CheckBox ckbNotShow;

        /// <summary>
        /// InitializeComponent must run first because SetControlText works on the controls it
        /// creates; Text is assigned afterwards, so the product name is what the title bar shows.
        /// </summary>
        public ModuleModeForm() {
            InitializeComponent();
            StringManager.SetControlText(this);
            this.Text = Application.ProductName;
            AcceptButton = btnOk;
        }

        /// <summary>
        /// Reads the radio button directly; writing true goes through Advanced and false through
        /// Basic, so the images follow the radios as well.
        /// </summary>
        public bool IsAdvancedOperationMode {
            get {
                return rbAdvanced.Checked;
            }
            set {
                if (value) {
                    Advanced = true;
                    return;
                }
                Basic = true;
            }
        }

        /// <summary>
        /// Inverted: a ticked "not show" box yields false.
        /// </summary>
        public bool ShowAgain {
            get {
                return !ckbNotShow.Checked;
            }
        }

        /// <summary>
        /// Ignoring false lets both CheckedChanged handlers share these setters: clicking Advanced
        /// raises rbBasic's event with false (ignored) and rbAdvanced's with true, which swaps the
        /// images once.
        /// </summary>
        private bool Basic {
            set {
                if (!value) {
                    return;
                }
                rbBasic.Checked = true; 
                rbAdvanced.Checked = false;
                pbModule.Visible = true;
                pbModuleColor.Visible = false;

            }
        }
        private bool Advanced {
            set {
                if (!value) {
                    return;
                }
                rbAdvanced.Checked = true; 
                rbBasic.Checked = false;
                pbModuleColor.Visible = true;
                pbModule.Visible = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void rbBasic_CheckedChanged(object sender, EventArgs e) {
            this.Basic = rbBasic.Checked;
        }

        private void rbAdvanced_CheckedChanged(object sender, EventArgs e) {
            this.Advanced = rbAdvanced.Checked;
        }

        /// <summary>
        /// Escape is caught here before any focused control sees it, and returning true consumes
        /// the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == Keys.Escape) {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A new Font is built on every hover, switching the style between bold and regular.
        /// </summary>
        private void rbBasic_MouseEnter(object sender, EventArgs e) {
            rbBasic.Font = new Font(rbBasic.Font, FontStyle.Bold);
        }

        private void rbBasic_MouseLeave(object sender, EventArgs e) {
            rbBasic.Font = new Font(rbBasic.Font, FontStyle.Regular);
        }

        private void rbAdvanced_MouseEnter(object sender, EventArgs e) {
            rbAdvanced.Font = new Font(rbBasic.Font, FontStyle.Bold);
        }

        private void rbAdvanced_MouseLeave(object sender, EventArgs e) {
            rbAdvanced.Font = new Font(rbBasic.Font, FontStyle.Regular);
        }
        /// <summary>
        /// Read from the BSLocalization singleton on each access rather than stored.
        /// </summary>
        public StringManager StringManager {
            get {
                return BSLocalization.getInstance().StringManager;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The starting state, rbBasic checked and pbModuleColor hidden, matches what the Basic
        /// setter produces.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleModeForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbModuleColor = new System.Windows.Forms.PictureBox();
            this.pbModule = new System.Windows.Forms.PictureBox();
            this.ckbNotShow = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rbAdvanced = new System.Windows.Forms.RadioButton();
            this.rbBasic = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbModuleColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModule)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(-1, 1);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ckbNotShow);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.label5);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.rbAdvanced);
            this.splitContainer1.Panel2.Controls.Add(this.rbBasic);
            this.splitContainer1.Panel2.Controls.Add(this.btnOk);
            this.splitContainer1.Panel2.Controls.Add(this.lblTitle);
            this.splitContainer1.Size = new System.Drawing.Size(628, 362);
            this.splitContainer1.SplitterDistance = 151;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImage = global::GalleRex.Browsers.Properties.Resources.gradient;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.pbModuleColor);
            this.panel1.Controls.Add(this.pbModule);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(151, 362);
            this.panel1.TabIndex = 4;
            // 
            // pbModuleColor
            // 
            this.pbModuleColor.BackColor = System.Drawing.Color.Transparent;
            this.pbModuleColor.Image = global::GalleRex.Browsers.Properties.Resources.module_big_color;
            this.pbModuleColor.Location = new System.Drawing.Point(14, 119);
            this.pbModuleColor.Name = "pbModuleColor";
            this.pbModuleColor.Size = new System.Drawing.Size(123, 125);
            this.pbModuleColor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbModuleColor.TabIndex = 3;
            this.pbModuleColor.TabStop = false;
            this.pbModuleColor.Visible = false;
            // 
            // pbModule
            // 
            this.pbModule.BackColor = System.Drawing.Color.Transparent;
            this.pbModule.Image = global::GalleRex.Browsers.Properties.Resources.module_big;
            this.pbModule.Location = new System.Drawing.Point(14, 119);
            this.pbModule.Name = "pbModule";
            this.pbModule.Size = new System.Drawing.Size(123, 125);
            this.pbModule.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbModule.TabIndex = 1;
            this.pbModule.TabStop = false;
            // 
            // ckbNotShow
            // 
            this.ckbNotShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckbNotShow.AutoSize = true;
            this.ckbNotShow.Location = new System.Drawing.Point(18, 335);
            this.ckbNotShow.Name = "ckbNotShow";
            this.ckbNotShow.Size = new System.Drawing.Size(178, 17);
            this.ckbNotShow.TabIndex = 12;
            this.ckbNotShow.Tag = "MMF_ShowAgain";
            this.ckbNotShow.Text = "Non mostrare più questa finestra";
            this.ckbNotShow.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(17, 323);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(441, 2);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(26, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(432, 41);
            this.label5.TabIndex = 10;
            this.label5.Tag = "MMF_Message5";
            this.label5.Text = resources.GetString("label5.Text");
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(27, 213);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(432, 13);
            this.label4.TabIndex = 9;
            this.label4.Tag = "MMF_Message4";
            this.label4.Text = "Selezionare ora la modalità di funzionamento:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(26, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(432, 26);
            this.label3.TabIndex = 8;
            this.label3.Tag = "MMF_Message3";
            this.label3.Text = "La Modalità Avanzata consente la configurazione di tutte le opzioni ed é adatta a installatori esperti.";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(26, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(432, 42);
            this.label2.TabIndex = 7;
            this.label2.Tag = "MMF_Message2";
            this.label2.Text = "La Modalità Base consente esclusivamente la configurazione delle principali opzio" +
                "ni ed è adatta agli installatori che desiderano una programmazione semplificata " +
                "della centrale.";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(25, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(417, 13);
            this.label1.TabIndex = 6;
            this.label1.Tag = "MMF_Message1";
            this.label1.Text = "Questo modulo è progettato per il funzionamento in Modalità Base o Avanzata.";
            // 
            // rbAdvanced
            // 
            this.rbAdvanced.AutoSize = true;
            this.rbAdvanced.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbAdvanced.Location = new System.Drawing.Point(33, 269);
            this.rbAdvanced.Name = "rbAdvanced";
            this.rbAdvanced.Size = new System.Drawing.Size(113, 17);
            this.rbAdvanced.TabIndex = 4;
            this.rbAdvanced.Tag = "MMF_AdvancedMode";
            this.rbAdvanced.Text = "Modalità Avanzata";
            this.rbAdvanced.UseVisualStyleBackColor = true;
            this.rbAdvanced.CheckedChanged += new System.EventHandler(this.rbAdvanced_CheckedChanged);
            this.rbAdvanced.MouseEnter += new System.EventHandler(this.rbAdvanced_MouseEnter);
            this.rbAdvanced.MouseLeave += new System.EventHandler(this.rbAdvanced_MouseLeave);
            // 
            // rbBasic
            // 
            this.rbBasic.AutoSize = true;
            this.rbBasic.Checked = true;
            this.rbBasic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbBasic.Location = new System.Drawing.Point(33, 241);
            this.rbBasic.Name = "rbBasic";
            this.rbBasic.Size = new System.Drawing.Size(92, 17);
            this.rbBasic.TabIndex = 3;
            this.rbBasic.TabStop = true;
            this.rbBasic.Tag = "MMF_BasicMode";
            this.rbBasic.Text = "Modalità Base";
            this.rbBasic.UseVisualStyleBackColor = true;
            this.rbBasic.CheckedChanged += new System.EventHandler(this.rbBasic_CheckedChanged);
            this.rbBasic.MouseEnter += new System.EventHandler(this.rbBasic_MouseEnter);
            this.rbBasic.MouseLeave += new System.EventHandler(this.rbBasic_MouseLeave);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(339, 280);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(104, 29);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(118)))), ((int)(((byte)(0)))));
            this.lblTitle.Location = new System.Drawing.Point(25, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(417, 59);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Tag = "MMF_Title";
            this.lblTitle.Text = "Selezionare la modalità di funzionamento del modulo";
            // 
            // ModuleModeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 363);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModuleModeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmModuleMode";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbModuleColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModule)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
