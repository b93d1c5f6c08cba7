/*
 * Wizard page where the user chooses whether device firmware goes over the 485 bus or over USB.
 * The radio handlers and OnEnterPage write the choice into the owning wizard's UpdateType. The
 * connection warning panel is shown only while the 485 bus is chosen and the wizard module's
 * session is not open. ValidatePage rejects exactly that same combination, so the visible warning
 * and the validation result follow one rule.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;

using GalleRex.Browsers.FwDevUpdater;

namespace GalleRex.Browsers.FirmwareDevUpdater.Pages
{
    /// <summary>
    /// Wizard page to choose how the device firmware is transmitted
    /// </summary>
    public class SelectDevTransmissionType : WizardPage, IStringManaged
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private RadioButton rbUSB;
        private RadioButton rbBus485;
        private PictureBox pictureBox1;
        private Label lblMessage;
        private Label lblWizPanelConnectionWarning;
        private Panel pnlConnectionWarning;
        private GalleRex.Browsers.Forms.BlinkingImage blinkingWarning1;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Designer layout: Bus 485 starts checked and the warning panel starts hidden. Checked is
        /// set before the CheckedChanged handler is attached, so building the page raises no
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rbUSB = new System.Windows.Forms.RadioButton();
            this.rbBus485 = new System.Windows.Forms.RadioButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblWizPanelConnectionWarning = new System.Windows.Forms.Label();
            this.pnlConnectionWarning = new System.Windows.Forms.Panel();
            this.blinkingWarning1 = new GalleRex.Browsers.Forms.BlinkingImage();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlConnectionWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.rbUSB);
            this.panel1.Controls.Add(this.rbBus485);
            this.panel1.Location = new System.Drawing.Point(26, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(413, 111);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GalleRex.Browsers.Properties.Resources.bus;
            this.pictureBox1.Location = new System.Drawing.Point(88, -2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // rbUSB
            // 
            this.rbUSB.AutoSize = true;
            this.rbUSB.Location = new System.Drawing.Point(242, 69);
            this.rbUSB.Name = "rbUSB";
            this.rbUSB.Size = new System.Drawing.Size(47, 17);
            this.rbUSB.TabIndex = 1;
            this.rbUSB.Text = "USB";
            this.rbUSB.UseVisualStyleBackColor = true;
            this.rbUSB.CheckedChanged += new System.EventHandler(this.rbUSB_CheckedChanged);
            // 
            // rbBus485
            // 
            this.rbBus485.AutoSize = true;
            this.rbBus485.Checked = true;
            this.rbBus485.Location = new System.Drawing.Point(242, 22);
            this.rbBus485.Name = "rbBus485";
            this.rbBus485.Size = new System.Drawing.Size(64, 17);
            this.rbBus485.TabIndex = 0;
            this.rbBus485.TabStop = true;
            this.rbBus485.Text = "Bus 485";
            this.rbBus485.UseVisualStyleBackColor = true;
            this.rbBus485.CheckedChanged += new System.EventHandler(this.rbBus485_CheckedChanged);
            // 
            // lblMessage
            // 
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMessage.Location = new System.Drawing.Point(26, 194);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(413, 41);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "La procedura permetterà di aggiornare un dispositivo collegato su bus 485";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWizPanelConnectionWarning
            // 
            this.lblWizPanelConnectionWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWizPanelConnectionWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWizPanelConnectionWarning.Location = new System.Drawing.Point(61, 25);
            this.lblWizPanelConnectionWarning.Name = "lblWizPanelConnectionWarning";
            this.lblWizPanelConnectionWarning.Size = new System.Drawing.Size(344, 29);
            this.lblWizPanelConnectionWarning.TabIndex = 2;
            this.lblWizPanelConnectionWarning.Tag = "GEN_NotSupportedWithoutConnection";
            this.lblWizPanelConnectionWarning.Text = "Funzionalità non disponibile in assenza di una connessione con la centrale";
            this.lblWizPanelConnectionWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlConnectionWarning
            // 
            this.pnlConnectionWarning.BackColor = System.Drawing.Color.Transparent;
            this.pnlConnectionWarning.Controls.Add(this.blinkingWarning1);
            this.pnlConnectionWarning.Controls.Add(this.lblWizPanelConnectionWarning);
            this.pnlConnectionWarning.Location = new System.Drawing.Point(26, 307);
            this.pnlConnectionWarning.Name = "pnlConnectionWarning";
            this.pnlConnectionWarning.Size = new System.Drawing.Size(413, 68);
            this.pnlConnectionWarning.TabIndex = 4;
            this.pnlConnectionWarning.Visible = false;
            // 
            // blinkingWarning1
            // 
            this.blinkingWarning1.BackColor = System.Drawing.Color.Transparent;
            this.blinkingWarning1.BlinkingInterval = 700;
            this.blinkingWarning1.Image = global::GalleRex.Browsers.Properties.Resources.warning;
            this.blinkingWarning1.Location = new System.Drawing.Point(10, 10);
            this.blinkingWarning1.Margin = new System.Windows.Forms.Padding(0);
            this.blinkingWarning1.Name = "blinkingWarning1";
            this.blinkingWarning1.Size = new System.Drawing.Size(48, 48);
            this.blinkingWarning1.TabIndex = 3;
            // 
            // SelectDevTransmissionType
            //  
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlConnectionWarning);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.panel1);
            this.Name = "SelectDevTransmissionType";
            this.Size = new System.Drawing.Size(467, 390);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlConnectionWarning.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Constructor needed for Wizard The base class will initially present this control,
        /// and will later use reflection to create other instances to move around the Wizard.
        /// This constructor is used subsequently and the one with the parameters is not used.
        /// </summary>
        public SelectDevTransmissionType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is the contructor that a designer will use when the page is active.
        /// </summary>
        public SelectDevTransmissionType(GalleRex.Browsers.FwDevUpdater.FwDevUpdateWizardForm parent) : base (parent)
        {
            // The controls must exist before the localization and title below can set their text.
            InitializeComponent();

            // Localization
            this.StringManager.SetControlText(this);

            // Il Titolo
            Title = StringManager.GetString("UPDEV_SELECTION_TRANSMISSION_Title");
        }

        /// <summary>
        /// Gets a reference to the actual Wizard owner.
        /// </summary>
        public FirmwareDevUpdateWizardForm Wizard
        {
            // Casts the base owner to reach UpdateType, Module.Session and UpdateButtonsStatus; an
            // owner of another type makes the cast throw.
            get { return (FirmwareDevUpdateWizardForm) base.Wizard; }
        }

        public override void OnEnterPage()
        {
            base.OnEnterPage();

            lblMessage.Text = this.StringManager.GetString("UPDEV_SELECTION_485_SubTitle");
            Wizard.UpdateType = FimrwareDevUpdateTypeEnum.UpdateByBus485;

            // The radio state decides the final UpdateType. The session is checked again on every
            // entry because it may have opened or closed while another page was shown.
            if (rbBus485.Checked)
            {
                Wizard.UpdateType = FimrwareDevUpdateTypeEnum.UpdateByBus485;

                if (Wizard.Module.Session.IsOpen)
                    this.pnlConnectionWarning.Visible = false;
                else
                    this.pnlConnectionWarning.Visible = true;
            }
            else
            {
                Wizard.UpdateType = FimrwareDevUpdateTypeEnum.UpdateByUSB;
                this.pnlConnectionWarning.Visible = false;
            }
        }
        
        public override bool ValidatePage()
        {
            // Only the 485 choice needs an open session; USB is accepted either way.
            if (Wizard.UpdateType == FimrwareDevUpdateTypeEnum.UpdateByBus485 && Wizard.Module.Session.IsOpen == false)
            {
                return false;
            }

            return true;
        }

        #region Buttons

        private void rbUSB_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both buttons when the selection moves, so only the newly
            // checked one acts. UpdateButtonsStatus runs after UpdateType changes so the wizard's
            // buttons reflect the new choice.
            if (rbUSB.Checked)
            {
                lblMessage.Text = this.StringManager.GetString("UPDEV_SELECTION_USB_SubTitle");
                Wizard.UpdateType = FimrwareDevUpdateTypeEnum.UpdateByUSB;
                Wizard.UpdateButtonsStatus();
                this.pnlConnectionWarning.Visible = false;
            }
        }

        private void rbBus485_CheckedChanged(object sender, EventArgs e)
        {
            if (rbBus485.Checked)
            {
                lblMessage.Text = this.StringManager.GetString("UPDEV_SELECTION_485_SubTitle");
                Wizard.UpdateType = FimrwareDevUpdateTypeEnum.UpdateByBus485;
                Wizard.UpdateButtonsStatus();

                if (Wizard.Module.Session.IsOpen)
                    this.pnlConnectionWarning.Visible = false;
                else
                    this.pnlConnectionWarning.Visible = true;
            }
        }
                
        #endregion

        /// <summary>
        /// Fetched from the localization singleton on every access; it is virtual so a derived page
        /// can supply another manager.
        /// </summary>
        public virtual StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }
    }
}
