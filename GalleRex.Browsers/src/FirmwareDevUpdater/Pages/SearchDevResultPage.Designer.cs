namespace GalleRex.Browsers.FirmwareDevUpdater.Pages
{
    partial class SearchDevResultPage
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupWizSummaryDevice = new System.Windows.Forms.GroupBox();
            this.txtWizSummaryDevAddress = new GalleRex.Localization.Controls.ExtendedTextBox();
            this.txtWizSummaryBootVersion = new GalleRex.Localization.Controls.ExtendedTextBox();
            this.lblWizSummaryDevAddress = new System.Windows.Forms.Label();
            this.lblWizSummaryDevVersion = new System.Windows.Forms.Label();
            this.lblWizSummaryBootVersion = new System.Windows.Forms.Label();
            this.txtWizSummaryDevVersion = new GalleRex.Localization.Controls.ExtendedTextBox();
            this.pnlEmpty = new System.Windows.Forms.Panel();
            this.lblWizSearchDevicesNotFound = new System.Windows.Forms.Label();
            this.blinkingImage1 = new GalleRex.Browsers.Forms.BlinkingImage();
            this.dataGridViewSearch = new GalleRex.Forms.DataGridViewModule();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupWizSummaryDevice.SuspendLayout();
            this.pnlEmpty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // groupWizSummaryDevice
            // 
            this.groupWizSummaryDevice.Controls.Add(this.txtWizSummaryDevAddress);
            this.groupWizSummaryDevice.Controls.Add(this.txtWizSummaryBootVersion);
            this.groupWizSummaryDevice.Controls.Add(this.lblWizSummaryDevAddress);
            this.groupWizSummaryDevice.Controls.Add(this.lblWizSummaryDevVersion);
            this.groupWizSummaryDevice.Controls.Add(this.lblWizSummaryBootVersion);
            this.groupWizSummaryDevice.Controls.Add(this.txtWizSummaryDevVersion);
            this.groupWizSummaryDevice.Location = new System.Drawing.Point(36, 268);
            this.groupWizSummaryDevice.Name = "groupWizSummaryDevice";
            this.groupWizSummaryDevice.Size = new System.Drawing.Size(394, 113);
            this.groupWizSummaryDevice.TabIndex = 23;
            this.groupWizSummaryDevice.TabStop = false;
            this.groupWizSummaryDevice.Tag = "groupWizSummaryDevice";
            this.groupWizSummaryDevice.Text = "Riepilogo dati dispositivo";
            // 
            // txtWizSummaryDevAddress
            // 
            this.txtWizSummaryDevAddress.BackColor = System.Drawing.SystemColors.Control;
            this.txtWizSummaryDevAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWizSummaryDevAddress.Location = new System.Drawing.Point(234, 23);
            this.txtWizSummaryDevAddress.Name = "txtWizSummaryDevAddress";
            this.txtWizSummaryDevAddress.Size = new System.Drawing.Size(143, 20);
            this.txtWizSummaryDevAddress.TabIndex = 21;
            this.txtWizSummaryDevAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtWizSummaryBootVersion
            // 
            this.txtWizSummaryBootVersion.BackColor = System.Drawing.SystemColors.Control;
            this.txtWizSummaryBootVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWizSummaryBootVersion.Location = new System.Drawing.Point(234, 76);
            this.txtWizSummaryBootVersion.Name = "txtWizSummaryBootVersion";
            this.txtWizSummaryBootVersion.Size = new System.Drawing.Size(143, 20);
            this.txtWizSummaryBootVersion.TabIndex = 20;
            this.txtWizSummaryBootVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWizSummaryDevAddress
            // 
            this.lblWizSummaryDevAddress.AutoSize = true;
            this.lblWizSummaryDevAddress.Location = new System.Drawing.Point(18, 26);
            this.lblWizSummaryDevAddress.Name = "lblWizSummaryDevAddress";
            this.lblWizSummaryDevAddress.Size = new System.Drawing.Size(97, 13);
            this.lblWizSummaryDevAddress.TabIndex = 71;
            this.lblWizSummaryDevAddress.Tag = "lblWizSummaryDeviceAddress";
            this.lblWizSummaryDevAddress.Text = "Indirizzo dispositivo";
            // 
            // lblWizSummaryDevVersion
            // 
            this.lblWizSummaryDevVersion.Location = new System.Drawing.Point(18, 53);
            this.lblWizSummaryDevVersion.Name = "lblWizSummaryDevVersion";
            this.lblWizSummaryDevVersion.Size = new System.Drawing.Size(210, 17);
            this.lblWizSummaryDevVersion.TabIndex = 17;
            this.lblWizSummaryDevVersion.Tag = "lblWizSummaryDevVersion";
            this.lblWizSummaryDevVersion.Text = "Versione dispositivo";
            // 
            // lblWizSummaryBootVersion
            // 
            this.lblWizSummaryBootVersion.Location = new System.Drawing.Point(18, 79);
            this.lblWizSummaryBootVersion.Name = "lblWizSummaryBootVersion";
            this.lblWizSummaryBootVersion.Size = new System.Drawing.Size(210, 13);
            this.lblWizSummaryBootVersion.TabIndex = 19;
            this.lblWizSummaryBootVersion.Tag = "lblWizSummaryBootVersion";
            this.lblWizSummaryBootVersion.Text = "Versione bootloader";
            // 
            // txtWizSummaryDevVersion
            // 
            this.txtWizSummaryDevVersion.BackColor = System.Drawing.SystemColors.Control;
            this.txtWizSummaryDevVersion.Location = new System.Drawing.Point(234, 50);
            this.txtWizSummaryDevVersion.Name = "txtWizSummaryDevVersion";
            this.txtWizSummaryDevVersion.Size = new System.Drawing.Size(143, 20);
            this.txtWizSummaryDevVersion.TabIndex = 18;
            this.txtWizSummaryDevVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlEmpty
            // 
            this.pnlEmpty.Controls.Add(this.blinkingImage1);
            this.pnlEmpty.Controls.Add(this.lblWizSearchDevicesNotFound);
            this.pnlEmpty.Location = new System.Drawing.Point(51, 26);
            this.pnlEmpty.Name = "pnlEmpty";
            this.pnlEmpty.Size = new System.Drawing.Size(365, 192);
            this.pnlEmpty.TabIndex = 25;
            this.pnlEmpty.Visible = false;
            // 
            // lblWizSearchDevicesNotFound
            // 
            this.lblWizSearchDevicesNotFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWizSearchDevicesNotFound.ForeColor = System.Drawing.Color.Red;
            this.lblWizSearchDevicesNotFound.Location = new System.Drawing.Point(4, 146);
            this.lblWizSearchDevicesNotFound.Name = "lblWizSearchDevicesNotFound";
            this.lblWizSearchDevicesNotFound.Size = new System.Drawing.Size(356, 40);
            this.lblWizSearchDevicesNotFound.TabIndex = 1;
            this.lblWizSearchDevicesNotFound.Tag = "lblWizSearchDevicesNotFound";
            this.lblWizSearchDevicesNotFound.Text = "Non sono stati trovati dispositivi collegati al bus";
            this.lblWizSearchDevicesNotFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // blinkingImage1
            // 
            this.blinkingImage1.BackColor = System.Drawing.Color.Transparent;
            this.blinkingImage1.BlinkingInterval = 700;
            this.blinkingImage1.Image = global::GalleRex.Browsers.Properties.Resources.empty_math;
            this.blinkingImage1.Location = new System.Drawing.Point(118, 18);
            this.blinkingImage1.Margin = new System.Windows.Forms.Padding(0);
            this.blinkingImage1.Name = "blinkingImage1";
            this.blinkingImage1.Size = new System.Drawing.Size(129, 137);
            this.blinkingImage1.TabIndex = 2;
            // 
            // dataGridViewSearch
            // 
            this.dataGridViewSearch.AllowUserToAddRows = false;
            this.dataGridViewSearch.AllowUserToDeleteRows = false;
            this.dataGridViewSearch.AllowUserToResizeRows = false;
            this.dataGridViewSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSearch.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSearch.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.dataGridViewSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSearch.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSearch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSearch.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSearch.EnableRowHeaderNumber = true;
            this.dataGridViewSearch.Location = new System.Drawing.Point(3, 10);
            this.dataGridViewSearch.MultiSelect = false;
            this.dataGridViewSearch.Name = "dataGridViewSearch";
            this.dataGridViewSearch.ReadOnly = true;
            this.dataGridViewSearch.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataGridViewSearch.RowTemplate.ReadOnly = true;
            this.dataGridViewSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSearch.Size = new System.Drawing.Size(461, 243);
            this.dataGridViewSearch.SwapRowHeaderNumber = false;
            this.dataGridViewSearch.TabIndex = 24;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "DeviceAddress";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "FirmwareVersion";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.HeaderText = "BootloaderVersion";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // SearchDevResultPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlEmpty);
            this.Controls.Add(this.dataGridViewSearch);
            this.Controls.Add(this.groupWizSummaryDevice);
            this.Name = "SearchDevResultPage";
            this.Size = new System.Drawing.Size(467, 390);
            this.groupWizSummaryDevice.ResumeLayout(false);
            this.groupWizSummaryDevice.PerformLayout();
            this.pnlEmpty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSearch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupWizSummaryDevice;
        private GalleRex.Localization.Controls.ExtendedTextBox txtWizSummaryBootVersion;
        private System.Windows.Forms.Label lblWizSummaryDevVersion;
        private System.Windows.Forms.Label lblWizSummaryBootVersion;
        private GalleRex.Localization.Controls.ExtendedTextBox txtWizSummaryDevVersion;
        private GalleRex.Localization.Controls.ExtendedTextBox txtWizSummaryDevAddress;
        private System.Windows.Forms.Label lblWizSummaryDevAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private GalleRex.Forms.DataGridViewModule dataGridViewSearch;
        private System.Windows.Forms.Panel pnlEmpty;
        private System.Windows.Forms.Label lblWizSearchDevicesNotFound;
        private GalleRex.Browsers.Forms.BlinkingImage blinkingImage1;
    }
}
