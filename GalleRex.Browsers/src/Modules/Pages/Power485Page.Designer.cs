using GalleRex.Browsers.Devices.Bindings;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Device485Status;

namespace GalleRex.Browsers.Modules.Pages
{
    partial class Power485Page
    {
        /// <summary>
        /// Number of readings in the moving averages of the battery current and of the outputs' ptc
        /// voltages.
        /// </summary>
        private const int MOVING_AVERAGE_SIZE = 3;

        private Power485Setup _setup;
        private Power485Status _status;
        private bool _offline;
        private Power485SetupPropertiesBindingSource _propertiesSetupBindingSource;
        private Power485StatusPropertiesBindingSource _propertiesStatusBindingSource;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPlotReadSetup = new System.Windows.Forms.Button();
            this.btnPlotWriteSetup = new System.Windows.Forms.Button();
            this.btnCopyConfig = new System.Windows.Forms.Button();
            this.btnPasteConfig = new System.Windows.Forms.Button();
            this.btnDefaultConfig = new System.Windows.Forms.Button();
            this.lblAddress = new System.Windows.Forms.Label();
            this.ledStatusOperationMode = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledBloccoImpianto = new GalleRex.Browsers.Forms.LedLabelControl();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tbSetup = new System.Windows.Forms.TabPage();
            this.tbStatus = new System.Windows.Forms.TabPage();
            this.tbStatusAlimExt = new System.Windows.Forms.TabPage();
            this.tbStatusOutputs = new System.Windows.Forms.TabPage();
            this.tbStatusBattery = new System.Windows.Forms.TabPage();
            this.tbStatusHistory = new System.Windows.Forms.TabPage();
            this.tbStatusSiren = new System.Windows.Forms.TabPage();
            this.lblPowerAlarmDelay = new System.Windows.Forms.Label();
            this.nudPowerAlarmDelay = new GalleRex.Browsers.Forms.CustomNumericUpDown();
            this.lblPowerResetDelay = new System.Windows.Forms.Label();
            this.nudPowerResetDelay = new GalleRex.Browsers.Forms.CustomNumericUpDown();
            this.lblBatteryCurrent = new System.Windows.Forms.Label();
            this.nudBatteryCurrent = new GalleRex.Browsers.Forms.CustomNumericUpDown();
            this.lblTamperInterval = new System.Windows.Forms.Label();
            this.nudTamperInterval = new GalleRex.Browsers.Forms.CustomNumericUpDown();
            this.lblTamperType = new System.Windows.Forms.Label();
            this.cmbTamperType = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.ledGuastoUsciteAlimentazione = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledGuastoIngressiAlimentazione = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledGaustoReteRitardato = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledGuastoBatteria = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledAnomaliaTemperatura = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledTestBatteriaInCorso = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledRipristinoUscita = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledEsclusioneIngressoNoRete = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledMancataInterrogazione485 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledStatusSwitchAllarme = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledStatusSwitchTecnologico = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledStatusSwitchSirena = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledStatusSwitchTamper = new GalleRex.Browsers.Forms.LedLabelControl();
            this.lblPower485Tamper = new System.Windows.Forms.Label();
            this.tbPower485Tamper = new System.Windows.Forms.TextBox();
            this.lblPower485Temperature = new System.Windows.Forms.Label();
            this.tbPower485Temperature = new System.Windows.Forms.TextBox();
            this.lblPower485TemperatureValue = new System.Windows.Forms.Label();
            this.tbPower485TemperatureValue = new System.Windows.Forms.TextBox();
            this.lblPower485AlimExt = new System.Windows.Forms.Label();
            this.tbPower485AlimExt = new System.Windows.Forms.TextBox();
            this.lblPower485Power = new System.Windows.Forms.Label();
            this.tbPower485Power = new System.Windows.Forms.TextBox();
            this.ledAssenzaReteIstantanea = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledAssenzaReteRitardata = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledSovratensioneIn1 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledSottotensioneIn1 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledMancancaAlimIn1 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledSovratensioneIn2 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledSottotensioneIn2 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledMancancaAlimIn2 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.vmPower485Alim1 = new GalleRex.Browsers.Forms.VoltMeter();
            this.vmPower485Alim2 = new GalleRex.Browsers.Forms.VoltMeter();
            this.lblPower485Out1 = new System.Windows.Forms.Label();
            this.tbPower485Out1 = new System.Windows.Forms.TextBox();
            this.btnPower485ResetOut1 = new System.Windows.Forms.Button();
            this.percentIndicator1 = new GalleRex.Browsers.Forms.PercentIndicator();
            this.lblPower485Out2 = new System.Windows.Forms.Label();
            this.tbPower485Out2 = new System.Windows.Forms.TextBox();
            this.btnPower485ResetOut2 = new System.Windows.Forms.Button();
            this.percentIndicator2 = new GalleRex.Browsers.Forms.PercentIndicator();
            this.lblPower485Out3 = new System.Windows.Forms.Label();
            this.tbPower485Out3 = new System.Windows.Forms.TextBox();
            this.btnPower485ResetOut3 = new System.Windows.Forms.Button();
            this.percentIndicator3 = new GalleRex.Browsers.Forms.PercentIndicator();
            this.lblPower485Out4 = new System.Windows.Forms.Label();
            this.tbPower485Out4 = new System.Windows.Forms.TextBox();
            this.btnPower485ResetOut4 = new System.Windows.Forms.Button();
            this.percentIndicator4 = new GalleRex.Browsers.Forms.PercentIndicator();
            this.lblPower485Out5 = new System.Windows.Forms.Label();
            this.tbPower485Out5 = new System.Windows.Forms.TextBox();
            this.btnPower485ResetOut5 = new System.Windows.Forms.Button();
            this.percentIndicator5 = new GalleRex.Browsers.Forms.PercentIndicator();
            this.lblPower485OutSiren = new System.Windows.Forms.Label();
            this.tbPower485OutSiren = new System.Windows.Forms.TextBox();
            this.ledFaultUscita14Sir = new GalleRex.Browsers.Forms.LedLabelControl();
            this.vmPower485Output1 = new GalleRex.Browsers.Forms.VoltMeter();
            this.vmPower485Output2 = new GalleRex.Browsers.Forms.VoltMeter();
            this.vmPower485Output3 = new GalleRex.Browsers.Forms.VoltMeter();
            this.vmPower485Output4 = new GalleRex.Browsers.Forms.VoltMeter();
            this.vmPower485Output5 = new GalleRex.Browsers.Forms.VoltMeter();
            this.vmPower485OutputCurrent = new GalleRex.Browsers.Forms.VoltMeter();
            this.lblPower485Battery = new System.Windows.Forms.Label();
            this.tbPower485Battery = new System.Windows.Forms.TextBox();
            this.lblPower485LastTestBattery = new System.Windows.Forms.Label();
            this.tbPower485LastTestBattery = new System.Windows.Forms.TextBox();
            this.btnPower485TestBattery = new System.Windows.Forms.Button();
            this.vmPower485BatteryVoltage = new GalleRex.Browsers.Forms.VoltMeter();
            this.vmPower485ChargeBatteryVoltage = new GalleRex.Browsers.Forms.VoltMeter();
            this.vmPower485BatteryCurrent = new GalleRex.Browsers.Forms.VoltMeter();
            this.ledPower485HistoryResetOut1 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPower485HistoryResetOut2 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPower485HistoryResetOut3 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPower485HistoryResetOut4 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPower485HistoryResetOut5 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPower485StaccoBatteria = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPower485ResetHardware = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPower485SgancioTemperatura = new GalleRex.Browsers.Forms.LedLabelControl();
            this.btnPower485DeleteHistory = new System.Windows.Forms.Button();
            this.lbl2Power485OutSiren = new System.Windows.Forms.Label();
            this.tb2Power485OutSiren = new System.Windows.Forms.TextBox();
            this.led2StatusSwitchSirena = new GalleRex.Browsers.Forms.LedLabelControl();
            this.led2FaultUscita14Sir = new GalleRex.Browsers.Forms.LedLabelControl();
            this.lbl2Power485Battery = new System.Windows.Forms.Label();
            this.tb2Power485Battery = new System.Windows.Forms.TextBox();
            this.lbl2Power485LastTestBattery = new System.Windows.Forms.Label();
            this.tb2Power485LastTestBattery = new System.Windows.Forms.TextBox();
            this.vmPower485SirenVoltage = new GalleRex.Browsers.Forms.VoltMeter();
            this.tabControl.SuspendLayout();
            this.tbSetup.SuspendLayout();
            this.tbStatus.SuspendLayout();
            this.tbStatusAlimExt.SuspendLayout();
            this.tbStatusOutputs.SuspendLayout();
            this.tbStatusBattery.SuspendLayout();
            this.tbStatusHistory.SuspendLayout();
            this.tbStatusSiren.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPowerAlarmDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPowerResetDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBatteryCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTamperInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPlotReadSetup
            // 
            this.btnPlotReadSetup.Location = new System.Drawing.Point(10, 5);
            this.btnPlotReadSetup.Name = "btnPlotReadSetup";
            this.btnPlotReadSetup.Size = new System.Drawing.Size(110, 25);
            this.btnPlotReadSetup.TabIndex = 0;
            this.btnPlotReadSetup.Tag = "btnPlotReadSetup";
            this.btnPlotReadSetup.Text = "Read setup";
            this.btnPlotReadSetup.Click += new System.EventHandler(this.btnPlotReadSetup_Click);
            // 
            // btnPlotWriteSetup
            // 
            this.btnPlotWriteSetup.Location = new System.Drawing.Point(125, 5);
            this.btnPlotWriteSetup.Name = "btnPlotWriteSetup";
            this.btnPlotWriteSetup.Size = new System.Drawing.Size(110, 25);
            this.btnPlotWriteSetup.TabIndex = 1;
            this.btnPlotWriteSetup.Tag = "btnPlotWriteSetup";
            this.btnPlotWriteSetup.Text = "Write setup";
            this.btnPlotWriteSetup.Click += new System.EventHandler(this.btnPlotWriteSetup_Click);
            // 
            // btnCopyConfig
            // 
            this.btnCopyConfig.Location = new System.Drawing.Point(240, 5);
            this.btnCopyConfig.Name = "btnCopyConfig";
            this.btnCopyConfig.Size = new System.Drawing.Size(150, 25);
            this.btnCopyConfig.TabIndex = 2;
            this.btnCopyConfig.Tag = "btnCopyConfig";
            this.btnCopyConfig.Text = "Copy device setup";
            this.btnCopyConfig.Click += new System.EventHandler(this.btnCopyConfig_Click);
            // 
            // btnPasteConfig
            // 
            this.btnPasteConfig.Location = new System.Drawing.Point(395, 5);
            this.btnPasteConfig.Name = "btnPasteConfig";
            this.btnPasteConfig.Size = new System.Drawing.Size(150, 25);
            this.btnPasteConfig.TabIndex = 3;
            this.btnPasteConfig.Tag = "btnPasteConfig";
            this.btnPasteConfig.Text = "Paste device setup";
            this.btnPasteConfig.Click += new System.EventHandler(this.btnPasteConfig_Click);
            // 
            // btnDefaultConfig
            // 
            this.btnDefaultConfig.Location = new System.Drawing.Point(550, 5);
            this.btnDefaultConfig.Name = "btnDefaultConfig";
            this.btnDefaultConfig.Size = new System.Drawing.Size(110, 25);
            this.btnDefaultConfig.TabIndex = 4;
            this.btnDefaultConfig.Tag = "btnPlotDefault";
            this.btnDefaultConfig.Text = "Load default";
            this.btnDefaultConfig.Click += new System.EventHandler(this.btnDefaultConfig_Click);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(680, 10);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(200, 16);
            this.lblAddress.TabIndex = 5;
            this.lblAddress.Text = "Address";
            this.lblAddress.Visible = false;
            // 
            // ledStatusOperationMode
            // 
            this.ledStatusOperationMode.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledStatusOperationMode.Location = new System.Drawing.Point(10, 38);
            this.ledStatusOperationMode.Name = "ledStatusOperationMode";
            this.ledStatusOperationMode.Size = new System.Drawing.Size(300, 16);
            this.ledStatusOperationMode.TabIndex = 6;
            this.ledStatusOperationMode.Text = "Operation mode";
            // 
            // ledBloccoImpianto
            // 
            this.ledBloccoImpianto.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledBloccoImpianto.Location = new System.Drawing.Point(320, 38);
            this.ledBloccoImpianto.Name = "ledBloccoImpianto";
            this.ledBloccoImpianto.Size = new System.Drawing.Size(300, 16);
            this.ledBloccoImpianto.TabIndex = 7;
            this.ledBloccoImpianto.Text = "Plant locked";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tbSetup);
            this.tabControl.Controls.Add(this.tbStatus);
            this.tabControl.Controls.Add(this.tbStatusAlimExt);
            this.tabControl.Controls.Add(this.tbStatusOutputs);
            this.tabControl.Controls.Add(this.tbStatusBattery);
            this.tabControl.Controls.Add(this.tbStatusHistory);
            this.tabControl.Controls.Add(this.tbStatusSiren);
            this.tabControl.Location = new System.Drawing.Point(3, 60);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(977, 595);
            this.tabControl.TabIndex = 8;
            // 
            // tbSetup
            // 
            this.tbSetup.Controls.Add(this.lblPowerAlarmDelay);
            this.tbSetup.Controls.Add(this.nudPowerAlarmDelay);
            this.tbSetup.Controls.Add(this.lblPowerResetDelay);
            this.tbSetup.Controls.Add(this.nudPowerResetDelay);
            this.tbSetup.Controls.Add(this.lblBatteryCurrent);
            this.tbSetup.Controls.Add(this.nudBatteryCurrent);
            this.tbSetup.Controls.Add(this.lblTamperInterval);
            this.tbSetup.Controls.Add(this.nudTamperInterval);
            this.tbSetup.Controls.Add(this.lblTamperType);
            this.tbSetup.Controls.Add(this.cmbTamperType);
            this.tbSetup.Location = new System.Drawing.Point(4, 22);
            this.tbSetup.Name = "tbSetup";
            this.tbSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tbSetup.Size = new System.Drawing.Size(969, 569);
            this.tbSetup.TabIndex = 9;
            this.tbSetup.Tag = "tabPageSetup";
            this.tbSetup.Text = "Setup";
            this.tbSetup.UseVisualStyleBackColor = true;
            // 
            // tbStatus
            // 
            this.tbStatus.Controls.Add(this.ledGuastoUsciteAlimentazione);
            this.tbStatus.Controls.Add(this.ledGuastoIngressiAlimentazione);
            this.tbStatus.Controls.Add(this.ledGaustoReteRitardato);
            this.tbStatus.Controls.Add(this.ledGuastoBatteria);
            this.tbStatus.Controls.Add(this.ledAnomaliaTemperatura);
            this.tbStatus.Controls.Add(this.ledTestBatteriaInCorso);
            this.tbStatus.Controls.Add(this.ledRipristinoUscita);
            this.tbStatus.Controls.Add(this.ledEsclusioneIngressoNoRete);
            this.tbStatus.Controls.Add(this.ledMancataInterrogazione485);
            this.tbStatus.Controls.Add(this.ledStatusSwitchAllarme);
            this.tbStatus.Controls.Add(this.ledStatusSwitchTecnologico);
            this.tbStatus.Controls.Add(this.ledStatusSwitchSirena);
            this.tbStatus.Controls.Add(this.ledStatusSwitchTamper);
            this.tbStatus.Controls.Add(this.lblPower485Tamper);
            this.tbStatus.Controls.Add(this.tbPower485Tamper);
            this.tbStatus.Controls.Add(this.lblPower485Temperature);
            this.tbStatus.Controls.Add(this.tbPower485Temperature);
            this.tbStatus.Controls.Add(this.lblPower485TemperatureValue);
            this.tbStatus.Controls.Add(this.tbPower485TemperatureValue);
            this.tbStatus.Location = new System.Drawing.Point(4, 22);
            this.tbStatus.Name = "tbStatus";
            this.tbStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tbStatus.Size = new System.Drawing.Size(969, 569);
            this.tbStatus.TabIndex = 10;
            this.tbStatus.Text = "Status";
            this.tbStatus.UseVisualStyleBackColor = true;
            // 
            // tbStatusAlimExt
            // 
            this.tbStatusAlimExt.Controls.Add(this.lblPower485AlimExt);
            this.tbStatusAlimExt.Controls.Add(this.tbPower485AlimExt);
            this.tbStatusAlimExt.Controls.Add(this.lblPower485Power);
            this.tbStatusAlimExt.Controls.Add(this.tbPower485Power);
            this.tbStatusAlimExt.Controls.Add(this.ledAssenzaReteIstantanea);
            this.tbStatusAlimExt.Controls.Add(this.ledAssenzaReteRitardata);
            this.tbStatusAlimExt.Controls.Add(this.ledSovratensioneIn1);
            this.tbStatusAlimExt.Controls.Add(this.ledSottotensioneIn1);
            this.tbStatusAlimExt.Controls.Add(this.ledMancancaAlimIn1);
            this.tbStatusAlimExt.Controls.Add(this.ledSovratensioneIn2);
            this.tbStatusAlimExt.Controls.Add(this.ledSottotensioneIn2);
            this.tbStatusAlimExt.Controls.Add(this.ledMancancaAlimIn2);
            this.tbStatusAlimExt.Controls.Add(this.vmPower485Alim1);
            this.tbStatusAlimExt.Controls.Add(this.vmPower485Alim2);
            this.tbStatusAlimExt.Location = new System.Drawing.Point(4, 22);
            this.tbStatusAlimExt.Name = "tbStatusAlimExt";
            this.tbStatusAlimExt.Padding = new System.Windows.Forms.Padding(3);
            this.tbStatusAlimExt.Size = new System.Drawing.Size(969, 569);
            this.tbStatusAlimExt.TabIndex = 11;
            this.tbStatusAlimExt.Text = "External power";
            this.tbStatusAlimExt.UseVisualStyleBackColor = true;
            // 
            // tbStatusOutputs
            // 
            this.tbStatusOutputs.Controls.Add(this.lblPower485Out1);
            this.tbStatusOutputs.Controls.Add(this.tbPower485Out1);
            this.tbStatusOutputs.Controls.Add(this.btnPower485ResetOut1);
            this.tbStatusOutputs.Controls.Add(this.percentIndicator1);
            this.tbStatusOutputs.Controls.Add(this.lblPower485Out2);
            this.tbStatusOutputs.Controls.Add(this.tbPower485Out2);
            this.tbStatusOutputs.Controls.Add(this.btnPower485ResetOut2);
            this.tbStatusOutputs.Controls.Add(this.percentIndicator2);
            this.tbStatusOutputs.Controls.Add(this.lblPower485Out3);
            this.tbStatusOutputs.Controls.Add(this.tbPower485Out3);
            this.tbStatusOutputs.Controls.Add(this.btnPower485ResetOut3);
            this.tbStatusOutputs.Controls.Add(this.percentIndicator3);
            this.tbStatusOutputs.Controls.Add(this.lblPower485Out4);
            this.tbStatusOutputs.Controls.Add(this.tbPower485Out4);
            this.tbStatusOutputs.Controls.Add(this.btnPower485ResetOut4);
            this.tbStatusOutputs.Controls.Add(this.percentIndicator4);
            this.tbStatusOutputs.Controls.Add(this.lblPower485Out5);
            this.tbStatusOutputs.Controls.Add(this.tbPower485Out5);
            this.tbStatusOutputs.Controls.Add(this.btnPower485ResetOut5);
            this.tbStatusOutputs.Controls.Add(this.percentIndicator5);
            this.tbStatusOutputs.Controls.Add(this.lblPower485OutSiren);
            this.tbStatusOutputs.Controls.Add(this.tbPower485OutSiren);
            this.tbStatusOutputs.Controls.Add(this.ledFaultUscita14Sir);
            this.tbStatusOutputs.Controls.Add(this.vmPower485Output1);
            this.tbStatusOutputs.Controls.Add(this.vmPower485Output2);
            this.tbStatusOutputs.Controls.Add(this.vmPower485Output3);
            this.tbStatusOutputs.Controls.Add(this.vmPower485Output4);
            this.tbStatusOutputs.Controls.Add(this.vmPower485Output5);
            this.tbStatusOutputs.Controls.Add(this.vmPower485OutputCurrent);
            this.tbStatusOutputs.Location = new System.Drawing.Point(4, 22);
            this.tbStatusOutputs.Name = "tbStatusOutputs";
            this.tbStatusOutputs.Padding = new System.Windows.Forms.Padding(3);
            this.tbStatusOutputs.Size = new System.Drawing.Size(969, 569);
            this.tbStatusOutputs.TabIndex = 12;
            this.tbStatusOutputs.Text = "Outputs";
            this.tbStatusOutputs.UseVisualStyleBackColor = true;
            // 
            // tbStatusBattery
            // 
            this.tbStatusBattery.Controls.Add(this.lblPower485Battery);
            this.tbStatusBattery.Controls.Add(this.tbPower485Battery);
            this.tbStatusBattery.Controls.Add(this.lblPower485LastTestBattery);
            this.tbStatusBattery.Controls.Add(this.tbPower485LastTestBattery);
            this.tbStatusBattery.Controls.Add(this.btnPower485TestBattery);
            this.tbStatusBattery.Controls.Add(this.vmPower485BatteryVoltage);
            this.tbStatusBattery.Controls.Add(this.vmPower485ChargeBatteryVoltage);
            this.tbStatusBattery.Controls.Add(this.vmPower485BatteryCurrent);
            this.tbStatusBattery.Location = new System.Drawing.Point(4, 22);
            this.tbStatusBattery.Name = "tbStatusBattery";
            this.tbStatusBattery.Padding = new System.Windows.Forms.Padding(3);
            this.tbStatusBattery.Size = new System.Drawing.Size(969, 569);
            this.tbStatusBattery.TabIndex = 13;
            this.tbStatusBattery.Text = "Battery";
            this.tbStatusBattery.UseVisualStyleBackColor = true;
            // 
            // tbStatusHistory
            // 
            this.tbStatusHistory.Controls.Add(this.ledPower485HistoryResetOut1);
            this.tbStatusHistory.Controls.Add(this.ledPower485HistoryResetOut2);
            this.tbStatusHistory.Controls.Add(this.ledPower485HistoryResetOut3);
            this.tbStatusHistory.Controls.Add(this.ledPower485HistoryResetOut4);
            this.tbStatusHistory.Controls.Add(this.ledPower485HistoryResetOut5);
            this.tbStatusHistory.Controls.Add(this.ledPower485StaccoBatteria);
            this.tbStatusHistory.Controls.Add(this.ledPower485ResetHardware);
            this.tbStatusHistory.Controls.Add(this.ledPower485SgancioTemperatura);
            this.tbStatusHistory.Controls.Add(this.btnPower485DeleteHistory);
            this.tbStatusHistory.Location = new System.Drawing.Point(4, 22);
            this.tbStatusHistory.Name = "tbStatusHistory";
            this.tbStatusHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tbStatusHistory.Size = new System.Drawing.Size(969, 569);
            this.tbStatusHistory.TabIndex = 14;
            this.tbStatusHistory.Text = "History";
            this.tbStatusHistory.UseVisualStyleBackColor = true;
            // 
            // tbStatusSiren
            // 
            this.tbStatusSiren.Controls.Add(this.lbl2Power485OutSiren);
            this.tbStatusSiren.Controls.Add(this.tb2Power485OutSiren);
            this.tbStatusSiren.Controls.Add(this.led2StatusSwitchSirena);
            this.tbStatusSiren.Controls.Add(this.led2FaultUscita14Sir);
            this.tbStatusSiren.Controls.Add(this.lbl2Power485Battery);
            this.tbStatusSiren.Controls.Add(this.tb2Power485Battery);
            this.tbStatusSiren.Controls.Add(this.lbl2Power485LastTestBattery);
            this.tbStatusSiren.Controls.Add(this.tb2Power485LastTestBattery);
            this.tbStatusSiren.Controls.Add(this.vmPower485SirenVoltage);
            this.tbStatusSiren.Location = new System.Drawing.Point(4, 22);
            this.tbStatusSiren.Name = "tbStatusSiren";
            this.tbStatusSiren.Padding = new System.Windows.Forms.Padding(3);
            this.tbStatusSiren.Size = new System.Drawing.Size(969, 569);
            this.tbStatusSiren.TabIndex = 15;
            this.tbStatusSiren.Text = "Siren";
            this.tbStatusSiren.UseVisualStyleBackColor = true;
            // 
            // lblPowerAlarmDelay
            // 
            this.lblPowerAlarmDelay.AutoSize = true;
            this.lblPowerAlarmDelay.Location = new System.Drawing.Point(15, 18);
            this.lblPowerAlarmDelay.Name = "lblPowerAlarmDelay";
            this.lblPowerAlarmDelay.Size = new System.Drawing.Size(200, 13);
            this.lblPowerAlarmDelay.TabIndex = 16;
            this.lblPowerAlarmDelay.Text = "Power fault delay (s)";
            // 
            // nudPowerAlarmDelay
            // 
            this.nudPowerAlarmDelay.Increment = new decimal(new int[] {10, 0, 0, 0});
            this.nudPowerAlarmDelay.Location = new System.Drawing.Point(230, 15);
            this.nudPowerAlarmDelay.Maximum = new decimal(new int[] {2550, 0, 0, 0});
            this.nudPowerAlarmDelay.Name = "nudPowerAlarmDelay";
            this.nudPowerAlarmDelay.Size = new System.Drawing.Size(100, 20);
            this.nudPowerAlarmDelay.TabIndex = 17;
            // 
            // lblPowerResetDelay
            // 
            this.lblPowerResetDelay.AutoSize = true;
            this.lblPowerResetDelay.Location = new System.Drawing.Point(15, 48);
            this.lblPowerResetDelay.Name = "lblPowerResetDelay";
            this.lblPowerResetDelay.Size = new System.Drawing.Size(200, 13);
            this.lblPowerResetDelay.TabIndex = 18;
            this.lblPowerResetDelay.Text = "Power restore delay (s)";
            // 
            // nudPowerResetDelay
            // 
            this.nudPowerResetDelay.Increment = new decimal(new int[] {10, 0, 0, 0});
            this.nudPowerResetDelay.Location = new System.Drawing.Point(230, 45);
            this.nudPowerResetDelay.Maximum = new decimal(new int[] {2550, 0, 0, 0});
            this.nudPowerResetDelay.Name = "nudPowerResetDelay";
            this.nudPowerResetDelay.Size = new System.Drawing.Size(100, 20);
            this.nudPowerResetDelay.TabIndex = 19;
            // 
            // lblBatteryCurrent
            // 
            this.lblBatteryCurrent.AutoSize = true;
            this.lblBatteryCurrent.Location = new System.Drawing.Point(15, 78);
            this.lblBatteryCurrent.Name = "lblBatteryCurrent";
            this.lblBatteryCurrent.Size = new System.Drawing.Size(200, 13);
            this.lblBatteryCurrent.TabIndex = 20;
            this.lblBatteryCurrent.Text = "Battery current (A)";
            // 
            // nudBatteryCurrent
            // 
            this.nudBatteryCurrent.DecimalPlaces = 2;
            this.nudBatteryCurrent.Increment = new decimal(new int[] {1, 0, 0, 131072});
            this.nudBatteryCurrent.Location = new System.Drawing.Point(230, 75);
            this.nudBatteryCurrent.Maximum = new decimal(new int[] {65535, 0, 0, 131072});
            this.nudBatteryCurrent.Name = "nudBatteryCurrent";
            this.nudBatteryCurrent.Size = new System.Drawing.Size(100, 20);
            this.nudBatteryCurrent.TabIndex = 21;
            // 
            // lblTamperInterval
            // 
            this.lblTamperInterval.AutoSize = true;
            this.lblTamperInterval.Location = new System.Drawing.Point(15, 108);
            this.lblTamperInterval.Name = "lblTamperInterval";
            this.lblTamperInterval.Size = new System.Drawing.Size(200, 13);
            this.lblTamperInterval.TabIndex = 22;
            this.lblTamperInterval.Text = "Tamper interval (s)";
            // 
            // nudTamperInterval
            // 
            this.nudTamperInterval.Increment = new decimal(new int[] {10, 0, 0, 0});
            this.nudTamperInterval.Location = new System.Drawing.Point(230, 105);
            this.nudTamperInterval.Maximum = new decimal(new int[] {2550, 0, 0, 0});
            this.nudTamperInterval.Name = "nudTamperInterval";
            this.nudTamperInterval.Size = new System.Drawing.Size(100, 20);
            this.nudTamperInterval.TabIndex = 23;
            // 
            // lblTamperType
            // 
            this.lblTamperType.AutoSize = true;
            this.lblTamperType.Location = new System.Drawing.Point(15, 138);
            this.lblTamperType.Name = "lblTamperType";
            this.lblTamperType.Size = new System.Drawing.Size(200, 13);
            this.lblTamperType.TabIndex = 24;
            this.lblTamperType.Text = "Tamper type";
            // 
            // cmbTamperType
            // 
            this.cmbTamperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTamperType.FormattingEnabled = true;
            this.cmbTamperType.Location = new System.Drawing.Point(230, 135);
            this.cmbTamperType.Name = "cmbTamperType";
            this.cmbTamperType.Size = new System.Drawing.Size(200, 21);
            this.cmbTamperType.TabIndex = 25;
            // 
            // ledGuastoUsciteAlimentazione
            // 
            this.ledGuastoUsciteAlimentazione.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledGuastoUsciteAlimentazione.Location = new System.Drawing.Point(15, 15);
            this.ledGuastoUsciteAlimentazione.Name = "ledGuastoUsciteAlimentazione";
            this.ledGuastoUsciteAlimentazione.Size = new System.Drawing.Size(400, 16);
            this.ledGuastoUsciteAlimentazione.TabIndex = 26;
            this.ledGuastoUsciteAlimentazione.Text = "Output power fault";
            // 
            // ledGuastoIngressiAlimentazione
            // 
            this.ledGuastoIngressiAlimentazione.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledGuastoIngressiAlimentazione.Location = new System.Drawing.Point(15, 39);
            this.ledGuastoIngressiAlimentazione.Name = "ledGuastoIngressiAlimentazione";
            this.ledGuastoIngressiAlimentazione.Size = new System.Drawing.Size(400, 16);
            this.ledGuastoIngressiAlimentazione.TabIndex = 27;
            this.ledGuastoIngressiAlimentazione.Text = "Input power fault";
            // 
            // ledGaustoReteRitardato
            // 
            this.ledGaustoReteRitardato.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledGaustoReteRitardato.Location = new System.Drawing.Point(15, 63);
            this.ledGaustoReteRitardato.Name = "ledGaustoReteRitardato";
            this.ledGaustoReteRitardato.Size = new System.Drawing.Size(400, 16);
            this.ledGaustoReteRitardato.TabIndex = 28;
            this.ledGaustoReteRitardato.Text = "Mains fault (delayed)";
            // 
            // ledGuastoBatteria
            // 
            this.ledGuastoBatteria.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledGuastoBatteria.Location = new System.Drawing.Point(15, 87);
            this.ledGuastoBatteria.Name = "ledGuastoBatteria";
            this.ledGuastoBatteria.Size = new System.Drawing.Size(400, 16);
            this.ledGuastoBatteria.TabIndex = 29;
            this.ledGuastoBatteria.Text = "Battery fault";
            // 
            // ledAnomaliaTemperatura
            // 
            this.ledAnomaliaTemperatura.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledAnomaliaTemperatura.Location = new System.Drawing.Point(15, 111);
            this.ledAnomaliaTemperatura.Name = "ledAnomaliaTemperatura";
            this.ledAnomaliaTemperatura.Size = new System.Drawing.Size(400, 16);
            this.ledAnomaliaTemperatura.TabIndex = 30;
            this.ledAnomaliaTemperatura.Text = "Temperature anomaly";
            // 
            // ledTestBatteriaInCorso
            // 
            this.ledTestBatteriaInCorso.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledTestBatteriaInCorso.Location = new System.Drawing.Point(15, 135);
            this.ledTestBatteriaInCorso.Name = "ledTestBatteriaInCorso";
            this.ledTestBatteriaInCorso.Size = new System.Drawing.Size(400, 16);
            this.ledTestBatteriaInCorso.TabIndex = 31;
            this.ledTestBatteriaInCorso.Text = "Battery test running";
            // 
            // ledRipristinoUscita
            // 
            this.ledRipristinoUscita.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledRipristinoUscita.Location = new System.Drawing.Point(15, 159);
            this.ledRipristinoUscita.Name = "ledRipristinoUscita";
            this.ledRipristinoUscita.Size = new System.Drawing.Size(400, 16);
            this.ledRipristinoUscita.TabIndex = 32;
            this.ledRipristinoUscita.Text = "Output restore";
            // 
            // ledEsclusioneIngressoNoRete
            // 
            this.ledEsclusioneIngressoNoRete.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledEsclusioneIngressoNoRete.Location = new System.Drawing.Point(15, 183);
            this.ledEsclusioneIngressoNoRete.Name = "ledEsclusioneIngressoNoRete";
            this.ledEsclusioneIngressoNoRete.Size = new System.Drawing.Size(400, 16);
            this.ledEsclusioneIngressoNoRete.TabIndex = 33;
            this.ledEsclusioneIngressoNoRete.Text = "Input excluded without mains";
            // 
            // ledMancataInterrogazione485
            // 
            this.ledMancataInterrogazione485.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledMancataInterrogazione485.Location = new System.Drawing.Point(15, 207);
            this.ledMancataInterrogazione485.Name = "ledMancataInterrogazione485";
            this.ledMancataInterrogazione485.Size = new System.Drawing.Size(400, 32);
            this.ledMancataInterrogazione485.TabIndex = 34;
            this.ledMancataInterrogazione485.Text = "485 device not answering";
            // 
            // ledStatusSwitchAllarme
            // 
            this.ledStatusSwitchAllarme.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledStatusSwitchAllarme.Location = new System.Drawing.Point(15, 247);
            this.ledStatusSwitchAllarme.Name = "ledStatusSwitchAllarme";
            this.ledStatusSwitchAllarme.Size = new System.Drawing.Size(400, 16);
            this.ledStatusSwitchAllarme.TabIndex = 35;
            this.ledStatusSwitchAllarme.Text = "Alarm switch";
            // 
            // ledStatusSwitchTecnologico
            // 
            this.ledStatusSwitchTecnologico.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledStatusSwitchTecnologico.Location = new System.Drawing.Point(15, 271);
            this.ledStatusSwitchTecnologico.Name = "ledStatusSwitchTecnologico";
            this.ledStatusSwitchTecnologico.Size = new System.Drawing.Size(400, 16);
            this.ledStatusSwitchTecnologico.TabIndex = 36;
            this.ledStatusSwitchTecnologico.Tag = "ledStatusSwitchTecnologico";
            this.ledStatusSwitchTecnologico.Text = "Technological switch";
            // 
            // ledStatusSwitchSirena
            // 
            this.ledStatusSwitchSirena.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledStatusSwitchSirena.Location = new System.Drawing.Point(15, 295);
            this.ledStatusSwitchSirena.Name = "ledStatusSwitchSirena";
            this.ledStatusSwitchSirena.Size = new System.Drawing.Size(400, 16);
            this.ledStatusSwitchSirena.TabIndex = 37;
            this.ledStatusSwitchSirena.Text = "Siren switch";
            // 
            // ledStatusSwitchTamper
            // 
            this.ledStatusSwitchTamper.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledStatusSwitchTamper.Location = new System.Drawing.Point(15, 319);
            this.ledStatusSwitchTamper.Name = "ledStatusSwitchTamper";
            this.ledStatusSwitchTamper.Size = new System.Drawing.Size(400, 16);
            this.ledStatusSwitchTamper.TabIndex = 38;
            this.ledStatusSwitchTamper.Text = "Tamper switch";
            // 
            // lblPower485Tamper
            // 
            this.lblPower485Tamper.AutoSize = true;
            this.lblPower485Tamper.Location = new System.Drawing.Point(450, 18);
            this.lblPower485Tamper.Name = "lblPower485Tamper";
            this.lblPower485Tamper.Size = new System.Drawing.Size(140, 13);
            this.lblPower485Tamper.TabIndex = 39;
            this.lblPower485Tamper.Text = "Tamper";
            // 
            // tbPower485Tamper
            // 
            this.tbPower485Tamper.Location = new System.Drawing.Point(600, 15);
            this.tbPower485Tamper.Name = "tbPower485Tamper";
            this.tbPower485Tamper.ReadOnly = true;
            this.tbPower485Tamper.Size = new System.Drawing.Size(200, 20);
            this.tbPower485Tamper.TabIndex = 40;
            // 
            // lblPower485Temperature
            // 
            this.lblPower485Temperature.AutoSize = true;
            this.lblPower485Temperature.Location = new System.Drawing.Point(450, 48);
            this.lblPower485Temperature.Name = "lblPower485Temperature";
            this.lblPower485Temperature.Size = new System.Drawing.Size(140, 13);
            this.lblPower485Temperature.TabIndex = 41;
            this.lblPower485Temperature.Text = "Temperature";
            // 
            // tbPower485Temperature
            // 
            this.tbPower485Temperature.Location = new System.Drawing.Point(600, 45);
            this.tbPower485Temperature.Name = "tbPower485Temperature";
            this.tbPower485Temperature.ReadOnly = true;
            this.tbPower485Temperature.Size = new System.Drawing.Size(200, 20);
            this.tbPower485Temperature.TabIndex = 42;
            // 
            // lblPower485TemperatureValue
            // 
            this.lblPower485TemperatureValue.AutoSize = true;
            this.lblPower485TemperatureValue.Location = new System.Drawing.Point(450, 78);
            this.lblPower485TemperatureValue.Name = "lblPower485TemperatureValue";
            this.lblPower485TemperatureValue.Size = new System.Drawing.Size(140, 13);
            this.lblPower485TemperatureValue.TabIndex = 43;
            this.lblPower485TemperatureValue.Text = "Temperature (°C)";
            // 
            // tbPower485TemperatureValue
            // 
            this.tbPower485TemperatureValue.Location = new System.Drawing.Point(600, 75);
            this.tbPower485TemperatureValue.Name = "tbPower485TemperatureValue";
            this.tbPower485TemperatureValue.ReadOnly = true;
            this.tbPower485TemperatureValue.Size = new System.Drawing.Size(200, 20);
            this.tbPower485TemperatureValue.TabIndex = 44;
            // 
            // lblPower485AlimExt
            // 
            this.lblPower485AlimExt.AutoSize = true;
            this.lblPower485AlimExt.Location = new System.Drawing.Point(15, 18);
            this.lblPower485AlimExt.Name = "lblPower485AlimExt";
            this.lblPower485AlimExt.Size = new System.Drawing.Size(140, 13);
            this.lblPower485AlimExt.TabIndex = 45;
            this.lblPower485AlimExt.Text = "External power";
            // 
            // tbPower485AlimExt
            // 
            this.tbPower485AlimExt.Location = new System.Drawing.Point(165, 15);
            this.tbPower485AlimExt.Name = "tbPower485AlimExt";
            this.tbPower485AlimExt.ReadOnly = true;
            this.tbPower485AlimExt.Size = new System.Drawing.Size(200, 20);
            this.tbPower485AlimExt.TabIndex = 46;
            // 
            // lblPower485Power
            // 
            this.lblPower485Power.AutoSize = true;
            this.lblPower485Power.Location = new System.Drawing.Point(15, 48);
            this.lblPower485Power.Name = "lblPower485Power";
            this.lblPower485Power.Size = new System.Drawing.Size(140, 13);
            this.lblPower485Power.TabIndex = 47;
            this.lblPower485Power.Text = "Mains";
            // 
            // tbPower485Power
            // 
            this.tbPower485Power.Location = new System.Drawing.Point(165, 45);
            this.tbPower485Power.Name = "tbPower485Power";
            this.tbPower485Power.ReadOnly = true;
            this.tbPower485Power.Size = new System.Drawing.Size(200, 20);
            this.tbPower485Power.TabIndex = 48;
            // 
            // ledAssenzaReteIstantanea
            // 
            this.ledAssenzaReteIstantanea.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledAssenzaReteIstantanea.Location = new System.Drawing.Point(15, 85);
            this.ledAssenzaReteIstantanea.Name = "ledAssenzaReteIstantanea";
            this.ledAssenzaReteIstantanea.Size = new System.Drawing.Size(300, 16);
            this.ledAssenzaReteIstantanea.TabIndex = 49;
            this.ledAssenzaReteIstantanea.Text = "Mains missing";
            // 
            // ledAssenzaReteRitardata
            // 
            this.ledAssenzaReteRitardata.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledAssenzaReteRitardata.Location = new System.Drawing.Point(15, 109);
            this.ledAssenzaReteRitardata.Name = "ledAssenzaReteRitardata";
            this.ledAssenzaReteRitardata.Size = new System.Drawing.Size(300, 16);
            this.ledAssenzaReteRitardata.TabIndex = 50;
            this.ledAssenzaReteRitardata.Text = "Mains missing (delayed)";
            // 
            // ledSovratensioneIn1
            // 
            this.ledSovratensioneIn1.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledSovratensioneIn1.Location = new System.Drawing.Point(15, 133);
            this.ledSovratensioneIn1.Name = "ledSovratensioneIn1";
            this.ledSovratensioneIn1.Size = new System.Drawing.Size(300, 16);
            this.ledSovratensioneIn1.TabIndex = 51;
            this.ledSovratensioneIn1.Text = "Input 1 overvoltage";
            // 
            // ledSottotensioneIn1
            // 
            this.ledSottotensioneIn1.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledSottotensioneIn1.Location = new System.Drawing.Point(15, 157);
            this.ledSottotensioneIn1.Name = "ledSottotensioneIn1";
            this.ledSottotensioneIn1.Size = new System.Drawing.Size(300, 16);
            this.ledSottotensioneIn1.TabIndex = 52;
            this.ledSottotensioneIn1.Text = "Input 1 undervoltage";
            // 
            // ledMancancaAlimIn1
            // 
            this.ledMancancaAlimIn1.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledMancancaAlimIn1.Location = new System.Drawing.Point(15, 181);
            this.ledMancancaAlimIn1.Name = "ledMancancaAlimIn1";
            this.ledMancancaAlimIn1.Size = new System.Drawing.Size(300, 16);
            this.ledMancancaAlimIn1.TabIndex = 53;
            this.ledMancancaAlimIn1.Text = "Input 1 missing";
            // 
            // ledSovratensioneIn2
            // 
            this.ledSovratensioneIn2.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledSovratensioneIn2.Location = new System.Drawing.Point(15, 205);
            this.ledSovratensioneIn2.Name = "ledSovratensioneIn2";
            this.ledSovratensioneIn2.Size = new System.Drawing.Size(300, 16);
            this.ledSovratensioneIn2.TabIndex = 54;
            this.ledSovratensioneIn2.Text = "Input 2 overvoltage";
            // 
            // ledSottotensioneIn2
            // 
            this.ledSottotensioneIn2.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledSottotensioneIn2.Location = new System.Drawing.Point(15, 229);
            this.ledSottotensioneIn2.Name = "ledSottotensioneIn2";
            this.ledSottotensioneIn2.Size = new System.Drawing.Size(300, 16);
            this.ledSottotensioneIn2.TabIndex = 55;
            this.ledSottotensioneIn2.Text = "Input 2 undervoltage";
            // 
            // ledMancancaAlimIn2
            // 
            this.ledMancancaAlimIn2.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledMancancaAlimIn2.Location = new System.Drawing.Point(15, 253);
            this.ledMancancaAlimIn2.Name = "ledMancancaAlimIn2";
            this.ledMancancaAlimIn2.Size = new System.Drawing.Size(300, 16);
            this.ledMancancaAlimIn2.TabIndex = 56;
            this.ledMancancaAlimIn2.Text = "Input 2 missing";
            // 
            // vmPower485Alim1
            // 
            this.vmPower485Alim1.Location = new System.Drawing.Point(400, 15);
            this.vmPower485Alim1.Name = "vmPower485Alim1";
            this.vmPower485Alim1.Size = new System.Drawing.Size(306, 166);
            this.vmPower485Alim1.TabIndex = 57;
            this.vmPower485Alim1.Text = "Input 1";
            // 
            // vmPower485Alim2
            // 
            this.vmPower485Alim2.Location = new System.Drawing.Point(400, 200);
            this.vmPower485Alim2.Name = "vmPower485Alim2";
            this.vmPower485Alim2.Size = new System.Drawing.Size(306, 166);
            this.vmPower485Alim2.TabIndex = 58;
            this.vmPower485Alim2.Text = "Input 2";
            // 
            // lblPower485Out1
            // 
            this.lblPower485Out1.AutoSize = true;
            this.lblPower485Out1.Location = new System.Drawing.Point(15, 13);
            this.lblPower485Out1.Name = "lblPower485Out1";
            this.lblPower485Out1.Size = new System.Drawing.Size(140, 13);
            this.lblPower485Out1.TabIndex = 59;
            this.lblPower485Out1.Text = "Output 1";
            // 
            // tbPower485Out1
            // 
            this.tbPower485Out1.Location = new System.Drawing.Point(165, 10);
            this.tbPower485Out1.Name = "tbPower485Out1";
            this.tbPower485Out1.ReadOnly = true;
            this.tbPower485Out1.Size = new System.Drawing.Size(150, 20);
            this.tbPower485Out1.TabIndex = 60;
            // 
            // btnPower485ResetOut1
            // 
            this.btnPower485ResetOut1.Location = new System.Drawing.Point(325, 8);
            this.btnPower485ResetOut1.Name = "btnPower485ResetOut1";
            this.btnPower485ResetOut1.Size = new System.Drawing.Size(80, 23);
            this.btnPower485ResetOut1.TabIndex = 61;
            this.btnPower485ResetOut1.Text = "Reset";
            this.btnPower485ResetOut1.Click += new System.EventHandler(this.btnPower485ResetOut1_Click);
            // 
            // percentIndicator1
            // 
            this.percentIndicator1.Location = new System.Drawing.Point(420, 10);
            this.percentIndicator1.Name = "percentIndicator1";
            this.percentIndicator1.Size = new System.Drawing.Size(200, 20);
            this.percentIndicator1.TabIndex = 62;
            // 
            // lblPower485Out2
            // 
            this.lblPower485Out2.AutoSize = true;
            this.lblPower485Out2.Location = new System.Drawing.Point(15, 41);
            this.lblPower485Out2.Name = "lblPower485Out2";
            this.lblPower485Out2.Size = new System.Drawing.Size(140, 13);
            this.lblPower485Out2.TabIndex = 63;
            this.lblPower485Out2.Text = "Output 2";
            // 
            // tbPower485Out2
            // 
            this.tbPower485Out2.Location = new System.Drawing.Point(165, 38);
            this.tbPower485Out2.Name = "tbPower485Out2";
            this.tbPower485Out2.ReadOnly = true;
            this.tbPower485Out2.Size = new System.Drawing.Size(150, 20);
            this.tbPower485Out2.TabIndex = 64;
            // 
            // btnPower485ResetOut2
            // 
            this.btnPower485ResetOut2.Location = new System.Drawing.Point(325, 36);
            this.btnPower485ResetOut2.Name = "btnPower485ResetOut2";
            this.btnPower485ResetOut2.Size = new System.Drawing.Size(80, 23);
            this.btnPower485ResetOut2.TabIndex = 65;
            this.btnPower485ResetOut2.Text = "Reset";
            this.btnPower485ResetOut2.Click += new System.EventHandler(this.btnPower485ResetOut2_Click);
            // 
            // percentIndicator2
            // 
            this.percentIndicator2.Location = new System.Drawing.Point(420, 38);
            this.percentIndicator2.Name = "percentIndicator2";
            this.percentIndicator2.Size = new System.Drawing.Size(200, 20);
            this.percentIndicator2.TabIndex = 66;
            // 
            // lblPower485Out3
            // 
            this.lblPower485Out3.AutoSize = true;
            this.lblPower485Out3.Location = new System.Drawing.Point(15, 69);
            this.lblPower485Out3.Name = "lblPower485Out3";
            this.lblPower485Out3.Size = new System.Drawing.Size(140, 13);
            this.lblPower485Out3.TabIndex = 67;
            this.lblPower485Out3.Text = "Output 3";
            // 
            // tbPower485Out3
            // 
            this.tbPower485Out3.Location = new System.Drawing.Point(165, 66);
            this.tbPower485Out3.Name = "tbPower485Out3";
            this.tbPower485Out3.ReadOnly = true;
            this.tbPower485Out3.Size = new System.Drawing.Size(150, 20);
            this.tbPower485Out3.TabIndex = 68;
            // 
            // btnPower485ResetOut3
            // 
            this.btnPower485ResetOut3.Location = new System.Drawing.Point(325, 64);
            this.btnPower485ResetOut3.Name = "btnPower485ResetOut3";
            this.btnPower485ResetOut3.Size = new System.Drawing.Size(80, 23);
            this.btnPower485ResetOut3.TabIndex = 69;
            this.btnPower485ResetOut3.Text = "Reset";
            this.btnPower485ResetOut3.Click += new System.EventHandler(this.btnPower485ResetOut3_Click);
            // 
            // percentIndicator3
            // 
            this.percentIndicator3.Location = new System.Drawing.Point(420, 66);
            this.percentIndicator3.Name = "percentIndicator3";
            this.percentIndicator3.Size = new System.Drawing.Size(200, 20);
            this.percentIndicator3.TabIndex = 70;
            // 
            // lblPower485Out4
            // 
            this.lblPower485Out4.AutoSize = true;
            this.lblPower485Out4.Location = new System.Drawing.Point(15, 97);
            this.lblPower485Out4.Name = "lblPower485Out4";
            this.lblPower485Out4.Size = new System.Drawing.Size(140, 13);
            this.lblPower485Out4.TabIndex = 71;
            this.lblPower485Out4.Text = "Output 4";
            // 
            // tbPower485Out4
            // 
            this.tbPower485Out4.Location = new System.Drawing.Point(165, 94);
            this.tbPower485Out4.Name = "tbPower485Out4";
            this.tbPower485Out4.ReadOnly = true;
            this.tbPower485Out4.Size = new System.Drawing.Size(150, 20);
            this.tbPower485Out4.TabIndex = 72;
            // 
            // btnPower485ResetOut4
            // 
            this.btnPower485ResetOut4.Location = new System.Drawing.Point(325, 92);
            this.btnPower485ResetOut4.Name = "btnPower485ResetOut4";
            this.btnPower485ResetOut4.Size = new System.Drawing.Size(80, 23);
            this.btnPower485ResetOut4.TabIndex = 73;
            this.btnPower485ResetOut4.Text = "Reset";
            this.btnPower485ResetOut4.Click += new System.EventHandler(this.btnPower485ResetOut4_Click);
            // 
            // percentIndicator4
            // 
            this.percentIndicator4.Location = new System.Drawing.Point(420, 94);
            this.percentIndicator4.Name = "percentIndicator4";
            this.percentIndicator4.Size = new System.Drawing.Size(200, 20);
            this.percentIndicator4.TabIndex = 74;
            // 
            // lblPower485Out5
            // 
            this.lblPower485Out5.AutoSize = true;
            this.lblPower485Out5.Location = new System.Drawing.Point(15, 125);
            this.lblPower485Out5.Name = "lblPower485Out5";
            this.lblPower485Out5.Size = new System.Drawing.Size(140, 13);
            this.lblPower485Out5.TabIndex = 75;
            this.lblPower485Out5.Text = "Output 5";
            // 
            // tbPower485Out5
            // 
            this.tbPower485Out5.Location = new System.Drawing.Point(165, 122);
            this.tbPower485Out5.Name = "tbPower485Out5";
            this.tbPower485Out5.ReadOnly = true;
            this.tbPower485Out5.Size = new System.Drawing.Size(150, 20);
            this.tbPower485Out5.TabIndex = 76;
            // 
            // btnPower485ResetOut5
            // 
            this.btnPower485ResetOut5.Location = new System.Drawing.Point(325, 120);
            this.btnPower485ResetOut5.Name = "btnPower485ResetOut5";
            this.btnPower485ResetOut5.Size = new System.Drawing.Size(80, 23);
            this.btnPower485ResetOut5.TabIndex = 77;
            this.btnPower485ResetOut5.Text = "Reset";
            this.btnPower485ResetOut5.Click += new System.EventHandler(this.btnPower485ResetOut5_Click);
            // 
            // percentIndicator5
            // 
            this.percentIndicator5.Location = new System.Drawing.Point(420, 122);
            this.percentIndicator5.Name = "percentIndicator5";
            this.percentIndicator5.Size = new System.Drawing.Size(200, 20);
            this.percentIndicator5.TabIndex = 78;
            // 
            // lblPower485OutSiren
            // 
            this.lblPower485OutSiren.AutoSize = true;
            this.lblPower485OutSiren.Location = new System.Drawing.Point(15, 153);
            this.lblPower485OutSiren.Name = "lblPower485OutSiren";
            this.lblPower485OutSiren.Size = new System.Drawing.Size(140, 13);
            this.lblPower485OutSiren.TabIndex = 79;
            this.lblPower485OutSiren.Text = "Siren output";
            // 
            // tbPower485OutSiren
            // 
            this.tbPower485OutSiren.Location = new System.Drawing.Point(165, 150);
            this.tbPower485OutSiren.Name = "tbPower485OutSiren";
            this.tbPower485OutSiren.ReadOnly = true;
            this.tbPower485OutSiren.Size = new System.Drawing.Size(150, 20);
            this.tbPower485OutSiren.TabIndex = 80;
            // 
            // ledFaultUscita14Sir
            // 
            this.ledFaultUscita14Sir.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledFaultUscita14Sir.Location = new System.Drawing.Point(420, 152);
            this.ledFaultUscita14Sir.Name = "ledFaultUscita14Sir";
            this.ledFaultUscita14Sir.Size = new System.Drawing.Size(300, 16);
            this.ledFaultUscita14Sir.TabIndex = 81;
            this.ledFaultUscita14Sir.Text = "Siren output fault";
            // 
            // vmPower485Output1
            // 
            this.vmPower485Output1.Location = new System.Drawing.Point(15, 185);
            this.vmPower485Output1.Name = "vmPower485Output1";
            this.vmPower485Output1.Size = new System.Drawing.Size(306, 166);
            this.vmPower485Output1.TabIndex = 82;
            this.vmPower485Output1.Text = "Output 1";
            // 
            // vmPower485Output2
            // 
            this.vmPower485Output2.Location = new System.Drawing.Point(331, 185);
            this.vmPower485Output2.Name = "vmPower485Output2";
            this.vmPower485Output2.Size = new System.Drawing.Size(306, 166);
            this.vmPower485Output2.TabIndex = 83;
            this.vmPower485Output2.Text = "Output 2";
            // 
            // vmPower485Output3
            // 
            this.vmPower485Output3.Location = new System.Drawing.Point(647, 185);
            this.vmPower485Output3.Name = "vmPower485Output3";
            this.vmPower485Output3.Size = new System.Drawing.Size(306, 166);
            this.vmPower485Output3.TabIndex = 84;
            this.vmPower485Output3.Text = "Output 3";
            // 
            // vmPower485Output4
            // 
            this.vmPower485Output4.Location = new System.Drawing.Point(15, 361);
            this.vmPower485Output4.Name = "vmPower485Output4";
            this.vmPower485Output4.Size = new System.Drawing.Size(306, 166);
            this.vmPower485Output4.TabIndex = 85;
            this.vmPower485Output4.Text = "Output 4";
            // 
            // vmPower485Output5
            // 
            this.vmPower485Output5.Location = new System.Drawing.Point(331, 361);
            this.vmPower485Output5.Name = "vmPower485Output5";
            this.vmPower485Output5.Size = new System.Drawing.Size(306, 166);
            this.vmPower485Output5.TabIndex = 86;
            this.vmPower485Output5.Text = "Output 5";
            // 
            // vmPower485OutputCurrent
            // 
            this.vmPower485OutputCurrent.Location = new System.Drawing.Point(647, 361);
            this.vmPower485OutputCurrent.Name = "vmPower485OutputCurrent";
            this.vmPower485OutputCurrent.Size = new System.Drawing.Size(306, 166);
            this.vmPower485OutputCurrent.TabIndex = 87;
            this.vmPower485OutputCurrent.Text = "Output current";
            this.vmPower485OutputCurrent.Type = GalleRex.Browsers.Forms.AGaugeControlType.Ammeter;
            // 
            // lblPower485Battery
            // 
            this.lblPower485Battery.AutoSize = true;
            this.lblPower485Battery.Location = new System.Drawing.Point(15, 18);
            this.lblPower485Battery.Name = "lblPower485Battery";
            this.lblPower485Battery.Size = new System.Drawing.Size(140, 13);
            this.lblPower485Battery.TabIndex = 88;
            this.lblPower485Battery.Text = "Battery";
            // 
            // tbPower485Battery
            // 
            this.tbPower485Battery.Location = new System.Drawing.Point(165, 15);
            this.tbPower485Battery.Name = "tbPower485Battery";
            this.tbPower485Battery.ReadOnly = true;
            this.tbPower485Battery.Size = new System.Drawing.Size(200, 20);
            this.tbPower485Battery.TabIndex = 89;
            // 
            // lblPower485LastTestBattery
            // 
            this.lblPower485LastTestBattery.AutoSize = true;
            this.lblPower485LastTestBattery.Location = new System.Drawing.Point(15, 48);
            this.lblPower485LastTestBattery.Name = "lblPower485LastTestBattery";
            this.lblPower485LastTestBattery.Size = new System.Drawing.Size(140, 13);
            this.lblPower485LastTestBattery.TabIndex = 90;
            this.lblPower485LastTestBattery.Text = "Last battery test";
            // 
            // tbPower485LastTestBattery
            // 
            this.tbPower485LastTestBattery.Location = new System.Drawing.Point(165, 45);
            this.tbPower485LastTestBattery.Name = "tbPower485LastTestBattery";
            this.tbPower485LastTestBattery.ReadOnly = true;
            this.tbPower485LastTestBattery.Size = new System.Drawing.Size(200, 20);
            this.tbPower485LastTestBattery.TabIndex = 91;
            // 
            // btnPower485TestBattery
            // 
            this.btnPower485TestBattery.Location = new System.Drawing.Point(380, 43);
            this.btnPower485TestBattery.Name = "btnPower485TestBattery";
            this.btnPower485TestBattery.Size = new System.Drawing.Size(120, 23);
            this.btnPower485TestBattery.TabIndex = 92;
            this.btnPower485TestBattery.Text = "Battery test";
            this.btnPower485TestBattery.Click += new System.EventHandler(this.btnPower485TestBattery_Click);
            // 
            // vmPower485BatteryVoltage
            // 
            this.vmPower485BatteryVoltage.Location = new System.Drawing.Point(15, 85);
            this.vmPower485BatteryVoltage.Name = "vmPower485BatteryVoltage";
            this.vmPower485BatteryVoltage.Size = new System.Drawing.Size(306, 166);
            this.vmPower485BatteryVoltage.TabIndex = 93;
            this.vmPower485BatteryVoltage.Text = "Battery voltage";
            // 
            // vmPower485ChargeBatteryVoltage
            // 
            this.vmPower485ChargeBatteryVoltage.Location = new System.Drawing.Point(331, 85);
            this.vmPower485ChargeBatteryVoltage.Name = "vmPower485ChargeBatteryVoltage";
            this.vmPower485ChargeBatteryVoltage.Size = new System.Drawing.Size(306, 166);
            this.vmPower485ChargeBatteryVoltage.TabIndex = 94;
            this.vmPower485ChargeBatteryVoltage.Text = "Charge voltage";
            // 
            // vmPower485BatteryCurrent
            // 
            this.vmPower485BatteryCurrent.Location = new System.Drawing.Point(647, 85);
            this.vmPower485BatteryCurrent.Name = "vmPower485BatteryCurrent";
            this.vmPower485BatteryCurrent.Size = new System.Drawing.Size(306, 166);
            this.vmPower485BatteryCurrent.TabIndex = 95;
            this.vmPower485BatteryCurrent.Text = "Battery current";
            this.vmPower485BatteryCurrent.Type = GalleRex.Browsers.Forms.AGaugeControlType.Ammeter;
            // 
            // ledPower485HistoryResetOut1
            // 
            this.ledPower485HistoryResetOut1.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPower485HistoryResetOut1.Location = new System.Drawing.Point(15, 15);
            this.ledPower485HistoryResetOut1.Name = "ledPower485HistoryResetOut1";
            this.ledPower485HistoryResetOut1.Size = new System.Drawing.Size(300, 16);
            this.ledPower485HistoryResetOut1.TabIndex = 96;
            this.ledPower485HistoryResetOut1.Text = "Output 1 reset";
            // 
            // ledPower485HistoryResetOut2
            // 
            this.ledPower485HistoryResetOut2.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPower485HistoryResetOut2.Location = new System.Drawing.Point(15, 39);
            this.ledPower485HistoryResetOut2.Name = "ledPower485HistoryResetOut2";
            this.ledPower485HistoryResetOut2.Size = new System.Drawing.Size(300, 16);
            this.ledPower485HistoryResetOut2.TabIndex = 97;
            this.ledPower485HistoryResetOut2.Text = "Output 2 reset";
            // 
            // ledPower485HistoryResetOut3
            // 
            this.ledPower485HistoryResetOut3.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPower485HistoryResetOut3.Location = new System.Drawing.Point(15, 63);
            this.ledPower485HistoryResetOut3.Name = "ledPower485HistoryResetOut3";
            this.ledPower485HistoryResetOut3.Size = new System.Drawing.Size(300, 16);
            this.ledPower485HistoryResetOut3.TabIndex = 98;
            this.ledPower485HistoryResetOut3.Text = "Output 3 reset";
            // 
            // ledPower485HistoryResetOut4
            // 
            this.ledPower485HistoryResetOut4.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPower485HistoryResetOut4.Location = new System.Drawing.Point(15, 87);
            this.ledPower485HistoryResetOut4.Name = "ledPower485HistoryResetOut4";
            this.ledPower485HistoryResetOut4.Size = new System.Drawing.Size(300, 16);
            this.ledPower485HistoryResetOut4.TabIndex = 99;
            this.ledPower485HistoryResetOut4.Text = "Output 4 reset";
            // 
            // ledPower485HistoryResetOut5
            // 
            this.ledPower485HistoryResetOut5.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPower485HistoryResetOut5.Location = new System.Drawing.Point(15, 111);
            this.ledPower485HistoryResetOut5.Name = "ledPower485HistoryResetOut5";
            this.ledPower485HistoryResetOut5.Size = new System.Drawing.Size(300, 16);
            this.ledPower485HistoryResetOut5.TabIndex = 100;
            this.ledPower485HistoryResetOut5.Text = "Output 5 reset";
            // 
            // ledPower485StaccoBatteria
            // 
            this.ledPower485StaccoBatteria.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPower485StaccoBatteria.Location = new System.Drawing.Point(15, 135);
            this.ledPower485StaccoBatteria.Name = "ledPower485StaccoBatteria";
            this.ledPower485StaccoBatteria.Size = new System.Drawing.Size(300, 16);
            this.ledPower485StaccoBatteria.TabIndex = 101;
            this.ledPower485StaccoBatteria.Text = "Battery disconnected";
            // 
            // ledPower485ResetHardware
            // 
            this.ledPower485ResetHardware.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPower485ResetHardware.Location = new System.Drawing.Point(15, 159);
            this.ledPower485ResetHardware.Name = "ledPower485ResetHardware";
            this.ledPower485ResetHardware.Size = new System.Drawing.Size(300, 16);
            this.ledPower485ResetHardware.TabIndex = 102;
            this.ledPower485ResetHardware.Text = "Hardware reset";
            // 
            // ledPower485SgancioTemperatura
            // 
            this.ledPower485SgancioTemperatura.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPower485SgancioTemperatura.Location = new System.Drawing.Point(15, 183);
            this.ledPower485SgancioTemperatura.Name = "ledPower485SgancioTemperatura";
            this.ledPower485SgancioTemperatura.Size = new System.Drawing.Size(300, 16);
            this.ledPower485SgancioTemperatura.TabIndex = 103;
            this.ledPower485SgancioTemperatura.Text = "Temperature cut-off";
            // 
            // btnPower485DeleteHistory
            // 
            this.btnPower485DeleteHistory.Location = new System.Drawing.Point(15, 217);
            this.btnPower485DeleteHistory.Name = "btnPower485DeleteHistory";
            this.btnPower485DeleteHistory.Size = new System.Drawing.Size(120, 23);
            this.btnPower485DeleteHistory.TabIndex = 104;
            this.btnPower485DeleteHistory.Text = "Delete history";
            this.btnPower485DeleteHistory.Click += new System.EventHandler(this.btnPower485DeleteHistory_Click);
            // 
            // lbl2Power485OutSiren
            // 
            this.lbl2Power485OutSiren.AutoSize = true;
            this.lbl2Power485OutSiren.Location = new System.Drawing.Point(15, 18);
            this.lbl2Power485OutSiren.Name = "lbl2Power485OutSiren";
            this.lbl2Power485OutSiren.Size = new System.Drawing.Size(140, 13);
            this.lbl2Power485OutSiren.TabIndex = 105;
            this.lbl2Power485OutSiren.Text = "Siren output";
            // 
            // tb2Power485OutSiren
            // 
            this.tb2Power485OutSiren.Location = new System.Drawing.Point(165, 15);
            this.tb2Power485OutSiren.Name = "tb2Power485OutSiren";
            this.tb2Power485OutSiren.ReadOnly = true;
            this.tb2Power485OutSiren.Size = new System.Drawing.Size(200, 20);
            this.tb2Power485OutSiren.TabIndex = 106;
            // 
            // led2StatusSwitchSirena
            // 
            this.led2StatusSwitchSirena.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.led2StatusSwitchSirena.Location = new System.Drawing.Point(15, 50);
            this.led2StatusSwitchSirena.Name = "led2StatusSwitchSirena";
            this.led2StatusSwitchSirena.Size = new System.Drawing.Size(300, 16);
            this.led2StatusSwitchSirena.TabIndex = 107;
            this.led2StatusSwitchSirena.Text = "Siren switch";
            // 
            // led2FaultUscita14Sir
            // 
            this.led2FaultUscita14Sir.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.led2FaultUscita14Sir.Location = new System.Drawing.Point(15, 74);
            this.led2FaultUscita14Sir.Name = "led2FaultUscita14Sir";
            this.led2FaultUscita14Sir.Size = new System.Drawing.Size(300, 16);
            this.led2FaultUscita14Sir.TabIndex = 108;
            this.led2FaultUscita14Sir.Text = "Siren output fault";
            // 
            // lbl2Power485Battery
            // 
            this.lbl2Power485Battery.AutoSize = true;
            this.lbl2Power485Battery.Location = new System.Drawing.Point(15, 108);
            this.lbl2Power485Battery.Name = "lbl2Power485Battery";
            this.lbl2Power485Battery.Size = new System.Drawing.Size(140, 13);
            this.lbl2Power485Battery.TabIndex = 109;
            this.lbl2Power485Battery.Text = "Battery";
            // 
            // tb2Power485Battery
            // 
            this.tb2Power485Battery.Location = new System.Drawing.Point(165, 105);
            this.tb2Power485Battery.Name = "tb2Power485Battery";
            this.tb2Power485Battery.ReadOnly = true;
            this.tb2Power485Battery.Size = new System.Drawing.Size(200, 20);
            this.tb2Power485Battery.TabIndex = 110;
            // 
            // lbl2Power485LastTestBattery
            // 
            this.lbl2Power485LastTestBattery.AutoSize = true;
            this.lbl2Power485LastTestBattery.Location = new System.Drawing.Point(15, 138);
            this.lbl2Power485LastTestBattery.Name = "lbl2Power485LastTestBattery";
            this.lbl2Power485LastTestBattery.Size = new System.Drawing.Size(140, 13);
            this.lbl2Power485LastTestBattery.TabIndex = 111;
            this.lbl2Power485LastTestBattery.Text = "Last battery test";
            // 
            // tb2Power485LastTestBattery
            // 
            this.tb2Power485LastTestBattery.Location = new System.Drawing.Point(165, 135);
            this.tb2Power485LastTestBattery.Name = "tb2Power485LastTestBattery";
            this.tb2Power485LastTestBattery.ReadOnly = true;
            this.tb2Power485LastTestBattery.Size = new System.Drawing.Size(200, 20);
            this.tb2Power485LastTestBattery.TabIndex = 112;
            // 
            // vmPower485SirenVoltage
            // 
            this.vmPower485SirenVoltage.Location = new System.Drawing.Point(400, 15);
            this.vmPower485SirenVoltage.Name = "vmPower485SirenVoltage";
            this.vmPower485SirenVoltage.Size = new System.Drawing.Size(306, 166);
            this.vmPower485SirenVoltage.TabIndex = 113;
            this.vmPower485SirenVoltage.Text = "Siren voltage";
            // 
            // Power485Page
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPlotReadSetup);
            this.Controls.Add(this.btnPlotWriteSetup);
            this.Controls.Add(this.btnCopyConfig);
            this.Controls.Add(this.btnPasteConfig);
            this.Controls.Add(this.btnDefaultConfig);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.ledStatusOperationMode);
            this.Controls.Add(this.ledBloccoImpianto);
            this.Controls.Add(this.tabControl);
            this.Name = "Power485Page";
            this.Size = new System.Drawing.Size(983, 658);
            ((System.ComponentModel.ISupportInitialize)(this.nudPowerAlarmDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPowerResetDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBatteryCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTamperInterval)).EndInit();
            this.tbStatusSiren.ResumeLayout(false);
            this.tbStatusSiren.PerformLayout();
            this.tbStatusHistory.ResumeLayout(false);
            this.tbStatusHistory.PerformLayout();
            this.tbStatusBattery.ResumeLayout(false);
            this.tbStatusBattery.PerformLayout();
            this.tbStatusOutputs.ResumeLayout(false);
            this.tbStatusOutputs.PerformLayout();
            this.tbStatusAlimExt.ResumeLayout(false);
            this.tbStatusAlimExt.PerformLayout();
            this.tbStatus.ResumeLayout(false);
            this.tbStatus.PerformLayout();
            this.tbSetup.ResumeLayout(false);
            this.tbSetup.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnPlotReadSetup;
        private System.Windows.Forms.Button btnPlotWriteSetup;
        private System.Windows.Forms.Button btnCopyConfig;
        private System.Windows.Forms.Button btnPasteConfig;
        private System.Windows.Forms.Button btnDefaultConfig;
        private System.Windows.Forms.Label lblAddress;
        private GalleRex.Browsers.Forms.LedLabelControl ledStatusOperationMode;
        private GalleRex.Browsers.Forms.LedLabelControl ledBloccoImpianto;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tbSetup;
        private System.Windows.Forms.TabPage tbStatus;
        private System.Windows.Forms.TabPage tbStatusAlimExt;
        private System.Windows.Forms.TabPage tbStatusOutputs;
        private System.Windows.Forms.TabPage tbStatusBattery;
        private System.Windows.Forms.TabPage tbStatusHistory;
        private System.Windows.Forms.TabPage tbStatusSiren;
        private System.Windows.Forms.Label lblPowerAlarmDelay;
        private GalleRex.Browsers.Forms.CustomNumericUpDown nudPowerAlarmDelay;
        private System.Windows.Forms.Label lblPowerResetDelay;
        private GalleRex.Browsers.Forms.CustomNumericUpDown nudPowerResetDelay;
        private System.Windows.Forms.Label lblBatteryCurrent;
        private GalleRex.Browsers.Forms.CustomNumericUpDown nudBatteryCurrent;
        private System.Windows.Forms.Label lblTamperInterval;
        private GalleRex.Browsers.Forms.CustomNumericUpDown nudTamperInterval;
        private System.Windows.Forms.Label lblTamperType;
        private GalleRex.Localization.Controls.ExtendedComboBox cmbTamperType;
        private GalleRex.Browsers.Forms.LedLabelControl ledGuastoUsciteAlimentazione;
        private GalleRex.Browsers.Forms.LedLabelControl ledGuastoIngressiAlimentazione;
        private GalleRex.Browsers.Forms.LedLabelControl ledGaustoReteRitardato;
        private GalleRex.Browsers.Forms.LedLabelControl ledGuastoBatteria;
        private GalleRex.Browsers.Forms.LedLabelControl ledAnomaliaTemperatura;
        private GalleRex.Browsers.Forms.LedLabelControl ledTestBatteriaInCorso;
        private GalleRex.Browsers.Forms.LedLabelControl ledRipristinoUscita;
        private GalleRex.Browsers.Forms.LedLabelControl ledEsclusioneIngressoNoRete;
        private GalleRex.Browsers.Forms.LedLabelControl ledMancataInterrogazione485;
        private GalleRex.Browsers.Forms.LedLabelControl ledStatusSwitchAllarme;
        private GalleRex.Browsers.Forms.LedLabelControl ledStatusSwitchTecnologico;
        private GalleRex.Browsers.Forms.LedLabelControl ledStatusSwitchSirena;
        private GalleRex.Browsers.Forms.LedLabelControl ledStatusSwitchTamper;
        private System.Windows.Forms.Label lblPower485Tamper;
        private System.Windows.Forms.TextBox tbPower485Tamper;
        private System.Windows.Forms.Label lblPower485Temperature;
        private System.Windows.Forms.TextBox tbPower485Temperature;
        private System.Windows.Forms.Label lblPower485TemperatureValue;
        private System.Windows.Forms.TextBox tbPower485TemperatureValue;
        private System.Windows.Forms.Label lblPower485AlimExt;
        private System.Windows.Forms.TextBox tbPower485AlimExt;
        private System.Windows.Forms.Label lblPower485Power;
        private System.Windows.Forms.TextBox tbPower485Power;
        private GalleRex.Browsers.Forms.LedLabelControl ledAssenzaReteIstantanea;
        private GalleRex.Browsers.Forms.LedLabelControl ledAssenzaReteRitardata;
        private GalleRex.Browsers.Forms.LedLabelControl ledSovratensioneIn1;
        private GalleRex.Browsers.Forms.LedLabelControl ledSottotensioneIn1;
        private GalleRex.Browsers.Forms.LedLabelControl ledMancancaAlimIn1;
        private GalleRex.Browsers.Forms.LedLabelControl ledSovratensioneIn2;
        private GalleRex.Browsers.Forms.LedLabelControl ledSottotensioneIn2;
        private GalleRex.Browsers.Forms.LedLabelControl ledMancancaAlimIn2;
        private GalleRex.Browsers.Forms.VoltMeter vmPower485Alim1;
        private GalleRex.Browsers.Forms.VoltMeter vmPower485Alim2;
        private System.Windows.Forms.Label lblPower485Out1;
        private System.Windows.Forms.TextBox tbPower485Out1;
        private System.Windows.Forms.Button btnPower485ResetOut1;
        private GalleRex.Browsers.Forms.PercentIndicator percentIndicator1;
        private System.Windows.Forms.Label lblPower485Out2;
        private System.Windows.Forms.TextBox tbPower485Out2;
        private System.Windows.Forms.Button btnPower485ResetOut2;
        private GalleRex.Browsers.Forms.PercentIndicator percentIndicator2;
        private System.Windows.Forms.Label lblPower485Out3;
        private System.Windows.Forms.TextBox tbPower485Out3;
        private System.Windows.Forms.Button btnPower485ResetOut3;
        private GalleRex.Browsers.Forms.PercentIndicator percentIndicator3;
        private System.Windows.Forms.Label lblPower485Out4;
        private System.Windows.Forms.TextBox tbPower485Out4;
        private System.Windows.Forms.Button btnPower485ResetOut4;
        private GalleRex.Browsers.Forms.PercentIndicator percentIndicator4;
        private System.Windows.Forms.Label lblPower485Out5;
        private System.Windows.Forms.TextBox tbPower485Out5;
        private System.Windows.Forms.Button btnPower485ResetOut5;
        private GalleRex.Browsers.Forms.PercentIndicator percentIndicator5;
        private System.Windows.Forms.Label lblPower485OutSiren;
        private System.Windows.Forms.TextBox tbPower485OutSiren;
        private GalleRex.Browsers.Forms.LedLabelControl ledFaultUscita14Sir;
        private GalleRex.Browsers.Forms.VoltMeter vmPower485Output1;
        private GalleRex.Browsers.Forms.VoltMeter vmPower485Output2;
        private GalleRex.Browsers.Forms.VoltMeter vmPower485Output3;
        private GalleRex.Browsers.Forms.VoltMeter vmPower485Output4;
        private GalleRex.Browsers.Forms.VoltMeter vmPower485Output5;
        private GalleRex.Browsers.Forms.VoltMeter vmPower485OutputCurrent;
        private System.Windows.Forms.Label lblPower485Battery;
        private System.Windows.Forms.TextBox tbPower485Battery;
        private System.Windows.Forms.Label lblPower485LastTestBattery;
        private System.Windows.Forms.TextBox tbPower485LastTestBattery;
        private System.Windows.Forms.Button btnPower485TestBattery;
        private GalleRex.Browsers.Forms.VoltMeter vmPower485BatteryVoltage;
        private GalleRex.Browsers.Forms.VoltMeter vmPower485ChargeBatteryVoltage;
        private GalleRex.Browsers.Forms.VoltMeter vmPower485BatteryCurrent;
        private GalleRex.Browsers.Forms.LedLabelControl ledPower485HistoryResetOut1;
        private GalleRex.Browsers.Forms.LedLabelControl ledPower485HistoryResetOut2;
        private GalleRex.Browsers.Forms.LedLabelControl ledPower485HistoryResetOut3;
        private GalleRex.Browsers.Forms.LedLabelControl ledPower485HistoryResetOut4;
        private GalleRex.Browsers.Forms.LedLabelControl ledPower485HistoryResetOut5;
        private GalleRex.Browsers.Forms.LedLabelControl ledPower485StaccoBatteria;
        private GalleRex.Browsers.Forms.LedLabelControl ledPower485ResetHardware;
        private GalleRex.Browsers.Forms.LedLabelControl ledPower485SgancioTemperatura;
        private System.Windows.Forms.Button btnPower485DeleteHistory;
        private System.Windows.Forms.Label lbl2Power485OutSiren;
        private System.Windows.Forms.TextBox tb2Power485OutSiren;
        private GalleRex.Browsers.Forms.LedLabelControl led2StatusSwitchSirena;
        private GalleRex.Browsers.Forms.LedLabelControl led2FaultUscita14Sir;
        private System.Windows.Forms.Label lbl2Power485Battery;
        private System.Windows.Forms.TextBox tb2Power485Battery;
        private System.Windows.Forms.Label lbl2Power485LastTestBattery;
        private System.Windows.Forms.TextBox tb2Power485LastTestBattery;
        private GalleRex.Browsers.Forms.VoltMeter vmPower485SirenVoltage;
    }
}
