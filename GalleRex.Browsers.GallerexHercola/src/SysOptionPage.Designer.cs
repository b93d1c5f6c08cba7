namespace GalleRex.Browsers.GallerexHercola {
    using Localization.Controls;

    public partial class SysOptionPage : GalleRex.Browsers.Modules.ModulePage, GalleRex.Browsers.GallerexHercola.Pages.IAdvancedModePage {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysOptionPage));
            this.chkSysOptFlag1 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag2 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag3 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag4 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag7 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag8 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag9 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag10 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.groupSysOptFlag = new System.Windows.Forms.GroupBox();
            this.lblSectorPerArea = new System.Windows.Forms.Label();
            this.cmbSectorPerArea = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.chkSysOptFlag2_19 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.lblControlDeviceOnboardKeypad = new System.Windows.Forms.Label();
            this.cmbControlDeviceOnboardKeypad = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.chkSysOptFlag2_14 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag2_13 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag17 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag18 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag2_18 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag2_16 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag5 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.lblSysOptWelcome = new System.Windows.Forms.Label();
            this.cmbSysOptRele = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.lblSysOptRele = new System.Windows.Forms.Label();
            this.chkSysOptFlag2_7 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag2_2 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.txtSysOptWelcome = new GalleRex.Localization.Controls.ExtendedTextBox();
            this.chkSysOptFlag0 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag24 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag25 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag29 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag27 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.lblSysOptInstallerCode = new System.Windows.Forms.Label();
            this.btnInstallerCode = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelGeneral = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupSysOptEn50131 = new System.Windows.Forms.GroupBox();
            this.chkSysOptEn7 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptEn6 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptEn5 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptEn1 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptEn4 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptEn2 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptEn3 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.groupSysOptSaveEnergy = new System.Windows.Forms.GroupBox();
            this.lblSysOptLowGsmDelay = new System.Windows.Forms.Label();
            this.cmbSysOptLowGsmDelay = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.lblSysOptReleMode = new System.Windows.Forms.Label();
            this.lblSysOptReleModeText = new System.Windows.Forms.Label();
            this.chkSysOptFlag26 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag23 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.tpSectors = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbArea4Ts = new System.Windows.Forms.GroupBox();
            this.lblA4TS4 = new System.Windows.Forms.Label();
            this.chbA4TS4 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.lblA4TS3 = new System.Windows.Forms.Label();
            this.chbA4TS3 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.lblA4TS2 = new System.Windows.Forms.Label();
            this.chbA4TS2 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.lblA4TS1 = new System.Windows.Forms.Label();
            this.chbA4TS1 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.gbArea3Ts = new System.Windows.Forms.GroupBox();
            this.lblA3TS4 = new System.Windows.Forms.Label();
            this.chbA3TS4 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.lblA3TS3 = new System.Windows.Forms.Label();
            this.chbA3TS3 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.lblA3TS2 = new System.Windows.Forms.Label();
            this.chbA3TS2 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.lblA3TS1 = new System.Windows.Forms.Label();
            this.chbA3TS1 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.gbArea2Ts = new System.Windows.Forms.GroupBox();
            this.lblA2TS4 = new System.Windows.Forms.Label();
            this.chbA2TS4 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.lblA2TS3 = new System.Windows.Forms.Label();
            this.chbA2TS3 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.lblA2TS2 = new System.Windows.Forms.Label();
            this.chbA2TS2 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.lblA2TS1 = new System.Windows.Forms.Label();
            this.chbA2TS1 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.gbArea1Ts = new System.Windows.Forms.GroupBox();
            this.lblA1TS4 = new System.Windows.Forms.Label();
            this.chbA1TS4 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.lblA1TS3 = new System.Windows.Forms.Label();
            this.chbA1TS3 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.lblA1TS2 = new System.Windows.Forms.Label();
            this.chbA1TS2 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.lblA1TS1 = new System.Windows.Forms.Label();
            this.chbA1TS1 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomCheckBoxListControl();
            this.pnlInfoSectorButtons = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblInfoSectorButtons = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupSysOptTimer = new System.Windows.Forms.GroupBox();
            this.lblDinDonInterval = new System.Windows.Forms.Label();
            this.numSysOptPlantTestRange = new GalleRex.Localization.Controls.ExtendedNumericUpDown();
            this.lblSysOptPeriodicCall = new System.Windows.Forms.Label();
            this.lblSysOptPlantTestRange = new System.Windows.Forms.Label();
            this.nudDinDonInterval = new System.Windows.Forms.NumericUpDown();
            this.cmbSysOptRfTime = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.numSysOptPeriodicCall = new GalleRex.Localization.Controls.ExtendedTimerUpDown();
            this.lblSysOptRfTime = new System.Windows.Forms.Label();
            this.lblSysOptDoubleConfirmTime = new System.Windows.Forms.Label();
            this.numSysOptAlarm = new GalleRex.Localization.Controls.ExtendedTimerUpDown();
            this.lblExitDelay = new System.Windows.Forms.Label();
            this.lblSysOptPowerFailure = new System.Windows.Forms.Label();
            this.numSysOptDoubleConfirmTime = new GalleRex.Browsers.Forms.CustomTimerUpDown();
            this.lblSysOptTamper = new System.Windows.Forms.Label();
            this.nudExitDelay = new System.Windows.Forms.NumericUpDown();
            this.lblSysOptAlarm = new System.Windows.Forms.Label();
            this.numSysOptInputAndTime = new GalleRex.Localization.Controls.ExtendedTimerUpDown();
            this.numSysOptPowerFailure = new GalleRex.Localization.Controls.ExtendedTimerUpDown();
            this.lblSysOptInputAndTime = new System.Windows.Forms.Label();
            this.numSysOptTamper = new GalleRex.Localization.Controls.ExtendedTimerUpDown();
            this.numSysOptEmergencyLightTime = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.CustomNumericUpDown();
            this.lblSysOptEmergencyLightTime = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupExternalSirens = new System.Windows.Forms.GroupBox();
            this.chkSysOptFlag2_3 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag31 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag21 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkSysOptFlag20 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.groupInternalSiren = new System.Windows.Forms.GroupBox();
            this.chkSysOptFlag2_8 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.cmbSysOptBuzzerArmVolume = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.lblSysOptBuzzerArmVolume = new System.Windows.Forms.Label();
            this.lblSysOptSirenStatus = new System.Windows.Forms.Label();
            this.cmbSysOptSirenStatus = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.numSysOptSirenVolume24h = new GalleRex.Localization.Controls.ExtendedNumericUpDown();
            this.lblSysOptSirenVolume24h = new System.Windows.Forms.Label();
            this.numSysOptBuzzerVolume = new GalleRex.Localization.Controls.ExtendedNumericUpDown();
            this.lblSysOptBuzzerVolume = new System.Windows.Forms.Label();
            this.numSysOptSirenVolumeIntrusion = new GalleRex.Localization.Controls.ExtendedNumericUpDown();
            this.lblSysOptSirenVolumeIntrusion = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupSysOptIdleColor = new System.Windows.Forms.GroupBox();
            this.lblSysOptIdleLightInfo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblSysOptIdleLight = new System.Windows.Forms.Label();
            this.cmbSysOptIdleLight = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.groupSysOptActiveColor = new System.Windows.Forms.GroupBox();
            this.colorSlider1 = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.ColorSlider();
            this.chkSysOptFlag14 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.groupSysOptConnect = new System.Windows.Forms.GroupBox();
            this.chkServerIP = new GalleRex.Localization.Controls.ExtendedRadioButton();
            this.chkCustomUrl = new GalleRex.Localization.Controls.ExtendedRadioButton();
            this.chkDefaultServer = new GalleRex.Localization.Controls.ExtendedRadioButton();
            this.txtSysOptCustomUrl = new GalleRex.Localization.Controls.ExtendedTextBox();
            this.lblSysOptConnectServerPort = new System.Windows.Forms.Label();
            this.chkSysOptFlag2_17 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.txtSysOptConnectServerPort = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.NumericTextBox();
            this.lblSysOptConnectAccountName = new System.Windows.Forms.Label();
            this.ipcSysOptConnectServerAddress = new MultiDRX.Controls.IPAddressControl();
            this.lblSysOptGprsApn = new System.Windows.Forms.Label();
            this.txtSysOptGprsApn = new GalleRex.Localization.Controls.ExtendedTextBox();
            this.chkSysOptIpFlag6 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.tpScenario = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbScenarioMode = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.chkSysOptFlag2_15 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.chkMaxSicFlag4 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkMaxSicFlag2 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkMaxSicFlag3 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkMaxSicFlag1 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.chkScenario4Flag4 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.txtScenario4Name = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.chkScenario4Flag3 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkScenario4Flag2 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkScenario4Flag1 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.lblScenario4Name = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.lblScenario3Name = new System.Windows.Forms.Label();
            this.chkScenario3Flag4 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkScenario3Flag1 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.txtScenario3Name = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.chkScenario3Flag3 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkScenario3Flag2 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lblScenario2Name = new System.Windows.Forms.Label();
            this.chkScenario2Flag4 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.txtScenario2Name = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.chkScenario2Flag3 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkScenario2Flag2 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkScenario2Flag1 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblScenario1Name = new System.Windows.Forms.Label();
            this.chkScenario1Flag4 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkScenario1Flag1 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.txtScenario1Name = new GalleRex.Localization.Controls.ZoneNameTextBox();
            this.chkScenario1Flag3 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.chkScenario1Flag2 = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupSysOptFlag.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelGeneral.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupSysOptEn50131.SuspendLayout();
            this.groupSysOptSaveEnergy.SuspendLayout();
            this.tpSectors.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbArea4Ts.SuspendLayout();
            this.gbArea3Ts.SuspendLayout();
            this.gbArea2Ts.SuspendLayout();
            this.gbArea1Ts.SuspendLayout();
            this.pnlInfoSectorButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupSysOptTimer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptPlantTestRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDinDonInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptPeriodicCall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptDoubleConfirmTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExitDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptInputAndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptPowerFailure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptTamper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptEmergencyLightTime)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupExternalSirens.SuspendLayout();
            this.groupInternalSiren.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptSirenVolume24h)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptBuzzerVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptSirenVolumeIntrusion)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupSysOptIdleColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupSysOptActiveColor.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupSysOptConnect.SuspendLayout();
            this.tpScenario.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkSysOptFlag1
            // 
            this.chkSysOptFlag1.Location = new System.Drawing.Point(27, 148);
            this.chkSysOptFlag1.Name = "chkSysOptFlag1";
            this.chkSysOptFlag1.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag1.TabIndex = 6;
            this.chkSysOptFlag1.Tag = "chkSysOptFlag1";
            this.chkSysOptFlag1.Text = "Ricarica tempo chiamata periodica dopo digitale";
            this.chkSysOptFlag1.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag2
            // 
            this.chkSysOptFlag2.Location = new System.Drawing.Point(27, 123);
            this.chkSysOptFlag2.Name = "chkSysOptFlag2";
            this.chkSysOptFlag2.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag2.TabIndex = 7;
            this.chkSysOptFlag2.Tag = "chkSysOptFlag2";
            this.chkSysOptFlag2.Text = "Blocco combinatore al disinserimento";
            this.chkSysOptFlag2.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag3
            // 
            this.chkSysOptFlag3.Location = new System.Drawing.Point(27, 198);
            this.chkSysOptFlag3.Name = "chkSysOptFlag3";
            this.chkSysOptFlag3.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag3.TabIndex = 8;
            this.chkSysOptFlag3.Tag = "chkSysOptFlag3";
            this.chkSysOptFlag3.Text = "Tacitazione tastiera durante il tempo di uscita";
            this.chkSysOptFlag3.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag4
            // 
            this.chkSysOptFlag4.Location = new System.Drawing.Point(471, 123);
            this.chkSysOptFlag4.Name = "chkSysOptFlag4";
            this.chkSysOptFlag4.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag4.TabIndex = 9;
            this.chkSysOptFlag4.Tag = "chkSysOptFlag4";
            this.chkSysOptFlag4.Text = "Ripeti manomissione su relè allarme generale";
            this.chkSysOptFlag4.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag7
            // 
            this.chkSysOptFlag7.Location = new System.Drawing.Point(27, 248);
            this.chkSysOptFlag7.Name = "chkSysOptFlag7";
            this.chkSysOptFlag7.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag7.TabIndex = 10;
            this.chkSysOptFlag7.Tag = "chkSysOptFlag7";
            this.chkSysOptFlag7.Text = "Sirene supervisionate";
            this.chkSysOptFlag7.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag8
            // 
            this.chkSysOptFlag8.Location = new System.Drawing.Point(27, 323);
            this.chkSysOptFlag8.Name = "chkSysOptFlag8";
            this.chkSysOptFlag8.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag8.TabIndex = 11;
            this.chkSysOptFlag8.Tag = "chkSysOptFlag8";
            this.chkSysOptFlag8.Text = "Antiscramble telecomandi";
            this.chkSysOptFlag8.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag9
            // 
            this.chkSysOptFlag9.Location = new System.Drawing.Point(28, 298);
            this.chkSysOptFlag9.Name = "chkSysOptFlag9";
            this.chkSysOptFlag9.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag9.TabIndex = 12;
            this.chkSysOptFlag9.Tag = "chkSysOptFlag9";
            this.chkSysOptFlag9.Text = "Rilevazione interferenza Rf";
            this.chkSysOptFlag9.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag10
            // 
            this.chkSysOptFlag10.Location = new System.Drawing.Point(471, 148);
            this.chkSysOptFlag10.Name = "chkSysOptFlag10";
            this.chkSysOptFlag10.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag10.TabIndex = 13;
            this.chkSysOptFlag10.Tag = "chkSysOptFlag10";
            this.chkSysOptFlag10.Text = "Inverti relè programmabile";
            this.chkSysOptFlag10.UseVisualStyleBackColor = true;
            // 
            // groupSysOptFlag
            // 
            this.groupSysOptFlag.Controls.Add(this.lblSectorPerArea);
            this.groupSysOptFlag.Controls.Add(this.cmbSectorPerArea);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag2_19);
            this.groupSysOptFlag.Controls.Add(this.lblControlDeviceOnboardKeypad);
            this.groupSysOptFlag.Controls.Add(this.cmbControlDeviceOnboardKeypad);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag2_14);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag2_13);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag8);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag2);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag17);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag18);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag2_18);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag2_16);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag5);
            this.groupSysOptFlag.Controls.Add(this.lblSysOptWelcome);
            this.groupSysOptFlag.Controls.Add(this.cmbSysOptRele);
            this.groupSysOptFlag.Controls.Add(this.lblSysOptRele);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag2_7);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag1);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag2_2);
            this.groupSysOptFlag.Controls.Add(this.txtSysOptWelcome);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag3);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag0);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag4);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag9);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag24);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag10);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag7);
            this.groupSysOptFlag.Controls.Add(this.chkSysOptFlag25);
            this.groupSysOptFlag.Location = new System.Drawing.Point(31, 60);
            this.groupSysOptFlag.Name = "groupSysOptFlag";
            this.groupSysOptFlag.Size = new System.Drawing.Size(862, 402);
            this.groupSysOptFlag.TabIndex = 0;
            this.groupSysOptFlag.TabStop = false;
            this.groupSysOptFlag.Tag = "groupSysOptFlag";
            this.groupSysOptFlag.Text = "Opzioni generali";
            // 
            // lblSectorPerArea
            // 
            this.lblSectorPerArea.Location = new System.Drawing.Point(469, 30);
            this.lblSectorPerArea.Name = "lblSectorPerArea";
            this.lblSectorPerArea.Size = new System.Drawing.Size(223, 20);
            this.lblSectorPerArea.TabIndex = 65;
            this.lblSectorPerArea.Text = "Modalità settori per area";
            this.lblSectorPerArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSectorPerArea
            // 
            this.cmbSectorPerArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSectorPerArea.FormattingEnabled = true;
            this.cmbSectorPerArea.Location = new System.Drawing.Point(704, 30);
            this.cmbSectorPerArea.Name = "cmbSectorPerArea";
            this.cmbSectorPerArea.SelectedData = null;
            this.cmbSectorPerArea.Size = new System.Drawing.Size(121, 21);
            this.cmbSectorPerArea.TabIndex = 64;
            this.cmbSectorPerArea.SelectedIndexChanged += new System.EventHandler(this.cmbSectorPerArea_SelectedItemChanged);
            this.cmbSectorPerArea.Click += new System.EventHandler(this.cmbSectorPerArea_Click);
            // 
            // chkSysOptFlag2_19
            // 
            this.chkSysOptFlag2_19.Location = new System.Drawing.Point(471, 323);
            this.chkSysOptFlag2_19.Name = "chkSysOptFlag2_19";
            this.chkSysOptFlag2_19.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag2_19.TabIndex = 67;
            this.chkSysOptFlag2_19.Tag = "chkSysOptFlag2_19";
            this.chkSysOptFlag2_19.Text = "Manomissione escludibile";
            this.chkSysOptFlag2_19.UseVisualStyleBackColor = true;
            // 
            // lblControlDeviceOnboardKeypad
            // 
            this.lblControlDeviceOnboardKeypad.Location = new System.Drawing.Point(24, 82);
            this.lblControlDeviceOnboardKeypad.Name = "lblControlDeviceOnboardKeypad";
            this.lblControlDeviceOnboardKeypad.Size = new System.Drawing.Size(224, 21);
            this.lblControlDeviceOnboardKeypad.TabIndex = 59;
            this.lblControlDeviceOnboardKeypad.Tag = "lblControlDeviceOnboardKeypad";
            this.lblControlDeviceOnboardKeypad.Text = "Area di presentazione tastiera di bordo";
            this.lblControlDeviceOnboardKeypad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbControlDeviceOnboardKeypad
            // 
            this.cmbControlDeviceOnboardKeypad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbControlDeviceOnboardKeypad.FormattingEnabled = true;
            this.cmbControlDeviceOnboardKeypad.Location = new System.Drawing.Point(254, 82);
            this.cmbControlDeviceOnboardKeypad.Name = "cmbControlDeviceOnboardKeypad";
            this.cmbControlDeviceOnboardKeypad.SelectedData = null;
            this.cmbControlDeviceOnboardKeypad.Size = new System.Drawing.Size(151, 21);
            this.cmbControlDeviceOnboardKeypad.TabIndex = 58;
            this.cmbControlDeviceOnboardKeypad.Tag = "";
            // 
            // chkSysOptFlag2_14
            // 
            this.chkSysOptFlag2_14.Location = new System.Drawing.Point(471, 298);
            this.chkSysOptFlag2_14.Name = "chkSysOptFlag2_14";
            this.chkSysOptFlag2_14.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag2_14.TabIndex = 61;
            this.chkSysOptFlag2_14.Tag = "chkSysOptFlag2_14";
            this.chkSysOptFlag2_14.Text = "Annulla autoeclusione al ripristino ingresso";
            this.chkSysOptFlag2_14.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag2_13
            // 
            this.chkSysOptFlag2_13.Location = new System.Drawing.Point(471, 273);
            this.chkSysOptFlag2_13.Name = "chkSysOptFlag2_13";
            this.chkSysOptFlag2_13.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag2_13.TabIndex = 60;
            this.chkSysOptFlag2_13.Tag = "chkSysOptFlag2_13";
            this.chkSysOptFlag2_13.Text = "Effettua DinDon singolo";
            this.chkSysOptFlag2_13.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag17
            // 
            this.chkSysOptFlag17.Location = new System.Drawing.Point(471, 348);
            this.chkSysOptFlag17.Name = "chkSysOptFlag17";
            this.chkSysOptFlag17.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag17.TabIndex = 17;
            this.chkSysOptFlag17.Tag = "chkSysOptFlag17";
            this.chkSysOptFlag17.Text = "Inverti logica di invio inserimento/disinserimento area";
            this.chkSysOptFlag17.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag18
            // 
            this.chkSysOptFlag18.Location = new System.Drawing.Point(471, 373);
            this.chkSysOptFlag18.Name = "chkSysOptFlag18";
            this.chkSysOptFlag18.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag18.TabIndex = 18;
            this.chkSysOptFlag18.Tag = "chkSysOptFlag18";
            this.chkSysOptFlag18.Text = "Invia tutti gli inserimenti/disinserimenti dei settori";
            this.chkSysOptFlag18.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag2_18
            // 
            this.chkSysOptFlag2_18.Location = new System.Drawing.Point(471, 248);
            this.chkSysOptFlag2_18.Name = "chkSysOptFlag2_18";
            this.chkSysOptFlag2_18.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag2_18.TabIndex = 66;
            this.chkSysOptFlag2_18.Tag = "chkSysOptFlag2_18";
            this.chkSysOptFlag2_18.Text = "Disabilita lampeggio LED verde per allarme ingressi non intrusione";
            this.chkSysOptFlag2_18.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag2_16
            // 
            this.chkSysOptFlag2_16.Location = new System.Drawing.Point(471, 223);
            this.chkSysOptFlag2_16.Name = "chkSysOptFlag2_16";
            this.chkSysOptFlag2_16.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag2_16.TabIndex = 63;
            this.chkSysOptFlag2_16.Tag = "chkSysOptFlag2_16";
            this.chkSysOptFlag2_16.Text = "Disattiv autoesclusione su anomalia";
            this.chkSysOptFlag2_16.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag5
            // 
            this.chkSysOptFlag5.Location = new System.Drawing.Point(27, 173);
            this.chkSysOptFlag5.Name = "chkSysOptFlag5";
            this.chkSysOptFlag5.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag5.TabIndex = 54;
            this.chkSysOptFlag5.Tag = "chkSysOptFlag5";
            this.chkSysOptFlag5.Text = "Disabilita modifica numeri telefonici da tastiera";
            this.chkSysOptFlag5.UseVisualStyleBackColor = true;
            // 
            // lblSysOptWelcome
            // 
            this.lblSysOptWelcome.Location = new System.Drawing.Point(25, 29);
            this.lblSysOptWelcome.Name = "lblSysOptWelcome";
            this.lblSysOptWelcome.Size = new System.Drawing.Size(223, 20);
            this.lblSysOptWelcome.TabIndex = 43;
            this.lblSysOptWelcome.Tag = "lblSysOptWelcome";
            this.lblSysOptWelcome.Text = "Messaggio di benvenuto";
            this.lblSysOptWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSysOptRele
            // 
            this.cmbSysOptRele.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSysOptRele.FormattingEnabled = true;
            this.cmbSysOptRele.Location = new System.Drawing.Point(254, 55);
            this.cmbSysOptRele.Name = "cmbSysOptRele";
            this.cmbSysOptRele.SelectedData = null;
            this.cmbSysOptRele.Size = new System.Drawing.Size(151, 21);
            this.cmbSysOptRele.TabIndex = 2;
            this.cmbSysOptRele.Tag = "";
            // 
            // lblSysOptRele
            // 
            this.lblSysOptRele.Location = new System.Drawing.Point(25, 55);
            this.lblSysOptRele.Name = "lblSysOptRele";
            this.lblSysOptRele.Size = new System.Drawing.Size(223, 21);
            this.lblSysOptRele.TabIndex = 21;
            this.lblSysOptRele.Tag = "lblSysOptRele";
            this.lblSysOptRele.Text = "Impostazioni relè programmabile";
            this.lblSysOptRele.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkSysOptFlag2_7
            // 
            this.chkSysOptFlag2_7.Location = new System.Drawing.Point(471, 198);
            this.chkSysOptFlag2_7.Name = "chkSysOptFlag2_7";
            this.chkSysOptFlag2_7.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag2_7.TabIndex = 56;
            this.chkSysOptFlag2_7.Tag = "chkSysOptFlag2_7";
            this.chkSysOptFlag2_7.Text = "Inserimento veloce con due pressioni tasto settore";
            this.chkSysOptFlag2_7.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag2_2
            // 
            this.chkSysOptFlag2_2.Location = new System.Drawing.Point(471, 173);
            this.chkSysOptFlag2_2.Name = "chkSysOptFlag2_2";
            this.chkSysOptFlag2_2.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag2_2.TabIndex = 55;
            this.chkSysOptFlag2_2.Tag = "chkSysOptFlag2_2";
            this.chkSysOptFlag2_2.Text = "Attiva inserimento veloce";
            this.chkSysOptFlag2_2.UseVisualStyleBackColor = true;
            // 
            // txtSysOptWelcome
            // 
            this.txtSysOptWelcome.Location = new System.Drawing.Point(254, 29);
            this.txtSysOptWelcome.MaxLength = 16;
            this.txtSysOptWelcome.Name = "txtSysOptWelcome";
            this.txtSysOptWelcome.Size = new System.Drawing.Size(151, 20);
            this.txtSysOptWelcome.TabIndex = 0;
            // 
            // chkSysOptFlag0
            // 
            this.chkSysOptFlag0.Location = new System.Drawing.Point(27, 223);
            this.chkSysOptFlag0.Name = "chkSysOptFlag0";
            this.chkSysOptFlag0.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag0.TabIndex = 53;
            this.chkSysOptFlag0.Tag = "chkSysOptFlag0";
            this.chkSysOptFlag0.Text = "Disattiva manomissione tastiere";
            this.chkSysOptFlag0.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag24
            // 
            this.chkSysOptFlag24.Location = new System.Drawing.Point(27, 348);
            this.chkSysOptFlag24.Name = "chkSysOptFlag24";
            this.chkSysOptFlag24.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag24.TabIndex = 20;
            this.chkSysOptFlag24.Tag = "chkSysOptFlag24";
            this.chkSysOptFlag24.Text = "Antiscramble su manomissione";
            this.chkSysOptFlag24.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag25
            // 
            this.chkSysOptFlag25.Location = new System.Drawing.Point(28, 273);
            this.chkSysOptFlag25.Name = "chkSysOptFlag25";
            this.chkSysOptFlag25.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag25.TabIndex = 21;
            this.chkSysOptFlag25.Tag = "chkSysOptFlag25";
            this.chkSysOptFlag25.Text = "Interferenza Rf su manomissione";
            this.chkSysOptFlag25.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag29
            // 
            this.chkSysOptFlag29.AutoSize = true;
            this.chkSysOptFlag29.Location = new System.Drawing.Point(22, 51);
            this.chkSysOptFlag29.Name = "chkSysOptFlag29";
            this.chkSysOptFlag29.Size = new System.Drawing.Size(125, 17);
            this.chkSysOptFlag29.TabIndex = 48;
            this.chkSysOptFlag29.Tag = "chkSysOptFlag29";
            this.chkSysOptFlag29.Text = "Attiva uscite di bordo";
            this.chkSysOptFlag29.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag27
            // 
            this.chkSysOptFlag27.AutoSize = true;
            this.chkSysOptFlag27.Location = new System.Drawing.Point(22, 97);
            this.chkSysOptFlag27.Name = "chkSysOptFlag27";
            this.chkSysOptFlag27.Size = new System.Drawing.Size(258, 17);
            this.chkSysOptFlag27.TabIndex = 22;
            this.chkSysOptFlag27.Tag = "chkSysOptFlag27";
            this.chkSysOptFlag27.Text = "Spegni LED inserimento su inseritore per inattività";
            this.chkSysOptFlag27.UseVisualStyleBackColor = true;
            // 
            // lblSysOptInstallerCode
            // 
            this.lblSysOptInstallerCode.Location = new System.Drawing.Point(27, 18);
            this.lblSysOptInstallerCode.Name = "lblSysOptInstallerCode";
            this.lblSysOptInstallerCode.Size = new System.Drawing.Size(97, 27);
            this.lblSysOptInstallerCode.TabIndex = 46;
            this.lblSysOptInstallerCode.Tag = "lblSysOptInstallerCode";
            this.lblSysOptInstallerCode.Text = "Codice installatore";
            this.lblSysOptInstallerCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnInstallerCode
            // 
            this.btnInstallerCode.Location = new System.Drawing.Point(128, 18);
            this.btnInstallerCode.Name = "btnInstallerCode";
            this.btnInstallerCode.Size = new System.Drawing.Size(151, 27);
            this.btnInstallerCode.TabIndex = 3;
            this.btnInstallerCode.Tag = "btnInstallerCode";
            this.btnInstallerCode.Text = "Modifica";
            this.btnInstallerCode.UseVisualStyleBackColor = true;
            this.btnInstallerCode.Click += new System.EventHandler(this.btnInstallerCode_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tpSectors);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tpScenario);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(927, 813);
            this.tabControl1.TabIndex = 59;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panelGeneral);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(919, 787);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "sysOptTabPage1";
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panelGeneral
            // 
            this.panelGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGeneral.AutoScroll = true;
            this.panelGeneral.Controls.Add(this.panel5);
            this.panelGeneral.Controls.Add(this.groupSysOptFlag);
            this.panelGeneral.Controls.Add(this.btnInstallerCode);
            this.panelGeneral.Controls.Add(this.lblSysOptInstallerCode);
            this.panelGeneral.Location = new System.Drawing.Point(0, 0);
            this.panelGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.panelGeneral.Name = "panelGeneral";
            this.panelGeneral.Size = new System.Drawing.Size(919, 787);
            this.panelGeneral.TabIndex = 48;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.groupSysOptEn50131);
            this.panel5.Controls.Add(this.groupSysOptSaveEnergy);
            this.panel5.Location = new System.Drawing.Point(15, 463);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(897, 276);
            this.panel5.TabIndex = 47;
            // 
            // groupSysOptEn50131
            // 
            this.groupSysOptEn50131.Controls.Add(this.chkSysOptEn7);
            this.groupSysOptEn50131.Controls.Add(this.chkSysOptEn6);
            this.groupSysOptEn50131.Controls.Add(this.chkSysOptEn5);
            this.groupSysOptEn50131.Controls.Add(this.chkSysOptEn1);
            this.groupSysOptEn50131.Controls.Add(this.chkSysOptEn4);
            this.groupSysOptEn50131.Controls.Add(this.chkSysOptEn2);
            this.groupSysOptEn50131.Controls.Add(this.chkSysOptEn3);
            this.groupSysOptEn50131.Location = new System.Drawing.Point(16, 8);
            this.groupSysOptEn50131.Name = "groupSysOptEn50131";
            this.groupSysOptEn50131.Size = new System.Drawing.Size(403, 204);
            this.groupSysOptEn50131.TabIndex = 2;
            this.groupSysOptEn50131.TabStop = false;
            this.groupSysOptEn50131.Tag = "groupSysOptEn50131";
            this.groupSysOptEn50131.Text = "Opzioni EN50131";
            // 
            // chkSysOptEn7
            // 
            this.chkSysOptEn7.Location = new System.Drawing.Point(28, 176);
            this.chkSysOptEn7.Name = "chkSysOptEn7";
            this.chkSysOptEn7.Size = new System.Drawing.Size(336, 19);
            this.chkSysOptEn7.TabIndex = 6;
            this.chkSysOptEn7.Tag = "chkSysOptEn7";
            this.chkSysOptEn7.Text = "Rileva manomissione I66";
            this.chkSysOptEn7.UseVisualStyleBackColor = true;
            // 
            // chkSysOptEn6
            // 
            this.chkSysOptEn6.Location = new System.Drawing.Point(28, 151);
            this.chkSysOptEn6.Name = "chkSysOptEn6";
            this.chkSysOptEn6.Size = new System.Drawing.Size(336, 19);
            this.chkSysOptEn6.TabIndex = 5;
            this.chkSysOptEn6.Tag = "chkSysOptEn6";
            this.chkSysOptEn6.Text = "Ritardo combinatore su preallarme";
            this.chkSysOptEn6.UseVisualStyleBackColor = true;
            // 
            // chkSysOptEn5
            // 
            this.chkSysOptEn5.Location = new System.Drawing.Point(28, 26);
            this.chkSysOptEn5.Name = "chkSysOptEn5";
            this.chkSysOptEn5.Size = new System.Drawing.Size(336, 19);
            this.chkSysOptEn5.TabIndex = 4;
            this.chkSysOptEn5.Tag = "chkSysOptEn5";
            this.chkSysOptEn5.Text = "Superati tentativi di accesso su manomissione";
            this.chkSysOptEn5.UseVisualStyleBackColor = true;
            // 
            // chkSysOptEn1
            // 
            this.chkSysOptEn1.Location = new System.Drawing.Point(28, 126);
            this.chkSysOptEn1.Name = "chkSysOptEn1";
            this.chkSysOptEn1.Size = new System.Drawing.Size(336, 19);
            this.chkSysOptEn1.TabIndex = 0;
            this.chkSysOptEn1.Tag = "chkSysOptEn1";
            this.chkSysOptEn1.Text = "Protezione visualizzazioni";
            this.chkSysOptEn1.UseVisualStyleBackColor = true;
            // 
            // chkSysOptEn4
            // 
            this.chkSysOptEn4.Location = new System.Drawing.Point(28, 101);
            this.chkSysOptEn4.Name = "chkSysOptEn4";
            this.chkSysOptEn4.Size = new System.Drawing.Size(336, 19);
            this.chkSysOptEn4.TabIndex = 3;
            this.chkSysOptEn4.Tag = "chkSysOptEn4";
            this.chkSysOptEn4.Text = "Limita numero eventi a storico";
            this.chkSysOptEn4.UseVisualStyleBackColor = true;
            // 
            // chkSysOptEn2
            // 
            this.chkSysOptEn2.Location = new System.Drawing.Point(28, 51);
            this.chkSysOptEn2.Name = "chkSysOptEn2";
            this.chkSysOptEn2.Size = new System.Drawing.Size(336, 19);
            this.chkSysOptEn2.TabIndex = 1;
            this.chkSysOptEn2.Tag = "chkSysOptEn2";
            this.chkSysOptEn2.Text = "Attiva allarme generale / sirene solo ad impianto inserito";
            this.chkSysOptEn2.UseVisualStyleBackColor = true;
            // 
            // chkSysOptEn3
            // 
            this.chkSysOptEn3.Location = new System.Drawing.Point(28, 76);
            this.chkSysOptEn3.Name = "chkSysOptEn3";
            this.chkSysOptEn3.Size = new System.Drawing.Size(336, 19);
            this.chkSysOptEn3.TabIndex = 2;
            this.chkSysOptEn3.Tag = "chkSysOptEn3";
            this.chkSysOptEn3.Text = "Attiva blocco inserimento";
            this.chkSysOptEn3.UseVisualStyleBackColor = true;
            // 
            // groupSysOptSaveEnergy
            // 
            this.groupSysOptSaveEnergy.Controls.Add(this.chkSysOptFlag29);
            this.groupSysOptSaveEnergy.Controls.Add(this.lblSysOptLowGsmDelay);
            this.groupSysOptSaveEnergy.Controls.Add(this.cmbSysOptLowGsmDelay);
            this.groupSysOptSaveEnergy.Controls.Add(this.lblSysOptReleMode);
            this.groupSysOptSaveEnergy.Controls.Add(this.chkSysOptFlag27);
            this.groupSysOptSaveEnergy.Controls.Add(this.lblSysOptReleModeText);
            this.groupSysOptSaveEnergy.Controls.Add(this.chkSysOptFlag26);
            this.groupSysOptSaveEnergy.Controls.Add(this.chkSysOptFlag23);
            this.groupSysOptSaveEnergy.Location = new System.Drawing.Point(465, 8);
            this.groupSysOptSaveEnergy.Name = "groupSysOptSaveEnergy";
            this.groupSysOptSaveEnergy.Size = new System.Drawing.Size(413, 246);
            this.groupSysOptSaveEnergy.TabIndex = 1;
            this.groupSysOptSaveEnergy.TabStop = false;
            this.groupSysOptSaveEnergy.Tag = "groupSysOptSaveEnergy";
            this.groupSysOptSaveEnergy.Text = "Risparmio energia";
            // 
            // lblSysOptLowGsmDelay
            // 
            this.lblSysOptLowGsmDelay.Location = new System.Drawing.Point(20, 186);
            this.lblSysOptLowGsmDelay.Name = "lblSysOptLowGsmDelay";
            this.lblSysOptLowGsmDelay.Size = new System.Drawing.Size(209, 18);
            this.lblSysOptLowGsmDelay.TabIndex = 56;
            this.lblSysOptLowGsmDelay.Tag = "lblSysOptLowGsmDelay";
            this.lblSysOptLowGsmDelay.Text = "Spegnimento automatico GSM";
            // 
            // cmbSysOptLowGsmDelay
            // 
            this.cmbSysOptLowGsmDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSysOptLowGsmDelay.FormattingEnabled = true;
            this.cmbSysOptLowGsmDelay.Location = new System.Drawing.Point(237, 183);
            this.cmbSysOptLowGsmDelay.Name = "cmbSysOptLowGsmDelay";
            this.cmbSysOptLowGsmDelay.SelectedData = null;
            this.cmbSysOptLowGsmDelay.Size = new System.Drawing.Size(150, 21);
            this.cmbSysOptLowGsmDelay.TabIndex = 55;
            this.cmbSysOptLowGsmDelay.Tag = "";
            // 
            // lblSysOptReleMode
            // 
            this.lblSysOptReleMode.Location = new System.Drawing.Point(20, 148);
            this.lblSysOptReleMode.Name = "lblSysOptReleMode";
            this.lblSysOptReleMode.Size = new System.Drawing.Size(210, 17);
            this.lblSysOptReleMode.TabIndex = 54;
            this.lblSysOptReleMode.Tag = "lblSysOptReleMode";
            this.lblSysOptReleMode.Text = "Modalità relè programmabile";
            // 
            // lblSysOptReleModeText
            // 
            this.lblSysOptReleModeText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSysOptReleModeText.Location = new System.Drawing.Point(236, 145);
            this.lblSysOptReleModeText.Name = "lblSysOptReleModeText";
            this.lblSysOptReleModeText.Size = new System.Drawing.Size(151, 20);
            this.lblSysOptReleModeText.TabIndex = 53;
            this.lblSysOptReleModeText.Tag = "";
            this.lblSysOptReleModeText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkSysOptFlag26
            // 
            this.chkSysOptFlag26.AutoSize = true;
            this.chkSysOptFlag26.Location = new System.Drawing.Point(22, 74);
            this.chkSysOptFlag26.Name = "chkSysOptFlag26";
            this.chkSysOptFlag26.Size = new System.Drawing.Size(172, 17);
            this.chkSysOptFlag26.TabIndex = 1;
            this.chkSysOptFlag26.Tag = "chkSysOptFlag26";
            this.chkSysOptFlag26.Text = "Spegni tasti settori per inattività";
            this.chkSysOptFlag26.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag23
            // 
            this.chkSysOptFlag23.AutoSize = true;
            this.chkSysOptFlag23.Location = new System.Drawing.Point(22, 28);
            this.chkSysOptFlag23.Name = "chkSysOptFlag23";
            this.chkSysOptFlag23.Size = new System.Drawing.Size(204, 17);
            this.chkSysOptFlag23.TabIndex = 0;
            this.chkSysOptFlag23.Tag = "chkSysOptFlag23";
            this.chkSysOptFlag23.Text = "Led giallo spento in assenza anomalie";
            this.chkSysOptFlag23.UseVisualStyleBackColor = true;
            // 
            // tpSectors
            // 
            this.tpSectors.Controls.Add(this.panel2);
            this.tpSectors.Location = new System.Drawing.Point(4, 22);
            this.tpSectors.Name = "tpSectors";
            this.tpSectors.Padding = new System.Windows.Forms.Padding(3);
            this.tpSectors.Size = new System.Drawing.Size(919, 787);
            this.tpSectors.TabIndex = 8;
            this.tpSectors.Tag = "scenarioTabPage4";
            this.tpSectors.Text = "tpSectors";
            this.tpSectors.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.gbArea4Ts);
            this.panel2.Controls.Add(this.gbArea3Ts);
            this.panel2.Controls.Add(this.gbArea2Ts);
            this.panel2.Controls.Add(this.gbArea1Ts);
            this.panel2.Controls.Add(this.pnlInfoSectorButtons);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(919, 787);
            this.panel2.TabIndex = 97;
            // 
            // gbArea4Ts
            // 
            this.gbArea4Ts.Controls.Add(this.lblA4TS4);
            this.gbArea4Ts.Controls.Add(this.chbA4TS4);
            this.gbArea4Ts.Controls.Add(this.lblA4TS3);
            this.gbArea4Ts.Controls.Add(this.chbA4TS3);
            this.gbArea4Ts.Controls.Add(this.lblA4TS2);
            this.gbArea4Ts.Controls.Add(this.chbA4TS2);
            this.gbArea4Ts.Controls.Add(this.lblA4TS1);
            this.gbArea4Ts.Controls.Add(this.chbA4TS1);
            this.gbArea4Ts.Location = new System.Drawing.Point(338, 197);
            this.gbArea4Ts.Name = "gbArea4Ts";
            this.gbArea4Ts.Size = new System.Drawing.Size(298, 153);
            this.gbArea4Ts.TabIndex = 105;
            this.gbArea4Ts.TabStop = false;
            this.gbArea4Ts.Tag = "lblOutputArea4";
            this.gbArea4Ts.Text = "Area 4";
            // 
            // lblA4TS4
            // 
            this.lblA4TS4.Location = new System.Drawing.Point(19, 115);
            this.lblA4TS4.Name = "lblA4TS4";
            this.lblA4TS4.Size = new System.Drawing.Size(90, 16);
            this.lblA4TS4.TabIndex = 93;
            this.lblA4TS4.Tag = "SCN_SectorButton4";
            this.lblA4TS4.Text = "Tasto Settore 4";
            // 
            // chbA4TS4
            // 
            this.chbA4TS4.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA4TS4.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA4TS4.CheckBoxValues = "1 2 3 4";
            this.chbA4TS4.CheckedColor = System.Drawing.Color.Red;
            this.chbA4TS4.FocusRectangleBorderSize = 2;
            this.chbA4TS4.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA4TS4.Location = new System.Drawing.Point(132, 111);
            this.chbA4TS4.Name = "chbA4TS4";
            this.chbA4TS4.Size = new System.Drawing.Size(155, 22);
            this.chbA4TS4.TabIndex = 92;
            this.chbA4TS4.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA4TS4.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA4TS4.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // lblA4TS3
            // 
            this.lblA4TS3.Location = new System.Drawing.Point(19, 87);
            this.lblA4TS3.Name = "lblA4TS3";
            this.lblA4TS3.Size = new System.Drawing.Size(90, 16);
            this.lblA4TS3.TabIndex = 91;
            this.lblA4TS3.Tag = "SCN_SectorButton3";
            this.lblA4TS3.Text = "Tasto Settore 3";
            // 
            // chbA4TS3
            // 
            this.chbA4TS3.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA4TS3.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA4TS3.CheckBoxValues = "1 2 3 4";
            this.chbA4TS3.CheckedColor = System.Drawing.Color.Red;
            this.chbA4TS3.FocusRectangleBorderSize = 2;
            this.chbA4TS3.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA4TS3.Location = new System.Drawing.Point(132, 83);
            this.chbA4TS3.Name = "chbA4TS3";
            this.chbA4TS3.Size = new System.Drawing.Size(155, 22);
            this.chbA4TS3.TabIndex = 90;
            this.chbA4TS3.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA4TS3.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA4TS3.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // lblA4TS2
            // 
            this.lblA4TS2.Location = new System.Drawing.Point(19, 59);
            this.lblA4TS2.Name = "lblA4TS2";
            this.lblA4TS2.Size = new System.Drawing.Size(90, 16);
            this.lblA4TS2.TabIndex = 89;
            this.lblA4TS2.Tag = "SCN_SectorButton2";
            this.lblA4TS2.Text = "Tasto Settore 2";
            // 
            // chbA4TS2
            // 
            this.chbA4TS2.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA4TS2.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA4TS2.CheckBoxValues = "1 2 3 4";
            this.chbA4TS2.CheckedColor = System.Drawing.Color.Red;
            this.chbA4TS2.FocusRectangleBorderSize = 2;
            this.chbA4TS2.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA4TS2.Location = new System.Drawing.Point(132, 55);
            this.chbA4TS2.Name = "chbA4TS2";
            this.chbA4TS2.Size = new System.Drawing.Size(155, 22);
            this.chbA4TS2.TabIndex = 88;
            this.chbA4TS2.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA4TS2.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA4TS2.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // lblA4TS1
            // 
            this.lblA4TS1.Location = new System.Drawing.Point(19, 31);
            this.lblA4TS1.Name = "lblA4TS1";
            this.lblA4TS1.Size = new System.Drawing.Size(90, 16);
            this.lblA4TS1.TabIndex = 87;
            this.lblA4TS1.Tag = "SCN_SectorButton1";
            this.lblA4TS1.Text = "Tasto Settore 1";
            // 
            // chbA4TS1
            // 
            this.chbA4TS1.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA4TS1.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA4TS1.CheckBoxValues = "1 2 3 4";
            this.chbA4TS1.CheckedColor = System.Drawing.Color.Red;
            this.chbA4TS1.FocusRectangleBorderSize = 2;
            this.chbA4TS1.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA4TS1.Location = new System.Drawing.Point(132, 27);
            this.chbA4TS1.Name = "chbA4TS1";
            this.chbA4TS1.Size = new System.Drawing.Size(155, 22);
            this.chbA4TS1.TabIndex = 67;
            this.chbA4TS1.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA4TS1.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA4TS1.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // gbArea3Ts
            // 
            this.gbArea3Ts.Controls.Add(this.lblA3TS4);
            this.gbArea3Ts.Controls.Add(this.chbA3TS4);
            this.gbArea3Ts.Controls.Add(this.lblA3TS3);
            this.gbArea3Ts.Controls.Add(this.chbA3TS3);
            this.gbArea3Ts.Controls.Add(this.lblA3TS2);
            this.gbArea3Ts.Controls.Add(this.chbA3TS2);
            this.gbArea3Ts.Controls.Add(this.lblA3TS1);
            this.gbArea3Ts.Controls.Add(this.chbA3TS1);
            this.gbArea3Ts.Location = new System.Drawing.Point(338, 38);
            this.gbArea3Ts.Name = "gbArea3Ts";
            this.gbArea3Ts.Size = new System.Drawing.Size(298, 153);
            this.gbArea3Ts.TabIndex = 104;
            this.gbArea3Ts.TabStop = false;
            this.gbArea3Ts.Tag = "lblOutputArea3";
            this.gbArea3Ts.Text = "Area 3";
            // 
            // lblA3TS4
            // 
            this.lblA3TS4.Location = new System.Drawing.Point(19, 115);
            this.lblA3TS4.Name = "lblA3TS4";
            this.lblA3TS4.Size = new System.Drawing.Size(90, 16);
            this.lblA3TS4.TabIndex = 93;
            this.lblA3TS4.Tag = "SCN_SectorButton4";
            this.lblA3TS4.Text = "Tasto Settore 4";
            // 
            // chbA3TS4
            // 
            this.chbA3TS4.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA3TS4.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA3TS4.CheckBoxValues = "1 2 3 4";
            this.chbA3TS4.CheckedColor = System.Drawing.Color.Red;
            this.chbA3TS4.FocusRectangleBorderSize = 2;
            this.chbA3TS4.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA3TS4.Location = new System.Drawing.Point(132, 111);
            this.chbA3TS4.Name = "chbA3TS4";
            this.chbA3TS4.Size = new System.Drawing.Size(155, 22);
            this.chbA3TS4.TabIndex = 92;
            this.chbA3TS4.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA3TS4.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA3TS4.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // lblA3TS3
            // 
            this.lblA3TS3.Location = new System.Drawing.Point(19, 87);
            this.lblA3TS3.Name = "lblA3TS3";
            this.lblA3TS3.Size = new System.Drawing.Size(90, 16);
            this.lblA3TS3.TabIndex = 91;
            this.lblA3TS3.Tag = "SCN_SectorButton3";
            this.lblA3TS3.Text = "Tasto Settore 3";
            // 
            // chbA3TS3
            // 
            this.chbA3TS3.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA3TS3.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA3TS3.CheckBoxValues = "1 2 3 4";
            this.chbA3TS3.CheckedColor = System.Drawing.Color.Red;
            this.chbA3TS3.FocusRectangleBorderSize = 2;
            this.chbA3TS3.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA3TS3.Location = new System.Drawing.Point(132, 83);
            this.chbA3TS3.Name = "chbA3TS3";
            this.chbA3TS3.Size = new System.Drawing.Size(155, 22);
            this.chbA3TS3.TabIndex = 90;
            this.chbA3TS3.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA3TS3.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA3TS3.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // lblA3TS2
            // 
            this.lblA3TS2.Location = new System.Drawing.Point(19, 59);
            this.lblA3TS2.Name = "lblA3TS2";
            this.lblA3TS2.Size = new System.Drawing.Size(90, 16);
            this.lblA3TS2.TabIndex = 89;
            this.lblA3TS2.Tag = "SCN_SectorButton2";
            this.lblA3TS2.Text = "Tasto Settore 2";
            // 
            // chbA3TS2
            // 
            this.chbA3TS2.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA3TS2.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA3TS2.CheckBoxValues = "1 2 3 4";
            this.chbA3TS2.CheckedColor = System.Drawing.Color.Red;
            this.chbA3TS2.FocusRectangleBorderSize = 2;
            this.chbA3TS2.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA3TS2.Location = new System.Drawing.Point(132, 55);
            this.chbA3TS2.Name = "chbA3TS2";
            this.chbA3TS2.Size = new System.Drawing.Size(155, 22);
            this.chbA3TS2.TabIndex = 88;
            this.chbA3TS2.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA3TS2.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA3TS2.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // lblA3TS1
            // 
            this.lblA3TS1.Location = new System.Drawing.Point(19, 31);
            this.lblA3TS1.Name = "lblA3TS1";
            this.lblA3TS1.Size = new System.Drawing.Size(90, 16);
            this.lblA3TS1.TabIndex = 87;
            this.lblA3TS1.Tag = "SCN_SectorButton1";
            this.lblA3TS1.Text = "Tasto Settore 1";
            // 
            // chbA3TS1
            // 
            this.chbA3TS1.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA3TS1.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA3TS1.CheckBoxValues = "1 2 3 4";
            this.chbA3TS1.CheckedColor = System.Drawing.Color.Red;
            this.chbA3TS1.FocusRectangleBorderSize = 2;
            this.chbA3TS1.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA3TS1.Location = new System.Drawing.Point(132, 27);
            this.chbA3TS1.Name = "chbA3TS1";
            this.chbA3TS1.Size = new System.Drawing.Size(155, 22);
            this.chbA3TS1.TabIndex = 67;
            this.chbA3TS1.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA3TS1.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA3TS1.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // gbArea2Ts
            // 
            this.gbArea2Ts.Controls.Add(this.lblA2TS4);
            this.gbArea2Ts.Controls.Add(this.chbA2TS4);
            this.gbArea2Ts.Controls.Add(this.lblA2TS3);
            this.gbArea2Ts.Controls.Add(this.chbA2TS3);
            this.gbArea2Ts.Controls.Add(this.lblA2TS2);
            this.gbArea2Ts.Controls.Add(this.chbA2TS2);
            this.gbArea2Ts.Controls.Add(this.lblA2TS1);
            this.gbArea2Ts.Controls.Add(this.chbA2TS1);
            this.gbArea2Ts.Location = new System.Drawing.Point(34, 197);
            this.gbArea2Ts.Name = "gbArea2Ts";
            this.gbArea2Ts.Size = new System.Drawing.Size(298, 153);
            this.gbArea2Ts.TabIndex = 103;
            this.gbArea2Ts.TabStop = false;
            this.gbArea2Ts.Tag = "lblOutputArea2";
            this.gbArea2Ts.Text = "Area 2";
            // 
            // lblA2TS4
            // 
            this.lblA2TS4.Location = new System.Drawing.Point(19, 115);
            this.lblA2TS4.Name = "lblA2TS4";
            this.lblA2TS4.Size = new System.Drawing.Size(90, 16);
            this.lblA2TS4.TabIndex = 93;
            this.lblA2TS4.Tag = "SCN_SectorButton4";
            this.lblA2TS4.Text = "Tasto Settore 4";
            // 
            // chbA2TS4
            // 
            this.chbA2TS4.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA2TS4.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA2TS4.CheckBoxValues = "1 2 3 4";
            this.chbA2TS4.CheckedColor = System.Drawing.Color.Red;
            this.chbA2TS4.FocusRectangleBorderSize = 2;
            this.chbA2TS4.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA2TS4.Location = new System.Drawing.Point(132, 111);
            this.chbA2TS4.Name = "chbA2TS4";
            this.chbA2TS4.Size = new System.Drawing.Size(155, 22);
            this.chbA2TS4.TabIndex = 92;
            this.chbA2TS4.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA2TS4.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA2TS4.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // lblA2TS3
            // 
            this.lblA2TS3.Location = new System.Drawing.Point(19, 87);
            this.lblA2TS3.Name = "lblA2TS3";
            this.lblA2TS3.Size = new System.Drawing.Size(90, 16);
            this.lblA2TS3.TabIndex = 91;
            this.lblA2TS3.Tag = "SCN_SectorButton3";
            this.lblA2TS3.Text = "Tasto Settore 3";
            // 
            // chbA2TS3
            // 
            this.chbA2TS3.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA2TS3.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA2TS3.CheckBoxValues = "1 2 3 4";
            this.chbA2TS3.CheckedColor = System.Drawing.Color.Red;
            this.chbA2TS3.FocusRectangleBorderSize = 2;
            this.chbA2TS3.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA2TS3.Location = new System.Drawing.Point(132, 83);
            this.chbA2TS3.Name = "chbA2TS3";
            this.chbA2TS3.Size = new System.Drawing.Size(155, 22);
            this.chbA2TS3.TabIndex = 90;
            this.chbA2TS3.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA2TS3.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA2TS3.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // lblA2TS2
            // 
            this.lblA2TS2.Location = new System.Drawing.Point(19, 59);
            this.lblA2TS2.Name = "lblA2TS2";
            this.lblA2TS2.Size = new System.Drawing.Size(90, 16);
            this.lblA2TS2.TabIndex = 89;
            this.lblA2TS2.Tag = "SCN_SectorButton2";
            this.lblA2TS2.Text = "Tasto Settore 2";
            // 
            // chbA2TS2
            // 
            this.chbA2TS2.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA2TS2.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA2TS2.CheckBoxValues = "1 2 3 4";
            this.chbA2TS2.CheckedColor = System.Drawing.Color.Red;
            this.chbA2TS2.FocusRectangleBorderSize = 2;
            this.chbA2TS2.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA2TS2.Location = new System.Drawing.Point(132, 55);
            this.chbA2TS2.Name = "chbA2TS2";
            this.chbA2TS2.Size = new System.Drawing.Size(155, 22);
            this.chbA2TS2.TabIndex = 88;
            this.chbA2TS2.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA2TS2.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA2TS2.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // lblA2TS1
            // 
            this.lblA2TS1.Location = new System.Drawing.Point(19, 31);
            this.lblA2TS1.Name = "lblA2TS1";
            this.lblA2TS1.Size = new System.Drawing.Size(90, 16);
            this.lblA2TS1.TabIndex = 87;
            this.lblA2TS1.Tag = "SCN_SectorButton1";
            this.lblA2TS1.Text = "Tasto Settore 1";
            // 
            // chbA2TS1
            // 
            this.chbA2TS1.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA2TS1.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA2TS1.CheckBoxValues = "1 2 3 4";
            this.chbA2TS1.CheckedColor = System.Drawing.Color.Red;
            this.chbA2TS1.FocusRectangleBorderSize = 2;
            this.chbA2TS1.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA2TS1.Location = new System.Drawing.Point(132, 27);
            this.chbA2TS1.Name = "chbA2TS1";
            this.chbA2TS1.Size = new System.Drawing.Size(155, 22);
            this.chbA2TS1.TabIndex = 67;
            this.chbA2TS1.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA2TS1.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA2TS1.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // gbArea1Ts
            // 
            this.gbArea1Ts.Controls.Add(this.lblA1TS4);
            this.gbArea1Ts.Controls.Add(this.chbA1TS4);
            this.gbArea1Ts.Controls.Add(this.lblA1TS3);
            this.gbArea1Ts.Controls.Add(this.chbA1TS3);
            this.gbArea1Ts.Controls.Add(this.lblA1TS2);
            this.gbArea1Ts.Controls.Add(this.chbA1TS2);
            this.gbArea1Ts.Controls.Add(this.lblA1TS1);
            this.gbArea1Ts.Controls.Add(this.chbA1TS1);
            this.gbArea1Ts.Location = new System.Drawing.Point(34, 38);
            this.gbArea1Ts.Name = "gbArea1Ts";
            this.gbArea1Ts.Size = new System.Drawing.Size(298, 153);
            this.gbArea1Ts.TabIndex = 102;
            this.gbArea1Ts.TabStop = false;
            this.gbArea1Ts.Tag = "lblOutputArea1";
            this.gbArea1Ts.Text = "Area 1";
            // 
            // lblA1TS4
            // 
            this.lblA1TS4.Location = new System.Drawing.Point(19, 115);
            this.lblA1TS4.Name = "lblA1TS4";
            this.lblA1TS4.Size = new System.Drawing.Size(90, 16);
            this.lblA1TS4.TabIndex = 93;
            this.lblA1TS4.Tag = "SCN_SectorButton4";
            this.lblA1TS4.Text = "Tasto Settore 4";
            // 
            // chbA1TS4
            // 
            this.chbA1TS4.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA1TS4.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA1TS4.CheckBoxValues = "1 2 3 4";
            this.chbA1TS4.CheckedColor = System.Drawing.Color.Red;
            this.chbA1TS4.FocusRectangleBorderSize = 2;
            this.chbA1TS4.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA1TS4.Location = new System.Drawing.Point(132, 111);
            this.chbA1TS4.Name = "chbA1TS4";
            this.chbA1TS4.Size = new System.Drawing.Size(155, 22);
            this.chbA1TS4.TabIndex = 92;
            this.chbA1TS4.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA1TS4.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA1TS4.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // lblA1TS3
            // 
            this.lblA1TS3.Location = new System.Drawing.Point(19, 87);
            this.lblA1TS3.Name = "lblA1TS3";
            this.lblA1TS3.Size = new System.Drawing.Size(90, 16);
            this.lblA1TS3.TabIndex = 91;
            this.lblA1TS3.Tag = "SCN_SectorButton3";
            this.lblA1TS3.Text = "Tasto Settore 3";
            // 
            // chbA1TS3
            // 
            this.chbA1TS3.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA1TS3.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA1TS3.CheckBoxValues = "1 2 3 4";
            this.chbA1TS3.CheckedColor = System.Drawing.Color.Red;
            this.chbA1TS3.FocusRectangleBorderSize = 2;
            this.chbA1TS3.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA1TS3.Location = new System.Drawing.Point(132, 83);
            this.chbA1TS3.Name = "chbA1TS3";
            this.chbA1TS3.Size = new System.Drawing.Size(155, 22);
            this.chbA1TS3.TabIndex = 90;
            this.chbA1TS3.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA1TS3.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA1TS3.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // lblA1TS2
            // 
            this.lblA1TS2.Location = new System.Drawing.Point(19, 59);
            this.lblA1TS2.Name = "lblA1TS2";
            this.lblA1TS2.Size = new System.Drawing.Size(90, 16);
            this.lblA1TS2.TabIndex = 89;
            this.lblA1TS2.Tag = "SCN_SectorButton2";
            this.lblA1TS2.Text = "Tasto Settore 2";
            // 
            // chbA1TS2
            // 
            this.chbA1TS2.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA1TS2.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA1TS2.CheckBoxValues = "1 2 3 4";
            this.chbA1TS2.CheckedColor = System.Drawing.Color.Red;
            this.chbA1TS2.FocusRectangleBorderSize = 2;
            this.chbA1TS2.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA1TS2.Location = new System.Drawing.Point(132, 55);
            this.chbA1TS2.Name = "chbA1TS2";
            this.chbA1TS2.Size = new System.Drawing.Size(155, 22);
            this.chbA1TS2.TabIndex = 88;
            this.chbA1TS2.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA1TS2.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA1TS2.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // lblA1TS1
            // 
            this.lblA1TS1.Location = new System.Drawing.Point(19, 31);
            this.lblA1TS1.Name = "lblA1TS1";
            this.lblA1TS1.Size = new System.Drawing.Size(90, 16);
            this.lblA1TS1.TabIndex = 87;
            this.lblA1TS1.Tag = "SCN_SectorButton1";
            this.lblA1TS1.Text = "Tasto Settore 1";
            // 
            // chbA1TS1
            // 
            this.chbA1TS1.ChechBoxText = new GalleRex.Localization.StringItem[] {
        null,
        null,
        null,
        null};
            this.chbA1TS1.CheckBoxAppearance = System.Windows.Forms.Appearance.Normal;
            this.chbA1TS1.CheckBoxValues = "1 2 3 4";
            this.chbA1TS1.CheckedColor = System.Drawing.Color.Red;
            this.chbA1TS1.FocusRectangleBorderSize = 2;
            this.chbA1TS1.FocusRectangleColor = System.Drawing.SystemColors.Highlight;
            this.chbA1TS1.Location = new System.Drawing.Point(132, 27);
            this.chbA1TS1.Name = "chbA1TS1";
            this.chbA1TS1.Size = new System.Drawing.Size(155, 22);
            this.chbA1TS1.TabIndex = 67;
            this.chbA1TS1.UncheckedColor = System.Drawing.Color.WhiteSmoke;
            this.chbA1TS1.Value = new bool[] {
        true,
        true,
        true,
        true};
            this.chbA1TS1.Values = new bool[] {
        true,
        true,
        true,
        true};
            // 
            // pnlInfoSectorButtons
            // 
            this.pnlInfoSectorButtons.Controls.Add(this.pictureBox3);
            this.pnlInfoSectorButtons.Controls.Add(this.lblInfoSectorButtons);
            this.pnlInfoSectorButtons.Location = new System.Drawing.Point(34, 367);
            this.pnlInfoSectorButtons.Name = "pnlInfoSectorButtons";
            this.pnlInfoSectorButtons.Size = new System.Drawing.Size(370, 64);
            this.pnlInfoSectorButtons.TabIndex = 101;
            this.pnlInfoSectorButtons.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(3, 16);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.TabIndex = 101;
            this.pictureBox3.TabStop = false;
            // 
            // lblInfoSectorButtons
            // 
            this.lblInfoSectorButtons.AutoSize = true;
            this.lblInfoSectorButtons.ForeColor = System.Drawing.Color.Blue;
            this.lblInfoSectorButtons.Location = new System.Drawing.Point(41, 26);
            this.lblInfoSectorButtons.Name = "lblInfoSectorButtons";
            this.lblInfoSectorButtons.Size = new System.Drawing.Size(242, 13);
            this.lblInfoSectorButtons.TabIndex = 100;
            this.lblInfoSectorButtons.Tag = "lblInfoSectorButtons";
            this.lblInfoSectorButtons.Text = "Impostazioni valide solo per 8 o 16 settori per area";
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.groupSysOptTimer);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(919, 787);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "sysOptTabPage2";
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupSysOptTimer
            // 
            this.groupSysOptTimer.Controls.Add(this.lblDinDonInterval);
            this.groupSysOptTimer.Controls.Add(this.numSysOptPlantTestRange);
            this.groupSysOptTimer.Controls.Add(this.lblSysOptPeriodicCall);
            this.groupSysOptTimer.Controls.Add(this.lblSysOptPlantTestRange);
            this.groupSysOptTimer.Controls.Add(this.nudDinDonInterval);
            this.groupSysOptTimer.Controls.Add(this.cmbSysOptRfTime);
            this.groupSysOptTimer.Controls.Add(this.numSysOptPeriodicCall);
            this.groupSysOptTimer.Controls.Add(this.lblSysOptRfTime);
            this.groupSysOptTimer.Controls.Add(this.lblSysOptDoubleConfirmTime);
            this.groupSysOptTimer.Controls.Add(this.numSysOptAlarm);
            this.groupSysOptTimer.Controls.Add(this.lblExitDelay);
            this.groupSysOptTimer.Controls.Add(this.lblSysOptPowerFailure);
            this.groupSysOptTimer.Controls.Add(this.numSysOptDoubleConfirmTime);
            this.groupSysOptTimer.Controls.Add(this.lblSysOptTamper);
            this.groupSysOptTimer.Controls.Add(this.nudExitDelay);
            this.groupSysOptTimer.Controls.Add(this.lblSysOptAlarm);
            this.groupSysOptTimer.Controls.Add(this.numSysOptInputAndTime);
            this.groupSysOptTimer.Controls.Add(this.numSysOptPowerFailure);
            this.groupSysOptTimer.Controls.Add(this.lblSysOptInputAndTime);
            this.groupSysOptTimer.Controls.Add(this.numSysOptTamper);
            this.groupSysOptTimer.Controls.Add(this.numSysOptEmergencyLightTime);
            this.groupSysOptTimer.Controls.Add(this.lblSysOptEmergencyLightTime);
            this.groupSysOptTimer.Location = new System.Drawing.Point(31, 24);
            this.groupSysOptTimer.Name = "groupSysOptTimer";
            this.groupSysOptTimer.Size = new System.Drawing.Size(628, 449);
            this.groupSysOptTimer.TabIndex = 60;
            this.groupSysOptTimer.TabStop = false;
            this.groupSysOptTimer.Tag = "groupSysOptTimer";
            this.groupSysOptTimer.Text = "Temporizzazioni";
            // 
            // lblDinDonInterval
            // 
            this.lblDinDonInterval.Location = new System.Drawing.Point(38, 402);
            this.lblDinDonInterval.Name = "lblDinDonInterval";
            this.lblDinDonInterval.Size = new System.Drawing.Size(375, 18);
            this.lblDinDonInterval.TabIndex = 73;
            this.lblDinDonInterval.Tag = "lblDinDonInterval";
            this.lblDinDonInterval.Text = "Periodo Din-Don[s]";
            // 
            // numSysOptPlantTestRange
            // 
            this.numSysOptPlantTestRange.Location = new System.Drawing.Point(431, 147);
            this.numSysOptPlantTestRange.Name = "numSysOptPlantTestRange";
            this.numSysOptPlantTestRange.Size = new System.Drawing.Size(120, 20);
            this.numSysOptPlantTestRange.TabIndex = 61;
            // 
            // lblSysOptPeriodicCall
            // 
            this.lblSysOptPeriodicCall.Location = new System.Drawing.Point(37, 294);
            this.lblSysOptPeriodicCall.Name = "lblSysOptPeriodicCall";
            this.lblSysOptPeriodicCall.Size = new System.Drawing.Size(375, 18);
            this.lblSysOptPeriodicCall.TabIndex = 56;
            this.lblSysOptPeriodicCall.Tag = "lblSysOptPeriodicCall";
            this.lblSysOptPeriodicCall.Text = "Intervallo chiamata periodica (hh:mm:ss)";
            // 
            // lblSysOptPlantTestRange
            // 
            this.lblSysOptPlantTestRange.Location = new System.Drawing.Point(38, 149);
            this.lblSysOptPlantTestRange.Name = "lblSysOptPlantTestRange";
            this.lblSysOptPlantTestRange.Size = new System.Drawing.Size(374, 18);
            this.lblSysOptPlantTestRange.TabIndex = 62;
            this.lblSysOptPlantTestRange.Tag = "lblSysOptPlantTestRange";
            this.lblSysOptPlantTestRange.Text = "Intervallo test impianto (settimane)";
            // 
            // nudDinDonInterval
            // 
            this.nudDinDonInterval.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudDinDonInterval.Location = new System.Drawing.Point(431, 400);
            this.nudDinDonInterval.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.nudDinDonInterval.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudDinDonInterval.Name = "nudDinDonInterval";
            this.nudDinDonInterval.Size = new System.Drawing.Size(120, 20);
            this.nudDinDonInterval.TabIndex = 72;
            this.nudDinDonInterval.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // cmbSysOptRfTime
            // 
            this.cmbSysOptRfTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSysOptRfTime.FormattingEnabled = true;
            this.cmbSysOptRfTime.Location = new System.Drawing.Point(431, 183);
            this.cmbSysOptRfTime.Name = "cmbSysOptRfTime";
            this.cmbSysOptRfTime.SelectedData = null;
            this.cmbSysOptRfTime.Size = new System.Drawing.Size(120, 21);
            this.cmbSysOptRfTime.TabIndex = 4;
            this.cmbSysOptRfTime.Tag = "";
            // 
            // numSysOptPeriodicCall
            // 
            this.numSysOptPeriodicCall.DaysUnit = "g";
            this.numSysOptPeriodicCall.Location = new System.Drawing.Point(430, 292);
            this.numSysOptPeriodicCall.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numSysOptPeriodicCall.Name = "numSysOptPeriodicCall";
            this.numSysOptPeriodicCall.ShowDays = true;
            this.numSysOptPeriodicCall.Size = new System.Drawing.Size(120, 20);
            this.numSysOptPeriodicCall.Step = ((uint)(1800u));
            this.numSysOptPeriodicCall.TabIndex = 3;
            // 
            // lblSysOptRfTime
            // 
            this.lblSysOptRfTime.Location = new System.Drawing.Point(38, 186);
            this.lblSysOptRfTime.Name = "lblSysOptRfTime";
            this.lblSysOptRfTime.Size = new System.Drawing.Size(375, 18);
            this.lblSysOptRfTime.TabIndex = 59;
            this.lblSysOptRfTime.Tag = "lblSysOptRfTime";
            this.lblSysOptRfTime.Text = "Tempo Supervisione Rf";
            // 
            // lblSysOptDoubleConfirmTime
            // 
            this.lblSysOptDoubleConfirmTime.Location = new System.Drawing.Point(37, 330);
            this.lblSysOptDoubleConfirmTime.Name = "lblSysOptDoubleConfirmTime";
            this.lblSysOptDoubleConfirmTime.Size = new System.Drawing.Size(374, 18);
            this.lblSysOptDoubleConfirmTime.TabIndex = 64;
            this.lblSysOptDoubleConfirmTime.Tag = "lblSysOptDoubleConfirmTime";
            this.lblSysOptDoubleConfirmTime.Text = "Tempo doppia conferma per coercizione (mm:ss)";
            // 
            // numSysOptAlarm
            // 
            this.numSysOptAlarm.DaysUnit = "g";
            this.numSysOptAlarm.Location = new System.Drawing.Point(432, 39);
            this.numSysOptAlarm.Name = "numSysOptAlarm";
            this.numSysOptAlarm.ShowDays = false;
            this.numSysOptAlarm.Size = new System.Drawing.Size(120, 20);
            this.numSysOptAlarm.Step = ((uint)(1u));
            this.numSysOptAlarm.TabIndex = 0;
            // 
            // lblExitDelay
            // 
            this.lblExitDelay.Location = new System.Drawing.Point(38, 365);
            this.lblExitDelay.Name = "lblExitDelay";
            this.lblExitDelay.Size = new System.Drawing.Size(375, 18);
            this.lblExitDelay.TabIndex = 71;
            this.lblExitDelay.Tag = "lblExitDelay";
            this.lblExitDelay.Text = "Tempo di uscita [s]";
            // 
            // lblSysOptPowerFailure
            // 
            this.lblSysOptPowerFailure.Location = new System.Drawing.Point(39, 113);
            this.lblSysOptPowerFailure.Name = "lblSysOptPowerFailure";
            this.lblSysOptPowerFailure.Size = new System.Drawing.Size(374, 18);
            this.lblSysOptPowerFailure.TabIndex = 32;
            this.lblSysOptPowerFailure.Tag = "lblSysOptPowerFailure";
            this.lblSysOptPowerFailure.Text = "Ritardo assenza rete  (hh:mm:ss)";
            // 
            // numSysOptDoubleConfirmTime
            // 
            this.numSysOptDoubleConfirmTime.Location = new System.Drawing.Point(430, 328);
            this.numSysOptDoubleConfirmTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numSysOptDoubleConfirmTime.Name = "numSysOptDoubleConfirmTime";
            this.numSysOptDoubleConfirmTime.Size = new System.Drawing.Size(120, 20);
            this.numSysOptDoubleConfirmTime.Step = ((uint)(10u));
            this.numSysOptDoubleConfirmTime.TabIndex = 65;
            this.numSysOptDoubleConfirmTime.TagToShow = "SOP_DoubleConfirmDisabled";
            this.numSysOptDoubleConfirmTime.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblSysOptTamper
            // 
            this.lblSysOptTamper.Location = new System.Drawing.Point(39, 77);
            this.lblSysOptTamper.Name = "lblSysOptTamper";
            this.lblSysOptTamper.Size = new System.Drawing.Size(374, 18);
            this.lblSysOptTamper.TabIndex = 31;
            this.lblSysOptTamper.Tag = "lblSysOptTamper";
            this.lblSysOptTamper.Text = "Tempo di relè manomissione  (mm:ss)";
            // 
            // nudExitDelay
            // 
            this.nudExitDelay.Location = new System.Drawing.Point(431, 363);
            this.nudExitDelay.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudExitDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudExitDelay.Name = "nudExitDelay";
            this.nudExitDelay.Size = new System.Drawing.Size(120, 20);
            this.nudExitDelay.TabIndex = 70;
            this.nudExitDelay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblSysOptAlarm
            // 
            this.lblSysOptAlarm.Location = new System.Drawing.Point(39, 41);
            this.lblSysOptAlarm.Name = "lblSysOptAlarm";
            this.lblSysOptAlarm.Size = new System.Drawing.Size(375, 18);
            this.lblSysOptAlarm.TabIndex = 30;
            this.lblSysOptAlarm.Tag = "lblSysOptAlarm";
            this.lblSysOptAlarm.Text = "Tempo di relè allarme generale  (mm:ss)";
            // 
            // numSysOptInputAndTime
            // 
            this.numSysOptInputAndTime.DaysUnit = "g";
            this.numSysOptInputAndTime.Location = new System.Drawing.Point(431, 256);
            this.numSysOptInputAndTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numSysOptInputAndTime.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numSysOptInputAndTime.Name = "numSysOptInputAndTime";
            this.numSysOptInputAndTime.ShowDays = false;
            this.numSysOptInputAndTime.Size = new System.Drawing.Size(120, 20);
            this.numSysOptInputAndTime.Step = ((uint)(1u));
            this.numSysOptInputAndTime.TabIndex = 68;
            this.numSysOptInputAndTime.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numSysOptPowerFailure
            // 
            this.numSysOptPowerFailure.DaysUnit = "g";
            this.numSysOptPowerFailure.Location = new System.Drawing.Point(432, 111);
            this.numSysOptPowerFailure.Maximum = new decimal(new int[] {
            15300,
            0,
            0,
            0});
            this.numSysOptPowerFailure.Name = "numSysOptPowerFailure";
            this.numSysOptPowerFailure.ShowDays = false;
            this.numSysOptPowerFailure.Size = new System.Drawing.Size(120, 20);
            this.numSysOptPowerFailure.Step = ((uint)(1u));
            this.numSysOptPowerFailure.TabIndex = 2;
            // 
            // lblSysOptInputAndTime
            // 
            this.lblSysOptInputAndTime.Location = new System.Drawing.Point(38, 258);
            this.lblSysOptInputAndTime.Name = "lblSysOptInputAndTime";
            this.lblSysOptInputAndTime.Size = new System.Drawing.Size(375, 18);
            this.lblSysOptInputAndTime.TabIndex = 69;
            this.lblSysOptInputAndTime.Tag = "lblSysOptInputAndTime";
            this.lblSysOptInputAndTime.Text = "Tempo AND ingressi  (mm:ss)";
            // 
            // numSysOptTamper
            // 
            this.numSysOptTamper.DaysUnit = "g";
            this.numSysOptTamper.Location = new System.Drawing.Point(432, 75);
            this.numSysOptTamper.Name = "numSysOptTamper";
            this.numSysOptTamper.ShowDays = false;
            this.numSysOptTamper.Size = new System.Drawing.Size(120, 20);
            this.numSysOptTamper.Step = ((uint)(1u));
            this.numSysOptTamper.TabIndex = 1;
            // 
            // numSysOptEmergencyLightTime
            // 
            this.numSysOptEmergencyLightTime.Location = new System.Drawing.Point(431, 220);
            this.numSysOptEmergencyLightTime.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numSysOptEmergencyLightTime.Name = "numSysOptEmergencyLightTime";
            this.numSysOptEmergencyLightTime.Size = new System.Drawing.Size(120, 20);
            this.numSysOptEmergencyLightTime.TabIndex = 67;
            this.numSysOptEmergencyLightTime.TagToShow = "SOP_EmergencyLightTime";
            this.numSysOptEmergencyLightTime.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblSysOptEmergencyLightTime
            // 
            this.lblSysOptEmergencyLightTime.Location = new System.Drawing.Point(38, 222);
            this.lblSysOptEmergencyLightTime.Name = "lblSysOptEmergencyLightTime";
            this.lblSysOptEmergencyLightTime.Size = new System.Drawing.Size(374, 18);
            this.lblSysOptEmergencyLightTime.TabIndex = 66;
            this.lblSysOptEmergencyLightTime.Tag = "lblSysOptEmergencyLightTime";
            this.lblSysOptEmergencyLightTime.Text = "Tempo illuminazione emergenza (min)";
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.groupExternalSirens);
            this.tabPage3.Controls.Add(this.groupInternalSiren);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(919, 787);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "sysOptTabPage3";
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupExternalSirens
            // 
            this.groupExternalSirens.Controls.Add(this.chkSysOptFlag2_3);
            this.groupExternalSirens.Controls.Add(this.chkSysOptFlag31);
            this.groupExternalSirens.Controls.Add(this.chkSysOptFlag21);
            this.groupExternalSirens.Controls.Add(this.chkSysOptFlag20);
            this.groupExternalSirens.Location = new System.Drawing.Point(31, 24);
            this.groupExternalSirens.Name = "groupExternalSirens";
            this.groupExternalSirens.Size = new System.Drawing.Size(482, 152);
            this.groupExternalSirens.TabIndex = 48;
            this.groupExternalSirens.TabStop = false;
            this.groupExternalSirens.Tag = "sysOptTabPage1";
            this.groupExternalSirens.Text = "Generale";
            // 
            // chkSysOptFlag2_3
            // 
            this.chkSysOptFlag2_3.Location = new System.Drawing.Point(25, 109);
            this.chkSysOptFlag2_3.Name = "chkSysOptFlag2_3";
            this.chkSysOptFlag2_3.Size = new System.Drawing.Size(422, 19);
            this.chkSysOptFlag2_3.TabIndex = 3;
            this.chkSysOptFlag2_3.Tag = "chkSysOptFlag2_3";
            this.chkSysOptFlag2_3.Text = "Disabilita segnalazioni inserimento/disinserimento su sirene radio";
            this.chkSysOptFlag2_3.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag31
            // 
            this.chkSysOptFlag31.Location = new System.Drawing.Point(25, 84);
            this.chkSysOptFlag31.Name = "chkSysOptFlag31";
            this.chkSysOptFlag31.Size = new System.Drawing.Size(422, 19);
            this.chkSysOptFlag31.TabIndex = 2;
            this.chkSysOptFlag31.Tag = "chkSysOptFlag31";
            this.chkSysOptFlag31.Text = "Eco inserimento/disinserimento su sirena";
            this.chkSysOptFlag31.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag21
            // 
            this.chkSysOptFlag21.Location = new System.Drawing.Point(25, 59);
            this.chkSysOptFlag21.Name = "chkSysOptFlag21";
            this.chkSysOptFlag21.Size = new System.Drawing.Size(422, 19);
            this.chkSysOptFlag21.TabIndex = 48;
            this.chkSysOptFlag21.Tag = "chkSysOptFlag21";
            this.chkSysOptFlag21.Text = "Incendio, gas, allagamento su relè allarme generale";
            this.chkSysOptFlag21.UseVisualStyleBackColor = true;
            // 
            // chkSysOptFlag20
            // 
            this.chkSysOptFlag20.Location = new System.Drawing.Point(25, 34);
            this.chkSysOptFlag20.Name = "chkSysOptFlag20";
            this.chkSysOptFlag20.Size = new System.Drawing.Size(422, 19);
            this.chkSysOptFlag20.TabIndex = 1;
            this.chkSysOptFlag20.Tag = "chkSysOptFlag20";
            this.chkSysOptFlag20.Text = "Panico su relè allarme generale";
            this.chkSysOptFlag20.UseVisualStyleBackColor = true;
            // 
            // groupInternalSiren
            // 
            this.groupInternalSiren.Controls.Add(this.chkSysOptFlag2_8);
            this.groupInternalSiren.Controls.Add(this.cmbSysOptBuzzerArmVolume);
            this.groupInternalSiren.Controls.Add(this.lblSysOptBuzzerArmVolume);
            this.groupInternalSiren.Controls.Add(this.lblSysOptSirenStatus);
            this.groupInternalSiren.Controls.Add(this.cmbSysOptSirenStatus);
            this.groupInternalSiren.Controls.Add(this.numSysOptSirenVolume24h);
            this.groupInternalSiren.Controls.Add(this.lblSysOptSirenVolume24h);
            this.groupInternalSiren.Controls.Add(this.numSysOptBuzzerVolume);
            this.groupInternalSiren.Controls.Add(this.lblSysOptBuzzerVolume);
            this.groupInternalSiren.Controls.Add(this.numSysOptSirenVolumeIntrusion);
            this.groupInternalSiren.Controls.Add(this.lblSysOptSirenVolumeIntrusion);
            this.groupInternalSiren.Location = new System.Drawing.Point(31, 201);
            this.groupInternalSiren.Name = "groupInternalSiren";
            this.groupInternalSiren.Size = new System.Drawing.Size(621, 274);
            this.groupInternalSiren.TabIndex = 47;
            this.groupInternalSiren.TabStop = false;
            this.groupInternalSiren.Tag = "groupInternalSiren";
            this.groupInternalSiren.Text = "Sirena interna e Buzzer";
            // 
            // chkSysOptFlag2_8
            // 
            this.chkSysOptFlag2_8.Location = new System.Drawing.Point(25, 230);
            this.chkSysOptFlag2_8.Name = "chkSysOptFlag2_8";
            this.chkSysOptFlag2_8.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag2_8.TabIndex = 57;
            this.chkSysOptFlag2_8.Tag = "chkSysOptFlag2_8";
            this.chkSysOptFlag2_8.Text = "Disattiva tempo ingresso su buzzer di bordo";
            this.chkSysOptFlag2_8.UseVisualStyleBackColor = true;
            // 
            // cmbSysOptBuzzerArmVolume
            // 
            this.cmbSysOptBuzzerArmVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSysOptBuzzerArmVolume.FormattingEnabled = true;
            this.cmbSysOptBuzzerArmVolume.Location = new System.Drawing.Point(453, 183);
            this.cmbSysOptBuzzerArmVolume.Name = "cmbSysOptBuzzerArmVolume";
            this.cmbSysOptBuzzerArmVolume.SelectedData = null;
            this.cmbSysOptBuzzerArmVolume.Size = new System.Drawing.Size(135, 21);
            this.cmbSysOptBuzzerArmVolume.TabIndex = 52;
            this.cmbSysOptBuzzerArmVolume.Tag = "";
            // 
            // lblSysOptBuzzerArmVolume
            // 
            this.lblSysOptBuzzerArmVolume.Location = new System.Drawing.Point(22, 186);
            this.lblSysOptBuzzerArmVolume.Name = "lblSysOptBuzzerArmVolume";
            this.lblSysOptBuzzerArmVolume.Size = new System.Drawing.Size(425, 19);
            this.lblSysOptBuzzerArmVolume.TabIndex = 51;
            this.lblSysOptBuzzerArmVolume.Tag = "lblSysOptBuzzerArmVolume";
            this.lblSysOptBuzzerArmVolume.Text = "Volume buzzer per inserimento/disinserimento";
            // 
            // lblSysOptSirenStatus
            // 
            this.lblSysOptSirenStatus.Location = new System.Drawing.Point(22, 38);
            this.lblSysOptSirenStatus.Name = "lblSysOptSirenStatus";
            this.lblSysOptSirenStatus.Size = new System.Drawing.Size(265, 19);
            this.lblSysOptSirenStatus.TabIndex = 49;
            this.lblSysOptSirenStatus.Tag = "lblSysOptSirenStatus";
            this.lblSysOptSirenStatus.Text = "Stato attivazione sirena interna";
            this.lblSysOptSirenStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSysOptSirenStatus
            // 
            this.cmbSysOptSirenStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSysOptSirenStatus.FormattingEnabled = true;
            this.cmbSysOptSirenStatus.Location = new System.Drawing.Point(293, 36);
            this.cmbSysOptSirenStatus.Name = "cmbSysOptSirenStatus";
            this.cmbSysOptSirenStatus.SelectedData = null;
            this.cmbSysOptSirenStatus.Size = new System.Drawing.Size(295, 21);
            this.cmbSysOptSirenStatus.TabIndex = 48;
            this.cmbSysOptSirenStatus.Tag = "";
            // 
            // numSysOptSirenVolume24h
            // 
            this.numSysOptSirenVolume24h.Location = new System.Drawing.Point(453, 112);
            this.numSysOptSirenVolume24h.Name = "numSysOptSirenVolume24h";
            this.numSysOptSirenVolume24h.Size = new System.Drawing.Size(135, 20);
            this.numSysOptSirenVolume24h.TabIndex = 2;
            // 
            // lblSysOptSirenVolume24h
            // 
            this.lblSysOptSirenVolume24h.Location = new System.Drawing.Point(22, 111);
            this.lblSysOptSirenVolume24h.Name = "lblSysOptSirenVolume24h";
            this.lblSysOptSirenVolume24h.Size = new System.Drawing.Size(425, 19);
            this.lblSysOptSirenVolume24h.TabIndex = 43;
            this.lblSysOptSirenVolume24h.Tag = "lblSysOptSirenVolume24h";
            this.lblSysOptSirenVolume24h.Text = "Volume sirena interna per incendio, gas, allagamento";
            this.lblSysOptSirenVolume24h.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numSysOptBuzzerVolume
            // 
            this.numSysOptBuzzerVolume.Location = new System.Drawing.Point(453, 138);
            this.numSysOptBuzzerVolume.Name = "numSysOptBuzzerVolume";
            this.numSysOptBuzzerVolume.Size = new System.Drawing.Size(135, 20);
            this.numSysOptBuzzerVolume.TabIndex = 4;
            // 
            // lblSysOptBuzzerVolume
            // 
            this.lblSysOptBuzzerVolume.Location = new System.Drawing.Point(22, 140);
            this.lblSysOptBuzzerVolume.Name = "lblSysOptBuzzerVolume";
            this.lblSysOptBuzzerVolume.Size = new System.Drawing.Size(425, 19);
            this.lblSysOptBuzzerVolume.TabIndex = 39;
            this.lblSysOptBuzzerVolume.Tag = "lblSysOptBuzzerVolume";
            this.lblSysOptBuzzerVolume.Text = "Volume buzzer";
            // 
            // numSysOptSirenVolumeIntrusion
            // 
            this.numSysOptSirenVolumeIntrusion.Location = new System.Drawing.Point(453, 86);
            this.numSysOptSirenVolumeIntrusion.Name = "numSysOptSirenVolumeIntrusion";
            this.numSysOptSirenVolumeIntrusion.Size = new System.Drawing.Size(135, 20);
            this.numSysOptSirenVolumeIntrusion.TabIndex = 3;
            // 
            // lblSysOptSirenVolumeIntrusion
            // 
            this.lblSysOptSirenVolumeIntrusion.Location = new System.Drawing.Point(22, 85);
            this.lblSysOptSirenVolumeIntrusion.Name = "lblSysOptSirenVolumeIntrusion";
            this.lblSysOptSirenVolumeIntrusion.Size = new System.Drawing.Size(425, 19);
            this.lblSysOptSirenVolumeIntrusion.TabIndex = 41;
            this.lblSysOptSirenVolumeIntrusion.Tag = "lblSysOptSirenVolumeIntrusion";
            this.lblSysOptSirenVolumeIntrusion.Text = "Volume sirena interna per intrusione, panico";
            this.lblSysOptSirenVolumeIntrusion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Controls.Add(this.groupSysOptIdleColor);
            this.tabPage4.Controls.Add(this.groupSysOptActiveColor);
            this.tabPage4.Controls.Add(this.chkSysOptFlag14);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(919, 787);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Tag = "sysOptTabPage4";
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupSysOptIdleColor
            // 
            this.groupSysOptIdleColor.Controls.Add(this.lblSysOptIdleLightInfo);
            this.groupSysOptIdleColor.Controls.Add(this.pictureBox1);
            this.groupSysOptIdleColor.Controls.Add(this.lblSysOptIdleLight);
            this.groupSysOptIdleColor.Controls.Add(this.cmbSysOptIdleLight);
            this.groupSysOptIdleColor.Location = new System.Drawing.Point(333, 69);
            this.groupSysOptIdleColor.Name = "groupSysOptIdleColor";
            this.groupSysOptIdleColor.Size = new System.Drawing.Size(445, 161);
            this.groupSysOptIdleColor.TabIndex = 18;
            this.groupSysOptIdleColor.TabStop = false;
            this.groupSysOptIdleColor.Tag = "groupSysOptIdleColor";
            this.groupSysOptIdleColor.Text = "Luminosità display a riposo";
            // 
            // lblSysOptIdleLightInfo
            // 
            this.lblSysOptIdleLightInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSysOptIdleLightInfo.Location = new System.Drawing.Point(61, 82);
            this.lblSysOptIdleLightInfo.Name = "lblSysOptIdleLightInfo";
            this.lblSysOptIdleLightInfo.Size = new System.Drawing.Size(350, 54);
            this.lblSysOptIdleLightInfo.TabIndex = 20;
            this.lblSysOptIdleLightInfo.Tag = "lblSysOptIdleLightInfo";
            this.lblSysOptIdleLightInfo.Text = "Nota: durante il funzionamento a batteria il display a riposo viene automaticamen" +
                "te spento.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(23, 82);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 19;
            this.pictureBox1.TabStop = false;
            // 
            // lblSysOptIdleLight
            // 
            this.lblSysOptIdleLight.Location = new System.Drawing.Point(20, 38);
            this.lblSysOptIdleLight.Name = "lblSysOptIdleLight";
            this.lblSysOptIdleLight.Size = new System.Drawing.Size(241, 17);
            this.lblSysOptIdleLight.TabIndex = 2;
            this.lblSysOptIdleLight.Tag = "lblSysOptIdleLight";
            this.lblSysOptIdleLight.Text = "Seleziona luminosità";
            // 
            // cmbSysOptIdleLight
            // 
            this.cmbSysOptIdleLight.FormattingEnabled = true;
            this.cmbSysOptIdleLight.Location = new System.Drawing.Point(267, 35);
            this.cmbSysOptIdleLight.Name = "cmbSysOptIdleLight";
            this.cmbSysOptIdleLight.SelectedData = null;
            this.cmbSysOptIdleLight.Size = new System.Drawing.Size(144, 21);
            this.cmbSysOptIdleLight.TabIndex = 1;
            // 
            // groupSysOptActiveColor
            // 
            this.groupSysOptActiveColor.Controls.Add(this.colorSlider1);
            this.groupSysOptActiveColor.Location = new System.Drawing.Point(31, 69);
            this.groupSysOptActiveColor.Name = "groupSysOptActiveColor";
            this.groupSysOptActiveColor.Size = new System.Drawing.Size(267, 346);
            this.groupSysOptActiveColor.TabIndex = 17;
            this.groupSysOptActiveColor.TabStop = false;
            this.groupSysOptActiveColor.Tag = "groupSysOptActiveColor";
            this.groupSysOptActiveColor.Text = "Colore retroilluminazione display";
            // 
            // colorSlider1
            // 
            this.colorSlider1.ColorBitmap = ((System.Drawing.Bitmap)(resources.GetObject("colorSlider1.ColorBitmap")));
            this.colorSlider1.Location = new System.Drawing.Point(34, 36);
            this.colorSlider1.Name = "colorSlider1";
            this.colorSlider1.Size = new System.Drawing.Size(194, 272);
            this.colorSlider1.SliderValue = 255;
            this.colorSlider1.TabIndex = 2;
            // 
            // chkSysOptFlag14
            // 
            this.chkSysOptFlag14.AutoSize = true;
            this.chkSysOptFlag14.Location = new System.Drawing.Point(31, 25);
            this.chkSysOptFlag14.Name = "chkSysOptFlag14";
            this.chkSysOptFlag14.Size = new System.Drawing.Size(286, 17);
            this.chkSysOptFlag14.TabIndex = 16;
            this.chkSysOptFlag14.Tag = "chkSysOptFlag14";
            this.chkSysOptFlag14.Text = "Usa colori personalizzati per la retroilluminazione display";
            this.chkSysOptFlag14.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Controls.Add(this.panel7);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(919, 787);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Tag = "sysOptTabPage5";
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.AutoScroll = true;
            this.panel7.Controls.Add(this.groupSysOptConnect);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(919, 787);
            this.panel7.TabIndex = 35;
            // 
            // groupSysOptConnect
            // 
            this.groupSysOptConnect.Controls.Add(this.chkServerIP);
            this.groupSysOptConnect.Controls.Add(this.chkCustomUrl);
            this.groupSysOptConnect.Controls.Add(this.chkDefaultServer);
            this.groupSysOptConnect.Controls.Add(this.txtSysOptCustomUrl);
            this.groupSysOptConnect.Controls.Add(this.lblSysOptConnectServerPort);
            this.groupSysOptConnect.Controls.Add(this.chkSysOptFlag2_17);
            this.groupSysOptConnect.Controls.Add(this.txtSysOptConnectServerPort);
            this.groupSysOptConnect.Controls.Add(this.lblSysOptConnectAccountName);
            this.groupSysOptConnect.Controls.Add(this.ipcSysOptConnectServerAddress);
            this.groupSysOptConnect.Controls.Add(this.lblSysOptGprsApn);
            this.groupSysOptConnect.Controls.Add(this.txtSysOptGprsApn);
            this.groupSysOptConnect.Controls.Add(this.chkSysOptIpFlag6);
            this.groupSysOptConnect.Location = new System.Drawing.Point(26, 18);
            this.groupSysOptConnect.Name = "groupSysOptConnect";
            this.groupSysOptConnect.Size = new System.Drawing.Size(564, 334);
            this.groupSysOptConnect.TabIndex = 33;
            this.groupSysOptConnect.TabStop = false;
            this.groupSysOptConnect.Tag = "groupSysOptConnect";
            this.groupSysOptConnect.Text = "GalleRex. Connect";
            // 
            // chkServerIP
            // 
            this.chkServerIP.Location = new System.Drawing.Point(37, 246);
            this.chkServerIP.Name = "chkServerIP";
            this.chkServerIP.Size = new System.Drawing.Size(151, 19);
            this.chkServerIP.TabIndex = 16;
            this.chkServerIP.TabStop = true;
            this.chkServerIP.Tag = "chkServerIP";
            this.chkServerIP.Text = "IP statico";
            this.chkServerIP.UseVisualStyleBackColor = true;
            // 
            // chkCustomUrl
            // 
            this.chkCustomUrl.Location = new System.Drawing.Point(37, 220);
            this.chkCustomUrl.Name = "chkCustomUrl";
            this.chkCustomUrl.Size = new System.Drawing.Size(151, 19);
            this.chkCustomUrl.TabIndex = 14;
            this.chkCustomUrl.TabStop = true;
            this.chkCustomUrl.Tag = "chkCustomUrl";
            this.chkCustomUrl.Text = "URL personalizzata";
            this.chkCustomUrl.UseVisualStyleBackColor = true;
            // 
            // chkDefaultServer
            // 
            this.chkDefaultServer.Location = new System.Drawing.Point(37, 193);
            this.chkDefaultServer.Name = "chkDefaultServer";
            this.chkDefaultServer.Size = new System.Drawing.Size(151, 19);
            this.chkDefaultServer.TabIndex = 13;
            this.chkDefaultServer.TabStop = true;
            this.chkDefaultServer.Tag = "chkDefaultServer";
            this.chkDefaultServer.Text = "Server di default";
            this.chkDefaultServer.UseVisualStyleBackColor = true;
            // 
            // txtSysOptCustomUrl
            // 
            this.txtSysOptCustomUrl.Location = new System.Drawing.Point(193, 219);
            this.txtSysOptCustomUrl.MaxLength = 40;
            this.txtSysOptCustomUrl.Name = "txtSysOptCustomUrl";
            this.txtSysOptCustomUrl.Size = new System.Drawing.Size(330, 20);
            this.txtSysOptCustomUrl.TabIndex = 15;
            // 
            // lblSysOptConnectServerPort
            // 
            this.lblSysOptConnectServerPort.Location = new System.Drawing.Point(34, 285);
            this.lblSysOptConnectServerPort.Name = "lblSysOptConnectServerPort";
            this.lblSysOptConnectServerPort.Size = new System.Drawing.Size(144, 15);
            this.lblSysOptConnectServerPort.TabIndex = 22;
            this.lblSysOptConnectServerPort.Tag = "lblSysOptConnectServerPort";
            this.lblSysOptConnectServerPort.Text = "Porta server GalleRex. Connect";
            // 
            // chkSysOptFlag2_17
            // 
            this.chkSysOptFlag2_17.Location = new System.Drawing.Point(37, 99);
            this.chkSysOptFlag2_17.Name = "chkSysOptFlag2_17";
            this.chkSysOptFlag2_17.Size = new System.Drawing.Size(330, 19);
            this.chkSysOptFlag2_17.TabIndex = 11;
            this.chkSysOptFlag2_17.Tag = "chkSysOptFlag2_17";
            this.chkSysOptFlag2_17.Text = "Abilita connessione GPRS in roaming";
            this.chkSysOptFlag2_17.UseVisualStyleBackColor = true;
            // 
            // txtSysOptConnectServerPort
            // 
            this.txtSysOptConnectServerPort.Location = new System.Drawing.Point(193, 282);
            this.txtSysOptConnectServerPort.MaxLength = 5;
            this.txtSysOptConnectServerPort.MaxValue = 65535;
            this.txtSysOptConnectServerPort.Name = "txtSysOptConnectServerPort";
            this.txtSysOptConnectServerPort.Size = new System.Drawing.Size(100, 20);
            this.txtSysOptConnectServerPort.TabIndex = 18;
            this.txtSysOptConnectServerPort.Text = "0";
            this.txtSysOptConnectServerPort.Value = 0;
            // 
            // lblSysOptConnectAccountName
            // 
            this.lblSysOptConnectAccountName.ForeColor = System.Drawing.Color.Red;
            this.lblSysOptConnectAccountName.Location = new System.Drawing.Point(34, 22);
            this.lblSysOptConnectAccountName.Name = "lblSysOptConnectAccountName";
            this.lblSysOptConnectAccountName.Size = new System.Drawing.Size(333, 35);
            this.lblSysOptConnectAccountName.TabIndex = 28;
            this.lblSysOptConnectAccountName.Tag = "";
            this.lblSysOptConnectAccountName.Text = "Connessione GalleRex. Connect non registrata.";
            this.lblSysOptConnectAccountName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ipcSysOptConnectServerAddress
            // 
            this.ipcSysOptConnectServerAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ipcSysOptConnectServerAddress.BackColor = System.Drawing.Color.White;
            this.ipcSysOptConnectServerAddress.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.ipcSysOptConnectServerAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipcSysOptConnectServerAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipcSysOptConnectServerAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ipcSysOptConnectServerAddress.IP = "0.0.0.0";
            this.ipcSysOptConnectServerAddress.Location = new System.Drawing.Point(193, 246);
            this.ipcSysOptConnectServerAddress.Margin = new System.Windows.Forms.Padding(4);
            this.ipcSysOptConnectServerAddress.Name = "ipcSysOptConnectServerAddress";
            this.ipcSysOptConnectServerAddress.Size = new System.Drawing.Size(121, 20);
            this.ipcSysOptConnectServerAddress.TabIndex = 17;
            // 
            // lblSysOptGprsApn
            // 
            this.lblSysOptGprsApn.Location = new System.Drawing.Point(34, 131);
            this.lblSysOptGprsApn.Name = "lblSysOptGprsApn";
            this.lblSysOptGprsApn.Size = new System.Drawing.Size(237, 15);
            this.lblSysOptGprsApn.TabIndex = 20;
            this.lblSysOptGprsApn.Tag = "lblSysOptGprsApn";
            this.lblSysOptGprsApn.Text = "APN per accesso internet da GPRS";
            // 
            // txtSysOptGprsApn
            // 
            this.txtSysOptGprsApn.Location = new System.Drawing.Point(37, 148);
            this.txtSysOptGprsApn.MaxLength = 32;
            this.txtSysOptGprsApn.Name = "txtSysOptGprsApn";
            this.txtSysOptGprsApn.Size = new System.Drawing.Size(234, 20);
            this.txtSysOptGprsApn.TabIndex = 12;
            // 
            // chkSysOptIpFlag6
            // 
            this.chkSysOptIpFlag6.Location = new System.Drawing.Point(37, 75);
            this.chkSysOptIpFlag6.Name = "chkSysOptIpFlag6";
            this.chkSysOptIpFlag6.Size = new System.Drawing.Size(330, 19);
            this.chkSysOptIpFlag6.TabIndex = 10;
            this.chkSysOptIpFlag6.Tag = "chkSysOptIpFlag6";
            this.chkSysOptIpFlag6.Text = "Abilita connessione GPRS a GalleRex. Connect";
            this.chkSysOptIpFlag6.UseVisualStyleBackColor = true;
            // 
            // tpScenario
            // 
            this.tpScenario.Controls.Add(this.panel3);
            this.tpScenario.Location = new System.Drawing.Point(4, 22);
            this.tpScenario.Name = "tpScenario";
            this.tpScenario.Padding = new System.Windows.Forms.Padding(3);
            this.tpScenario.Size = new System.Drawing.Size(919, 787);
            this.tpScenario.TabIndex = 9;
            this.tpScenario.Tag = "scenarioTabPage2";
            this.tpScenario.Text = "tpScenario";
            this.tpScenario.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.cmbScenarioMode);
            this.panel3.Controls.Add(this.chkSysOptFlag2_15);
            this.panel3.Controls.Add(this.groupBox11);
            this.panel3.Controls.Add(this.groupBox10);
            this.panel3.Controls.Add(this.groupBox9);
            this.panel3.Controls.Add(this.groupBox8);
            this.panel3.Controls.Add(this.groupBox7);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(919, 787);
            this.panel3.TabIndex = 98;
            this.panel3.Tag = "";
            // 
            // cmbScenarioMode
            // 
            this.cmbScenarioMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScenarioMode.FormattingEnabled = true;
            this.cmbScenarioMode.Location = new System.Drawing.Point(6, 45);
            this.cmbScenarioMode.Name = "cmbScenarioMode";
            this.cmbScenarioMode.SelectedData = null;
            this.cmbScenarioMode.Size = new System.Drawing.Size(231, 21);
            this.cmbScenarioMode.TabIndex = 65;
            // 
            // chkSysOptFlag2_15
            // 
            this.chkSysOptFlag2_15.Location = new System.Drawing.Point(6, 20);
            this.chkSysOptFlag2_15.Name = "chkSysOptFlag2_15";
            this.chkSysOptFlag2_15.Size = new System.Drawing.Size(354, 19);
            this.chkSysOptFlag2_15.TabIndex = 63;
            this.chkSysOptFlag2_15.Tag = "chkSysOptFlag2_15";
            this.chkSysOptFlag2_15.Text = "Visualizza asterisco su LCD per scenari attivi";
            this.chkSysOptFlag2_15.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.AutoSize = true;
            this.groupBox11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox11.Controls.Add(this.chkMaxSicFlag4);
            this.groupBox11.Controls.Add(this.chkMaxSicFlag2);
            this.groupBox11.Controls.Add(this.chkMaxSicFlag3);
            this.groupBox11.Controls.Add(this.chkMaxSicFlag1);
            this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox11.Location = new System.Drawing.Point(7, 595);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(617, 119);
            this.groupBox11.TabIndex = 21;
            this.groupBox11.TabStop = false;
            this.groupBox11.Tag = "lblMaxSicName";
            this.groupBox11.Text = "Massima sicurezza";
            // 
            // chkMaxSicFlag4
            // 
            this.chkMaxSicFlag4.Location = new System.Drawing.Point(354, 79);
            this.chkMaxSicFlag4.Name = "chkMaxSicFlag4";
            this.chkMaxSicFlag4.Size = new System.Drawing.Size(257, 21);
            this.chkMaxSicFlag4.TabIndex = 31;
            this.chkMaxSicFlag4.Tag = "scenarioConfigFlag4";
            this.chkMaxSicFlag4.Text = "Flag4";
            this.chkMaxSicFlag4.UseVisualStyleBackColor = true;
            // 
            // chkMaxSicFlag2
            // 
            this.chkMaxSicFlag2.Location = new System.Drawing.Point(354, 39);
            this.chkMaxSicFlag2.Name = "chkMaxSicFlag2";
            this.chkMaxSicFlag2.Size = new System.Drawing.Size(257, 21);
            this.chkMaxSicFlag2.TabIndex = 29;
            this.chkMaxSicFlag2.Tag = "scenarioConfigFlag2";
            this.chkMaxSicFlag2.Text = "Flag2";
            this.chkMaxSicFlag2.UseVisualStyleBackColor = true;
            // 
            // chkMaxSicFlag3
            // 
            this.chkMaxSicFlag3.Location = new System.Drawing.Point(354, 59);
            this.chkMaxSicFlag3.Name = "chkMaxSicFlag3";
            this.chkMaxSicFlag3.Size = new System.Drawing.Size(257, 21);
            this.chkMaxSicFlag3.TabIndex = 30;
            this.chkMaxSicFlag3.Tag = "scenarioConfigFlag3";
            this.chkMaxSicFlag3.Text = "Flag3";
            this.chkMaxSicFlag3.UseVisualStyleBackColor = true;
            // 
            // chkMaxSicFlag1
            // 
            this.chkMaxSicFlag1.Location = new System.Drawing.Point(354, 19);
            this.chkMaxSicFlag1.Name = "chkMaxSicFlag1";
            this.chkMaxSicFlag1.Size = new System.Drawing.Size(257, 21);
            this.chkMaxSicFlag1.TabIndex = 28;
            this.chkMaxSicFlag1.Tag = "scenarioConfigFlag1";
            this.chkMaxSicFlag1.Text = "Flag1";
            this.chkMaxSicFlag1.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.AutoSize = true;
            this.groupBox10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox10.Controls.Add(this.chkScenario4Flag4);
            this.groupBox10.Controls.Add(this.txtScenario4Name);
            this.groupBox10.Controls.Add(this.chkScenario4Flag3);
            this.groupBox10.Controls.Add(this.chkScenario4Flag2);
            this.groupBox10.Controls.Add(this.chkScenario4Flag1);
            this.groupBox10.Controls.Add(this.lblScenario4Name);
            this.groupBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox10.Location = new System.Drawing.Point(6, 465);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(618, 119);
            this.groupBox10.TabIndex = 20;
            this.groupBox10.TabStop = false;
            this.groupBox10.Tag = "SCN_Scenario4";
            this.groupBox10.Text = "Scenario 4";
            // 
            // chkScenario4Flag4
            // 
            this.chkScenario4Flag4.Location = new System.Drawing.Point(355, 79);
            this.chkScenario4Flag4.Name = "chkScenario4Flag4";
            this.chkScenario4Flag4.Size = new System.Drawing.Size(257, 21);
            this.chkScenario4Flag4.TabIndex = 31;
            this.chkScenario4Flag4.Tag = "scenarioConfigFlag4";
            this.chkScenario4Flag4.Text = "Flag4";
            this.chkScenario4Flag4.UseVisualStyleBackColor = true;
            // 
            // txtScenario4Name
            // 
            this.txtScenario4Name.DotButtonVisible = false;
            this.txtScenario4Name.FixedLengthText = false;
            this.txtScenario4Name.Location = new System.Drawing.Point(18, 59);
            this.txtScenario4Name.Name = "txtScenario4Name";
            this.txtScenario4Name.Size = new System.Drawing.Size(314, 20);
            this.txtScenario4Name.TabIndex = 10;
            this.txtScenario4Name.Tag = "";
            this.txtScenario4Name.Text = "                ";
            this.txtScenario4Name.TextData = new byte[] {
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32};
            // 
            // chkScenario4Flag3
            // 
            this.chkScenario4Flag3.Location = new System.Drawing.Point(355, 59);
            this.chkScenario4Flag3.Name = "chkScenario4Flag3";
            this.chkScenario4Flag3.Size = new System.Drawing.Size(257, 21);
            this.chkScenario4Flag3.TabIndex = 30;
            this.chkScenario4Flag3.Tag = "scenarioConfigFlag3";
            this.chkScenario4Flag3.Text = "Flag3";
            this.chkScenario4Flag3.UseVisualStyleBackColor = true;
            // 
            // chkScenario4Flag2
            // 
            this.chkScenario4Flag2.Location = new System.Drawing.Point(355, 39);
            this.chkScenario4Flag2.Name = "chkScenario4Flag2";
            this.chkScenario4Flag2.Size = new System.Drawing.Size(257, 21);
            this.chkScenario4Flag2.TabIndex = 29;
            this.chkScenario4Flag2.Tag = "scenarioConfigFlag2";
            this.chkScenario4Flag2.Text = "Flag2";
            this.chkScenario4Flag2.UseVisualStyleBackColor = true;
            // 
            // chkScenario4Flag1
            // 
            this.chkScenario4Flag1.Location = new System.Drawing.Point(355, 19);
            this.chkScenario4Flag1.Name = "chkScenario4Flag1";
            this.chkScenario4Flag1.Size = new System.Drawing.Size(257, 21);
            this.chkScenario4Flag1.TabIndex = 28;
            this.chkScenario4Flag1.Tag = "scenarioConfigFlag1";
            this.chkScenario4Flag1.Text = "Flag1";
            this.chkScenario4Flag1.UseVisualStyleBackColor = true;
            // 
            // lblScenario4Name
            // 
            this.lblScenario4Name.Location = new System.Drawing.Point(15, 39);
            this.lblScenario4Name.Name = "lblScenario4Name";
            this.lblScenario4Name.Size = new System.Drawing.Size(125, 17);
            this.lblScenario4Name.TabIndex = 11;
            this.lblScenario4Name.Tag = "lblScenario4Name";
            this.lblScenario4Name.Text = "Nome Scenario 4";
            this.lblScenario4Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox9
            // 
            this.groupBox9.AutoSize = true;
            this.groupBox9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox9.Controls.Add(this.lblScenario3Name);
            this.groupBox9.Controls.Add(this.chkScenario3Flag4);
            this.groupBox9.Controls.Add(this.chkScenario3Flag1);
            this.groupBox9.Controls.Add(this.txtScenario3Name);
            this.groupBox9.Controls.Add(this.chkScenario3Flag3);
            this.groupBox9.Controls.Add(this.chkScenario3Flag2);
            this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new System.Drawing.Point(7, 340);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(617, 119);
            this.groupBox9.TabIndex = 19;
            this.groupBox9.TabStop = false;
            this.groupBox9.Tag = "SCN_Scenario3";
            this.groupBox9.Text = "Scenario 3";
            // 
            // lblScenario3Name
            // 
            this.lblScenario3Name.Location = new System.Drawing.Point(14, 39);
            this.lblScenario3Name.Name = "lblScenario3Name";
            this.lblScenario3Name.Size = new System.Drawing.Size(125, 17);
            this.lblScenario3Name.TabIndex = 32;
            this.lblScenario3Name.Tag = "lblScenario3Name";
            this.lblScenario3Name.Text = "Nome Scenario 3";
            this.lblScenario3Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkScenario3Flag4
            // 
            this.chkScenario3Flag4.Location = new System.Drawing.Point(354, 79);
            this.chkScenario3Flag4.Name = "chkScenario3Flag4";
            this.chkScenario3Flag4.Size = new System.Drawing.Size(257, 21);
            this.chkScenario3Flag4.TabIndex = 31;
            this.chkScenario3Flag4.Tag = "scenarioConfigFlag4";
            this.chkScenario3Flag4.Text = "Flag4";
            this.chkScenario3Flag4.UseVisualStyleBackColor = true;
            // 
            // chkScenario3Flag1
            // 
            this.chkScenario3Flag1.Location = new System.Drawing.Point(354, 19);
            this.chkScenario3Flag1.Name = "chkScenario3Flag1";
            this.chkScenario3Flag1.Size = new System.Drawing.Size(257, 21);
            this.chkScenario3Flag1.TabIndex = 28;
            this.chkScenario3Flag1.Tag = "scenarioConfigFlag1";
            this.chkScenario3Flag1.Text = "Flag1";
            this.chkScenario3Flag1.UseVisualStyleBackColor = true;
            // 
            // txtScenario3Name
            // 
            this.txtScenario3Name.DotButtonVisible = false;
            this.txtScenario3Name.FixedLengthText = false;
            this.txtScenario3Name.Location = new System.Drawing.Point(17, 59);
            this.txtScenario3Name.Name = "txtScenario3Name";
            this.txtScenario3Name.Size = new System.Drawing.Size(314, 20);
            this.txtScenario3Name.TabIndex = 10;
            this.txtScenario3Name.Tag = "";
            this.txtScenario3Name.Text = "                ";
            this.txtScenario3Name.TextData = new byte[] {
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32};
            // 
            // chkScenario3Flag3
            // 
            this.chkScenario3Flag3.Location = new System.Drawing.Point(354, 59);
            this.chkScenario3Flag3.Name = "chkScenario3Flag3";
            this.chkScenario3Flag3.Size = new System.Drawing.Size(257, 21);
            this.chkScenario3Flag3.TabIndex = 30;
            this.chkScenario3Flag3.Tag = "scenarioConfigFlag3";
            this.chkScenario3Flag3.Text = "Flag3";
            this.chkScenario3Flag3.UseVisualStyleBackColor = true;
            // 
            // chkScenario3Flag2
            // 
            this.chkScenario3Flag2.Location = new System.Drawing.Point(354, 39);
            this.chkScenario3Flag2.Name = "chkScenario3Flag2";
            this.chkScenario3Flag2.Size = new System.Drawing.Size(257, 21);
            this.chkScenario3Flag2.TabIndex = 29;
            this.chkScenario3Flag2.Tag = "scenarioConfigFlag2";
            this.chkScenario3Flag2.Text = "Flag2";
            this.chkScenario3Flag2.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.AutoSize = true;
            this.groupBox8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox8.Controls.Add(this.lblScenario2Name);
            this.groupBox8.Controls.Add(this.chkScenario2Flag4);
            this.groupBox8.Controls.Add(this.txtScenario2Name);
            this.groupBox8.Controls.Add(this.chkScenario2Flag3);
            this.groupBox8.Controls.Add(this.chkScenario2Flag2);
            this.groupBox8.Controls.Add(this.chkScenario2Flag1);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.Location = new System.Drawing.Point(7, 211);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(617, 122);
            this.groupBox8.TabIndex = 18;
            this.groupBox8.TabStop = false;
            this.groupBox8.Tag = "SCN_Scenario2";
            this.groupBox8.Text = "Scenario 2";
            // 
            // lblScenario2Name
            // 
            this.lblScenario2Name.Location = new System.Drawing.Point(14, 41);
            this.lblScenario2Name.Name = "lblScenario2Name";
            this.lblScenario2Name.Size = new System.Drawing.Size(125, 17);
            this.lblScenario2Name.TabIndex = 33;
            this.lblScenario2Name.Tag = "lblScenario2Name";
            this.lblScenario2Name.Text = "Nome Scenario 2 ";
            this.lblScenario2Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkScenario2Flag4
            // 
            this.chkScenario2Flag4.Location = new System.Drawing.Point(354, 82);
            this.chkScenario2Flag4.Name = "chkScenario2Flag4";
            this.chkScenario2Flag4.Size = new System.Drawing.Size(257, 21);
            this.chkScenario2Flag4.TabIndex = 31;
            this.chkScenario2Flag4.Tag = "scenarioConfigFlag4";
            this.chkScenario2Flag4.Text = "Flag4";
            this.chkScenario2Flag4.UseVisualStyleBackColor = true;
            // 
            // txtScenario2Name
            // 
            this.txtScenario2Name.DotButtonVisible = false;
            this.txtScenario2Name.FixedLengthText = false;
            this.txtScenario2Name.Location = new System.Drawing.Point(17, 61);
            this.txtScenario2Name.Name = "txtScenario2Name";
            this.txtScenario2Name.Size = new System.Drawing.Size(314, 20);
            this.txtScenario2Name.TabIndex = 10;
            this.txtScenario2Name.Tag = "";
            this.txtScenario2Name.Text = "                ";
            this.txtScenario2Name.TextData = new byte[] {
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32};
            // 
            // chkScenario2Flag3
            // 
            this.chkScenario2Flag3.Location = new System.Drawing.Point(354, 62);
            this.chkScenario2Flag3.Name = "chkScenario2Flag3";
            this.chkScenario2Flag3.Size = new System.Drawing.Size(257, 21);
            this.chkScenario2Flag3.TabIndex = 30;
            this.chkScenario2Flag3.Tag = "scenarioConfigFlag3";
            this.chkScenario2Flag3.Text = "Flag3";
            this.chkScenario2Flag3.UseVisualStyleBackColor = true;
            // 
            // chkScenario2Flag2
            // 
            this.chkScenario2Flag2.Location = new System.Drawing.Point(354, 42);
            this.chkScenario2Flag2.Name = "chkScenario2Flag2";
            this.chkScenario2Flag2.Size = new System.Drawing.Size(257, 21);
            this.chkScenario2Flag2.TabIndex = 29;
            this.chkScenario2Flag2.Tag = "scenarioConfigFlag2";
            this.chkScenario2Flag2.Text = "Flag2";
            this.chkScenario2Flag2.UseVisualStyleBackColor = true;
            // 
            // chkScenario2Flag1
            // 
            this.chkScenario2Flag1.Location = new System.Drawing.Point(354, 22);
            this.chkScenario2Flag1.Name = "chkScenario2Flag1";
            this.chkScenario2Flag1.Size = new System.Drawing.Size(257, 21);
            this.chkScenario2Flag1.TabIndex = 28;
            this.chkScenario2Flag1.Tag = "scenarioConfigFlag1";
            this.chkScenario2Flag1.Text = "Flag1";
            this.chkScenario2Flag1.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.AutoSize = true;
            this.groupBox7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox7.Controls.Add(this.lblScenario1Name);
            this.groupBox7.Controls.Add(this.chkScenario1Flag4);
            this.groupBox7.Controls.Add(this.chkScenario1Flag1);
            this.groupBox7.Controls.Add(this.txtScenario1Name);
            this.groupBox7.Controls.Add(this.chkScenario1Flag3);
            this.groupBox7.Controls.Add(this.chkScenario1Flag2);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(6, 84);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(618, 120);
            this.groupBox7.TabIndex = 17;
            this.groupBox7.TabStop = false;
            this.groupBox7.Tag = "SCN_Scenario1";
            this.groupBox7.Text = "Scenario 1";
            // 
            // lblScenario1Name
            // 
            this.lblScenario1Name.Location = new System.Drawing.Point(15, 41);
            this.lblScenario1Name.Name = "lblScenario1Name";
            this.lblScenario1Name.Size = new System.Drawing.Size(125, 17);
            this.lblScenario1Name.TabIndex = 34;
            this.lblScenario1Name.Tag = "lblScenario1Name";
            this.lblScenario1Name.Text = "Nome Scenario 1 ";
            this.lblScenario1Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkScenario1Flag4
            // 
            this.chkScenario1Flag4.Location = new System.Drawing.Point(355, 80);
            this.chkScenario1Flag4.Name = "chkScenario1Flag4";
            this.chkScenario1Flag4.Size = new System.Drawing.Size(257, 21);
            this.chkScenario1Flag4.TabIndex = 31;
            this.chkScenario1Flag4.Tag = "scenarioConfigFlag4";
            this.chkScenario1Flag4.Text = "Flag4";
            this.chkScenario1Flag4.UseVisualStyleBackColor = true;
            // 
            // chkScenario1Flag1
            // 
            this.chkScenario1Flag1.Location = new System.Drawing.Point(355, 20);
            this.chkScenario1Flag1.Name = "chkScenario1Flag1";
            this.chkScenario1Flag1.Size = new System.Drawing.Size(257, 21);
            this.chkScenario1Flag1.TabIndex = 28;
            this.chkScenario1Flag1.Tag = "scenarioConfigFlag1";
            this.chkScenario1Flag1.Text = "Flag1";
            this.chkScenario1Flag1.UseVisualStyleBackColor = true;
            // 
            // txtScenario1Name
            // 
            this.txtScenario1Name.DotButtonVisible = false;
            this.txtScenario1Name.FixedLengthText = false;
            this.txtScenario1Name.Location = new System.Drawing.Point(18, 60);
            this.txtScenario1Name.Name = "txtScenario1Name";
            this.txtScenario1Name.Size = new System.Drawing.Size(314, 20);
            this.txtScenario1Name.TabIndex = 10;
            this.txtScenario1Name.Tag = "";
            this.txtScenario1Name.Text = "                ";
            this.txtScenario1Name.TextData = new byte[] {
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32,
        32};
            // 
            // chkScenario1Flag3
            // 
            this.chkScenario1Flag3.Location = new System.Drawing.Point(355, 60);
            this.chkScenario1Flag3.Name = "chkScenario1Flag3";
            this.chkScenario1Flag3.Size = new System.Drawing.Size(257, 21);
            this.chkScenario1Flag3.TabIndex = 30;
            this.chkScenario1Flag3.Tag = "scenarioConfigFlag3";
            this.chkScenario1Flag3.Text = "Flag3";
            this.chkScenario1Flag3.UseVisualStyleBackColor = true;
            // 
            // chkScenario1Flag2
            // 
            this.chkScenario1Flag2.Location = new System.Drawing.Point(355, 40);
            this.chkScenario1Flag2.Name = "chkScenario1Flag2";
            this.chkScenario1Flag2.Size = new System.Drawing.Size(257, 21);
            this.chkScenario1Flag2.TabIndex = 29;
            this.chkScenario1Flag2.Tag = "scenarioConfigFlag2";
            this.chkScenario1Flag2.Text = "Flag2";
            this.chkScenario1Flag2.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(927, 813);
            this.panel1.TabIndex = 60;
            // 
            // SysOptionPage
            // 
            this.Controls.Add(this.panel1);
            this.Name = "SysOptionPage";
            this.Size = new System.Drawing.Size(927, 813);
            this.groupSysOptFlag.ResumeLayout(false);
            this.groupSysOptFlag.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panelGeneral.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupSysOptEn50131.ResumeLayout(false);
            this.groupSysOptSaveEnergy.ResumeLayout(false);
            this.groupSysOptSaveEnergy.PerformLayout();
            this.tpSectors.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbArea4Ts.ResumeLayout(false);
            this.gbArea3Ts.ResumeLayout(false);
            this.gbArea2Ts.ResumeLayout(false);
            this.gbArea1Ts.ResumeLayout(false);
            this.pnlInfoSectorButtons.ResumeLayout(false);
            this.pnlInfoSectorButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupSysOptTimer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptPlantTestRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDinDonInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptPeriodicCall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptDoubleConfirmTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExitDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptInputAndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptPowerFailure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptTamper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptEmergencyLightTime)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.groupExternalSirens.ResumeLayout(false);
            this.groupInternalSiren.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptSirenVolume24h)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptBuzzerVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSysOptSirenVolumeIntrusion)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupSysOptIdleColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupSysOptActiveColor.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.groupSysOptConnect.ResumeLayout(false);
            this.groupSysOptConnect.PerformLayout();
            this.tpScenario.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
