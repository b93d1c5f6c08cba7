using System;
using System.Windows.Forms;
using System.Drawing;
using GalleRex.Localization;
using MultiDRX;
using MultiDRX.Devices485.Commands;
using MultiDRX.Devices485.Devices;

namespace GalleRex.Browsers.Forms
{
    partial class GatewayNGTRXInfoFormPanel 
    {
        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GatewayNGTRXInfoFormPanel));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlError = new System.Windows.Forms.Panel();
            this.blinkingImage1 = new global::GalleRex.Browsers.Forms.BlinkingImage();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlVersion = new System.Windows.Forms.Panel();
            this.pnlBootloading = new System.Windows.Forms.Panel();
            this.lblWizPanelCompleteUpdateWarning = new System.Windows.Forms.Label();
            this.blinkingImage2 = new global::GalleRex.Browsers.Forms.BlinkingImage();
            this.lblVersioneBootloaderValue = new System.Windows.Forms.Label();
            this.lblVersioneBootloader = new System.Windows.Forms.Label();
            this.lblVersioneRadioValue = new System.Windows.Forms.Label();
            this.lblVersioneValue = new System.Windows.Forms.Label();
            this.lblVersioneModuloRadio = new System.Windows.Forms.Label();
            this.lblVersione = new System.Windows.Forms.Label();
            this.btnSetBoot = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlError.SuspendLayout();
            this.pnlVersion.SuspendLayout();
            this.pnlBootloading.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::GalleRex.Browsers.Properties.Resources.Logo_NGTRX;
            this.pictureBox1.Location = new System.Drawing.Point(329, 104);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(140, 125);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pnlError
            // 
            this.pnlError.Controls.Add(this.blinkingImage1);
            this.pnlError.Controls.Add(this.label1);
            this.pnlError.Location = new System.Drawing.Point(35, 17);
            this.pnlError.Name = "pnlError";
            this.pnlError.Size = new System.Drawing.Size(399, 80);
            this.pnlError.TabIndex = 1;
            this.pnlError.Visible = false;
            // 
            // blinkingImage1
            // 
            this.blinkingImage1.BackColor = System.Drawing.Color.Transparent;
            this.blinkingImage1.BlinkingInterval = 700;
            this.blinkingImage1.Image = ((System.Drawing.Image)(resources.GetObject("blinkingImage1.Image")));
            this.blinkingImage1.Location = new System.Drawing.Point(8, 13);
            this.blinkingImage1.Margin = new System.Windows.Forms.Padding(0);
            this.blinkingImage1.Name = "blinkingImage1";
            this.blinkingImage1.Size = new System.Drawing.Size(48, 48);
            this.blinkingImage1.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(59, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(337, 36);
            this.label1.TabIndex = 61;
            this.label1.Tag = "GNR_OperationError";
            this.label1.Text = "Impossibile eseguire l\'operazione richiesta.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlVersion
            // 
            this.pnlVersion.Controls.Add(this.btnSetBoot);
            this.pnlVersion.Controls.Add(this.pnlBootloading);
            this.pnlVersion.Controls.Add(this.lblVersioneBootloaderValue);
            this.pnlVersion.Controls.Add(this.lblVersioneBootloader);
            this.pnlVersion.Controls.Add(this.lblVersioneRadioValue);
            this.pnlVersion.Controls.Add(this.lblVersioneValue);
            this.pnlVersion.Controls.Add(this.lblVersioneModuloRadio);
            this.pnlVersion.Controls.Add(this.lblVersione);
            this.pnlVersion.Location = new System.Drawing.Point(12, 17);
            this.pnlVersion.Name = "pnlVersion";
            this.pnlVersion.Size = new System.Drawing.Size(311, 212);
            this.pnlVersion.TabIndex = 2;
            this.pnlVersion.Visible = false;
            // 
            // pnlBootloading
            // 
            this.pnlBootloading.BackColor = System.Drawing.Color.Transparent;
            this.pnlBootloading.Controls.Add(this.lblWizPanelCompleteUpdateWarning);
            this.pnlBootloading.Controls.Add(this.blinkingImage2);
            this.pnlBootloading.Location = new System.Drawing.Point(2, 149);
            this.pnlBootloading.Name = "pnlBootloading";
            this.pnlBootloading.Size = new System.Drawing.Size(307, 61);
            this.pnlBootloading.TabIndex = 6;
            this.pnlBootloading.Visible = false;
            // 
            // lblWizPanelCompleteUpdateWarning
            // 
            this.lblWizPanelCompleteUpdateWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWizPanelCompleteUpdateWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWizPanelCompleteUpdateWarning.Location = new System.Drawing.Point(65, 20);
            this.lblWizPanelCompleteUpdateWarning.Name = "lblWizPanelCompleteUpdateWarning";
            this.lblWizPanelCompleteUpdateWarning.Size = new System.Drawing.Size(239, 34);
            this.lblWizPanelCompleteUpdateWarning.TabIndex = 3;
            this.lblWizPanelCompleteUpdateWarning.Tag = "WIZ_UPDATE_IN_BOOTLOADING";
            this.lblWizPanelCompleteUpdateWarning.Text = "Il dispositivo è in modalità di bootloading";
            this.lblWizPanelCompleteUpdateWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // blinkingImage2
            // 
            this.blinkingImage2.BackColor = System.Drawing.Color.Transparent;
            this.blinkingImage2.BlinkingInterval = 700;
            this.blinkingImage2.Image = ((System.Drawing.Image)(resources.GetObject("blinkingImage2.Image")));
            this.blinkingImage2.Location = new System.Drawing.Point(14, 6);
            this.blinkingImage2.Margin = new System.Windows.Forms.Padding(0);
            this.blinkingImage2.Name = "blinkingImage2";
            this.blinkingImage2.Size = new System.Drawing.Size(48, 48);
            this.blinkingImage2.TabIndex = 0;
            // 
            // lblVersioneBootloaderValue
            // 
            this.lblVersioneBootloaderValue.AutoSize = true;
            this.lblVersioneBootloaderValue.Location = new System.Drawing.Point(207, 50);
            this.lblVersioneBootloaderValue.Name = "lblVersioneBootloaderValue";
            this.lblVersioneBootloaderValue.Size = new System.Drawing.Size(10, 13);
            this.lblVersioneBootloaderValue.TabIndex = 5;
            this.lblVersioneBootloaderValue.Text = "-";
            // 
            // lblVersioneBootloader
            // 
            this.lblVersioneBootloader.AutoSize = true;
            this.lblVersioneBootloader.Location = new System.Drawing.Point(13, 50);
            this.lblVersioneBootloader.Name = "lblVersioneBootloader";
            this.lblVersioneBootloader.Size = new System.Drawing.Size(146, 13);
            this.lblVersioneBootloader.TabIndex = 4;
            this.lblVersioneBootloader.Tag = "NGTRX_BOOTLOADER_VERSION";
            this.lblVersioneBootloader.Text = "Versione firmware bootloader:";
            // 
            // lblVersioneRadioValue
            // 
            this.lblVersioneRadioValue.AutoSize = true;
            this.lblVersioneRadioValue.Location = new System.Drawing.Point(207, 84);
            this.lblVersioneRadioValue.Name = "lblVersioneRadioValue";
            this.lblVersioneRadioValue.Size = new System.Drawing.Size(10, 13);
            this.lblVersioneRadioValue.TabIndex = 3;
            this.lblVersioneRadioValue.Text = "-";
            // 
            // lblVersioneValue
            // 
            this.lblVersioneValue.AutoSize = true;
            this.lblVersioneValue.Location = new System.Drawing.Point(207, 16);
            this.lblVersioneValue.Name = "lblVersioneValue";
            this.lblVersioneValue.Size = new System.Drawing.Size(10, 13);
            this.lblVersioneValue.TabIndex = 2;
            this.lblVersioneValue.Text = "-";
            // 
            // lblVersioneModuloRadio
            // 
            this.lblVersioneModuloRadio.AutoSize = true;
            this.lblVersioneModuloRadio.Location = new System.Drawing.Point(13, 84);
            this.lblVersioneModuloRadio.Name = "lblVersioneModuloRadio";
            this.lblVersioneModuloRadio.Size = new System.Drawing.Size(156, 13);
            this.lblVersioneModuloRadio.TabIndex = 1;
            this.lblVersioneModuloRadio.Tag = "NGTRX_RADIO_VERSION";
            this.lblVersioneModuloRadio.Text = "Versione firmware modulo radio:";
            // 
            // lblVersione
            // 
            this.lblVersione.AutoSize = true;
            this.lblVersione.Location = new System.Drawing.Point(13, 16);
            this.lblVersione.Name = "lblVersione";
            this.lblVersione.Size = new System.Drawing.Size(93, 13);
            this.lblVersione.TabIndex = 0;
            this.lblVersione.Tag = "NGTRX_GATEWAY_VERSION";
            this.lblVersione.Text = "Versione firmware:";
            // 
            // btnSetBoot
            // 
            this.btnSetBoot.Location = new System.Drawing.Point(15, 115);
            this.btnSetBoot.Name = "btnSetBoot";
            this.btnSetBoot.Size = new System.Drawing.Size(127, 26);
            this.btnSetBoot.TabIndex = 3;
            this.btnSetBoot.Text = "Reset in bootloading";
            this.btnSetBoot.UseVisualStyleBackColor = true;
            this.btnSetBoot.Visible = false;
            this.btnSetBoot.Click += new System.EventHandler(this.btnSetBoot_Click);
            // 
            // GatewayNGTRXInfoFormPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 236);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pnlVersion);
            this.Controls.Add(this.pnlError);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GatewayNGTRXInfoFormPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "NGTRX_GATEWAY";
            this.Text = "GatewayNGTRXInfoFormPanel";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlError.ResumeLayout(false);
            this.pnlVersion.ResumeLayout(false);
            this.pnlVersion.PerformLayout();
            this.pnlBootloading.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public GatewayNGTRXInfoFormPanel(GatewayNGTRX device, bool testMode)
        {
            InitializeComponent();
            StringManager.SetControlText(this);

            _device = device;
            _testmode = testMode;

            if (testMode)
            {
                btnSetBoot.Visible = true;
            }
        }


        public GatewayNGTRXInfoFormPanel(GatewayNGTRX device)
            :this(device, false)
        {
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (_device == null)
                return;

            WaitThread.Start();
            WaitThread.CustomMessage = this.StringManager.GetString("lblConnectingDevice");
            _device.GetBootloaderStatusRunningCompleted += new DataEvent(_device_GetBootloaderStatusRunningCompleted);
            _device.GetBootloaderStatusRunning();
        }

        void _device_GetBootloaderStatusRunningCompleted(DataEventArgs args)
        {
            _device.GetBootloaderStatusRunningCompleted -= new DataEvent(_device_GetBootloaderStatusRunningCompleted);
            if (args.IsSuccessful)
            {
                pnlBootloading.Visible = true;
            }
            else
            {
                if ((int)args.ErrorCode == 207)
                {
                    pnlBootloading.Visible = false;
                }
                else
                {
                    pnlVersion.Visible = false;
                    pnlError.Visible = true;
                    WaitThread.Stop();
                    return;
                }
            }
            _device.ReadFirmwareVersionCompleted += new EventHandler<FirmwareVersionEventArgs>(_device_ReadFirmwareVersionCompleted);
            _device.ReadFirmwareVersion();
        }

        void _device_ReadFirmwareVersionCompleted(object sender, FirmwareVersionEventArgs e)
        {
            _device.ReadFirmwareVersionCompleted -= new EventHandler<FirmwareVersionEventArgs>(_device_ReadFirmwareVersionCompleted);
            if (e.IsSuccessful)
            {
                if (e.Major == 0 && e.Minor == 0 && e.Revision == 0 && e.Build == 0)
                {
                    lblVersioneValue.Text = "--";
                }
                else
                {
                    if (this._testmode)
                        lblVersioneValue.Text = String.Format("v{0}.{1}.{2}.{3}", e.Major, e.Minor, e.Revision, e.Build);
                    else
                        lblVersioneValue.Text = String.Format("v{0}.{1}", e.Major, e.Minor);
                }
                this.Text = StringManager.GetString("NGTRX_GATEWAY") + " " + e.Description;

                _device.ReadRadioFirmwareVersionCompleted += new VersionEvent(_device_ReadRadioFirmwareVersionCompleted);
                _device.ReadRadioFirmwareVersion();
            }
            else
            {
                pnlVersion.Visible = false;
                pnlError.Visible = true;
                WaitThread.Stop();
            }
        }

        void _device_ReadRadioFirmwareVersionCompleted(VersionEventArgs e)
        {
            _device.ReadRadioFirmwareVersionCompleted -= new VersionEvent(_device_ReadRadioFirmwareVersionCompleted);
            if (e.IsSuccessful)
            {
                if (e.Major == 0 && e.Minor == 0 && e.Revision == 0 && e.Build == 0)
                {
                    lblVersioneRadioValue.Text = "--";
                }
                else
                {
                    if (this._testmode)
                        lblVersioneRadioValue.Text = String.Format("v{0}.{1}.{2}.{3}", e.Major, e.Minor, e.Revision, e.Build);
                    else
                        lblVersioneRadioValue.Text = String.Format("v{0}.{1}", e.Major, e.Minor);
                }
                _device.ReadBootloaderFirmwareVersionCompleted += new VersionEvent(_device_ReadBootloaderFirmwareVersionCompleted);
                _device.ReadBootloaderFirmwareVersion();
            }
            else
            {
                pnlVersion.Visible = false;
                pnlError.Visible = true;
                WaitThread.Stop();
            }
        }

        void _device_ReadBootloaderFirmwareVersionCompleted(VersionEventArgs e)
        {
            _device.ReadBootloaderFirmwareVersionCompleted -= new VersionEvent(_device_ReadBootloaderFirmwareVersionCompleted);
            if (e.IsSuccessful)
            {
                if (e.Major == 0 && e.Minor == 0 && e.Revision == 0 && e.Build == 0)
                {
                    lblVersioneBootloaderValue.Text = "--";
                }
                else
                {
                    if (this._testmode)
                        lblVersioneBootloaderValue.Text = String.Format("v{0}.{1}.{2}.{3}", e.Major, e.Minor, e.Revision, e.Build);
                    else
                        lblVersioneBootloaderValue.Text = String.Format("v{0}.{1}", e.Major, e.Minor);
                }
                pnlError.Visible = false;
                pnlVersion.Visible = true;
            }
            else
            {
                pnlVersion.Visible = false;
                pnlError.Visible = true;
            }
            WaitThread.Stop();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            WaitThread.Stop();
            WaitThread.Kill();
            base.OnClosing(e);
        }

        #endregion

        #region IStringManaged Members

        public GalleRex.Localization.StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }

        #endregion

        private void btnSetBoot_Click(object sender, EventArgs e)
        {
            _device.GoInBootloaderModeCompleted += new DataEvent(_device_GoInBootloaderModeCompleted);
            _device.GoInBootloaderMode();
        }

        void _device_GoInBootloaderModeCompleted(DataEventArgs args)
        {
            _device.GoInBootloaderModeCompleted -= new DataEvent(_device_GoInBootloaderModeCompleted);
            if (args.IsSuccessful)
            {
                System.Windows.Forms.MessageBox.Show("OK", System.Windows.Forms.Application.ProductName,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Error sending command.", 
                        System.Windows.Forms.Application.ProductName,
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
    }
}
