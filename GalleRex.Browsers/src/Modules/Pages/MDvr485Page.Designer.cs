using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Bindings;
using GalleRex.Browsers.Forms;
using GalleRex.Forms;
using GalleRex.Localization;
using GalleRex.Localization.Controls;
namespace GalleRex.Browsers.Modules.Pages
{
    partial class MDvr485Page
    {

        #region Designer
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

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDvr485Page));
            this.nudAddressMDDVR485 = new GalleRex.Browsers.Forms.CustomNumericUpDown();
            this.lblAddressMDDVR485 = new System.Windows.Forms.Label();
            this.lblAddressDVR = new System.Windows.Forms.Label();
            this.nudAddressDVR = new GalleRex.Browsers.Forms.CustomNumericUpDown();
            this.lblAddressDVRManager = new System.Windows.Forms.Label();
            this.nudAddressDVRManager = new GalleRex.Browsers.Forms.CustomNumericUpDown();
            this.cmbDVRChannelNumber = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.lblDVRChannelNumber = new System.Windows.Forms.Label();
            this.rbRiver2 = new System.Windows.Forms.RadioButton();
            this.rbRiver4 = new System.Windows.Forms.RadioButton();
            this.rbRiver8 = new System.Windows.Forms.RadioButton();
            this.gbRiverType = new System.Windows.Forms.GroupBox();
            this.rbRiverNone = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbPanelInputs = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridInputEvents = new GalleRex.Forms.DataGridViewModule();
            this.tbPanelOutputs = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridOutputEvents = new GalleRex.Forms.DataGridViewModule();
            this.tbBoardInputs = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.rbInputBoardEvents2Balanced = new System.Windows.Forms.RadioButton();
            this.rbInputBoardEvents2NC = new System.Windows.Forms.RadioButton();
            this.rbInputBoardEvents2NA = new System.Windows.Forms.RadioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.rbInputBoardEvents1Balanced = new System.Windows.Forms.RadioButton();
            this.rbInputBoardEvents1NC = new System.Windows.Forms.RadioButton();
            this.rbInputBoardEvents1NA = new System.Windows.Forms.RadioButton();
            this.cmbInputBoardEvents2 = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.cmbInputBoardEvents1 = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.lblInputBoard2 = new System.Windows.Forms.Label();
            this.lblInputBoard1 = new System.Windows.Forms.Label();
            this.tbBoardOutputs = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.rbBoardOutputNA4 = new System.Windows.Forms.RadioButton();
            this.rbBoardOutputNC4 = new System.Windows.Forms.RadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rbBoardOutputNA3 = new System.Windows.Forms.RadioButton();
            this.rbBoardOutputNC3 = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rbBoardOutputNA2 = new System.Windows.Forms.RadioButton();
            this.rbBoardOutputNC2 = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rbBoardOutputNA1 = new System.Windows.Forms.RadioButton();
            this.rbBoardOutputNC1 = new System.Windows.Forms.RadioButton();
            this.pnlOutputBoardEvents4 = new System.Windows.Forms.Panel();
            this.cmbStateActivationTime4 = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.nudOutputBoardActivationTime4 = new GalleRex.Browsers.Forms.CustomTimerUpDown();
            this.pnlOutputBoardEvents3 = new System.Windows.Forms.Panel();
            this.cmbStateActivationTime3 = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.nudOutputBoardActivationTime3 = new GalleRex.Browsers.Forms.CustomTimerUpDown();
            this.pnlOutputBoardEvents2 = new System.Windows.Forms.Panel();
            this.cmbStateActivationTime2 = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.nudOutputBoardActivationTime2 = new GalleRex.Browsers.Forms.CustomTimerUpDown();
            this.pnlOutputBoardEvents1 = new System.Windows.Forms.Panel();
            this.cmbStateActivationTime1 = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.nudOutputBoardActivationTime1 = new GalleRex.Browsers.Forms.CustomTimerUpDown();
            this.cmbOutputBoardEvents4 = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.cmbOutputBoardEvents3 = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.cmbOutputBoardEvents2 = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.cmbOutputBoardEvents1 = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.lblOutputBoard4 = new System.Windows.Forms.Label();
            this.lblOutputBoard3 = new System.Windows.Forms.Label();
            this.lblOutputBoard2 = new System.Windows.Forms.Label();
            this.lblOutputBoard1 = new System.Windows.Forms.Label();
            this.tbPowerManagement = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cbMDvrShutDownTimeDisable = new System.Windows.Forms.CheckBox();
            this.cbMDvrLowLevelTimeDisable = new System.Windows.Forms.CheckBox();
            this.lblMDvrShutDownTime = new System.Windows.Forms.Label();
            this.lblMDvrLowLevelTime = new System.Windows.Forms.Label();
            this.nudMDvrShutDownTime = new GalleRex.Browsers.Forms.CustomTimerUpDown();
            this.nudMDvrLowLevelTime = new GalleRex.Browsers.Forms.CustomTimerUpDown();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.pnlInstallAddess = new System.Windows.Forms.Panel();
            this.lblMessagge = new System.Windows.Forms.TextBox();
            this.pbWarning = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbElDomeProtocolConfig = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressMDDVR485)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressDVR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressDVRManager)).BeginInit();
            this.gbRiverType.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tbPanelInputs.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridInputEvents)).BeginInit();
            this.tbPanelOutputs.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridOutputEvents)).BeginInit();
            this.tbBoardInputs.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tbBoardOutputs.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlOutputBoardEvents4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOutputBoardActivationTime4)).BeginInit();
            this.pnlOutputBoardEvents3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOutputBoardActivationTime3)).BeginInit();
            this.pnlOutputBoardEvents2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOutputBoardActivationTime2)).BeginInit();
            this.pnlOutputBoardEvents1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOutputBoardActivationTime1)).BeginInit();
            this.tbPowerManagement.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMDvrShutDownTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMDvrLowLevelTime)).BeginInit();
            this.pnlAddress.SuspendLayout();
            this.pnlInstallAddess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
            this.gbElDomeProtocolConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // nudAddressMDDVR485
            // 
            this.nudAddressMDDVR485.Location = new System.Drawing.Point(262, 5);
            this.nudAddressMDDVR485.Maximum = new decimal(new int[] {
            253,
            0,
            0,
            0});
            this.nudAddressMDDVR485.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressMDDVR485.Name = "nudAddressMDDVR485";
            this.nudAddressMDDVR485.Size = new System.Drawing.Size(51, 20);
            this.nudAddressMDDVR485.TabIndex = 0;
            this.nudAddressMDDVR485.TaggedValue = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.nudAddressMDDVR485.TagToShow = "";
            this.nudAddressMDDVR485.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblAddressMDDVR485
            // 
            this.lblAddressMDDVR485.AutoSize = true;
            this.lblAddressMDDVR485.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddressMDDVR485.Location = new System.Drawing.Point(10, 7);
            this.lblAddressMDDVR485.Name = "lblAddressMDDVR485";
            this.lblAddressMDDVR485.Size = new System.Drawing.Size(219, 13);
            this.lblAddressMDDVR485.TabIndex = 1;
            this.lblAddressMDDVR485.Tag = "lblAddressMDDVR485";
            this.lblAddressMDDVR485.Text = "Indirizzo programmazione MDDVR485";
            // 
            // lblAddressDVR
            // 
            this.lblAddressDVR.AutoSize = true;
            this.lblAddressDVR.Location = new System.Drawing.Point(14, 27);
            this.lblAddressDVR.Name = "lblAddressDVR";
            this.lblAddressDVR.Size = new System.Drawing.Size(71, 13);
            this.lblAddressDVR.TabIndex = 3;
            this.lblAddressDVR.Tag = "lblAddressDVR";
            this.lblAddressDVR.Text = "Indirizzo DVR";
            // 
            // nudAddressDVR
            // 
            this.nudAddressDVR.Location = new System.Drawing.Point(151, 25);
            this.nudAddressDVR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudAddressDVR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressDVR.Name = "nudAddressDVR";
            this.nudAddressDVR.Size = new System.Drawing.Size(137, 20);
            this.nudAddressDVR.TabIndex = 2;
            this.nudAddressDVR.TaggedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudAddressDVR.TagToShow = "";
            this.nudAddressDVR.Value = new decimal(new int[] {
            224,
            0,
            0,
            0});
            // 
            // lblAddressDVRManager
            // 
            this.lblAddressDVRManager.AutoSize = true;
            this.lblAddressDVRManager.Location = new System.Drawing.Point(14, 56);
            this.lblAddressDVRManager.Name = "lblAddressDVRManager";
            this.lblAddressDVRManager.Size = new System.Drawing.Size(106, 13);
            this.lblAddressDVRManager.TabIndex = 5;
            this.lblAddressDVRManager.Tag = "lblAddressDVRManager";
            this.lblAddressDVRManager.Text = "Indirizzo MDDVR485";
            // 
            // nudAddressDVRManager
            // 
            this.nudAddressDVRManager.Location = new System.Drawing.Point(151, 53);
            this.nudAddressDVRManager.Maximum = new decimal(new int[] {
            223,
            0,
            0,
            0});
            this.nudAddressDVRManager.Minimum = new decimal(new int[] {
            216,
            0,
            0,
            0});
            this.nudAddressDVRManager.Name = "nudAddressDVRManager";
            this.nudAddressDVRManager.Size = new System.Drawing.Size(137, 20);
            this.nudAddressDVRManager.TabIndex = 4;
            this.nudAddressDVRManager.TaggedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudAddressDVRManager.TagToShow = "";
            this.nudAddressDVRManager.Value = new decimal(new int[] {
            223,
            0,
            0,
            0});
            // 
            // cmbDVRChannelNumber
            // 
            this.cmbDVRChannelNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDVRChannelNumber.FormattingEnabled = true;
            this.cmbDVRChannelNumber.Location = new System.Drawing.Point(151, 81);
            this.cmbDVRChannelNumber.Name = "cmbDVRChannelNumber";
            this.cmbDVRChannelNumber.SelectedData = null;
            this.cmbDVRChannelNumber.Size = new System.Drawing.Size(137, 21);
            this.cmbDVRChannelNumber.TabIndex = 6;
            this.cmbDVRChannelNumber.Tag = "";
            // 
            // lblDVRChannelNumber
            // 
            this.lblDVRChannelNumber.AutoSize = true;
            this.lblDVRChannelNumber.Location = new System.Drawing.Point(14, 85);
            this.lblDVRChannelNumber.Name = "lblDVRChannelNumber";
            this.lblDVRChannelNumber.Size = new System.Drawing.Size(102, 13);
            this.lblDVRChannelNumber.TabIndex = 7;
            this.lblDVRChannelNumber.Tag = "lblDVRChannelNumber";
            this.lblDVRChannelNumber.Text = "Tipologia DVR-NVR";
            // 
            // rbRiver2
            // 
            this.rbRiver2.AutoSize = true;
            this.rbRiver2.Location = new System.Drawing.Point(120, 87);
            this.rbRiver2.Name = "rbRiver2";
            this.rbRiver2.Size = new System.Drawing.Size(59, 17);
            this.rbRiver2.TabIndex = 2;
            this.rbRiver2.Text = "River 2";
            this.rbRiver2.UseVisualStyleBackColor = true;
            // 
            // rbRiver4
            // 
            this.rbRiver4.AutoSize = true;
            this.rbRiver4.Location = new System.Drawing.Point(120, 56);
            this.rbRiver4.Name = "rbRiver4";
            this.rbRiver4.Size = new System.Drawing.Size(59, 17);
            this.rbRiver4.TabIndex = 1;
            this.rbRiver4.Text = "River 4";
            this.rbRiver4.UseVisualStyleBackColor = true;
            // 
            // rbRiver8
            // 
            this.rbRiver8.AutoSize = true;
            this.rbRiver8.Location = new System.Drawing.Point(120, 25);
            this.rbRiver8.Name = "rbRiver8";
            this.rbRiver8.Size = new System.Drawing.Size(59, 17);
            this.rbRiver8.TabIndex = 0;
            this.rbRiver8.Text = "River 8";
            this.rbRiver8.UseVisualStyleBackColor = true;
            // 
            // gbRiverType
            // 
            this.gbRiverType.Controls.Add(this.rbRiverNone);
            this.gbRiverType.Controls.Add(this.rbRiver2);
            this.gbRiverType.Controls.Add(this.rbRiver8);
            this.gbRiverType.Controls.Add(this.rbRiver4);
            this.gbRiverType.Location = new System.Drawing.Point(422, 4);
            this.gbRiverType.Name = "gbRiverType";
            this.gbRiverType.Size = new System.Drawing.Size(201, 119);
            this.gbRiverType.TabIndex = 11;
            this.gbRiverType.TabStop = false;
            this.gbRiverType.Tag = "gbRiverType";
            this.gbRiverType.Text = "Tipo river emulato";
            // 
            // rbRiverNone
            // 
            this.rbRiverNone.AutoSize = true;
            this.rbRiverNone.Checked = true;
            this.rbRiverNone.Location = new System.Drawing.Point(24, 55);
            this.rbRiverNone.Name = "rbRiverNone";
            this.rbRiverNone.Size = new System.Drawing.Size(67, 17);
            this.rbRiverNone.TabIndex = 3;
            this.rbRiverNone.TabStop = true;
            this.rbRiverNone.Tag = "rbRiverNone";
            this.rbRiverNone.Text = "Nussuno";
            this.rbRiverNone.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tbPanelInputs);
            this.tabControl1.Controls.Add(this.tbPanelOutputs);
            this.tabControl1.Controls.Add(this.tbBoardInputs);
            this.tabControl1.Controls.Add(this.tbBoardOutputs);
            this.tabControl1.Controls.Add(this.tbPowerManagement);
            this.tabControl1.Location = new System.Drawing.Point(13, 134);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(935, 375);
            this.tabControl1.TabIndex = 12;
            // 
            // tbPanelInputs
            // 
            this.tbPanelInputs.Controls.Add(this.panel1);
            this.tbPanelInputs.Location = new System.Drawing.Point(4, 22);
            this.tbPanelInputs.Margin = new System.Windows.Forms.Padding(0);
            this.tbPanelInputs.Name = "tbPanelInputs";
            this.tbPanelInputs.Size = new System.Drawing.Size(927, 349);
            this.tbPanelInputs.TabIndex = 0;
            this.tbPanelInputs.Tag = "tbPanelInputs";
            this.tbPanelInputs.Text = "Ingressi centrale";
            this.tbPanelInputs.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridInputEvents);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(927, 349);
            this.panel1.TabIndex = 0;
            // 
            // dataGridInputEvents
            // 
            this.dataGridInputEvents.AllowUserToAddRows = false;
            this.dataGridInputEvents.AllowUserToDeleteRows = false;
            this.dataGridInputEvents.AllowUserToResizeRows = false;
            this.dataGridInputEvents.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridInputEvents.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.dataGridInputEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridInputEvents.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridInputEvents.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridInputEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridInputEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridInputEvents.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridInputEvents.EnableRowHeaderNumber = true;
            this.dataGridInputEvents.Location = new System.Drawing.Point(0, 0);
            this.dataGridInputEvents.Name = "dataGridInputEvents";
            this.dataGridInputEvents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridInputEvents.Size = new System.Drawing.Size(927, 349);
            this.dataGridInputEvents.SwapRowHeaderNumber = false;
            this.dataGridInputEvents.TabIndex = 1;
            // 
            // tbPanelOutputs
            // 
            this.tbPanelOutputs.Controls.Add(this.panel2);
            this.tbPanelOutputs.Location = new System.Drawing.Point(4, 22);
            this.tbPanelOutputs.Margin = new System.Windows.Forms.Padding(0);
            this.tbPanelOutputs.Name = "tbPanelOutputs";
            this.tbPanelOutputs.Size = new System.Drawing.Size(927, 349);
            this.tbPanelOutputs.TabIndex = 1;
            this.tbPanelOutputs.Tag = "tbPanelOutputs";
            this.tbPanelOutputs.Text = "Uscite centrale";
            this.tbPanelOutputs.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dataGridOutputEvents);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(927, 349);
            this.panel2.TabIndex = 1;
            // 
            // dataGridOutputEvents
            // 
            this.dataGridOutputEvents.AllowUserToAddRows = false;
            this.dataGridOutputEvents.AllowUserToDeleteRows = false;
            this.dataGridOutputEvents.AllowUserToResizeRows = false;
            this.dataGridOutputEvents.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridOutputEvents.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.dataGridOutputEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridOutputEvents.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridOutputEvents.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridOutputEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridOutputEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridOutputEvents.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridOutputEvents.EnableRowHeaderNumber = true;
            this.dataGridOutputEvents.Location = new System.Drawing.Point(0, 0);
            this.dataGridOutputEvents.Name = "dataGridOutputEvents";
            this.dataGridOutputEvents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridOutputEvents.Size = new System.Drawing.Size(927, 349);
            this.dataGridOutputEvents.SwapRowHeaderNumber = false;
            this.dataGridOutputEvents.TabIndex = 2;
            // 
            // tbBoardInputs
            // 
            this.tbBoardInputs.Controls.Add(this.panel9);
            this.tbBoardInputs.Location = new System.Drawing.Point(4, 22);
            this.tbBoardInputs.Margin = new System.Windows.Forms.Padding(0);
            this.tbBoardInputs.Name = "tbBoardInputs";
            this.tbBoardInputs.Size = new System.Drawing.Size(927, 349);
            this.tbBoardInputs.TabIndex = 4;
            this.tbBoardInputs.Tag = "tbBoardInputs";
            this.tbBoardInputs.Text = "Ingressi scheda";
            this.tbBoardInputs.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panel11);
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Controls.Add(this.cmbInputBoardEvents2);
            this.panel9.Controls.Add(this.cmbInputBoardEvents1);
            this.panel9.Controls.Add(this.lblInputBoard2);
            this.panel9.Controls.Add(this.lblInputBoard1);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(927, 349);
            this.panel9.TabIndex = 2;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.rbInputBoardEvents2Balanced);
            this.panel11.Controls.Add(this.rbInputBoardEvents2NC);
            this.panel11.Controls.Add(this.rbInputBoardEvents2NA);
            this.panel11.Location = new System.Drawing.Point(289, 85);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(554, 39);
            this.panel11.TabIndex = 36;
            // 
            // rbInputBoardEvents2Balanced
            // 
            this.rbInputBoardEvents2Balanced.AutoSize = true;
            this.rbInputBoardEvents2Balanced.Location = new System.Drawing.Point(39, 10);
            this.rbInputBoardEvents2Balanced.Name = "rbInputBoardEvents2Balanced";
            this.rbInputBoardEvents2Balanced.Size = new System.Drawing.Size(71, 17);
            this.rbInputBoardEvents2Balanced.TabIndex = 6;
            this.rbInputBoardEvents2Balanced.Tag = "MDVR485_BALANCED";
            this.rbInputBoardEvents2Balanced.Text = "Bilanciato";
            this.rbInputBoardEvents2Balanced.UseVisualStyleBackColor = true;
            // 
            // rbInputBoardEvents2NC
            // 
            this.rbInputBoardEvents2NC.AutoSize = true;
            this.rbInputBoardEvents2NC.Location = new System.Drawing.Point(150, 10);
            this.rbInputBoardEvents2NC.Name = "rbInputBoardEvents2NC";
            this.rbInputBoardEvents2NC.Size = new System.Drawing.Size(122, 17);
            this.rbInputBoardEvents2NC.TabIndex = 5;
            this.rbInputBoardEvents2NC.Tag = "MDVR485_NC";
            this.rbInputBoardEvents2NC.Text = "Normalmente Chiuso";
            this.rbInputBoardEvents2NC.UseVisualStyleBackColor = true;
            // 
            // rbInputBoardEvents2NA
            // 
            this.rbInputBoardEvents2NA.AutoSize = true;
            this.rbInputBoardEvents2NA.Checked = true;
            this.rbInputBoardEvents2NA.Location = new System.Drawing.Point(312, 10);
            this.rbInputBoardEvents2NA.Name = "rbInputBoardEvents2NA";
            this.rbInputBoardEvents2NA.Size = new System.Drawing.Size(121, 17);
            this.rbInputBoardEvents2NA.TabIndex = 4;
            this.rbInputBoardEvents2NA.TabStop = true;
            this.rbInputBoardEvents2NA.Tag = "MDVR485_NA";
            this.rbInputBoardEvents2NA.Text = "Normalmente Aperto";
            this.rbInputBoardEvents2NA.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.rbInputBoardEvents1Balanced);
            this.panel10.Controls.Add(this.rbInputBoardEvents1NC);
            this.panel10.Controls.Add(this.rbInputBoardEvents1NA);
            this.panel10.Location = new System.Drawing.Point(289, 36);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(554, 39);
            this.panel10.TabIndex = 35;
            // 
            // rbInputBoardEvents1Balanced
            // 
            this.rbInputBoardEvents1Balanced.AutoSize = true;
            this.rbInputBoardEvents1Balanced.Location = new System.Drawing.Point(39, 10);
            this.rbInputBoardEvents1Balanced.Name = "rbInputBoardEvents1Balanced";
            this.rbInputBoardEvents1Balanced.Size = new System.Drawing.Size(71, 17);
            this.rbInputBoardEvents1Balanced.TabIndex = 6;
            this.rbInputBoardEvents1Balanced.Tag = "MDVR485_BALANCED";
            this.rbInputBoardEvents1Balanced.Text = "Bilanciato";
            this.rbInputBoardEvents1Balanced.UseVisualStyleBackColor = true;
            // 
            // rbInputBoardEvents1NC
            // 
            this.rbInputBoardEvents1NC.AutoSize = true;
            this.rbInputBoardEvents1NC.Location = new System.Drawing.Point(150, 10);
            this.rbInputBoardEvents1NC.Name = "rbInputBoardEvents1NC";
            this.rbInputBoardEvents1NC.Size = new System.Drawing.Size(122, 17);
            this.rbInputBoardEvents1NC.TabIndex = 5;
            this.rbInputBoardEvents1NC.Tag = "MDVR485_NC";
            this.rbInputBoardEvents1NC.Text = "Normalmente Chiuso";
            this.rbInputBoardEvents1NC.UseVisualStyleBackColor = true;
            // 
            // rbInputBoardEvents1NA
            // 
            this.rbInputBoardEvents1NA.AutoSize = true;
            this.rbInputBoardEvents1NA.Checked = true;
            this.rbInputBoardEvents1NA.Location = new System.Drawing.Point(312, 10);
            this.rbInputBoardEvents1NA.Name = "rbInputBoardEvents1NA";
            this.rbInputBoardEvents1NA.Size = new System.Drawing.Size(121, 17);
            this.rbInputBoardEvents1NA.TabIndex = 4;
            this.rbInputBoardEvents1NA.TabStop = true;
            this.rbInputBoardEvents1NA.Tag = "MDVR485_NA";
            this.rbInputBoardEvents1NA.Text = "Normalmente Aperto";
            this.rbInputBoardEvents1NA.UseVisualStyleBackColor = true;
            // 
            // cmbInputBoardEvents2
            // 
            this.cmbInputBoardEvents2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputBoardEvents2.FormattingEnabled = true;
            this.cmbInputBoardEvents2.Location = new System.Drawing.Point(117, 94);
            this.cmbInputBoardEvents2.Name = "cmbInputBoardEvents2";
            this.cmbInputBoardEvents2.SelectedData = null;
            this.cmbInputBoardEvents2.Size = new System.Drawing.Size(154, 21);
            this.cmbInputBoardEvents2.Sorted = true;
            this.cmbInputBoardEvents2.TabIndex = 8;
            this.cmbInputBoardEvents2.Tag = "";
            // 
            // cmbInputBoardEvents1
            // 
            this.cmbInputBoardEvents1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputBoardEvents1.FormattingEnabled = true;
            this.cmbInputBoardEvents1.Location = new System.Drawing.Point(117, 45);
            this.cmbInputBoardEvents1.Name = "cmbInputBoardEvents1";
            this.cmbInputBoardEvents1.SelectedData = null;
            this.cmbInputBoardEvents1.Size = new System.Drawing.Size(154, 21);
            this.cmbInputBoardEvents1.Sorted = true;
            this.cmbInputBoardEvents1.TabIndex = 7;
            this.cmbInputBoardEvents1.Tag = "";
            // 
            // lblInputBoard2
            // 
            this.lblInputBoard2.AutoSize = true;
            this.lblInputBoard2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInputBoard2.Location = new System.Drawing.Point(32, 97);
            this.lblInputBoard2.Name = "lblInputBoard2";
            this.lblInputBoard2.Size = new System.Drawing.Size(66, 13);
            this.lblInputBoard2.TabIndex = 1;
            this.lblInputBoard2.Tag = "lblInputBoard2";
            this.lblInputBoard2.Text = "Ingresso 2";
            // 
            // lblInputBoard1
            // 
            this.lblInputBoard1.AutoSize = true;
            this.lblInputBoard1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInputBoard1.Location = new System.Drawing.Point(32, 48);
            this.lblInputBoard1.Name = "lblInputBoard1";
            this.lblInputBoard1.Size = new System.Drawing.Size(66, 13);
            this.lblInputBoard1.TabIndex = 0;
            this.lblInputBoard1.Tag = "lblInputBoard1";
            this.lblInputBoard1.Text = "Ingresso 1";
            // 
            // tbBoardOutputs
            // 
            this.tbBoardOutputs.Controls.Add(this.panel3);
            this.tbBoardOutputs.Location = new System.Drawing.Point(4, 22);
            this.tbBoardOutputs.Margin = new System.Windows.Forms.Padding(0);
            this.tbBoardOutputs.Name = "tbBoardOutputs";
            this.tbBoardOutputs.Size = new System.Drawing.Size(927, 349);
            this.tbBoardOutputs.TabIndex = 2;
            this.tbBoardOutputs.Tag = "tbBoardOutputs";
            this.tbBoardOutputs.Text = "Uscite scheda";
            this.tbBoardOutputs.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel8);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.pnlOutputBoardEvents4);
            this.panel3.Controls.Add(this.pnlOutputBoardEvents3);
            this.panel3.Controls.Add(this.pnlOutputBoardEvents2);
            this.panel3.Controls.Add(this.pnlOutputBoardEvents1);
            this.panel3.Controls.Add(this.cmbOutputBoardEvents4);
            this.panel3.Controls.Add(this.cmbOutputBoardEvents3);
            this.panel3.Controls.Add(this.cmbOutputBoardEvents2);
            this.panel3.Controls.Add(this.cmbOutputBoardEvents1);
            this.panel3.Controls.Add(this.lblOutputBoard4);
            this.panel3.Controls.Add(this.lblOutputBoard3);
            this.panel3.Controls.Add(this.lblOutputBoard2);
            this.panel3.Controls.Add(this.lblOutputBoard1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(927, 349);
            this.panel3.TabIndex = 1;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.rbBoardOutputNA4);
            this.panel8.Controls.Add(this.rbBoardOutputNC4);
            this.panel8.Location = new System.Drawing.Point(576, 181);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(317, 39);
            this.panel8.TabIndex = 36;
            // 
            // rbBoardOutputNA4
            // 
            this.rbBoardOutputNA4.AutoSize = true;
            this.rbBoardOutputNA4.Location = new System.Drawing.Point(18, 10);
            this.rbBoardOutputNA4.Name = "rbBoardOutputNA4";
            this.rbBoardOutputNA4.Size = new System.Drawing.Size(122, 17);
            this.rbBoardOutputNA4.TabIndex = 5;
            this.rbBoardOutputNA4.Tag = "MDVR485_NC";
            this.rbBoardOutputNA4.Text = "Normalmente Chiuso";
            this.rbBoardOutputNA4.UseVisualStyleBackColor = true;
            // 
            // rbBoardOutputNC4
            // 
            this.rbBoardOutputNC4.AutoSize = true;
            this.rbBoardOutputNC4.Checked = true;
            this.rbBoardOutputNC4.Location = new System.Drawing.Point(174, 10);
            this.rbBoardOutputNC4.Name = "rbBoardOutputNC4";
            this.rbBoardOutputNC4.Size = new System.Drawing.Size(121, 17);
            this.rbBoardOutputNC4.TabIndex = 4;
            this.rbBoardOutputNC4.TabStop = true;
            this.rbBoardOutputNC4.Tag = "MDVR485_NA";
            this.rbBoardOutputNC4.Text = "Normalmente Aperto";
            this.rbBoardOutputNC4.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rbBoardOutputNA3);
            this.panel7.Controls.Add(this.rbBoardOutputNC3);
            this.panel7.Location = new System.Drawing.Point(576, 132);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(317, 39);
            this.panel7.TabIndex = 35;
            // 
            // rbBoardOutputNA3
            // 
            this.rbBoardOutputNA3.AutoSize = true;
            this.rbBoardOutputNA3.Location = new System.Drawing.Point(18, 10);
            this.rbBoardOutputNA3.Name = "rbBoardOutputNA3";
            this.rbBoardOutputNA3.Size = new System.Drawing.Size(122, 17);
            this.rbBoardOutputNA3.TabIndex = 5;
            this.rbBoardOutputNA3.Tag = "MDVR485_NC";
            this.rbBoardOutputNA3.Text = "Normalmente Chiuso";
            this.rbBoardOutputNA3.UseVisualStyleBackColor = true;
            // 
            // rbBoardOutputNC3
            // 
            this.rbBoardOutputNC3.AutoSize = true;
            this.rbBoardOutputNC3.Checked = true;
            this.rbBoardOutputNC3.Location = new System.Drawing.Point(174, 10);
            this.rbBoardOutputNC3.Name = "rbBoardOutputNC3";
            this.rbBoardOutputNC3.Size = new System.Drawing.Size(121, 17);
            this.rbBoardOutputNC3.TabIndex = 4;
            this.rbBoardOutputNC3.TabStop = true;
            this.rbBoardOutputNC3.Tag = "MDVR485_NA";
            this.rbBoardOutputNC3.Text = "Normalmente Aperto";
            this.rbBoardOutputNC3.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.rbBoardOutputNA2);
            this.panel6.Controls.Add(this.rbBoardOutputNC2);
            this.panel6.Location = new System.Drawing.Point(576, 84);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(317, 39);
            this.panel6.TabIndex = 35;
            // 
            // rbBoardOutputNA2
            // 
            this.rbBoardOutputNA2.AutoSize = true;
            this.rbBoardOutputNA2.Location = new System.Drawing.Point(18, 10);
            this.rbBoardOutputNA2.Name = "rbBoardOutputNA2";
            this.rbBoardOutputNA2.Size = new System.Drawing.Size(122, 17);
            this.rbBoardOutputNA2.TabIndex = 5;
            this.rbBoardOutputNA2.Tag = "MDVR485_NC";
            this.rbBoardOutputNA2.Text = "Normalmente Chiuso";
            this.rbBoardOutputNA2.UseVisualStyleBackColor = true;
            // 
            // rbBoardOutputNC2
            // 
            this.rbBoardOutputNC2.AutoSize = true;
            this.rbBoardOutputNC2.Checked = true;
            this.rbBoardOutputNC2.Location = new System.Drawing.Point(174, 10);
            this.rbBoardOutputNC2.Name = "rbBoardOutputNC2";
            this.rbBoardOutputNC2.Size = new System.Drawing.Size(121, 17);
            this.rbBoardOutputNC2.TabIndex = 4;
            this.rbBoardOutputNC2.TabStop = true;
            this.rbBoardOutputNC2.Tag = "MDVR485_NA";
            this.rbBoardOutputNC2.Text = "Normalmente Aperto";
            this.rbBoardOutputNC2.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rbBoardOutputNA1);
            this.panel5.Controls.Add(this.rbBoardOutputNC1);
            this.panel5.Location = new System.Drawing.Point(576, 36);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(317, 39);
            this.panel5.TabIndex = 34;
            // 
            // rbBoardOutputNA1
            // 
            this.rbBoardOutputNA1.AutoSize = true;
            this.rbBoardOutputNA1.Location = new System.Drawing.Point(18, 10);
            this.rbBoardOutputNA1.Name = "rbBoardOutputNA1";
            this.rbBoardOutputNA1.Size = new System.Drawing.Size(122, 17);
            this.rbBoardOutputNA1.TabIndex = 5;
            this.rbBoardOutputNA1.Tag = "MDVR485_NC";
            this.rbBoardOutputNA1.Text = "Normalmente Chiuso";
            this.rbBoardOutputNA1.UseVisualStyleBackColor = true;
            // 
            // rbBoardOutputNC1
            // 
            this.rbBoardOutputNC1.AutoSize = true;
            this.rbBoardOutputNC1.Checked = true;
            this.rbBoardOutputNC1.Location = new System.Drawing.Point(174, 10);
            this.rbBoardOutputNC1.Name = "rbBoardOutputNC1";
            this.rbBoardOutputNC1.Size = new System.Drawing.Size(121, 17);
            this.rbBoardOutputNC1.TabIndex = 4;
            this.rbBoardOutputNC1.TabStop = true;
            this.rbBoardOutputNC1.Tag = "MDVR485_NA";
            this.rbBoardOutputNC1.Text = "Normalmente Aperto";
            this.rbBoardOutputNC1.UseVisualStyleBackColor = true;
            // 
            // pnlOutputBoardEvents4
            // 
            this.pnlOutputBoardEvents4.Controls.Add(this.cmbStateActivationTime4);
            this.pnlOutputBoardEvents4.Controls.Add(this.nudOutputBoardActivationTime4);
            this.pnlOutputBoardEvents4.Location = new System.Drawing.Point(291, 177);
            this.pnlOutputBoardEvents4.Name = "pnlOutputBoardEvents4";
            this.pnlOutputBoardEvents4.Size = new System.Drawing.Size(267, 45);
            this.pnlOutputBoardEvents4.TabIndex = 40;
            // 
            // cmbStateActivationTime4
            // 
            this.cmbStateActivationTime4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStateActivationTime4.FormattingEnabled = true;
            this.cmbStateActivationTime4.Location = new System.Drawing.Point(13, 12);
            this.cmbStateActivationTime4.Name = "cmbStateActivationTime4";
            this.cmbStateActivationTime4.SelectedData = null;
            this.cmbStateActivationTime4.Size = new System.Drawing.Size(151, 21);
            this.cmbStateActivationTime4.TabIndex = 27;
            this.cmbStateActivationTime4.Tag = "";
            // 
            // nudOutputBoardActivationTime4
            // 
            this.nudOutputBoardActivationTime4.Location = new System.Drawing.Point(169, 13);
            this.nudOutputBoardActivationTime4.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.nudOutputBoardActivationTime4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudOutputBoardActivationTime4.Name = "nudOutputBoardActivationTime4";
            this.nudOutputBoardActivationTime4.Size = new System.Drawing.Size(84, 20);
            this.nudOutputBoardActivationTime4.Step = ((uint)(1u));
            this.nudOutputBoardActivationTime4.TabIndex = 33;
            this.nudOutputBoardActivationTime4.TagToShow = "";
            this.nudOutputBoardActivationTime4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pnlOutputBoardEvents3
            // 
            this.pnlOutputBoardEvents3.Controls.Add(this.cmbStateActivationTime3);
            this.pnlOutputBoardEvents3.Controls.Add(this.nudOutputBoardActivationTime3);
            this.pnlOutputBoardEvents3.Location = new System.Drawing.Point(291, 129);
            this.pnlOutputBoardEvents3.Name = "pnlOutputBoardEvents3";
            this.pnlOutputBoardEvents3.Size = new System.Drawing.Size(267, 45);
            this.pnlOutputBoardEvents3.TabIndex = 39;
            // 
            // cmbStateActivationTime3
            // 
            this.cmbStateActivationTime3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStateActivationTime3.FormattingEnabled = true;
            this.cmbStateActivationTime3.Location = new System.Drawing.Point(13, 12);
            this.cmbStateActivationTime3.Name = "cmbStateActivationTime3";
            this.cmbStateActivationTime3.SelectedData = null;
            this.cmbStateActivationTime3.Size = new System.Drawing.Size(151, 21);
            this.cmbStateActivationTime3.TabIndex = 24;
            this.cmbStateActivationTime3.Tag = "";
            // 
            // nudOutputBoardActivationTime3
            // 
            this.nudOutputBoardActivationTime3.Location = new System.Drawing.Point(169, 13);
            this.nudOutputBoardActivationTime3.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.nudOutputBoardActivationTime3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudOutputBoardActivationTime3.Name = "nudOutputBoardActivationTime3";
            this.nudOutputBoardActivationTime3.Size = new System.Drawing.Size(84, 20);
            this.nudOutputBoardActivationTime3.Step = ((uint)(1u));
            this.nudOutputBoardActivationTime3.TabIndex = 32;
            this.nudOutputBoardActivationTime3.TagToShow = "";
            this.nudOutputBoardActivationTime3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pnlOutputBoardEvents2
            // 
            this.pnlOutputBoardEvents2.Controls.Add(this.cmbStateActivationTime2);
            this.pnlOutputBoardEvents2.Controls.Add(this.nudOutputBoardActivationTime2);
            this.pnlOutputBoardEvents2.Location = new System.Drawing.Point(291, 81);
            this.pnlOutputBoardEvents2.Name = "pnlOutputBoardEvents2";
            this.pnlOutputBoardEvents2.Size = new System.Drawing.Size(267, 45);
            this.pnlOutputBoardEvents2.TabIndex = 38;
            // 
            // cmbStateActivationTime2
            // 
            this.cmbStateActivationTime2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStateActivationTime2.FormattingEnabled = true;
            this.cmbStateActivationTime2.Location = new System.Drawing.Point(13, 12);
            this.cmbStateActivationTime2.Name = "cmbStateActivationTime2";
            this.cmbStateActivationTime2.SelectedData = null;
            this.cmbStateActivationTime2.Size = new System.Drawing.Size(151, 21);
            this.cmbStateActivationTime2.TabIndex = 21;
            this.cmbStateActivationTime2.Tag = "";
            // 
            // nudOutputBoardActivationTime2
            // 
            this.nudOutputBoardActivationTime2.Location = new System.Drawing.Point(169, 13);
            this.nudOutputBoardActivationTime2.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.nudOutputBoardActivationTime2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudOutputBoardActivationTime2.Name = "nudOutputBoardActivationTime2";
            this.nudOutputBoardActivationTime2.Size = new System.Drawing.Size(84, 20);
            this.nudOutputBoardActivationTime2.Step = ((uint)(1u));
            this.nudOutputBoardActivationTime2.TabIndex = 31;
            this.nudOutputBoardActivationTime2.TagToShow = "";
            this.nudOutputBoardActivationTime2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pnlOutputBoardEvents1
            // 
            this.pnlOutputBoardEvents1.Controls.Add(this.cmbStateActivationTime1);
            this.pnlOutputBoardEvents1.Controls.Add(this.nudOutputBoardActivationTime1);
            this.pnlOutputBoardEvents1.Location = new System.Drawing.Point(291, 33);
            this.pnlOutputBoardEvents1.Name = "pnlOutputBoardEvents1";
            this.pnlOutputBoardEvents1.Size = new System.Drawing.Size(267, 45);
            this.pnlOutputBoardEvents1.TabIndex = 37;
            // 
            // cmbStateActivationTime1
            // 
            this.cmbStateActivationTime1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStateActivationTime1.FormattingEnabled = true;
            this.cmbStateActivationTime1.Location = new System.Drawing.Point(13, 12);
            this.cmbStateActivationTime1.Name = "cmbStateActivationTime1";
            this.cmbStateActivationTime1.SelectedData = null;
            this.cmbStateActivationTime1.Size = new System.Drawing.Size(151, 21);
            this.cmbStateActivationTime1.TabIndex = 18;
            this.cmbStateActivationTime1.Tag = "";
            // 
            // nudOutputBoardActivationTime1
            // 
            this.nudOutputBoardActivationTime1.Location = new System.Drawing.Point(169, 13);
            this.nudOutputBoardActivationTime1.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.nudOutputBoardActivationTime1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudOutputBoardActivationTime1.Name = "nudOutputBoardActivationTime1";
            this.nudOutputBoardActivationTime1.Size = new System.Drawing.Size(84, 20);
            this.nudOutputBoardActivationTime1.Step = ((uint)(1u));
            this.nudOutputBoardActivationTime1.TabIndex = 30;
            this.nudOutputBoardActivationTime1.TagToShow = "";
            this.nudOutputBoardActivationTime1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbOutputBoardEvents4
            // 
            this.cmbOutputBoardEvents4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputBoardEvents4.FormattingEnabled = true;
            this.cmbOutputBoardEvents4.Location = new System.Drawing.Point(117, 192);
            this.cmbOutputBoardEvents4.Name = "cmbOutputBoardEvents4";
            this.cmbOutputBoardEvents4.SelectedData = null;
            this.cmbOutputBoardEvents4.Size = new System.Drawing.Size(154, 21);
            this.cmbOutputBoardEvents4.TabIndex = 10;
            this.cmbOutputBoardEvents4.Tag = "";
            // 
            // cmbOutputBoardEvents3
            // 
            this.cmbOutputBoardEvents3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputBoardEvents3.FormattingEnabled = true;
            this.cmbOutputBoardEvents3.Location = new System.Drawing.Point(117, 143);
            this.cmbOutputBoardEvents3.Name = "cmbOutputBoardEvents3";
            this.cmbOutputBoardEvents3.SelectedData = null;
            this.cmbOutputBoardEvents3.Size = new System.Drawing.Size(154, 21);
            this.cmbOutputBoardEvents3.TabIndex = 9;
            this.cmbOutputBoardEvents3.Tag = "";
            // 
            // cmbOutputBoardEvents2
            // 
            this.cmbOutputBoardEvents2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputBoardEvents2.FormattingEnabled = true;
            this.cmbOutputBoardEvents2.Location = new System.Drawing.Point(117, 94);
            this.cmbOutputBoardEvents2.Name = "cmbOutputBoardEvents2";
            this.cmbOutputBoardEvents2.SelectedData = null;
            this.cmbOutputBoardEvents2.Size = new System.Drawing.Size(154, 21);
            this.cmbOutputBoardEvents2.TabIndex = 8;
            this.cmbOutputBoardEvents2.Tag = "";
            // 
            // cmbOutputBoardEvents1
            // 
            this.cmbOutputBoardEvents1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputBoardEvents1.FormattingEnabled = true;
            this.cmbOutputBoardEvents1.Location = new System.Drawing.Point(117, 45);
            this.cmbOutputBoardEvents1.Name = "cmbOutputBoardEvents1";
            this.cmbOutputBoardEvents1.SelectedData = null;
            this.cmbOutputBoardEvents1.Size = new System.Drawing.Size(154, 21);
            this.cmbOutputBoardEvents1.TabIndex = 7;
            this.cmbOutputBoardEvents1.Tag = "";
            // 
            // lblOutputBoard4
            // 
            this.lblOutputBoard4.AutoSize = true;
            this.lblOutputBoard4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputBoard4.Location = new System.Drawing.Point(32, 195);
            this.lblOutputBoard4.Name = "lblOutputBoard4";
            this.lblOutputBoard4.Size = new System.Drawing.Size(54, 13);
            this.lblOutputBoard4.TabIndex = 3;
            this.lblOutputBoard4.Tag = "lblOutputBoard4";
            this.lblOutputBoard4.Text = "Uscita 4";
            // 
            // lblOutputBoard3
            // 
            this.lblOutputBoard3.AutoSize = true;
            this.lblOutputBoard3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputBoard3.Location = new System.Drawing.Point(32, 146);
            this.lblOutputBoard3.Name = "lblOutputBoard3";
            this.lblOutputBoard3.Size = new System.Drawing.Size(54, 13);
            this.lblOutputBoard3.TabIndex = 2;
            this.lblOutputBoard3.Tag = "lblOutputBoard3";
            this.lblOutputBoard3.Text = "Uscita 3";
            // 
            // lblOutputBoard2
            // 
            this.lblOutputBoard2.AutoSize = true;
            this.lblOutputBoard2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputBoard2.Location = new System.Drawing.Point(32, 97);
            this.lblOutputBoard2.Name = "lblOutputBoard2";
            this.lblOutputBoard2.Size = new System.Drawing.Size(54, 13);
            this.lblOutputBoard2.TabIndex = 1;
            this.lblOutputBoard2.Tag = "lblOutputBoard2";
            this.lblOutputBoard2.Text = "Uscita 2";
            // 
            // lblOutputBoard1
            // 
            this.lblOutputBoard1.AutoSize = true;
            this.lblOutputBoard1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputBoard1.Location = new System.Drawing.Point(32, 48);
            this.lblOutputBoard1.Name = "lblOutputBoard1";
            this.lblOutputBoard1.Size = new System.Drawing.Size(54, 13);
            this.lblOutputBoard1.TabIndex = 0;
            this.lblOutputBoard1.Tag = "lblOutputBoard1";
            this.lblOutputBoard1.Text = "Uscita 1";
            // 
            // tbPowerManagement
            // 
            this.tbPowerManagement.Controls.Add(this.panel4);
            this.tbPowerManagement.Location = new System.Drawing.Point(4, 22);
            this.tbPowerManagement.Margin = new System.Windows.Forms.Padding(0);
            this.tbPowerManagement.Name = "tbPowerManagement";
            this.tbPowerManagement.Size = new System.Drawing.Size(927, 349);
            this.tbPowerManagement.TabIndex = 3;
            this.tbPowerManagement.Tag = "tbPowerManagement";
            this.tbPowerManagement.Text = "Gestione alimentazione";
            this.tbPowerManagement.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cbMDvrShutDownTimeDisable);
            this.panel4.Controls.Add(this.cbMDvrLowLevelTimeDisable);
            this.panel4.Controls.Add(this.lblMDvrShutDownTime);
            this.panel4.Controls.Add(this.lblMDvrLowLevelTime);
            this.panel4.Controls.Add(this.nudMDvrShutDownTime);
            this.panel4.Controls.Add(this.nudMDvrLowLevelTime);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(927, 349);
            this.panel4.TabIndex = 1;
            // 
            // cbMDvrShutDownTimeDisable
            // 
            this.cbMDvrShutDownTimeDisable.AutoSize = true;
            this.cbMDvrShutDownTimeDisable.Location = new System.Drawing.Point(451, 90);
            this.cbMDvrShutDownTimeDisable.Name = "cbMDvrShutDownTimeDisable";
            this.cbMDvrShutDownTimeDisable.Size = new System.Drawing.Size(76, 17);
            this.cbMDvrShutDownTimeDisable.TabIndex = 36;
            this.cbMDvrShutDownTimeDisable.Tag = "MDVR485_Disable";
            this.cbMDvrShutDownTimeDisable.Text = "Disattivato";
            this.cbMDvrShutDownTimeDisable.UseVisualStyleBackColor = true;
            // 
            // cbMDvrLowLevelTimeDisable
            // 
            this.cbMDvrLowLevelTimeDisable.AutoSize = true;
            this.cbMDvrLowLevelTimeDisable.Location = new System.Drawing.Point(451, 41);
            this.cbMDvrLowLevelTimeDisable.Name = "cbMDvrLowLevelTimeDisable";
            this.cbMDvrLowLevelTimeDisable.Size = new System.Drawing.Size(76, 17);
            this.cbMDvrLowLevelTimeDisable.TabIndex = 35;
            this.cbMDvrLowLevelTimeDisable.Tag = "MDVR485_Disable";
            this.cbMDvrLowLevelTimeDisable.Text = "Disattivato";
            this.cbMDvrLowLevelTimeDisable.UseVisualStyleBackColor = true;
            // 
            // lblMDvrShutDownTime
            // 
            this.lblMDvrShutDownTime.AutoSize = true;
            this.lblMDvrShutDownTime.Location = new System.Drawing.Point(44, 91);
            this.lblMDvrShutDownTime.Name = "lblMDvrShutDownTime";
            this.lblMDvrShutDownTime.Size = new System.Drawing.Size(205, 13);
            this.lblMDvrShutDownTime.TabIndex = 34;
            this.lblMDvrShutDownTime.Tag = "lblMDvrShutDownTime";
            this.lblMDvrShutDownTime.Text = "Tempo autospegnimento per assenza rete";
            // 
            // lblMDvrLowLevelTime
            // 
            this.lblMDvrLowLevelTime.AutoSize = true;
            this.lblMDvrLowLevelTime.Location = new System.Drawing.Point(44, 42);
            this.lblMDvrLowLevelTime.Name = "lblMDvrLowLevelTime";
            this.lblMDvrLowLevelTime.Size = new System.Drawing.Size(103, 13);
            this.lblMDvrLowLevelTime.TabIndex = 33;
            this.lblMDvrLowLevelTime.Tag = "lblMDvrLowLevelTime";
            this.lblMDvrLowLevelTime.Text = "Tempo assenza rete";
            // 
            // nudMDvrShutDownTime
            // 
            this.nudMDvrShutDownTime.Location = new System.Drawing.Point(285, 89);
            this.nudMDvrShutDownTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudMDvrShutDownTime.Name = "nudMDvrShutDownTime";
            this.nudMDvrShutDownTime.Size = new System.Drawing.Size(139, 20);
            this.nudMDvrShutDownTime.Step = ((uint)(1u));
            this.nudMDvrShutDownTime.TabIndex = 32;
            this.nudMDvrShutDownTime.TagToShow = "MDVR485_ActivationNow";
            this.nudMDvrShutDownTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudMDvrShutDownTime.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // nudMDvrLowLevelTime
            // 
            this.nudMDvrLowLevelTime.Location = new System.Drawing.Point(285, 40);
            this.nudMDvrLowLevelTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudMDvrLowLevelTime.Name = "nudMDvrLowLevelTime";
            this.nudMDvrLowLevelTime.Size = new System.Drawing.Size(139, 20);
            this.nudMDvrLowLevelTime.Step = ((uint)(1u));
            this.nudMDvrLowLevelTime.TabIndex = 31;
            this.nudMDvrLowLevelTime.TagToShow = "MDVR485_ActivationNow";
            this.nudMDvrLowLevelTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudMDvrLowLevelTime.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // pnlAddress
            // 
            this.pnlAddress.Controls.Add(this.pnlInstallAddess);
            this.pnlAddress.Controls.Add(this.lblAddressMDDVR485);
            this.pnlAddress.Controls.Add(this.nudAddressMDDVR485);
            this.pnlAddress.Location = new System.Drawing.Point(9, 4);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(407, 88);
            this.pnlAddress.TabIndex = 14;
            // 
            // pnlInstallAddess
            // 
            this.pnlInstallAddess.Controls.Add(this.lblMessagge);
            this.pnlInstallAddess.Controls.Add(this.pbWarning);
            this.pnlInstallAddess.Location = new System.Drawing.Point(7, 36);
            this.pnlInstallAddess.Name = "pnlInstallAddess";
            this.pnlInstallAddess.Size = new System.Drawing.Size(386, 41);
            this.pnlInstallAddess.TabIndex = 10;
            this.pnlInstallAddess.Visible = false;
            // 
            // lblMessagge
            // 
            this.lblMessagge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessagge.BackColor = System.Drawing.SystemColors.Control;
            this.lblMessagge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessagge.ForeColor = System.Drawing.Color.Red;
            this.lblMessagge.Location = new System.Drawing.Point(44, 21);
            this.lblMessagge.Name = "lblMessagge";
            this.lblMessagge.ReadOnly = true;
            this.lblMessagge.Size = new System.Drawing.Size(299, 13);
            this.lblMessagge.TabIndex = 9;
            this.lblMessagge.Text = "Dispositivo in modalità di installazione e con indirizzo 1";
            // 
            // pbWarning
            // 
            this.pbWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbWarning.Image = global::GalleRex.Browsers.Properties.Resources.warning;
            this.pbWarning.Location = new System.Drawing.Point(6, 3);
            this.pbWarning.Name = "pbWarning";
            this.pbWarning.Size = new System.Drawing.Size(32, 32);
            this.pbWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbWarning.TabIndex = 8;
            this.pbWarning.TabStop = false;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // gbElDomeProtocolConfig
            // 
            this.gbElDomeProtocolConfig.Controls.Add(this.lblDVRChannelNumber);
            this.gbElDomeProtocolConfig.Controls.Add(this.cmbDVRChannelNumber);
            this.gbElDomeProtocolConfig.Controls.Add(this.lblAddressDVRManager);
            this.gbElDomeProtocolConfig.Controls.Add(this.nudAddressDVRManager);
            this.gbElDomeProtocolConfig.Controls.Add(this.lblAddressDVR);
            this.gbElDomeProtocolConfig.Controls.Add(this.nudAddressDVR);
            this.gbElDomeProtocolConfig.Location = new System.Drawing.Point(640, 6);
            this.gbElDomeProtocolConfig.Name = "gbElDomeProtocolConfig";
            this.gbElDomeProtocolConfig.Size = new System.Drawing.Size(304, 117);
            this.gbElDomeProtocolConfig.TabIndex = 15;
            this.gbElDomeProtocolConfig.TabStop = false;
            this.gbElDomeProtocolConfig.Tag = "gbElDomeProtocolConfig";
            this.gbElDomeProtocolConfig.Text = "Parametri protocollo ELDOME";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(49, 511);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(895, 29);
            this.label1.TabIndex = 17;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(16, 514);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // MDvr485Page
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.gbRiverType);
            this.Controls.Add(this.gbElDomeProtocolConfig);
            this.Controls.Add(this.pnlAddress);
            this.Controls.Add(this.tabControl1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MDvr485Page";
            this.Size = new System.Drawing.Size(960, 540);

            ((System.ComponentModel.ISupportInitialize)(this.nudAddressMDDVR485)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressDVR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressDVRManager)).EndInit();
            this.gbRiverType.ResumeLayout(false);
            this.gbRiverType.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tbPanelInputs.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridInputEvents)).EndInit();
            this.tbPanelOutputs.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridOutputEvents)).EndInit();
            this.tbBoardInputs.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.tbBoardOutputs.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlOutputBoardEvents4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudOutputBoardActivationTime4)).EndInit();
            this.pnlOutputBoardEvents3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudOutputBoardActivationTime3)).EndInit();
            this.pnlOutputBoardEvents2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudOutputBoardActivationTime2)).EndInit();
            this.pnlOutputBoardEvents1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudOutputBoardActivationTime1)).EndInit();
            this.tbPowerManagement.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMDvrShutDownTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMDvrLowLevelTime)).EndInit();
            this.pnlAddress.ResumeLayout(false);
            this.pnlAddress.PerformLayout();
            this.pnlInstallAddess.ResumeLayout(false);
            this.pnlInstallAddess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
            this.gbElDomeProtocolConfig.ResumeLayout(false);
            this.gbElDomeProtocolConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Fields

        private CustomNumericUpDown nudAddressMDDVR485;
        private System.Windows.Forms.Label lblAddressMDDVR485;
        private System.Windows.Forms.Label lblAddressDVR;
        private CustomNumericUpDown nudAddressDVR;
        private System.Windows.Forms.Label lblAddressDVRManager;
        private CustomNumericUpDown nudAddressDVRManager;

        private ExtendedComboBox cmbDVRChannelNumber;
        private System.Windows.Forms.Label lblDVRChannelNumber;
        private System.Windows.Forms.RadioButton rbRiver2;
        private System.Windows.Forms.RadioButton rbRiver4;
        private System.Windows.Forms.RadioButton rbRiver8;
        private System.Windows.Forms.GroupBox gbRiverType;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbPanelInputs;
        private System.Windows.Forms.TabPage tbPanelOutputs;
        private System.Windows.Forms.TabPage tbBoardOutputs;
        private System.Windows.Forms.TabPage tbPowerManagement;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private DataGridViewModule dataGridInputEvents;
        private System.Windows.Forms.RadioButton rbRiverNone;
        private DataGridViewModule dataGridOutputEvents;
        private System.Windows.Forms.Label lblOutputBoard2;
        private System.Windows.Forms.Label lblOutputBoard1;
        private ExtendedComboBox cmbOutputBoardEvents2;
        private ExtendedComboBox cmbOutputBoardEvents1;



        private ExtendedComboBox cmbOutputBoardEvents4;
        private ExtendedComboBox cmbOutputBoardEvents3;
        private System.Windows.Forms.Label lblOutputBoard4;
        private System.Windows.Forms.Label lblOutputBoard3;
        private CustomTimerUpDown nudMDvrLowLevelTime;
        private CustomTimerUpDown nudMDvrShutDownTime;
        private System.Windows.Forms.Label lblMDvrShutDownTime;
        private System.Windows.Forms.Label lblMDvrLowLevelTime;
        private System.Windows.Forms.TabPage tbBoardInputs;
        private System.Windows.Forms.Panel panel9;
        private ExtendedComboBox cmbInputBoardEvents2;
        private ExtendedComboBox cmbInputBoardEvents1;
        private System.Windows.Forms.Label lblInputBoard2;
        private System.Windows.Forms.Label lblInputBoard1;

        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton rbBoardOutputNA4;
        private System.Windows.Forms.RadioButton rbBoardOutputNC4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rbBoardOutputNA3;
        private System.Windows.Forms.RadioButton rbBoardOutputNC3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton rbBoardOutputNA2;
        private System.Windows.Forms.RadioButton rbBoardOutputNC2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton rbBoardOutputNA1;
        private System.Windows.Forms.RadioButton rbBoardOutputNC1;
        private CustomTimerUpDown nudOutputBoardActivationTime4;
        private CustomTimerUpDown nudOutputBoardActivationTime3;
        private CustomTimerUpDown nudOutputBoardActivationTime2;
        private CustomTimerUpDown nudOutputBoardActivationTime1;
        private ExtendedComboBox cmbStateActivationTime4;
        private ExtendedComboBox cmbStateActivationTime3;
        private ExtendedComboBox cmbStateActivationTime2;
        private ExtendedComboBox cmbStateActivationTime1;
        private System.Windows.Forms.Panel pnlAddress;
        private System.Windows.Forms.CheckBox cbMDvrShutDownTimeDisable;
        private System.Windows.Forms.CheckBox cbMDvrLowLevelTimeDisable;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox gbElDomeProtocolConfig;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlInstallAddess;
        private System.Windows.Forms.TextBox lblMessagge;
        private System.Windows.Forms.PictureBox pbWarning;

        private System.Windows.Forms.Panel pnlOutputBoardEvents4;
        private System.Windows.Forms.Panel pnlOutputBoardEvents3;
        private System.Windows.Forms.Panel pnlOutputBoardEvents2;
        private System.Windows.Forms.Panel pnlOutputBoardEvents1;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.RadioButton rbInputBoardEvents2Balanced;
        private System.Windows.Forms.RadioButton rbInputBoardEvents2NC;
        private System.Windows.Forms.RadioButton rbInputBoardEvents2NA;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton rbInputBoardEvents1Balanced;
        private System.Windows.Forms.RadioButton rbInputBoardEvents1NC;
        private System.Windows.Forms.RadioButton rbInputBoardEvents1NA;

        #endregion

        #endregion

    }
}
