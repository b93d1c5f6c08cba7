#region Using clauses

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.Browsers.Modules;

using GalleRex.Browsers.Devices.Bindings;
using GalleRex.Localization;
using GalleRex.Localization.Controls;
using System.ComponentModel.Design;
using System.Drawing.Imaging;
using VU_MeterLibrary;
using GalleRex.Browsers.Forms;
using NPlot ;


#endregion

namespace GalleRex.Browsers.Modules.Pages
{
	public partial class SensoronePage : ModulePage, ISensoroneSetupItem
	{
        #region Componenti form

        private NPlot.Windows.PlotSurface2D plotSurface;
        private Panel panel1;
        private GroupBox groupPlotSendCommand;
        /// <summary>
        /// Its text holds {0} and {1} placeholders for a saved date and a temperature. It starts
        /// hidden and spans the same row as the read, write and history buttons.
        /// </summary>
        private Button btnPlotReturn;
        private Button btnPlotReadHistory;
        private Button btnPlotWriteSetup;
        private Button btnPlotReadSetup;
        private GroupBox groupPlotSetup;
        private CheckBox chkPlotMaskCounting;
        private Button btnPlotDazzleTamper;
        private Button btnPlotDazzleAlarm;
        private CheckBox chkPlotDazzleTamper;
        private CheckBox chkPlotDazzleAlarm;
        private Button btnPlotHighTemp;
        private CheckBox chkPlotHighTemp;
        private Panel panelPlotSimpleSetup;
        private Button btnPlotAutoInfo;
        private Button btnPlotAuto;
        private Button btnPlotDefault;
        private Label lblPlotSensibility;
        private Label lblPlotRange;
        private ExtendedComboBox cmbPlotSensibility;
        private ExtendedComboBox cmbPlotRange;
        private Button btnPlotConfirmWaitSeconds;
        private Button btnPlotSingoloIr;
        private Button btnPlotMwCounterReset;
        private Button btnPlotIrCounterReset;
        private RadioButton rbPlotOr;
        private RadioButton rbPlotAnd;
        private Button btnPlotBase;
        /// <summary>
        /// btnPlotBase sits at the same point as btnPlotAdvanced and starts hidden.
        /// btnPlotAutoStart and btnPlotAutoStop also share one point.
        /// </summary>
        private Button btnPlotAdvanced;
        private CheckBox chkPlotSingoloIr;
        private CheckBox chkPlotDisabilitaMw;
        private Label lblPlotConfirmWaitSeconds;
        private Label lblPlotPrealarmWaitSeconds;
        private NumericUpDown numPlotPrealarmWaitSeconds;
        private NumericUpDown numPlotConfirmWaitSeconds;
        private Label lblPlotMwCounterReset;
        private Label lblPlotIrCounterReset;
        private NumericUpDown numPlotIrCounterReset;
        private NumericUpDown numPlotMwCounterReset;
        private Label lblPlotMwIntegration;
        private Label lblPlotIrIntegration;
        private NumericUpDown numPlotIrIntegration;
        private NumericUpDown numPlotMwIntegration;
        private Label lblPlotMwThreshold;
        private Label lblPlotIrThreshold;
        private CheckBox chkPlotDisorientation;
        private CheckBox chkPlotDazzle;
        private CheckBox chkPlotMask;
        private CheckBox chkPlotLed;
        private CheckBox chkPlotWalkTest;
        /// <summary>
        /// All setup spinners run from 0 to 255, so each value fits one byte.
        /// </summary>
        private NumericUpDown numPlotIrThreshold;
        private NumericUpDown numPlotMwThreshold;
        private GroupBox groupPlotOption;
        private Panel pnlPlot;
        private Button btnPlotStop;
        /// <summary>
        /// Shares its spot with btnPlotStop and starts hidden. Its Click runs btnPlotReturn_Click.
        /// </summary>
        private Button btnPlotPlay;
        private Label label4;
        private Label label3;
        private CheckBox chkPlotZoom;
        private CheckBox chkPlotShowThreshold;
        private CheckBox chkPlotCh1;
        private CheckBox chkPlotShowGrid;
        private CheckBox chkPlotCh2;
        private CheckBox chkPlotCh3;
        /// <summary>
        /// LargeChange is 0, so clicking the track beside the thumb does not move it. The range is
        /// 0 to 100.
        /// </summary>
        private TrackBar tbPlay;
        /// <summary>
        /// Placed almost exactly over groupPlotStatus and starts hidden.
        /// </summary>
        private GroupBox gbTresType;
        private Button btnCopyConfig;
        private Button btnPasteConfig;
        private Panel panelInternalParameters;
        private GroupBox gbInternalParameters;
        private Label lblMaskCountingMWTh;
        private CheckBox cbMaskTriggerIR;
        private Label lblMaskCountingImpulseNumber;
        private NumericUpDown nudMaskCountingMWTh;
        private Label lblMaskMWTh;
        /// <summary>
        /// Steps by 10 from 150 reach 250, and one more step stops at the 255 maximum instead of
        /// 260.
        /// </summary>
        private NumericUpDown nudMaskCoutingImpulseNumber;
        private NumericUpDown nudMaskMWTh;
        private Button btnCloseInternalParameters;
        private CheckBox chkArmingFeedback;
        private Label lblPlotStatusPIR1;
        private LedLabelControl ledPlotStatus11;
        private LedLabelControl ledPlotStatus10;
        private LedLabelControl ledPlotStatus9;
        private LedLabelControl ledPlotStatus8;
        private LedLabelControl ledPlotStatus7;
        private LedLabelControl ledPlotStatus6;
        private LedLabelControl ledPlotStatus4;
        private LedLabelControl ledPlotStatus3;
        private LedLabelControl ledPlotStatus2;
        private LedLabelControl ledPlotStatus1;
        private Button buttonPrev;
        private Label labelTime;
        private GroupBox groupPlotAuto;
        private Label lblPlotAutoMW;
        private Label lblPlotAutoIR;
        private Button btnPlotAutoStop;
        private Label lblPlotAutoSec;
        private Button btnPlotAutoStart;
        /// <summary>
        /// LevelMax 31 equals Led3Count 31, and Led1Count and Led2Count are 0, so each level step
        /// is one bar of the third band.
        /// </summary>
        private VuMeter vuMeterIr;
        private VuMeter vuMeterMw;
        private Label lblGridWarning;
        private GroupBox groupPlotStatus;
        private CheckBox cbLogPrealarmIR;
        private Label lblPlotStatusTemp;
        private TextBox txtPlotStatusPIR2;
        private Label lblPlotStatusPIR2;
        private TextBox txtPlotStatusPIR1;
        private TextBox txtPlotStatusMW;
        private Label lblPlotStatusMW;
        private CheckBox cbTestGrid;
        private CheckBox cbLogFault;
        private Button buttonNext;
        private System.Windows.Forms.Button btnPlotShowOptions;
        private Panel panelInternalParameters2;
        private Panel panelInternalParameters1;
        private Panel panel2;
        /// <summary>
        /// All five model buttons sit in panel2, so they form one exclusive group. Tags run from
        /// GEN_TresType0 on rbTres to GEN_TresType4 on rbGrifox, and rbTres starts checked.
        /// </summary>
        private RadioButton rbGrifox;
        private RadioButton rbStrixo;
        private RadioButton rbTrialV;
        private RadioButton rbTrial;
        private RadioButton rbTres;
        private SmoothLabel lblDefaultSetup;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Every container is suspended, and every NumericUpDown and the TrackBar is in BeginInit,
        /// before properties are set, so a Value such as 150 is not range-checked until EndInit.
        /// Images load from the resource file under keys like "btnPlotStop.Image", so renaming such
        /// a control needs the matching key.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SensoronePage));
            this.plotSurface = new NPlot.Windows.PlotSurface2D();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblGridWarning = new System.Windows.Forms.Label();
            this.buttonNext = new System.Windows.Forms.Button();
            this.groupPlotStatus = new System.Windows.Forms.GroupBox();
            this.cbLogFault = new System.Windows.Forms.CheckBox();
            this.cbTestGrid = new System.Windows.Forms.CheckBox();
            this.txtPlotStatusMW = new System.Windows.Forms.TextBox();
            this.lblPlotStatusMW = new System.Windows.Forms.Label();
            this.cbLogPrealarmIR = new System.Windows.Forms.CheckBox();
            this.lblPlotStatusTemp = new System.Windows.Forms.Label();
            this.txtPlotStatusPIR2 = new System.Windows.Forms.TextBox();
            this.lblPlotStatusPIR2 = new System.Windows.Forms.Label();
            this.txtPlotStatusPIR1 = new System.Windows.Forms.TextBox();
            this.lblPlotStatusPIR1 = new System.Windows.Forms.Label();
            this.ledPlotStatus11 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPlotStatus10 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPlotStatus9 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPlotStatus8 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPlotStatus7 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPlotStatus6 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPlotStatus4 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPlotStatus3 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPlotStatus2 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.ledPlotStatus1 = new GalleRex.Browsers.Forms.LedLabelControl();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.labelTime = new System.Windows.Forms.Label();
            this.groupPlotAuto = new System.Windows.Forms.GroupBox();
            this.lblPlotAutoMW = new System.Windows.Forms.Label();
            this.lblPlotAutoIR = new System.Windows.Forms.Label();
            this.btnPlotAutoStop = new System.Windows.Forms.Button();
            this.lblPlotAutoSec = new System.Windows.Forms.Label();
            this.btnPlotAutoStart = new System.Windows.Forms.Button();
            this.vuMeterIr = new VU_MeterLibrary.VuMeter();
            this.vuMeterMw = new VU_MeterLibrary.VuMeter();
            this.groupPlotSendCommand = new System.Windows.Forms.GroupBox();
            this.btnPlotShowOptions = new System.Windows.Forms.Button();
            this.btnPlotReturn = new System.Windows.Forms.Button();
            this.btnPlotReadHistory = new System.Windows.Forms.Button();
            this.btnPlotWriteSetup = new System.Windows.Forms.Button();
            this.btnPlotReadSetup = new System.Windows.Forms.Button();
            this.groupPlotSetup = new System.Windows.Forms.GroupBox();
            this.lblDefaultSetup = new GalleRex.Browsers.Forms.SmoothLabel(this.components);
            this.panelInternalParameters = new System.Windows.Forms.Panel();
            this.gbInternalParameters = new System.Windows.Forms.GroupBox();
            this.lblMaskCountingMWTh = new System.Windows.Forms.Label();
            this.cbMaskTriggerIR = new System.Windows.Forms.CheckBox();
            this.lblMaskCountingImpulseNumber = new System.Windows.Forms.Label();
            this.nudMaskCountingMWTh = new System.Windows.Forms.NumericUpDown();
            this.lblMaskMWTh = new System.Windows.Forms.Label();
            this.nudMaskCoutingImpulseNumber = new System.Windows.Forms.NumericUpDown();
            this.nudMaskMWTh = new System.Windows.Forms.NumericUpDown();
            this.btnCloseInternalParameters = new System.Windows.Forms.Button();
            this.chkPlotMaskCounting = new System.Windows.Forms.CheckBox();
            this.btnPlotDazzleTamper = new System.Windows.Forms.Button();
            this.btnPlotDazzleAlarm = new System.Windows.Forms.Button();
            this.chkPlotDazzleTamper = new System.Windows.Forms.CheckBox();
            this.chkPlotDazzleAlarm = new System.Windows.Forms.CheckBox();
            this.btnPlotHighTemp = new System.Windows.Forms.Button();
            this.chkPlotHighTemp = new System.Windows.Forms.CheckBox();
            this.panelPlotSimpleSetup = new System.Windows.Forms.Panel();
            this.btnPlotAutoInfo = new System.Windows.Forms.Button();
            this.btnPlotAuto = new System.Windows.Forms.Button();
            this.btnPlotDefault = new System.Windows.Forms.Button();
            this.lblPlotSensibility = new System.Windows.Forms.Label();
            this.lblPlotRange = new System.Windows.Forms.Label();
            this.cmbPlotSensibility = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.cmbPlotRange = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.btnPlotConfirmWaitSeconds = new System.Windows.Forms.Button();
            this.btnPlotSingoloIr = new System.Windows.Forms.Button();
            this.btnPlotMwCounterReset = new System.Windows.Forms.Button();
            this.btnPlotIrCounterReset = new System.Windows.Forms.Button();
            this.rbPlotOr = new System.Windows.Forms.RadioButton();
            this.rbPlotAnd = new System.Windows.Forms.RadioButton();
            this.btnPlotBase = new System.Windows.Forms.Button();
            this.btnPlotAdvanced = new System.Windows.Forms.Button();
            this.chkPlotSingoloIr = new System.Windows.Forms.CheckBox();
            this.chkPlotDisabilitaMw = new System.Windows.Forms.CheckBox();
            this.lblPlotConfirmWaitSeconds = new System.Windows.Forms.Label();
            this.lblPlotPrealarmWaitSeconds = new System.Windows.Forms.Label();
            this.numPlotPrealarmWaitSeconds = new System.Windows.Forms.NumericUpDown();
            this.numPlotConfirmWaitSeconds = new System.Windows.Forms.NumericUpDown();
            this.lblPlotMwCounterReset = new System.Windows.Forms.Label();
            this.lblPlotIrCounterReset = new System.Windows.Forms.Label();
            this.numPlotIrCounterReset = new System.Windows.Forms.NumericUpDown();
            this.numPlotMwCounterReset = new System.Windows.Forms.NumericUpDown();
            this.lblPlotMwIntegration = new System.Windows.Forms.Label();
            this.lblPlotIrIntegration = new System.Windows.Forms.Label();
            this.numPlotIrIntegration = new System.Windows.Forms.NumericUpDown();
            this.numPlotMwIntegration = new System.Windows.Forms.NumericUpDown();
            this.lblPlotMwThreshold = new System.Windows.Forms.Label();
            this.lblPlotIrThreshold = new System.Windows.Forms.Label();
            this.chkPlotDisorientation = new System.Windows.Forms.CheckBox();
            this.chkPlotDazzle = new System.Windows.Forms.CheckBox();
            this.chkPlotMask = new System.Windows.Forms.CheckBox();
            this.chkPlotLed = new System.Windows.Forms.CheckBox();
            this.chkPlotWalkTest = new System.Windows.Forms.CheckBox();
            this.numPlotIrThreshold = new System.Windows.Forms.NumericUpDown();
            this.numPlotMwThreshold = new System.Windows.Forms.NumericUpDown();
            this.chkArmingFeedback = new System.Windows.Forms.CheckBox();
            this.gbTresType = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbGrifox = new System.Windows.Forms.RadioButton();
            this.rbStrixo = new System.Windows.Forms.RadioButton();
            this.rbTrialV = new System.Windows.Forms.RadioButton();
            this.rbTrial = new System.Windows.Forms.RadioButton();
            this.rbTres = new System.Windows.Forms.RadioButton();
            this.btnCopyConfig = new System.Windows.Forms.Button();
            this.btnPasteConfig = new System.Windows.Forms.Button();
            this.groupPlotOption = new System.Windows.Forms.GroupBox();
            this.pnlPlot = new System.Windows.Forms.Panel();
            this.btnPlotStop = new System.Windows.Forms.Button();
            this.btnPlotPlay = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkPlotZoom = new System.Windows.Forms.CheckBox();
            this.chkPlotShowThreshold = new System.Windows.Forms.CheckBox();
            this.chkPlotCh1 = new System.Windows.Forms.CheckBox();
            this.chkPlotShowGrid = new System.Windows.Forms.CheckBox();
            this.chkPlotCh2 = new System.Windows.Forms.CheckBox();
            this.chkPlotCh3 = new System.Windows.Forms.CheckBox();
            this.tbPlay = new System.Windows.Forms.TrackBar();
            this.panel1.SuspendLayout();
            this.groupPlotStatus.SuspendLayout();
            this.groupPlotAuto.SuspendLayout();
            this.groupPlotSendCommand.SuspendLayout();
            this.groupPlotSetup.SuspendLayout();
            this.panelInternalParameters.SuspendLayout();
            this.gbInternalParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaskCountingMWTh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaskCoutingImpulseNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaskMWTh)).BeginInit();
            this.panelPlotSimpleSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotPrealarmWaitSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotConfirmWaitSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotIrCounterReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotMwCounterReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotIrIntegration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotMwIntegration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotIrThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotMwThreshold)).BeginInit();
            this.gbTresType.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupPlotOption.SuspendLayout();
            this.pnlPlot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPlay)).BeginInit();
            this.SuspendLayout();
            // 
            // plotSurface
            // 
            this.plotSurface.AutoScaleAutoGeneratedAxes = false;
            this.plotSurface.AutoScaleTitle = false;
            this.plotSurface.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.plotSurface.DateTimeToolTip = false;
            this.plotSurface.Legend = null;
            this.plotSurface.LegendZOrder = -1;
            this.plotSurface.Location = new System.Drawing.Point(18, 292);
            this.plotSurface.Name = "plotSurface";
            this.plotSurface.RightMenu = null;
            this.plotSurface.ShowCoordinates = true;
            this.plotSurface.Size = new System.Drawing.Size(393, 258);
            this.plotSurface.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            this.plotSurface.TabIndex = 0;
            this.plotSurface.Text = "plotSurface2D1";
            this.plotSurface.Title = "";
            this.plotSurface.TitleFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.plotSurface.XAxis1 = null;
            this.plotSurface.XAxis2 = null;
            this.plotSurface.YAxis1 = null;
            this.plotSurface.YAxis2 = null;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.lblGridWarning);
            this.panel1.Controls.Add(this.buttonNext);
            this.panel1.Controls.Add(this.groupPlotStatus);
            this.panel1.Controls.Add(this.buttonPrev);
            this.panel1.Controls.Add(this.labelTime);
            this.panel1.Controls.Add(this.groupPlotAuto);
            this.panel1.Controls.Add(this.groupPlotSendCommand);
            this.panel1.Controls.Add(this.groupPlotSetup);
            this.panel1.Controls.Add(this.gbTresType);
            this.panel1.Controls.Add(this.groupPlotOption);
            this.panel1.Controls.Add(this.plotSurface);
            this.panel1.Controls.Add(this.tbPlay);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(860, 668);
            this.panel1.TabIndex = 1;
            // 
            // lblGridWarning
            // 
            this.lblGridWarning.ForeColor = System.Drawing.Color.Red;
            this.lblGridWarning.Location = new System.Drawing.Point(580, 551);
            this.lblGridWarning.Name = "lblGridWarning";
            this.lblGridWarning.Size = new System.Drawing.Size(236, 56);
            this.lblGridWarning.TabIndex = 56;
            // 
            // buttonNext
            // 
            this.buttonNext.Enabled = false;
            this.buttonNext.Location = new System.Drawing.Point(500, 569);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(35, 20);
            this.buttonNext.TabIndex = 51;
            this.buttonNext.Tag = "";
            this.buttonNext.Text = " >>";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // groupPlotStatus
            // 
            this.groupPlotStatus.Controls.Add(this.cbLogFault);
            this.groupPlotStatus.Controls.Add(this.cbTestGrid);
            this.groupPlotStatus.Controls.Add(this.txtPlotStatusMW);
            this.groupPlotStatus.Controls.Add(this.lblPlotStatusMW);
            this.groupPlotStatus.Controls.Add(this.cbLogPrealarmIR);
            this.groupPlotStatus.Controls.Add(this.lblPlotStatusTemp);
            this.groupPlotStatus.Controls.Add(this.txtPlotStatusPIR2);
            this.groupPlotStatus.Controls.Add(this.lblPlotStatusPIR2);
            this.groupPlotStatus.Controls.Add(this.txtPlotStatusPIR1);
            this.groupPlotStatus.Controls.Add(this.lblPlotStatusPIR1);
            this.groupPlotStatus.Controls.Add(this.ledPlotStatus11);
            this.groupPlotStatus.Controls.Add(this.ledPlotStatus10);
            this.groupPlotStatus.Controls.Add(this.ledPlotStatus9);
            this.groupPlotStatus.Controls.Add(this.ledPlotStatus8);
            this.groupPlotStatus.Controls.Add(this.ledPlotStatus7);
            this.groupPlotStatus.Controls.Add(this.ledPlotStatus6);
            this.groupPlotStatus.Controls.Add(this.ledPlotStatus4);
            this.groupPlotStatus.Controls.Add(this.ledPlotStatus3);
            this.groupPlotStatus.Controls.Add(this.ledPlotStatus2);
            this.groupPlotStatus.Controls.Add(this.ledPlotStatus1);
            this.groupPlotStatus.Location = new System.Drawing.Point(476, 9);
            this.groupPlotStatus.Name = "groupPlotStatus";
            this.groupPlotStatus.Size = new System.Drawing.Size(362, 270);
            this.groupPlotStatus.TabIndex = 19;
            this.groupPlotStatus.TabStop = false;
            this.groupPlotStatus.Tag = "groupPlotStatus";
            this.groupPlotStatus.Text = "Stato dispositivo";
            // 
            // cbLogFault
            // 
            this.cbLogFault.AutoSize = true;
            this.cbLogFault.Location = new System.Drawing.Point(196, 246);
            this.cbLogFault.Name = "cbLogFault";
            this.cbLogFault.Size = new System.Drawing.Size(128, 17);
            this.cbLogFault.TabIndex = 20;
            this.cbLogFault.Tag = "";
            this.cbLogFault.Text = "Attiva filelog su guasti";
            this.cbLogFault.UseVisualStyleBackColor = true;
            this.cbLogFault.Visible = false;
            this.cbLogFault.CheckedChanged += new System.EventHandler(this.cbLogFault_CheckedChanged);
            // 
            // cbTestGrid
            // 
            this.cbTestGrid.AutoSize = true;
            this.cbTestGrid.Location = new System.Drawing.Point(10, 230);
            this.cbTestGrid.Name = "cbTestGrid";
            this.cbTestGrid.Size = new System.Drawing.Size(134, 17);
            this.cbTestGrid.TabIndex = 19;
            this.cbTestGrid.Tag = "";
            this.cbTestGrid.Text = "Grafico a maglie strette";
            this.cbTestGrid.UseVisualStyleBackColor = true;
            this.cbTestGrid.Visible = false;
            this.cbTestGrid.CheckedChanged += new System.EventHandler(this.cbTestGrid_CheckedChanged);
            // 
            // txtPlotStatusMW
            // 
            this.txtPlotStatusMW.Location = new System.Drawing.Point(196, 223);
            this.txtPlotStatusMW.Name = "txtPlotStatusMW";
            this.txtPlotStatusMW.Size = new System.Drawing.Size(141, 20);
            this.txtPlotStatusMW.TabIndex = 18;
            // 
            // lblPlotStatusMW
            // 
            this.lblPlotStatusMW.Location = new System.Drawing.Point(193, 203);
            this.lblPlotStatusMW.Name = "lblPlotStatusMW";
            this.lblPlotStatusMW.Size = new System.Drawing.Size(144, 20);
            this.lblPlotStatusMW.TabIndex = 17;
            this.lblPlotStatusMW.Tag = "lblPlotStatusMW";
            this.lblPlotStatusMW.Text = "Stato MW";
            this.lblPlotStatusMW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLogPrealarmIR
            // 
            this.cbLogPrealarmIR.AutoSize = true;
            this.cbLogPrealarmIR.Location = new System.Drawing.Point(10, 246);
            this.cbLogPrealarmIR.Name = "cbLogPrealarmIR";
            this.cbLogPrealarmIR.Size = new System.Drawing.Size(162, 17);
            this.cbLogPrealarmIR.TabIndex = 16;
            this.cbLogPrealarmIR.Tag = "cbLogPrealarmIR";
            this.cbLogPrealarmIR.Text = "Attiva filelog su preallarme IR";
            this.cbLogPrealarmIR.UseVisualStyleBackColor = true;
            this.cbLogPrealarmIR.Visible = false;
            this.cbLogPrealarmIR.CheckedChanged += new System.EventHandler(this.cbLogPrealarmIR_CheckedChanged);
            // 
            // lblPlotStatusTemp
            // 
            this.lblPlotStatusTemp.Location = new System.Drawing.Point(21, 203);
            this.lblPlotStatusTemp.Name = "lblPlotStatusTemp";
            this.lblPlotStatusTemp.Size = new System.Drawing.Size(144, 20);
            this.lblPlotStatusTemp.TabIndex = 15;
            this.lblPlotStatusTemp.Tag = "lblPlotStatusTemp";
            this.lblPlotStatusTemp.Text = "Temperatura: --°C";
            this.lblPlotStatusTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPlotStatusPIR2
            // 
            this.txtPlotStatusPIR2.Location = new System.Drawing.Point(196, 175);
            this.txtPlotStatusPIR2.Name = "txtPlotStatusPIR2";
            this.txtPlotStatusPIR2.Size = new System.Drawing.Size(141, 20);
            this.txtPlotStatusPIR2.TabIndex = 14;
            // 
            // lblPlotStatusPIR2
            // 
            this.lblPlotStatusPIR2.Location = new System.Drawing.Point(193, 155);
            this.lblPlotStatusPIR2.Name = "lblPlotStatusPIR2";
            this.lblPlotStatusPIR2.Size = new System.Drawing.Size(144, 20);
            this.lblPlotStatusPIR2.TabIndex = 13;
            this.lblPlotStatusPIR2.Tag = "lblPlotStatusPIR2";
            this.lblPlotStatusPIR2.Text = "Stato PIR 2";
            this.lblPlotStatusPIR2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPlotStatusPIR1
            // 
            this.txtPlotStatusPIR1.Location = new System.Drawing.Point(196, 127);
            this.txtPlotStatusPIR1.Name = "txtPlotStatusPIR1";
            this.txtPlotStatusPIR1.Size = new System.Drawing.Size(141, 20);
            this.txtPlotStatusPIR1.TabIndex = 12;
            // 
            // lblPlotStatusPIR1
            // 
            this.lblPlotStatusPIR1.Location = new System.Drawing.Point(193, 107);
            this.lblPlotStatusPIR1.Name = "lblPlotStatusPIR1";
            this.lblPlotStatusPIR1.Size = new System.Drawing.Size(144, 20);
            this.lblPlotStatusPIR1.TabIndex = 11;
            this.lblPlotStatusPIR1.Tag = "lblPlotStatusPIR1";
            this.lblPlotStatusPIR1.Text = "Stato PIR 1";
            this.lblPlotStatusPIR1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ledPlotStatus11
            // 
            this.ledPlotStatus11.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPlotStatus11.Location = new System.Drawing.Point(196, 81);
            this.ledPlotStatus11.Name = "ledPlotStatus11";
            this.ledPlotStatus11.Size = new System.Drawing.Size(141, 15);
            this.ledPlotStatus11.TabIndex = 10;
            this.ledPlotStatus11.Tag = "ledPlotStatus11";
            this.ledPlotStatus11.Text = "Inserito";
            // 
            // ledPlotStatus10
            // 
            this.ledPlotStatus10.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPlotStatus10.Location = new System.Drawing.Point(196, 55);
            this.ledPlotStatus10.Name = "ledPlotStatus10";
            this.ledPlotStatus10.Size = new System.Drawing.Size(141, 15);
            this.ledPlotStatus10.TabIndex = 9;
            this.ledPlotStatus10.Tag = "ledPlotStatus10";
            this.ledPlotStatus10.Text = "Alimentazione bassa";
            // 
            // ledPlotStatus9
            // 
            this.ledPlotStatus9.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPlotStatus9.Location = new System.Drawing.Point(196, 29);
            this.ledPlotStatus9.Name = "ledPlotStatus9";
            this.ledPlotStatus9.Size = new System.Drawing.Size(141, 15);
            this.ledPlotStatus9.TabIndex = 8;
            this.ledPlotStatus9.Tag = "ledPlotStatus9";
            this.ledPlotStatus9.Text = "Power ON";
            // 
            // ledPlotStatus8
            // 
            this.ledPlotStatus8.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPlotStatus8.Location = new System.Drawing.Point(27, 179);
            this.ledPlotStatus8.Name = "ledPlotStatus8";
            this.ledPlotStatus8.Size = new System.Drawing.Size(141, 15);
            this.ledPlotStatus8.TabIndex = 7;
            this.ledPlotStatus8.Tag = "ledPlotStatus8";
            this.ledPlotStatus8.Text = "Preallarme MW";
            // 
            // ledPlotStatus7
            // 
            this.ledPlotStatus7.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPlotStatus7.Location = new System.Drawing.Point(27, 154);
            this.ledPlotStatus7.Name = "ledPlotStatus7";
            this.ledPlotStatus7.Size = new System.Drawing.Size(141, 15);
            this.ledPlotStatus7.TabIndex = 6;
            this.ledPlotStatus7.Tag = "ledPlotStatus7";
            this.ledPlotStatus7.Text = "Preallarme IR";
            // 
            // ledPlotStatus6
            // 
            this.ledPlotStatus6.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPlotStatus6.Location = new System.Drawing.Point(27, 129);
            this.ledPlotStatus6.Name = "ledPlotStatus6";
            this.ledPlotStatus6.Size = new System.Drawing.Size(141, 15);
            this.ledPlotStatus6.TabIndex = 5;
            this.ledPlotStatus6.Tag = "ledPlotStatus6";
            this.ledPlotStatus6.Text = "Disorientamento";
            // 
            // ledPlotStatus4
            // 
            this.ledPlotStatus4.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPlotStatus4.Location = new System.Drawing.Point(27, 104);
            this.ledPlotStatus4.Name = "ledPlotStatus4";
            this.ledPlotStatus4.Size = new System.Drawing.Size(141, 15);
            this.ledPlotStatus4.TabIndex = 3;
            this.ledPlotStatus4.Tag = "ledPlotStatus4";
            this.ledPlotStatus4.Text = "Apertura/strappo";
            // 
            // ledPlotStatus3
            // 
            this.ledPlotStatus3.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPlotStatus3.Location = new System.Drawing.Point(27, 79);
            this.ledPlotStatus3.Name = "ledPlotStatus3";
            this.ledPlotStatus3.Size = new System.Drawing.Size(141, 15);
            this.ledPlotStatus3.TabIndex = 2;
            this.ledPlotStatus3.Tag = "ledPlotStatus3";
            this.ledPlotStatus3.Text = "Guasto";
            // 
            // ledPlotStatus2
            // 
            this.ledPlotStatus2.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPlotStatus2.Location = new System.Drawing.Point(27, 54);
            this.ledPlotStatus2.Name = "ledPlotStatus2";
            this.ledPlotStatus2.Size = new System.Drawing.Size(141, 15);
            this.ledPlotStatus2.TabIndex = 1;
            this.ledPlotStatus2.Tag = "ledPlotStatus2";
            this.ledPlotStatus2.Text = "Tamper";
            // 
            // ledPlotStatus1
            // 
            this.ledPlotStatus1.Color = GalleRex.Browsers.Forms.LedColor.OFF;
            this.ledPlotStatus1.Location = new System.Drawing.Point(27, 29);
            this.ledPlotStatus1.Name = "ledPlotStatus1";
            this.ledPlotStatus1.Size = new System.Drawing.Size(141, 15);
            this.ledPlotStatus1.TabIndex = 0;
            this.ledPlotStatus1.Tag = "ledPlotStatus1";
            this.ledPlotStatus1.Text = "Allarme";
            // 
            // buttonPrev
            // 
            this.buttonPrev.Enabled = false;
            this.buttonPrev.Location = new System.Drawing.Point(73, 569);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(35, 20);
            this.buttonPrev.TabIndex = 50;
            this.buttonPrev.Tag = "";
            this.buttonPrev.Text = "<< ";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.BackColor = System.Drawing.Color.Black;
            this.labelTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTime.Enabled = false;
            this.labelTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTime.ForeColor = System.Drawing.Color.White;
            this.labelTime.Location = new System.Drawing.Point(388, 569);
            this.labelTime.MinimumSize = new System.Drawing.Size(88, 20);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(92, 20);
            this.labelTime.TabIndex = 49;
            this.labelTime.Text = "00h:00m:00s";
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupPlotAuto
            // 
            this.groupPlotAuto.Controls.Add(this.lblPlotAutoMW);
            this.groupPlotAuto.Controls.Add(this.lblPlotAutoIR);
            this.groupPlotAuto.Controls.Add(this.btnPlotAutoStop);
            this.groupPlotAuto.Controls.Add(this.lblPlotAutoSec);
            this.groupPlotAuto.Controls.Add(this.btnPlotAutoStart);
            this.groupPlotAuto.Controls.Add(this.vuMeterIr);
            this.groupPlotAuto.Controls.Add(this.vuMeterMw);
            this.groupPlotAuto.Location = new System.Drawing.Point(417, 287);
            this.groupPlotAuto.Name = "groupPlotAuto";
            this.groupPlotAuto.Size = new System.Drawing.Size(155, 263);
            this.groupPlotAuto.TabIndex = 46;
            this.groupPlotAuto.TabStop = false;
            this.groupPlotAuto.Tag = "btnPlotAuto";
            this.groupPlotAuto.Text = "Rumore ambientale";
            this.groupPlotAuto.Visible = false;
            // 
            // lblPlotAutoMW
            // 
            this.lblPlotAutoMW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPlotAutoMW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlotAutoMW.Location = new System.Drawing.Point(79, 25);
            this.lblPlotAutoMW.Name = "lblPlotAutoMW";
            this.lblPlotAutoMW.Size = new System.Drawing.Size(59, 20);
            this.lblPlotAutoMW.TabIndex = 47;
            this.lblPlotAutoMW.Text = "MW: 0";
            this.lblPlotAutoMW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPlotAutoIR
            // 
            this.lblPlotAutoIR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPlotAutoIR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlotAutoIR.Location = new System.Drawing.Point(17, 25);
            this.lblPlotAutoIR.Name = "lblPlotAutoIR";
            this.lblPlotAutoIR.Size = new System.Drawing.Size(59, 20);
            this.lblPlotAutoIR.TabIndex = 46;
            this.lblPlotAutoIR.Text = "IR: 0";
            this.lblPlotAutoIR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPlotAutoStop
            // 
            this.btnPlotAutoStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlotAutoStop.Location = new System.Drawing.Point(17, 214);
            this.btnPlotAutoStop.Name = "btnPlotAutoStop";
            this.btnPlotAutoStop.Size = new System.Drawing.Size(121, 38);
            this.btnPlotAutoStop.TabIndex = 45;
            this.btnPlotAutoStop.Tag = "btnPlotAutoStop";
            this.btnPlotAutoStop.Text = "Termina";
            this.btnPlotAutoStop.UseVisualStyleBackColor = true;
            this.btnPlotAutoStop.Click += new System.EventHandler(this.btnPlotAutoStop_Click);
            // 
            // lblPlotAutoSec
            // 
            this.lblPlotAutoSec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPlotAutoSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlotAutoSec.Location = new System.Drawing.Point(17, 188);
            this.lblPlotAutoSec.Name = "lblPlotAutoSec";
            this.lblPlotAutoSec.Size = new System.Drawing.Size(121, 23);
            this.lblPlotAutoSec.TabIndex = 44;
            this.lblPlotAutoSec.Text = "00:00:00";
            this.lblPlotAutoSec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPlotAutoStart
            // 
            this.btnPlotAutoStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlotAutoStart.Location = new System.Drawing.Point(17, 214);
            this.btnPlotAutoStart.Name = "btnPlotAutoStart";
            this.btnPlotAutoStart.Size = new System.Drawing.Size(121, 38);
            this.btnPlotAutoStart.TabIndex = 43;
            this.btnPlotAutoStart.Tag = "btnPlotAutoStart";
            this.btnPlotAutoStart.Text = "Avvia";
            this.btnPlotAutoStart.UseVisualStyleBackColor = true;
            this.btnPlotAutoStart.Click += new System.EventHandler(this.btnPlotAutoStart_Click);
            // 
            // vuMeterIr
            // 
            this.vuMeterIr.AnalogMeter = false;
            this.vuMeterIr.DialBackground = System.Drawing.Color.White;
            this.vuMeterIr.DialTextNegative = System.Drawing.Color.Red;
            this.vuMeterIr.DialTextPositive = System.Drawing.Color.Black;
            this.vuMeterIr.DialTextZero = System.Drawing.Color.DarkGreen;
            this.vuMeterIr.Led1ColorOff = System.Drawing.Color.DarkRed;
            this.vuMeterIr.Led1ColorOn = System.Drawing.Color.LimeGreen;
            this.vuMeterIr.Led1Count = 0;
            this.vuMeterIr.Led2ColorOff = System.Drawing.Color.Olive;
            this.vuMeterIr.Led2ColorOn = System.Drawing.Color.Yellow;
            this.vuMeterIr.Led2Count = 0;
            this.vuMeterIr.Led3ColorOff = System.Drawing.Color.LightGray;
            this.vuMeterIr.Led3ColorOn = System.Drawing.Color.LightGray;
            this.vuMeterIr.Led3Count = 31;
            this.vuMeterIr.LedSize = new System.Drawing.Size(14, 4);
            this.vuMeterIr.LedSpace = 0;
            this.vuMeterIr.Level = 0;
            this.vuMeterIr.LevelMax = 31;
            this.vuMeterIr.Location = new System.Drawing.Point(42, 52);
            this.vuMeterIr.MeterScale = VU_MeterLibrary.MeterScale.Analog;
            this.vuMeterIr.Name = "vuMeterIr";
            this.vuMeterIr.NeedleColor = System.Drawing.Color.Black;
            this.vuMeterIr.PeakHold = false;
            this.vuMeterIr.Peakms = 10000;
            this.vuMeterIr.PeakNeedleColor = System.Drawing.Color.Red;
            this.vuMeterIr.ShowDialOnly = false;
            this.vuMeterIr.ShowLedPeak = false;
            this.vuMeterIr.ShowTextInDial = false;
            this.vuMeterIr.Size = new System.Drawing.Size(14, 124);
            this.vuMeterIr.TabIndex = 22;
            this.vuMeterIr.TextInDial = new string[] {
        "-40",
        "-20",
        "-10",
        "-5",
        "0",
        "+6"};
            this.vuMeterIr.UseLedLight = false;
            this.vuMeterIr.VerticalBar = true;
            this.vuMeterIr.VuText = "VU";
            // 
            // vuMeterMw
            // 
            this.vuMeterMw.AnalogMeter = false;
            this.vuMeterMw.DialBackground = System.Drawing.Color.White;
            this.vuMeterMw.DialTextNegative = System.Drawing.Color.Red;
            this.vuMeterMw.DialTextPositive = System.Drawing.Color.Black;
            this.vuMeterMw.DialTextZero = System.Drawing.Color.DarkGreen;
            this.vuMeterMw.Led1ColorOff = System.Drawing.Color.DarkRed;
            this.vuMeterMw.Led1ColorOn = System.Drawing.Color.LimeGreen;
            this.vuMeterMw.Led1Count = 0;
            this.vuMeterMw.Led2ColorOff = System.Drawing.Color.Olive;
            this.vuMeterMw.Led2ColorOn = System.Drawing.Color.Yellow;
            this.vuMeterMw.Led2Count = 0;
            this.vuMeterMw.Led3ColorOff = System.Drawing.Color.LightGray;
            this.vuMeterMw.Led3ColorOn = System.Drawing.Color.LightGray;
            this.vuMeterMw.Led3Count = 31;
            this.vuMeterMw.LedSize = new System.Drawing.Size(14, 4);
            this.vuMeterMw.LedSpace = 0;
            this.vuMeterMw.Level = 0;
            this.vuMeterMw.LevelMax = 31;
            this.vuMeterMw.Location = new System.Drawing.Point(99, 52);
            this.vuMeterMw.MeterScale = VU_MeterLibrary.MeterScale.Analog;
            this.vuMeterMw.Name = "vuMeterMw";
            this.vuMeterMw.NeedleColor = System.Drawing.Color.Black;
            this.vuMeterMw.PeakHold = false;
            this.vuMeterMw.Peakms = 10000;
            this.vuMeterMw.PeakNeedleColor = System.Drawing.Color.Red;
            this.vuMeterMw.ShowDialOnly = false;
            this.vuMeterMw.ShowLedPeak = false;
            this.vuMeterMw.ShowTextInDial = false;
            this.vuMeterMw.Size = new System.Drawing.Size(14, 124);
            this.vuMeterMw.TabIndex = 21;
            this.vuMeterMw.TextInDial = new string[] {
        "-40",
        "-20",
        "-10",
        "-5",
        "0",
        "+6"};
            this.vuMeterMw.UseLedLight = false;
            this.vuMeterMw.VerticalBar = true;
            this.vuMeterMw.VuText = "VU";
            // 
            // groupPlotSendCommand
            // 
            this.groupPlotSendCommand.Controls.Add(this.btnPlotShowOptions);
            this.groupPlotSendCommand.Controls.Add(this.btnPlotReturn);
            this.groupPlotSendCommand.Controls.Add(this.btnPlotReadHistory);
            this.groupPlotSendCommand.Controls.Add(this.btnPlotWriteSetup);
            this.groupPlotSendCommand.Controls.Add(this.btnPlotReadSetup);
            this.groupPlotSendCommand.Location = new System.Drawing.Point(18, 602);
            this.groupPlotSendCommand.Name = "groupPlotSendCommand";
            this.groupPlotSendCommand.Size = new System.Drawing.Size(820, 63);
            this.groupPlotSendCommand.TabIndex = 20;
            this.groupPlotSendCommand.TabStop = false;
            this.groupPlotSendCommand.Tag = "groupPlotSendCommand";
            this.groupPlotSendCommand.Text = "Invio comandi";
            // 
            // btnPlotShowOptions
            // 
            this.btnPlotShowOptions.BackColor = System.Drawing.Color.Linen;
            this.btnPlotShowOptions.Location = new System.Drawing.Point(588, 22);
            this.btnPlotShowOptions.Name = "btnPlotShowOptions";
            this.btnPlotShowOptions.Size = new System.Drawing.Size(213, 23);
            this.btnPlotShowOptions.TabIndex = 21;
            this.btnPlotShowOptions.Tag = "btnPlotShowOptions";
            this.btnPlotShowOptions.Text = "Mostra opzioni";
            this.btnPlotShowOptions.UseVisualStyleBackColor = false;
            this.btnPlotShowOptions.Visible = false;
            this.btnPlotShowOptions.Click += new System.EventHandler(this.btnPlotShowOptions_Click);
            // 
            // btnPlotReturn
            // 
            this.btnPlotReturn.BackColor = System.Drawing.Color.Linen;
            this.btnPlotReturn.Location = new System.Drawing.Point(23, 22);
            this.btnPlotReturn.Name = "btnPlotReturn";
            this.btnPlotReturn.Size = new System.Drawing.Size(559, 23);
            this.btnPlotReturn.TabIndex = 26;
            this.btnPlotReturn.Tag = "btnPlotReturn";
            this.btnPlotReturn.Text = "Storico salvato il {0}, temperatura {1}°C. Fare click qui per tornare al tempo re" +
    "ale.";
            this.btnPlotReturn.UseVisualStyleBackColor = false;
            this.btnPlotReturn.Visible = false;
            this.btnPlotReturn.Click += new System.EventHandler(this.btnPlotReturn_Click);
            // 
            // btnPlotReadHistory
            // 
            this.btnPlotReadHistory.Location = new System.Drawing.Point(549, 22);
            this.btnPlotReadHistory.Name = "btnPlotReadHistory";
            this.btnPlotReadHistory.Size = new System.Drawing.Size(252, 23);
            this.btnPlotReadHistory.TabIndex = 25;
            this.btnPlotReadHistory.Tag = "btnPlotReadHistory";
            this.btnPlotReadHistory.Text = "Leggi storico";
            this.btnPlotReadHistory.UseVisualStyleBackColor = true;
            this.btnPlotReadHistory.Click += new System.EventHandler(this.btnPlotReadHistory_Click);
            // 
            // btnPlotWriteSetup
            // 
            this.btnPlotWriteSetup.Location = new System.Drawing.Point(286, 22);
            this.btnPlotWriteSetup.Name = "btnPlotWriteSetup";
            this.btnPlotWriteSetup.Size = new System.Drawing.Size(252, 23);
            this.btnPlotWriteSetup.TabIndex = 24;
            this.btnPlotWriteSetup.Tag = "btnPlotWriteSetup";
            this.btnPlotWriteSetup.Text = "Scrivi configurazione";
            this.btnPlotWriteSetup.UseVisualStyleBackColor = true;
            this.btnPlotWriteSetup.Click += new System.EventHandler(this.btnPlotWriteSetup_Click);
            // 
            // btnPlotReadSetup
            // 
            this.btnPlotReadSetup.Location = new System.Drawing.Point(23, 22);
            this.btnPlotReadSetup.Name = "btnPlotReadSetup";
            this.btnPlotReadSetup.Size = new System.Drawing.Size(252, 23);
            this.btnPlotReadSetup.TabIndex = 23;
            this.btnPlotReadSetup.Tag = "btnPlotReadSetup";
            this.btnPlotReadSetup.Text = "Leggi configurazione";
            this.btnPlotReadSetup.UseVisualStyleBackColor = true;
            this.btnPlotReadSetup.Click += new System.EventHandler(this.btnPlotReadSetup_Click);
            // 
            // groupPlotSetup
            // 
            this.groupPlotSetup.Controls.Add(this.lblDefaultSetup);
            this.groupPlotSetup.Controls.Add(this.panelInternalParameters);
            this.groupPlotSetup.Controls.Add(this.chkPlotMaskCounting);
            this.groupPlotSetup.Controls.Add(this.btnPlotDazzleTamper);
            this.groupPlotSetup.Controls.Add(this.btnPlotDazzleAlarm);
            this.groupPlotSetup.Controls.Add(this.chkPlotDazzleTamper);
            this.groupPlotSetup.Controls.Add(this.chkPlotDazzleAlarm);
            this.groupPlotSetup.Controls.Add(this.btnPlotHighTemp);
            this.groupPlotSetup.Controls.Add(this.chkPlotHighTemp);
            this.groupPlotSetup.Controls.Add(this.panelPlotSimpleSetup);
            this.groupPlotSetup.Controls.Add(this.btnPlotConfirmWaitSeconds);
            this.groupPlotSetup.Controls.Add(this.btnPlotSingoloIr);
            this.groupPlotSetup.Controls.Add(this.btnPlotMwCounterReset);
            this.groupPlotSetup.Controls.Add(this.btnPlotIrCounterReset);
            this.groupPlotSetup.Controls.Add(this.rbPlotOr);
            this.groupPlotSetup.Controls.Add(this.rbPlotAnd);
            this.groupPlotSetup.Controls.Add(this.btnPlotBase);
            this.groupPlotSetup.Controls.Add(this.btnPlotAdvanced);
            this.groupPlotSetup.Controls.Add(this.chkPlotSingoloIr);
            this.groupPlotSetup.Controls.Add(this.chkPlotDisabilitaMw);
            this.groupPlotSetup.Controls.Add(this.lblPlotConfirmWaitSeconds);
            this.groupPlotSetup.Controls.Add(this.lblPlotPrealarmWaitSeconds);
            this.groupPlotSetup.Controls.Add(this.numPlotPrealarmWaitSeconds);
            this.groupPlotSetup.Controls.Add(this.numPlotConfirmWaitSeconds);
            this.groupPlotSetup.Controls.Add(this.lblPlotMwCounterReset);
            this.groupPlotSetup.Controls.Add(this.lblPlotIrCounterReset);
            this.groupPlotSetup.Controls.Add(this.numPlotIrCounterReset);
            this.groupPlotSetup.Controls.Add(this.numPlotMwCounterReset);
            this.groupPlotSetup.Controls.Add(this.lblPlotMwIntegration);
            this.groupPlotSetup.Controls.Add(this.lblPlotIrIntegration);
            this.groupPlotSetup.Controls.Add(this.numPlotIrIntegration);
            this.groupPlotSetup.Controls.Add(this.numPlotMwIntegration);
            this.groupPlotSetup.Controls.Add(this.lblPlotMwThreshold);
            this.groupPlotSetup.Controls.Add(this.lblPlotIrThreshold);
            this.groupPlotSetup.Controls.Add(this.chkPlotDisorientation);
            this.groupPlotSetup.Controls.Add(this.chkPlotDazzle);
            this.groupPlotSetup.Controls.Add(this.chkPlotMask);
            this.groupPlotSetup.Controls.Add(this.chkPlotLed);
            this.groupPlotSetup.Controls.Add(this.chkPlotWalkTest);
            this.groupPlotSetup.Controls.Add(this.numPlotIrThreshold);
            this.groupPlotSetup.Controls.Add(this.numPlotMwThreshold);
            this.groupPlotSetup.Controls.Add(this.chkArmingFeedback);
            this.groupPlotSetup.Location = new System.Drawing.Point(18, 9);
            this.groupPlotSetup.Name = "groupPlotSetup";
            this.groupPlotSetup.Size = new System.Drawing.Size(440, 270);
            this.groupPlotSetup.TabIndex = 18;
            this.groupPlotSetup.TabStop = false;
            this.groupPlotSetup.Tag = "groupPlotSetup";
            this.groupPlotSetup.Text = "Setup dispositivo";
            // 
            // lblDefaultSetup
            // 
            this.lblDefaultSetup.AutoSize = true;
            this.lblDefaultSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultSetup.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDefaultSetup.Location = new System.Drawing.Point(194, -1);
            this.lblDefaultSetup.Name = "lblDefaultSetup";
            this.lblDefaultSetup.Size = new System.Drawing.Size(48, 13);
            this.lblDefaultSetup.TabIndex = 19;
            this.lblDefaultSetup.Text = "Default";
            this.lblDefaultSetup.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // panelInternalParameters
            // 
            this.panelInternalParameters.Controls.Add(this.gbInternalParameters);
            this.panelInternalParameters.Controls.Add(this.btnCloseInternalParameters);
            this.panelInternalParameters.Location = new System.Drawing.Point(193, 13);
            this.panelInternalParameters.Name = "panelInternalParameters";
            this.panelInternalParameters.Size = new System.Drawing.Size(241, 246);
            this.panelInternalParameters.TabIndex = 56;
            this.panelInternalParameters.Visible = false;
            // 
            // gbInternalParameters
            // 
            this.gbInternalParameters.Controls.Add(this.lblMaskCountingMWTh);
            this.gbInternalParameters.Controls.Add(this.cbMaskTriggerIR);
            this.gbInternalParameters.Controls.Add(this.lblMaskCountingImpulseNumber);
            this.gbInternalParameters.Controls.Add(this.nudMaskCountingMWTh);
            this.gbInternalParameters.Controls.Add(this.lblMaskMWTh);
            this.gbInternalParameters.Controls.Add(this.nudMaskCoutingImpulseNumber);
            this.gbInternalParameters.Controls.Add(this.nudMaskMWTh);
            this.gbInternalParameters.Location = new System.Drawing.Point(15, 19);
            this.gbInternalParameters.Name = "gbInternalParameters";
            this.gbInternalParameters.Size = new System.Drawing.Size(211, 156);
            this.gbInternalParameters.TabIndex = 60;
            this.gbInternalParameters.TabStop = false;
            this.gbInternalParameters.Tag = "gbInternalParameters";
            this.gbInternalParameters.Text = "Parametri interni";
            // 
            // lblMaskCountingMWTh
            // 
            this.lblMaskCountingMWTh.AutoSize = true;
            this.lblMaskCountingMWTh.Location = new System.Drawing.Point(74, 119);
            this.lblMaskCountingMWTh.Name = "lblMaskCountingMWTh";
            this.lblMaskCountingMWTh.Size = new System.Drawing.Size(89, 13);
            this.lblMaskCountingMWTh.TabIndex = 58;
            this.lblMaskCountingMWTh.Tag = "lblMaskCountingMWTh";
            this.lblMaskCountingMWTh.Text = "Soglia Anti-sneak";
            // 
            // cbMaskTriggerIR
            // 
            this.cbMaskTriggerIR.Location = new System.Drawing.Point(20, 32);
            this.cbMaskTriggerIR.Name = "cbMaskTriggerIR";
            this.cbMaskTriggerIR.Size = new System.Drawing.Size(171, 20);
            this.cbMaskTriggerIR.TabIndex = 57;
            this.cbMaskTriggerIR.Tag = "cbMaskCountingTriggerIR";
            this.cbMaskTriggerIR.Text = "Trigger IR";
            this.cbMaskTriggerIR.UseVisualStyleBackColor = true;
            // 
            // lblMaskCountingImpulseNumber
            // 
            this.lblMaskCountingImpulseNumber.AutoSize = true;
            this.lblMaskCountingImpulseNumber.Location = new System.Drawing.Point(73, 89);
            this.lblMaskCountingImpulseNumber.Name = "lblMaskCountingImpulseNumber";
            this.lblMaskCountingImpulseNumber.Size = new System.Drawing.Size(78, 13);
            this.lblMaskCountingImpulseNumber.TabIndex = 19;
            this.lblMaskCountingImpulseNumber.Tag = "lblMaskImpulseNumber";
            this.lblMaskCountingImpulseNumber.Text = "Numero impulsi";
            // 
            // nudMaskCountingMWTh
            // 
            this.nudMaskCountingMWTh.Location = new System.Drawing.Point(20, 116);
            this.nudMaskCountingMWTh.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
            this.nudMaskCountingMWTh.Name = "nudMaskCountingMWTh";
            this.nudMaskCountingMWTh.Size = new System.Drawing.Size(49, 20);
            this.nudMaskCountingMWTh.TabIndex = 18;
            this.nudMaskCountingMWTh.Value = new decimal(new int[] {
        43,
        0,
        0,
        0});
            // 
            // lblMaskMWTh
            // 
            this.lblMaskMWTh.AutoSize = true;
            this.lblMaskMWTh.Location = new System.Drawing.Point(74, 60);
            this.lblMaskMWTh.Name = "lblMaskMWTh";
            this.lblMaskMWTh.Size = new System.Drawing.Size(115, 13);
            this.lblMaskMWTh.TabIndex = 20;
            this.lblMaskMWTh.Tag = "lblMaskMWTh";
            this.lblMaskMWTh.Text = "Soglia Mascheramento";
            // 
            // nudMaskCoutingImpulseNumber
            // 
            this.nudMaskCoutingImpulseNumber.Increment = new decimal(new int[] {
        10,
        0,
        0,
        0});
            this.nudMaskCoutingImpulseNumber.Location = new System.Drawing.Point(19, 87);
            this.nudMaskCoutingImpulseNumber.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
            this.nudMaskCoutingImpulseNumber.Name = "nudMaskCoutingImpulseNumber";
            this.nudMaskCoutingImpulseNumber.Size = new System.Drawing.Size(49, 20);
            this.nudMaskCoutingImpulseNumber.TabIndex = 17;
            this.nudMaskCoutingImpulseNumber.Value = new decimal(new int[] {
        150,
        0,
        0,
        0});
            // 
            // nudMaskMWTh
            // 
            this.nudMaskMWTh.Location = new System.Drawing.Point(20, 58);
            this.nudMaskMWTh.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
            this.nudMaskMWTh.Name = "nudMaskMWTh";
            this.nudMaskMWTh.Size = new System.Drawing.Size(49, 20);
            this.nudMaskMWTh.TabIndex = 19;
            this.nudMaskMWTh.Value = new decimal(new int[] {
        60,
        0,
        0,
        0});
            // 
            // btnCloseInternalParameters
            // 
            this.btnCloseInternalParameters.Location = new System.Drawing.Point(24, 200);
            this.btnCloseInternalParameters.Name = "btnCloseInternalParameters";
            this.btnCloseInternalParameters.Size = new System.Drawing.Size(193, 23);
            this.btnCloseInternalParameters.TabIndex = 59;
            this.btnCloseInternalParameters.Tag = "btnCloseInternalParameters";
            this.btnCloseInternalParameters.Text = "Nascondi parametri interni";
            this.btnCloseInternalParameters.UseVisualStyleBackColor = true;
            this.btnCloseInternalParameters.Click += new System.EventHandler(this.btnCloseInternalParameters_Click);
            // 
            // chkPlotMaskCounting
            // 
            this.chkPlotMaskCounting.Location = new System.Drawing.Point(31, 40);
            this.chkPlotMaskCounting.Name = "chkPlotMaskCounting";
            this.chkPlotMaskCounting.Size = new System.Drawing.Size(156, 15);
            this.chkPlotMaskCounting.TabIndex = 52;
            this.chkPlotMaskCounting.Tag = "chkPlotMaskCounting";
            this.chkPlotMaskCounting.Text = "Anti-sneak";
            this.chkPlotMaskCounting.UseVisualStyleBackColor = true;
            // 
            // btnPlotDazzleTamper
            // 
            this.btnPlotDazzleTamper.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotDazzleTamper.Image")));
            this.btnPlotDazzleTamper.Location = new System.Drawing.Point(5, 243);
            this.btnPlotDazzleTamper.Name = "btnPlotDazzleTamper";
            this.btnPlotDazzleTamper.Size = new System.Drawing.Size(22, 22);
            this.btnPlotDazzleTamper.TabIndex = 51;
            this.btnPlotDazzleTamper.UseVisualStyleBackColor = true;
            this.btnPlotDazzleTamper.Visible = false;
            this.btnPlotDazzleTamper.Click += new System.EventHandler(this.btnPlotDazzleTamper_Click);
            // 
            // btnPlotDazzleAlarm
            // 
            this.btnPlotDazzleAlarm.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotDazzleAlarm.Image")));
            this.btnPlotDazzleAlarm.Location = new System.Drawing.Point(5, 221);
            this.btnPlotDazzleAlarm.Name = "btnPlotDazzleAlarm";
            this.btnPlotDazzleAlarm.Size = new System.Drawing.Size(22, 22);
            this.btnPlotDazzleAlarm.TabIndex = 50;
            this.btnPlotDazzleAlarm.UseVisualStyleBackColor = true;
            this.btnPlotDazzleAlarm.Visible = false;
            this.btnPlotDazzleAlarm.Click += new System.EventHandler(this.btnPlotDazzleAlarm_Click);
            // 
            // chkPlotDazzleTamper
            // 
            this.chkPlotDazzleTamper.Location = new System.Drawing.Point(31, 245);
            this.chkPlotDazzleTamper.Name = "chkPlotDazzleTamper";
            this.chkPlotDazzleTamper.Size = new System.Drawing.Size(156, 20);
            this.chkPlotDazzleTamper.TabIndex = 49;
            this.chkPlotDazzleTamper.Tag = "chkPlotDazzleTamper";
            this.chkPlotDazzleTamper.Text = "Accec./Masch. su Tamper";
            this.chkPlotDazzleTamper.UseVisualStyleBackColor = true;
            this.chkPlotDazzleTamper.Visible = false;
            // 
            // chkPlotDazzleAlarm
            // 
            this.chkPlotDazzleAlarm.Location = new System.Drawing.Point(31, 223);
            this.chkPlotDazzleAlarm.Name = "chkPlotDazzleAlarm";
            this.chkPlotDazzleAlarm.Size = new System.Drawing.Size(156, 20);
            this.chkPlotDazzleAlarm.TabIndex = 48;
            this.chkPlotDazzleAlarm.Tag = "chkPlotDazzleAlarm";
            this.chkPlotDazzleAlarm.Text = "Accec./Masch. su Allarme";
            this.chkPlotDazzleAlarm.UseVisualStyleBackColor = true;
            this.chkPlotDazzleAlarm.Visible = false;
            // 
            // btnPlotHighTemp
            // 
            this.btnPlotHighTemp.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotHighTemp.Image")));
            this.btnPlotHighTemp.Location = new System.Drawing.Point(5, 199);
            this.btnPlotHighTemp.Name = "btnPlotHighTemp";
            this.btnPlotHighTemp.Size = new System.Drawing.Size(22, 22);
            this.btnPlotHighTemp.TabIndex = 47;
            this.btnPlotHighTemp.UseVisualStyleBackColor = true;
            this.btnPlotHighTemp.Visible = false;
            this.btnPlotHighTemp.Click += new System.EventHandler(this.btnPlotHighTemp_Click);
            // 
            // chkPlotHighTemp
            // 
            this.chkPlotHighTemp.Location = new System.Drawing.Point(31, 201);
            this.chkPlotHighTemp.Name = "chkPlotHighTemp";
            this.chkPlotHighTemp.Size = new System.Drawing.Size(156, 20);
            this.chkPlotHighTemp.TabIndex = 46;
            this.chkPlotHighTemp.Tag = "chkPlotHighTemp";
            this.chkPlotHighTemp.Text = "Compensa alta T° ambiente";
            this.chkPlotHighTemp.UseVisualStyleBackColor = true;
            this.chkPlotHighTemp.Visible = false;
            // 
            // panelPlotSimpleSetup
            // 
            this.panelPlotSimpleSetup.Controls.Add(this.btnPlotAutoInfo);
            this.panelPlotSimpleSetup.Controls.Add(this.btnPlotAuto);
            this.panelPlotSimpleSetup.Controls.Add(this.btnPlotDefault);
            this.panelPlotSimpleSetup.Controls.Add(this.lblPlotSensibility);
            this.panelPlotSimpleSetup.Controls.Add(this.lblPlotRange);
            this.panelPlotSimpleSetup.Controls.Add(this.cmbPlotSensibility);
            this.panelPlotSimpleSetup.Controls.Add(this.cmbPlotRange);
            this.panelPlotSimpleSetup.Location = new System.Drawing.Point(197, 13);
            this.panelPlotSimpleSetup.Name = "panelPlotSimpleSetup";
            this.panelPlotSimpleSetup.Size = new System.Drawing.Size(237, 222);
            this.panelPlotSimpleSetup.TabIndex = 21;
            // 
            // btnPlotAutoInfo
            // 
            this.btnPlotAutoInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotAutoInfo.Image")));
            this.btnPlotAutoInfo.Location = new System.Drawing.Point(202, 194);
            this.btnPlotAutoInfo.Name = "btnPlotAutoInfo";
            this.btnPlotAutoInfo.Size = new System.Drawing.Size(22, 23);
            this.btnPlotAutoInfo.TabIndex = 48;
            this.btnPlotAutoInfo.Tag = "";
            this.btnPlotAutoInfo.UseVisualStyleBackColor = true;
            this.btnPlotAutoInfo.Click += new System.EventHandler(this.btnPlotAutoInfo_Click);
            // 
            // btnPlotAuto
            // 
            this.btnPlotAuto.Location = new System.Drawing.Point(11, 194);
            this.btnPlotAuto.Name = "btnPlotAuto";
            this.btnPlotAuto.Size = new System.Drawing.Size(185, 23);
            this.btnPlotAuto.TabIndex = 42;
            this.btnPlotAuto.Tag = "btnPlotAuto";
            this.btnPlotAuto.Text = "Rumore ambientale >>";
            this.btnPlotAuto.UseVisualStyleBackColor = true;
            this.btnPlotAuto.Click += new System.EventHandler(this.btnPlotAuto_Click);
            // 
            // btnPlotDefault
            // 
            this.btnPlotDefault.Location = new System.Drawing.Point(11, 165);
            this.btnPlotDefault.Name = "btnPlotDefault";
            this.btnPlotDefault.Size = new System.Drawing.Size(185, 23);
            this.btnPlotDefault.TabIndex = 41;
            this.btnPlotDefault.Text = "Carica Default";
            this.btnPlotDefault.UseVisualStyleBackColor = true;
            this.btnPlotDefault.Click += new System.EventHandler(this.btnPlotDefault_Click);
            // 
            // lblPlotSensibility
            // 
            this.lblPlotSensibility.Location = new System.Drawing.Point(8, 91);
            this.lblPlotSensibility.Name = "lblPlotSensibility";
            this.lblPlotSensibility.Size = new System.Drawing.Size(188, 20);
            this.lblPlotSensibility.TabIndex = 3;
            this.lblPlotSensibility.Tag = "lblPlotSensibility";
            this.lblPlotSensibility.Text = "Sensibilità";
            this.lblPlotSensibility.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlotRange
            // 
            this.lblPlotRange.Location = new System.Drawing.Point(8, 40);
            this.lblPlotRange.Name = "lblPlotRange";
            this.lblPlotRange.Size = new System.Drawing.Size(188, 20);
            this.lblPlotRange.TabIndex = 2;
            this.lblPlotRange.Tag = "lblPlotRange";
            this.lblPlotRange.Text = "Portata";
            this.lblPlotRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbPlotSensibility
            // 
            this.cmbPlotSensibility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlotSensibility.FormattingEnabled = true;
            this.cmbPlotSensibility.Location = new System.Drawing.Point(11, 114);
            this.cmbPlotSensibility.Name = "cmbPlotSensibility";
            this.cmbPlotSensibility.SelectedData = null;
            this.cmbPlotSensibility.Size = new System.Drawing.Size(185, 21);
            this.cmbPlotSensibility.TabIndex = 1;
            this.cmbPlotSensibility.SelectedIndexChanged += new System.EventHandler(this.cmbPlotSensibility_SelectedIndexChanged);
            // 
            // cmbPlotRange
            // 
            this.cmbPlotRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlotRange.FormattingEnabled = true;
            this.cmbPlotRange.Location = new System.Drawing.Point(11, 64);
            this.cmbPlotRange.Name = "cmbPlotRange";
            this.cmbPlotRange.SelectedData = null;
            this.cmbPlotRange.Size = new System.Drawing.Size(185, 21);
            this.cmbPlotRange.TabIndex = 0;
            this.cmbPlotRange.SelectedIndexChanged += new System.EventHandler(this.cmbPlotRange_SelectedIndexChanged);
            // 
            // btnPlotConfirmWaitSeconds
            // 
            this.btnPlotConfirmWaitSeconds.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotConfirmWaitSeconds.Image")));
            this.btnPlotConfirmWaitSeconds.Location = new System.Drawing.Point(408, 213);
            this.btnPlotConfirmWaitSeconds.Name = "btnPlotConfirmWaitSeconds";
            this.btnPlotConfirmWaitSeconds.Size = new System.Drawing.Size(22, 22);
            this.btnPlotConfirmWaitSeconds.TabIndex = 45;
            this.btnPlotConfirmWaitSeconds.UseVisualStyleBackColor = true;
            this.btnPlotConfirmWaitSeconds.Click += new System.EventHandler(this.btnPlotConfirmWaitSeconds_Click);
            // 
            // btnPlotSingoloIr
            // 
            this.btnPlotSingoloIr.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotSingoloIr.Image")));
            this.btnPlotSingoloIr.Location = new System.Drawing.Point(5, 177);
            this.btnPlotSingoloIr.Name = "btnPlotSingoloIr";
            this.btnPlotSingoloIr.Size = new System.Drawing.Size(22, 22);
            this.btnPlotSingoloIr.TabIndex = 42;
            this.btnPlotSingoloIr.UseVisualStyleBackColor = true;
            this.btnPlotSingoloIr.Visible = false;
            this.btnPlotSingoloIr.Click += new System.EventHandler(this.btnPlotSingoloIr_Click);
            // 
            // btnPlotMwCounterReset
            // 
            this.btnPlotMwCounterReset.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotMwCounterReset.Image")));
            this.btnPlotMwCounterReset.Location = new System.Drawing.Point(408, 168);
            this.btnPlotMwCounterReset.Name = "btnPlotMwCounterReset";
            this.btnPlotMwCounterReset.Size = new System.Drawing.Size(22, 22);
            this.btnPlotMwCounterReset.TabIndex = 44;
            this.btnPlotMwCounterReset.UseVisualStyleBackColor = true;
            this.btnPlotMwCounterReset.Click += new System.EventHandler(this.btnPlotMwCounterReset_Click);
            // 
            // btnPlotIrCounterReset
            // 
            this.btnPlotIrCounterReset.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotIrCounterReset.Image")));
            this.btnPlotIrCounterReset.Location = new System.Drawing.Point(408, 147);
            this.btnPlotIrCounterReset.Name = "btnPlotIrCounterReset";
            this.btnPlotIrCounterReset.Size = new System.Drawing.Size(22, 22);
            this.btnPlotIrCounterReset.TabIndex = 43;
            this.btnPlotIrCounterReset.UseVisualStyleBackColor = true;
            this.btnPlotIrCounterReset.Click += new System.EventHandler(this.btnPlotIrCounterReset_Click);
            // 
            // rbPlotOr
            // 
            this.rbPlotOr.Location = new System.Drawing.Point(103, 17);
            this.rbPlotOr.Name = "rbPlotOr";
            this.rbPlotOr.Size = new System.Drawing.Size(66, 20);
            this.rbPlotOr.TabIndex = 42;
            this.rbPlotOr.TabStop = true;
            this.rbPlotOr.Tag = "rbPlotOr";
            this.rbPlotOr.Text = "Or";
            this.rbPlotOr.UseVisualStyleBackColor = true;
            // 
            // rbPlotAnd
            // 
            this.rbPlotAnd.Location = new System.Drawing.Point(31, 17);
            this.rbPlotAnd.Name = "rbPlotAnd";
            this.rbPlotAnd.Size = new System.Drawing.Size(66, 20);
            this.rbPlotAnd.TabIndex = 41;
            this.rbPlotAnd.TabStop = true;
            this.rbPlotAnd.Tag = "rbPlotAnd";
            this.rbPlotAnd.Text = "And";
            this.rbPlotAnd.UseVisualStyleBackColor = true;
            // 
            // btnPlotBase
            // 
            this.btnPlotBase.Location = new System.Drawing.Point(208, 237);
            this.btnPlotBase.Name = "btnPlotBase";
            this.btnPlotBase.Size = new System.Drawing.Size(185, 23);
            this.btnPlotBase.TabIndex = 40;
            this.btnPlotBase.Tag = "btnPlotBase";
            this.btnPlotBase.Text = "<< Base";
            this.btnPlotBase.UseVisualStyleBackColor = true;
            this.btnPlotBase.Visible = false;
            this.btnPlotBase.Click += new System.EventHandler(this.btnPlotBase_Click);
            // 
            // btnPlotAdvanced
            // 
            this.btnPlotAdvanced.Location = new System.Drawing.Point(208, 237);
            this.btnPlotAdvanced.Name = "btnPlotAdvanced";
            this.btnPlotAdvanced.Size = new System.Drawing.Size(185, 23);
            this.btnPlotAdvanced.TabIndex = 4;
            this.btnPlotAdvanced.Tag = "btnPlotAdvanced";
            this.btnPlotAdvanced.Text = "Avanzate >>";
            this.btnPlotAdvanced.UseVisualStyleBackColor = true;
            this.btnPlotAdvanced.Click += new System.EventHandler(this.btnPlotAdvanced_Click);
            // 
            // chkPlotSingoloIr
            // 
            this.chkPlotSingoloIr.Location = new System.Drawing.Point(31, 179);
            this.chkPlotSingoloIr.Name = "chkPlotSingoloIr";
            this.chkPlotSingoloIr.Size = new System.Drawing.Size(156, 20);
            this.chkPlotSingoloIr.TabIndex = 39;
            this.chkPlotSingoloIr.Tag = "chkPlotSingoloIr";
            this.chkPlotSingoloIr.Text = "Singolo IR dopo preall. MW";
            this.chkPlotSingoloIr.UseVisualStyleBackColor = true;
            this.chkPlotSingoloIr.Visible = false;
            // 
            // chkPlotDisabilitaMw
            // 
            this.chkPlotDisabilitaMw.Location = new System.Drawing.Point(31, 160);
            this.chkPlotDisabilitaMw.Name = "chkPlotDisabilitaMw";
            this.chkPlotDisabilitaMw.Size = new System.Drawing.Size(156, 15);
            this.chkPlotDisabilitaMw.TabIndex = 38;
            this.chkPlotDisabilitaMw.Tag = "chkPlotDisabilitaMw";
            this.chkPlotDisabilitaMw.Text = "Disabilita MW se disinserito";
            this.chkPlotDisabilitaMw.UseVisualStyleBackColor = true;
            // 
            // lblPlotConfirmWaitSeconds
            // 
            this.lblPlotConfirmWaitSeconds.Location = new System.Drawing.Point(205, 214);
            this.lblPlotConfirmWaitSeconds.Name = "lblPlotConfirmWaitSeconds";
            this.lblPlotConfirmWaitSeconds.Size = new System.Drawing.Size(144, 20);
            this.lblPlotConfirmWaitSeconds.TabIndex = 37;
            this.lblPlotConfirmWaitSeconds.Tag = "lblPlotConfirmWaitSeconds";
            this.lblPlotConfirmWaitSeconds.Text = "Attesa PIR 1 - PIR 2 (sec)";
            this.lblPlotConfirmWaitSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlotPrealarmWaitSeconds
            // 
            this.lblPlotPrealarmWaitSeconds.Location = new System.Drawing.Point(205, 192);
            this.lblPlotPrealarmWaitSeconds.Name = "lblPlotPrealarmWaitSeconds";
            this.lblPlotPrealarmWaitSeconds.Size = new System.Drawing.Size(144, 20);
            this.lblPlotPrealarmWaitSeconds.TabIndex = 36;
            this.lblPlotPrealarmWaitSeconds.Tag = "lblPlotPrealarmWaitSeconds";
            this.lblPlotPrealarmWaitSeconds.Text = "Attesa preallarmi (sec)";
            this.lblPlotPrealarmWaitSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPlotPrealarmWaitSeconds
            // 
            this.numPlotPrealarmWaitSeconds.Location = new System.Drawing.Point(355, 192);
            this.numPlotPrealarmWaitSeconds.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
            this.numPlotPrealarmWaitSeconds.Name = "numPlotPrealarmWaitSeconds";
            this.numPlotPrealarmWaitSeconds.Size = new System.Drawing.Size(49, 20);
            this.numPlotPrealarmWaitSeconds.TabIndex = 34;
            this.numPlotPrealarmWaitSeconds.Value = new decimal(new int[] {
        10,
        0,
        0,
        0});
            // 
            // numPlotConfirmWaitSeconds
            // 
            this.numPlotConfirmWaitSeconds.Location = new System.Drawing.Point(355, 214);
            this.numPlotConfirmWaitSeconds.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
            this.numPlotConfirmWaitSeconds.Name = "numPlotConfirmWaitSeconds";
            this.numPlotConfirmWaitSeconds.Size = new System.Drawing.Size(49, 20);
            this.numPlotConfirmWaitSeconds.TabIndex = 35;
            this.numPlotConfirmWaitSeconds.Value = new decimal(new int[] {
        5,
        0,
        0,
        0});
            // 
            // lblPlotMwCounterReset
            // 
            this.lblPlotMwCounterReset.Location = new System.Drawing.Point(205, 170);
            this.lblPlotMwCounterReset.Name = "lblPlotMwCounterReset";
            this.lblPlotMwCounterReset.Size = new System.Drawing.Size(144, 20);
            this.lblPlotMwCounterReset.TabIndex = 33;
            this.lblPlotMwCounterReset.Tag = "lblPlotMwCounterReset";
            this.lblPlotMwCounterReset.Text = "Reset conteggio MW (sec)";
            this.lblPlotMwCounterReset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlotIrCounterReset
            // 
            this.lblPlotIrCounterReset.Location = new System.Drawing.Point(205, 148);
            this.lblPlotIrCounterReset.Name = "lblPlotIrCounterReset";
            this.lblPlotIrCounterReset.Size = new System.Drawing.Size(144, 20);
            this.lblPlotIrCounterReset.TabIndex = 32;
            this.lblPlotIrCounterReset.Tag = "lblPlotIrCounterReset";
            this.lblPlotIrCounterReset.Text = "Reset conteggio IR (sec)";
            this.lblPlotIrCounterReset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPlotIrCounterReset
            // 
            this.numPlotIrCounterReset.Location = new System.Drawing.Point(355, 148);
            this.numPlotIrCounterReset.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
            this.numPlotIrCounterReset.Name = "numPlotIrCounterReset";
            this.numPlotIrCounterReset.Size = new System.Drawing.Size(49, 20);
            this.numPlotIrCounterReset.TabIndex = 30;
            this.numPlotIrCounterReset.Value = new decimal(new int[] {
        5,
        0,
        0,
        0});
            // 
            // numPlotMwCounterReset
            // 
            this.numPlotMwCounterReset.Location = new System.Drawing.Point(355, 170);
            this.numPlotMwCounterReset.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
            this.numPlotMwCounterReset.Name = "numPlotMwCounterReset";
            this.numPlotMwCounterReset.Size = new System.Drawing.Size(49, 20);
            this.numPlotMwCounterReset.TabIndex = 31;
            this.numPlotMwCounterReset.Value = new decimal(new int[] {
        5,
        0,
        0,
        0});
            // 
            // lblPlotMwIntegration
            // 
            this.lblPlotMwIntegration.Location = new System.Drawing.Point(205, 126);
            this.lblPlotMwIntegration.Name = "lblPlotMwIntegration";
            this.lblPlotMwIntegration.Size = new System.Drawing.Size(144, 20);
            this.lblPlotMwIntegration.TabIndex = 29;
            this.lblPlotMwIntegration.Tag = "lblPlotMwIntegration";
            this.lblPlotMwIntegration.Text = "Integrazione MW";
            this.lblPlotMwIntegration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlotIrIntegration
            // 
            this.lblPlotIrIntegration.Location = new System.Drawing.Point(205, 104);
            this.lblPlotIrIntegration.Name = "lblPlotIrIntegration";
            this.lblPlotIrIntegration.Size = new System.Drawing.Size(144, 20);
            this.lblPlotIrIntegration.TabIndex = 28;
            this.lblPlotIrIntegration.Tag = "lblPlotIrIntegration";
            this.lblPlotIrIntegration.Text = "Integrazione IR";
            this.lblPlotIrIntegration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPlotIrIntegration
            // 
            this.numPlotIrIntegration.Location = new System.Drawing.Point(355, 104);
            this.numPlotIrIntegration.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
            this.numPlotIrIntegration.Name = "numPlotIrIntegration";
            this.numPlotIrIntegration.Size = new System.Drawing.Size(49, 20);
            this.numPlotIrIntegration.TabIndex = 26;
            this.numPlotIrIntegration.Value = new decimal(new int[] {
        2,
        0,
        0,
        0});
            // 
            // numPlotMwIntegration
            // 
            this.numPlotMwIntegration.Location = new System.Drawing.Point(355, 126);
            this.numPlotMwIntegration.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
            this.numPlotMwIntegration.Name = "numPlotMwIntegration";
            this.numPlotMwIntegration.Size = new System.Drawing.Size(49, 20);
            this.numPlotMwIntegration.TabIndex = 27;
            this.numPlotMwIntegration.Value = new decimal(new int[] {
        4,
        0,
        0,
        0});
            // 
            // lblPlotMwThreshold
            // 
            this.lblPlotMwThreshold.Location = new System.Drawing.Point(205, 82);
            this.lblPlotMwThreshold.Name = "lblPlotMwThreshold";
            this.lblPlotMwThreshold.Size = new System.Drawing.Size(144, 20);
            this.lblPlotMwThreshold.TabIndex = 25;
            this.lblPlotMwThreshold.Tag = "lblPlotMwThreshold";
            this.lblPlotMwThreshold.Text = "Soglie MW";
            this.lblPlotMwThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlotIrThreshold
            // 
            this.lblPlotIrThreshold.Location = new System.Drawing.Point(205, 60);
            this.lblPlotIrThreshold.Name = "lblPlotIrThreshold";
            this.lblPlotIrThreshold.Size = new System.Drawing.Size(144, 20);
            this.lblPlotIrThreshold.TabIndex = 24;
            this.lblPlotIrThreshold.Tag = "lblPlotIrThreshold";
            this.lblPlotIrThreshold.Text = "Soglie IR (a 25°C)";
            this.lblPlotIrThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkPlotDisorientation
            // 
            this.chkPlotDisorientation.Location = new System.Drawing.Point(31, 140);
            this.chkPlotDisorientation.Name = "chkPlotDisorientation";
            this.chkPlotDisorientation.Size = new System.Drawing.Size(156, 15);
            this.chkPlotDisorientation.TabIndex = 23;
            this.chkPlotDisorientation.Tag = "chkPlotDisorientation";
            this.chkPlotDisorientation.Text = "Disorientamento";
            this.chkPlotDisorientation.UseVisualStyleBackColor = true;
            // 
            // chkPlotDazzle
            // 
            this.chkPlotDazzle.Location = new System.Drawing.Point(31, 120);
            this.chkPlotDazzle.Name = "chkPlotDazzle";
            this.chkPlotDazzle.Size = new System.Drawing.Size(156, 15);
            this.chkPlotDazzle.TabIndex = 21;
            this.chkPlotDazzle.Tag = "chkPlotDazzle";
            this.chkPlotDazzle.Text = "Accecamento";
            this.chkPlotDazzle.UseVisualStyleBackColor = true;
            // 
            // chkPlotMask
            // 
            this.chkPlotMask.Location = new System.Drawing.Point(31, 100);
            this.chkPlotMask.Name = "chkPlotMask";
            this.chkPlotMask.Size = new System.Drawing.Size(156, 15);
            this.chkPlotMask.TabIndex = 20;
            this.chkPlotMask.Tag = "chkPlotMask";
            this.chkPlotMask.Text = "Mascheramento";
            this.chkPlotMask.UseVisualStyleBackColor = true;
            // 
            // chkPlotLed
            // 
            this.chkPlotLed.Location = new System.Drawing.Point(31, 80);
            this.chkPlotLed.Name = "chkPlotLed";
            this.chkPlotLed.Size = new System.Drawing.Size(156, 15);
            this.chkPlotLed.TabIndex = 19;
            this.chkPlotLed.Tag = "chkPlotLed";
            this.chkPlotLed.Text = "Led";
            this.chkPlotLed.UseVisualStyleBackColor = true;
            // 
            // chkPlotWalkTest
            // 
            this.chkPlotWalkTest.Location = new System.Drawing.Point(31, 60);
            this.chkPlotWalkTest.Name = "chkPlotWalkTest";
            this.chkPlotWalkTest.Size = new System.Drawing.Size(156, 15);
            this.chkPlotWalkTest.TabIndex = 18;
            this.chkPlotWalkTest.Tag = "chkPlotWalkTest";
            this.chkPlotWalkTest.Text = "Walk test";
            this.chkPlotWalkTest.UseVisualStyleBackColor = true;
            // 
            // numPlotIrThreshold
            // 
            this.numPlotIrThreshold.Location = new System.Drawing.Point(355, 60);
            this.numPlotIrThreshold.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
            this.numPlotIrThreshold.Name = "numPlotIrThreshold";
            this.numPlotIrThreshold.Size = new System.Drawing.Size(49, 20);
            this.numPlotIrThreshold.TabIndex = 16;
            this.numPlotIrThreshold.Value = new decimal(new int[] {
        5,
        0,
        0,
        0});
            this.numPlotIrThreshold.ValueChanged += new System.EventHandler(this.numPlotIrThreshold_ValueChanged);
            // 
            // numPlotMwThreshold
            // 
            this.numPlotMwThreshold.Location = new System.Drawing.Point(355, 82);
            this.numPlotMwThreshold.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
            this.numPlotMwThreshold.Name = "numPlotMwThreshold";
            this.numPlotMwThreshold.Size = new System.Drawing.Size(49, 20);
            this.numPlotMwThreshold.TabIndex = 17;
            this.numPlotMwThreshold.Value = new decimal(new int[] {
        94,
        0,
        0,
        0});
            this.numPlotMwThreshold.ValueChanged += new System.EventHandler(this.numPlotMwThreshold_ValueChanged);
            // 
            // chkArmingFeedback
            // 
            this.chkArmingFeedback.Location = new System.Drawing.Point(208, 37);
            this.chkArmingFeedback.Name = "chkArmingFeedback";
            this.chkArmingFeedback.Size = new System.Drawing.Size(200, 20);
            this.chkArmingFeedback.TabIndex = 57;
            this.chkArmingFeedback.Tag = "chkArmingFeedback";
            this.chkArmingFeedback.Text = "Replica ins. impianto su Led rosso";
            this.chkArmingFeedback.UseVisualStyleBackColor = true;
            // 
            // gbTresType
            // 
            this.gbTresType.Controls.Add(this.panel2);
            this.gbTresType.Controls.Add(this.btnCopyConfig);
            this.gbTresType.Controls.Add(this.btnPasteConfig);
            this.gbTresType.Location = new System.Drawing.Point(471, 9);
            this.gbTresType.Name = "gbTresType";
            this.gbTresType.Size = new System.Drawing.Size(365, 270);
            this.gbTresType.TabIndex = 55;
            this.gbTresType.TabStop = false;
            this.gbTresType.Tag = "gbTresType";
            this.gbTresType.Text = "Tipo di dispositivo selezionato";
            this.gbTresType.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbGrifox);
            this.panel2.Controls.Add(this.rbStrixo);
            this.panel2.Controls.Add(this.rbTrialV);
            this.panel2.Controls.Add(this.rbTrial);
            this.panel2.Controls.Add(this.rbTres);
            this.panel2.Location = new System.Drawing.Point(62, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(285, 90);
            this.panel2.TabIndex = 58;
            // 
            // rbGrifox
            // 
            this.rbGrifox.AutoSize = true;
            this.rbGrifox.Location = new System.Drawing.Point(177, 26);
            this.rbGrifox.Name = "rbGrifox";
            this.rbGrifox.Size = new System.Drawing.Size(52, 17);
            this.rbGrifox.TabIndex = 56;
            this.rbGrifox.Tag = "GEN_TresType4";
            this.rbGrifox.Text = "Grifox";
            this.rbGrifox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbGrifox.UseVisualStyleBackColor = true;
            this.rbGrifox.CheckedChanged += new System.EventHandler(this.rbGrifox_CheckedChanged);
            // 
            // rbStrixo
            // 
            this.rbStrixo.AutoSize = true;
            this.rbStrixo.Location = new System.Drawing.Point(177, 3);
            this.rbStrixo.Name = "rbStrixo";
            this.rbStrixo.Size = new System.Drawing.Size(51, 17);
            this.rbStrixo.TabIndex = 55;
            this.rbStrixo.Tag = "GEN_TresType3";
            this.rbStrixo.Text = "Strixo";
            this.rbStrixo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbStrixo.UseVisualStyleBackColor = true;
            this.rbStrixo.CheckedChanged += new System.EventHandler(this.rbStrixo_CheckedChanged);
            // 
            // rbTrialV
            // 
            this.rbTrialV.AutoSize = true;
            this.rbTrialV.Location = new System.Drawing.Point(15, 49);
            this.rbTrialV.Name = "rbTrialV";
            this.rbTrialV.Size = new System.Drawing.Size(52, 17);
            this.rbTrialV.TabIndex = 54;
            this.rbTrialV.Tag = "GEN_TresType2";
            this.rbTrialV.Text = "TrialV";
            this.rbTrialV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbTrialV.UseVisualStyleBackColor = true;
            this.rbTrialV.CheckedChanged += new System.EventHandler(this.rbTrialV_CheckedChanged);
            // 
            // rbTrial
            // 
            this.rbTrial.AutoSize = true;
            this.rbTrial.Location = new System.Drawing.Point(15, 26);
            this.rbTrial.Name = "rbTrial";
            this.rbTrial.Size = new System.Drawing.Size(45, 17);
            this.rbTrial.TabIndex = 53;
            this.rbTrial.Tag = "GEN_TresType1";
            this.rbTrial.Text = "Trial";
            this.rbTrial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbTrial.UseVisualStyleBackColor = true;
            this.rbTrial.CheckedChanged += new System.EventHandler(this.rbTrial_CheckedChanged);
            // 
            // rbTres
            // 
            this.rbTres.AutoSize = true;
            this.rbTres.Checked = true;
            this.rbTres.Location = new System.Drawing.Point(15, 3);
            this.rbTres.Name = "rbTres";
            this.rbTres.Size = new System.Drawing.Size(46, 17);
            this.rbTres.TabIndex = 52;
            this.rbTres.TabStop = true;
            this.rbTres.Tag = "GEN_TresType0";
            this.rbTres.Text = "Tres";
            this.rbTres.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbTres.UseVisualStyleBackColor = true;
            this.rbTres.CheckedChanged += new System.EventHandler(this.rbTres_CheckedChanged);
            // 
            // btnCopyConfig
            // 
            this.btnCopyConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyConfig.Image")));
            this.btnCopyConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCopyConfig.Location = new System.Drawing.Point(76, 151);
            this.btnCopyConfig.Name = "btnCopyConfig";
            this.btnCopyConfig.Size = new System.Drawing.Size(213, 41);
            this.btnCopyConfig.TabIndex = 56;
            this.btnCopyConfig.Tag = "btnCopyConfig";
            this.btnCopyConfig.Text = "Copia configurazione dispositivo";
            this.btnCopyConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopyConfig.UseVisualStyleBackColor = true;
            this.btnCopyConfig.Click += new System.EventHandler(this.btnCopyConfig_Click);
            // 
            // btnPasteConfig
            // 
            this.btnPasteConfig.Enabled = false;
            this.btnPasteConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnPasteConfig.Image")));
            this.btnPasteConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPasteConfig.Location = new System.Drawing.Point(76, 207);
            this.btnPasteConfig.Name = "btnPasteConfig";
            this.btnPasteConfig.Size = new System.Drawing.Size(213, 41);
            this.btnPasteConfig.TabIndex = 57;
            this.btnPasteConfig.Tag = "btnPasteConfig";
            this.btnPasteConfig.Text = "Incolla configurazione dispositivo";
            this.btnPasteConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPasteConfig.UseVisualStyleBackColor = true;
            this.btnPasteConfig.Click += new System.EventHandler(this.btnPasteConfig_Click);
            // 
            // groupPlotOption
            // 
            this.groupPlotOption.Controls.Add(this.pnlPlot);
            this.groupPlotOption.Controls.Add(this.label4);
            this.groupPlotOption.Controls.Add(this.label3);
            this.groupPlotOption.Controls.Add(this.chkPlotZoom);
            this.groupPlotOption.Controls.Add(this.chkPlotShowThreshold);
            this.groupPlotOption.Controls.Add(this.chkPlotCh1);
            this.groupPlotOption.Controls.Add(this.chkPlotShowGrid);
            this.groupPlotOption.Controls.Add(this.chkPlotCh2);
            this.groupPlotOption.Controls.Add(this.chkPlotCh3);
            this.groupPlotOption.Location = new System.Drawing.Point(578, 287);
            this.groupPlotOption.Name = "groupPlotOption";
            this.groupPlotOption.Size = new System.Drawing.Size(260, 263);
            this.groupPlotOption.TabIndex = 15;
            this.groupPlotOption.TabStop = false;
            this.groupPlotOption.Tag = "groupPlotOption";
            this.groupPlotOption.Text = "Opzioni";
            // 
            // pnlPlot
            // 
            this.pnlPlot.Controls.Add(this.btnPlotStop);
            this.pnlPlot.Controls.Add(this.btnPlotPlay);
            this.pnlPlot.Location = new System.Drawing.Point(10, 215);
            this.pnlPlot.Name = "pnlPlot";
            this.pnlPlot.Size = new System.Drawing.Size(240, 42);
            this.pnlPlot.TabIndex = 47;
            // 
            // btnPlotStop
            // 
            this.btnPlotStop.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotStop.Image")));
            this.btnPlotStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPlotStop.Location = new System.Drawing.Point(14, 8);
            this.btnPlotStop.Name = "btnPlotStop";
            this.btnPlotStop.Size = new System.Drawing.Size(213, 30);
            this.btnPlotStop.TabIndex = 46;
            this.btnPlotStop.Tag = "btnPlotStop";
            this.btnPlotStop.Text = "Ferma acquisizione";
            this.btnPlotStop.UseVisualStyleBackColor = true;
            this.btnPlotStop.Click += new System.EventHandler(this.btnPlotStop_Click);
            // 
            // btnPlotPlay
            // 
            this.btnPlotPlay.BackColor = System.Drawing.Color.Linen;
            this.btnPlotPlay.Image = ((System.Drawing.Image)(resources.GetObject("btnPlotPlay.Image")));
            this.btnPlotPlay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPlotPlay.Location = new System.Drawing.Point(14, 8);
            this.btnPlotPlay.Name = "btnPlotPlay";
            this.btnPlotPlay.Size = new System.Drawing.Size(213, 30);
            this.btnPlotPlay.TabIndex = 27;
            this.btnPlotPlay.Tag = "btnPlotPlay";
            this.btnPlotPlay.Text = "Riprendi acquisizione";
            this.btnPlotPlay.UseVisualStyleBackColor = false;
            this.btnPlotPlay.Visible = false;
            this.btnPlotPlay.Click += new System.EventHandler(this.btnPlotReturn_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Aqua;
            this.label4.Location = new System.Drawing.Point(193, 157);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 20);
            this.label4.TabIndex = 15;
            this.label4.Text = "MW";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.LightSalmon;
            this.label3.Location = new System.Drawing.Point(162, 157);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 20);
            this.label3.TabIndex = 14;
            this.label3.Text = "IR";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkPlotZoom
            // 
            this.chkPlotZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPlotZoom.Location = new System.Drawing.Point(28, 188);
            this.chkPlotZoom.Name = "chkPlotZoom";
            this.chkPlotZoom.Size = new System.Drawing.Size(189, 20);
            this.chkPlotZoom.TabIndex = 11;
            this.chkPlotZoom.Tag = "chkPlotZoom";
            this.chkPlotZoom.Text = "Zoom sulle soglie";
            this.chkPlotZoom.UseVisualStyleBackColor = true;
            this.chkPlotZoom.CheckedChanged += new System.EventHandler(this.chkPlotZoom_CheckedChanged);
            // 
            // chkPlotShowThreshold
            // 
            this.chkPlotShowThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPlotShowThreshold.Location = new System.Drawing.Point(28, 157);
            this.chkPlotShowThreshold.Name = "chkPlotShowThreshold";
            this.chkPlotShowThreshold.Size = new System.Drawing.Size(136, 20);
            this.chkPlotShowThreshold.TabIndex = 12;
            this.chkPlotShowThreshold.Tag = "chkPlotShowThreshold";
            this.chkPlotShowThreshold.Text = "Mostra soglie";
            this.chkPlotShowThreshold.UseVisualStyleBackColor = true;
            this.chkPlotShowThreshold.CheckedChanged += new System.EventHandler(this.chkPlotShowThreshold_CheckedChanged);
            // 
            // chkPlotCh1
            // 
            this.chkPlotCh1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPlotCh1.BackColor = System.Drawing.Color.GreenYellow;
            this.chkPlotCh1.Checked = true;
            this.chkPlotCh1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPlotCh1.Location = new System.Drawing.Point(28, 33);
            this.chkPlotCh1.Name = "chkPlotCh1";
            this.chkPlotCh1.Size = new System.Drawing.Size(189, 20);
            this.chkPlotCh1.TabIndex = 11;
            this.chkPlotCh1.Tag = "chkPlotCh1";
            this.chkPlotCh1.Text = "Mostra canale 1 (PIR1)";
            this.chkPlotCh1.UseVisualStyleBackColor = false;
            this.chkPlotCh1.CheckedChanged += new System.EventHandler(this.chkPlotCh1_CheckedChanged);
            // 
            // chkPlotShowGrid
            // 
            this.chkPlotShowGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPlotShowGrid.Checked = true;
            this.chkPlotShowGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPlotShowGrid.Location = new System.Drawing.Point(28, 126);
            this.chkPlotShowGrid.Name = "chkPlotShowGrid";
            this.chkPlotShowGrid.Size = new System.Drawing.Size(189, 20);
            this.chkPlotShowGrid.TabIndex = 11;
            this.chkPlotShowGrid.Tag = "chkPlotShowGrid";
            this.chkPlotShowGrid.Text = "Mostra griglia";
            this.chkPlotShowGrid.UseVisualStyleBackColor = true;
            this.chkPlotShowGrid.CheckedChanged += new System.EventHandler(this.chkPlotShowGrid_CheckedChanged);
            // 
            // chkPlotCh2
            // 
            this.chkPlotCh2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPlotCh2.BackColor = System.Drawing.Color.Yellow;
            this.chkPlotCh2.Checked = true;
            this.chkPlotCh2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPlotCh2.Location = new System.Drawing.Point(28, 64);
            this.chkPlotCh2.Name = "chkPlotCh2";
            this.chkPlotCh2.Size = new System.Drawing.Size(189, 20);
            this.chkPlotCh2.TabIndex = 12;
            this.chkPlotCh2.Tag = "chkPlotCh2";
            this.chkPlotCh2.Text = "Mostra canale 2 (PIR 2)";
            this.chkPlotCh2.UseVisualStyleBackColor = false;
            this.chkPlotCh2.CheckedChanged += new System.EventHandler(this.chkPlotCh2_CheckedChanged);
            // 
            // chkPlotCh3
            // 
            this.chkPlotCh3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPlotCh3.BackColor = System.Drawing.Color.Magenta;
            this.chkPlotCh3.Checked = true;
            this.chkPlotCh3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPlotCh3.Location = new System.Drawing.Point(28, 95);
            this.chkPlotCh3.Name = "chkPlotCh3";
            this.chkPlotCh3.Size = new System.Drawing.Size(189, 20);
            this.chkPlotCh3.TabIndex = 13;
            this.chkPlotCh3.Tag = "chkPlotCh3";
            this.chkPlotCh3.Text = "Mostra canale 3 (MW)";
            this.chkPlotCh3.UseVisualStyleBackColor = false;
            this.chkPlotCh3.CheckedChanged += new System.EventHandler(this.chkPlotCh3_CheckedChanged);
            // 
            // tbPlay
            // 
            this.tbPlay.LargeChange = 0;
            this.tbPlay.Location = new System.Drawing.Point(118, 568);
            this.tbPlay.Maximum = 100;
            this.tbPlay.Name = "tbPlay";
            this.tbPlay.Size = new System.Drawing.Size(264, 45);
            this.tbPlay.TabIndex = 48;
            this.tbPlay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbPlay.Scroll += new System.EventHandler(this.tbPlay_Scroll);
            // 
            // SensoronePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "SensoronePage";
            this.Size = new System.Drawing.Size(860, 668);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupPlotStatus.ResumeLayout(false);
            this.groupPlotStatus.PerformLayout();
            this.groupPlotAuto.ResumeLayout(false);
            this.groupPlotSendCommand.ResumeLayout(false);
            this.groupPlotSetup.ResumeLayout(false);
            this.groupPlotSetup.PerformLayout();
            this.panelInternalParameters.ResumeLayout(false);
            this.gbInternalParameters.ResumeLayout(false);
            this.gbInternalParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaskCountingMWTh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaskCoutingImpulseNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaskMWTh)).EndInit();
            this.panelPlotSimpleSetup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPlotPrealarmWaitSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotConfirmWaitSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotIrCounterReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotMwCounterReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotIrIntegration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotMwIntegration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotIrThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlotMwThreshold)).EndInit();
            this.gbTresType.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupPlotOption.ResumeLayout(false);
            this.pnlPlot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbPlay)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion
    }
}
