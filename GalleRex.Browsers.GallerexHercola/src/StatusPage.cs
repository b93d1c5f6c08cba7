/*
 * Shows the live status of an alarm panel on one page: a tab control with area, zone, output,
 * radio siren, remote control and thermostat tabs, plus temperature, GSM credit, GSM signal and
 * radio signal boxes above it. LoadStatusData creates one binding source per data set the first
 * time it runs and wires controls, grids and change events to them; OnStatusChanged calls it on
 * every status change. List events and grid selection changes then recolour column headers and
 * area rows and enable or disable the command buttons. The buttons send arm, disarm, include,
 * exclude, activate and deactivate commands for the selected grid rows through the base page's
 * SendCommand and SendCommandPerArea. A status frame is passed on only when it reads successfully
 * and is exactly 424 bytes long.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MultiDRX;
using GalleRex.Browsers.Modules;
using GalleRex.Forms;
using GalleRex.Browsers.Forms;
using GalleRex.Browsers.Forms.DataGridViewColumns;
using GalleRex.Forms.Wizard;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.GallerexHercola.Bindings;
using GalleRex.Browsers.GallerexHercola.Pages.CustomControls;

namespace GalleRex.Browsers.GallerexHercola
{
	/// <summary>
	/// Uses the Connected, IsCommandEnabled, StringManager, Module, OnDataError, SendCommand and
	/// SendCommandPerArea members of StatusModulePage, and overrides its hooks for connection
	/// changes, status changes, status parsing, status reads and command reports.
	/// </summary>
	public class StatusPage : StatusModulePage
	{
		/// <summary>
		/// Container for designer components; the two SmoothLabel controls are created with it, so
		/// Dispose releases them through it.
		/// </summary>
		private IContainer components;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private DataGridViewModule dataGridAreaStatus;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private DataGridViewModule dataGridSirenStatus;
		private DataGridViewModule dataGridZoneStatus;
		private GroupBox groupStatusAreaAnomalies;
		private LedLabelControl ledStatusAreaPowerFailure;
		private LedLabelControl ledStatusAreaLowBattery;
		private LedLabelControl ledStatusAreaGSMAnomaly;
		private LedLabelControl ledStatusAreaSystemTamper;
		private LedLabelControl ledStatusInputInOutputPathAlarm;
		private LedLabelControl ledStatusInputNotInOutputPathAlarm;
		private LedLabelControl ledStatusInputTamper;
		private GroupBox groupStatusAreaStatus;
		private LedLabelControl ledStatusDeviceAnomaly;
		private LedLabelControl ledStatusKeypadAnomaly;
		private LedLabelControl ledStatusZoneAnomaly;
		private Button btnStatusDisarm;
		private Button btnStatusArm;
		private Button btnStatusSelectAll;
		private Button btnStatusExcludeZone;
		private Button btnStatusIncludeZone;
		private GroupBox groupStatusTemperature;
		private LedLabelControl ledStatusOutputTime;
		private LedLabelControl ledStatusInputTime;
		private LedLabelControl ledStatusAreaCommunicationFailed;
		private LedLabelControl ledStatusAreaKeypadAntiscramble;
		private LedLabelControl ledStatusAreaRfInterference;
		private Panel panel1;
		private SplitContainer splitContainer1;
		private LedLabelControl ledStatusPlantTest;
		private TabPage tabPage5;
		private DataGridViewModule dataGridRemoteKeypadStatus;
		private LedLabelControl ledStatusSimBalanceAnomaly;
		private GroupBox groupStatusGsmBalance;
		private SmoothLabel lblStatusTemperature;
		private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.SignalStrength signalStrengthStatusGsmLevel;
		private SmoothLabel lblStatusGsmBalance;
		private GroupBox groupStatusGsmSignal;
		private TabPage tabPage6;
		private Button btnStatusActiveOutput;
		private Button btnStatusDeactiveOutput;
		private DataGridViewModule dataGridOutputStatus;
		private LedLabelControl ledStatusBoilerAnomaly;
		private Button btnStatusArmMaxSecurity;
		private Button btnStatusDisarmMaxSecurity;
		private TabPage tabPage8;
		private Panel panel2;
		private LedLabelControl ledStatusEnvironmentTempSensorLowBattery;
		private LedLabelControl ledStatusEnvironmentTempSensorNoSupervision;
		private LedLabelControl ledStatusSystemBoilerAnomaly;
		private GroupBox groupBox1;
		private GalleRex.Browsers.GallerexHercola.Pages.CustomControls.SignalStrengthBar signalRssiRadioLevel;

		/// <summary>
		/// Each of these stays null until LoadStatusData creates it. The BindingStatus properties
		/// below cast each source's DataSource to its list type, so they can only be read after
		/// that point.
		/// </summary>
		private StatusPropertiesBindingSource _sourceStatusProperties;
		private StatusAreaListBindingSource _sourceAreaList;
		private StatusZoneListBindingSource _sourceZoneList;
		private StatusOutputListBindingSource _sourceOutputList;
		private StatusSirenListBindingSource _sourceSirenList;
		private StatusRemoteKeypadListBindingSource _sourceRemoteKeypadList;
		private StatusControlDeviceListBindingSource _sourceControlDevice;

		/// <summary>
		/// Backing field for SectorPerArea: how many consecutive area grid rows make up one area
		/// for shading and for area commands.
		/// </summary>
		private int _sectorPerArea;

		/// <summary>
		/// Disposes the designer container only when called from Dispose() and not from a
		/// finalizer; the base class is disposed in both cases.
		/// </summary>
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
		/// Builds the control tree. Each container suspends layout and each grid is placed in
		/// BeginInit before its properties are set, and all are resumed or ended at the close, so
		/// layout runs once rather than after every property assignment. The tab order added to
		/// tabControl1 (areas, zones, outputs, sirens, remote controls, thermostat) sets the
		/// indexes used by the LED click handlers. Arm, disarm, include, exclude and output buttons
		/// all start disabled until a connection enables them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.dataGridAreaStatus = new GalleRex.Forms.DataGridViewModule();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnStatusDisarmMaxSecurity = new System.Windows.Forms.Button();
			this.btnStatusArmMaxSecurity = new System.Windows.Forms.Button();
			this.btnStatusSelectAll = new System.Windows.Forms.Button();
			this.btnStatusDisarm = new System.Windows.Forms.Button();
			this.groupStatusAreaStatus = new System.Windows.Forms.GroupBox();
			this.ledStatusOutputTime = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusInputNotInOutputPathAlarm = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusInputTime = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusInputTamper = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusInputInOutputPathAlarm = new GalleRex.Browsers.Forms.LedLabelControl();
			this.btnStatusArm = new System.Windows.Forms.Button();
			this.groupStatusAreaAnomalies = new System.Windows.Forms.GroupBox();
			this.ledStatusBoilerAnomaly = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusSimBalanceAnomaly = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusPlantTest = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusAreaCommunicationFailed = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusDeviceAnomaly = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusAreaKeypadAntiscramble = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusKeypadAnomaly = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusAreaRfInterference = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusZoneAnomaly = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusAreaPowerFailure = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusAreaLowBattery = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusAreaGSMAnomaly = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusAreaSystemTamper = new GalleRex.Browsers.Forms.LedLabelControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.btnStatusIncludeZone = new System.Windows.Forms.Button();
			this.btnStatusExcludeZone = new System.Windows.Forms.Button();
			this.dataGridZoneStatus = new GalleRex.Forms.DataGridViewModule();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.btnStatusActiveOutput = new System.Windows.Forms.Button();
			this.btnStatusDeactiveOutput = new System.Windows.Forms.Button();
			this.dataGridOutputStatus = new GalleRex.Forms.DataGridViewModule();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.dataGridSirenStatus = new GalleRex.Forms.DataGridViewModule();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.dataGridRemoteKeypadStatus = new GalleRex.Forms.DataGridViewModule();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ledStatusSystemBoilerAnomaly = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusEnvironmentTempSensorNoSupervision = new GalleRex.Browsers.Forms.LedLabelControl();
			this.ledStatusEnvironmentTempSensorLowBattery = new GalleRex.Browsers.Forms.LedLabelControl();
			this.groupStatusTemperature = new System.Windows.Forms.GroupBox();
			this.lblStatusTemperature = new GalleRex.Browsers.Forms.SmoothLabel(this.components);
			this.groupStatusGsmBalance = new System.Windows.Forms.GroupBox();
			this.lblStatusGsmBalance = new GalleRex.Browsers.Forms.SmoothLabel(this.components);
			this.groupStatusGsmSignal = new System.Windows.Forms.GroupBox();
			this.signalStrengthStatusGsmLevel = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.SignalStrength();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.signalRssiRadioLevel = new GalleRex.Browsers.GallerexHercola.Pages.CustomControls.SignalStrengthBar();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridAreaStatus)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupStatusAreaStatus.SuspendLayout();
			this.groupStatusAreaAnomalies.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridZoneStatus)).BeginInit();
			this.tabPage6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridOutputStatus)).BeginInit();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridSirenStatus)).BeginInit();
			this.tabPage5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridRemoteKeypadStatus)).BeginInit();
			this.tabPage8.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupStatusTemperature.SuspendLayout();
			this.groupStatusGsmBalance.SuspendLayout();
			this.groupStatusGsmSignal.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage8);
			this.tabControl1.Location = new System.Drawing.Point(3, 88);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1066, 762);
			this.tabControl1.TabIndex = 2;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.splitContainer1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(1058, 736);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Tag = "SP_AreaPage";
			this.tabPage1.Text = "Stato aree";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.Location = new System.Drawing.Point(3, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.dataGridAreaStatus);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.panel1);
			this.splitContainer1.Size = new System.Drawing.Size(1055, 736);
			this.splitContainer1.SplitterDistance = 389;
			this.splitContainer1.TabIndex = 20;
			// 
			// dataGridAreaStatus
			// 
			this.dataGridAreaStatus.AllowUserToAddRows = false;
			this.dataGridAreaStatus.AllowUserToDeleteRows = false;
			this.dataGridAreaStatus.AllowUserToResizeRows = false;
			this.dataGridAreaStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridAreaStatus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridAreaStatus.BackgroundColor = System.Drawing.SystemColors.ControlDark;
			this.dataGridAreaStatus.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridAreaStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridAreaStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridAreaStatus.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridAreaStatus.EnableRowHeaderNumber = true;
			this.dataGridAreaStatus.Location = new System.Drawing.Point(3, 3);
			this.dataGridAreaStatus.Name = "dataGridAreaStatus";
			this.dataGridAreaStatus.ReadOnly = true;
			this.dataGridAreaStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridAreaStatus.Size = new System.Drawing.Size(1052, 383);
			this.dataGridAreaStatus.SwapRowHeaderNumber = false;
			this.dataGridAreaStatus.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.btnStatusDisarmMaxSecurity);
			this.panel1.Controls.Add(this.btnStatusArmMaxSecurity);
			this.panel1.Controls.Add(this.btnStatusSelectAll);
			this.panel1.Controls.Add(this.btnStatusDisarm);
			this.panel1.Controls.Add(this.groupStatusAreaStatus);
			this.panel1.Controls.Add(this.btnStatusArm);
			this.panel1.Controls.Add(this.groupStatusAreaAnomalies);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1055, 343);
			this.panel1.TabIndex = 19;
			// 
			// btnStatusDisarmMaxSecurity
			// 
			this.btnStatusDisarmMaxSecurity.Enabled = false;
			this.btnStatusDisarmMaxSecurity.Location = new System.Drawing.Point(627, 70);
			this.btnStatusDisarmMaxSecurity.Name = "btnStatusDisarmMaxSecurity";
			this.btnStatusDisarmMaxSecurity.Size = new System.Drawing.Size(244, 32);
			this.btnStatusDisarmMaxSecurity.TabIndex = 19;
			this.btnStatusDisarmMaxSecurity.Tag = "btnStatusDisarmMaxSecurity";
			this.btnStatusDisarmMaxSecurity.Text = "Disinserisci in massima sicurezza";
			this.btnStatusDisarmMaxSecurity.UseVisualStyleBackColor = true;
			this.btnStatusDisarmMaxSecurity.Click += new System.EventHandler(this.btnStatusDisarmMaxSecurity_Click);
			// 
			// btnStatusArmMaxSecurity
			// 
			this.btnStatusArmMaxSecurity.Enabled = false;
			this.btnStatusArmMaxSecurity.Location = new System.Drawing.Point(627, 18);
			this.btnStatusArmMaxSecurity.Name = "btnStatusArmMaxSecurity";
			this.btnStatusArmMaxSecurity.Size = new System.Drawing.Size(244, 32);
			this.btnStatusArmMaxSecurity.TabIndex = 18;
			this.btnStatusArmMaxSecurity.Tag = "btnStatusArmMaxSecurity";
			this.btnStatusArmMaxSecurity.Text = "Inserisci in massima sicurezza";
			this.btnStatusArmMaxSecurity.UseVisualStyleBackColor = true;
			this.btnStatusArmMaxSecurity.Click += new System.EventHandler(this.btnStatusArmMaxSecurity_Click);
			// 
			// btnStatusSelectAll
			// 
			this.btnStatusSelectAll.Location = new System.Drawing.Point(365, 122);
			this.btnStatusSelectAll.Name = "btnStatusSelectAll";
			this.btnStatusSelectAll.Size = new System.Drawing.Size(244, 32);
			this.btnStatusSelectAll.TabIndex = 3;
			this.btnStatusSelectAll.Tag = "btnStatusSelectAll";
			this.btnStatusSelectAll.Text = "Seleziona tutti";
			this.btnStatusSelectAll.UseVisualStyleBackColor = true;
			this.btnStatusSelectAll.Click += new System.EventHandler(this.btnStatusSelectAll_Click);
			// 
			// btnStatusDisarm
			// 
			this.btnStatusDisarm.Enabled = false;
			this.btnStatusDisarm.Location = new System.Drawing.Point(365, 70);
			this.btnStatusDisarm.Name = "btnStatusDisarm";
			this.btnStatusDisarm.Size = new System.Drawing.Size(244, 32);
			this.btnStatusDisarm.TabIndex = 2;
			this.btnStatusDisarm.Tag = "btnStatusDisarm";
			this.btnStatusDisarm.Text = "Disinserisci settori selezionati";
			this.btnStatusDisarm.UseVisualStyleBackColor = true;
			this.btnStatusDisarm.Click += new System.EventHandler(this.btnStatusDisarm_Click);
			// 
			// groupStatusAreaStatus
			// 
			this.groupStatusAreaStatus.Controls.Add(this.ledStatusOutputTime);
			this.groupStatusAreaStatus.Controls.Add(this.ledStatusInputNotInOutputPathAlarm);
			this.groupStatusAreaStatus.Controls.Add(this.ledStatusInputTime);
			this.groupStatusAreaStatus.Controls.Add(this.ledStatusInputTamper);
			this.groupStatusAreaStatus.Controls.Add(this.ledStatusInputInOutputPathAlarm);
			this.groupStatusAreaStatus.Location = new System.Drawing.Point(22, 12);
			this.groupStatusAreaStatus.Name = "groupStatusAreaStatus";
			this.groupStatusAreaStatus.Size = new System.Drawing.Size(327, 147);
			this.groupStatusAreaStatus.TabIndex = 17;
			this.groupStatusAreaStatus.TabStop = false;
			this.groupStatusAreaStatus.Tag = "";
			this.groupStatusAreaStatus.Text = "Segnalazioni area";
			// 
			// ledStatusOutputTime
			// 
			this.ledStatusOutputTime.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusOutputTime.Location = new System.Drawing.Point(19, 93);
			this.ledStatusOutputTime.Name = "ledStatusOutputTime";
			this.ledStatusOutputTime.Size = new System.Drawing.Size(291, 16);
			this.ledStatusOutputTime.TabIndex = 17;
			this.ledStatusOutputTime.Tag = "ledStatusOutputTime";
			this.ledStatusOutputTime.Text = "Tempo uscita in corso";
			// 
			// ledStatusInputNotInOutputPathAlarm
			// 
			this.ledStatusInputNotInOutputPathAlarm.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusInputNotInOutputPathAlarm.Location = new System.Drawing.Point(19, 27);
			this.ledStatusInputNotInOutputPathAlarm.Name = "ledStatusInputNotInOutputPathAlarm";
			this.ledStatusInputNotInOutputPathAlarm.Size = new System.Drawing.Size(294, 16);
			this.ledStatusInputNotInOutputPathAlarm.TabIndex = 5;
			this.ledStatusInputNotInOutputPathAlarm.Tag = "ledStatusInputNotInOutputPathAlarm";
			this.ledStatusInputNotInOutputPathAlarm.Text = "Allarme ing. non in percorso uscita";
			// 
			// ledStatusInputTime
			// 
			this.ledStatusInputTime.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusInputTime.Location = new System.Drawing.Point(19, 115);
			this.ledStatusInputTime.Name = "ledStatusInputTime";
			this.ledStatusInputTime.Size = new System.Drawing.Size(291, 16);
			this.ledStatusInputTime.TabIndex = 19;
			this.ledStatusInputTime.Tag = "ledStatusInputTime";
			this.ledStatusInputTime.Text = "Tempo ingresso in corso";
			// 
			// ledStatusInputTamper
			// 
			this.ledStatusInputTamper.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusInputTamper.Location = new System.Drawing.Point(19, 71);
			this.ledStatusInputTamper.Name = "ledStatusInputTamper";
			this.ledStatusInputTamper.Size = new System.Drawing.Size(294, 16);
			this.ledStatusInputTamper.TabIndex = 16;
			this.ledStatusInputTamper.Tag = "ledStatusInputTamper";
			this.ledStatusInputTamper.Text = "Manomissione ingresso";
			// 
			// ledStatusInputInOutputPathAlarm
			// 
			this.ledStatusInputInOutputPathAlarm.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusInputInOutputPathAlarm.Location = new System.Drawing.Point(19, 49);
			this.ledStatusInputInOutputPathAlarm.Name = "ledStatusInputInOutputPathAlarm";
			this.ledStatusInputInOutputPathAlarm.Size = new System.Drawing.Size(294, 16);
			this.ledStatusInputInOutputPathAlarm.TabIndex = 15;
			this.ledStatusInputInOutputPathAlarm.Tag = "ledStatusInputInOutputPathAlarm";
			this.ledStatusInputInOutputPathAlarm.Text = "Allarme ing. in percorso uscita";
			// 
			// btnStatusArm
			// 
			this.btnStatusArm.Enabled = false;
			this.btnStatusArm.Location = new System.Drawing.Point(365, 18);
			this.btnStatusArm.Name = "btnStatusArm";
			this.btnStatusArm.Size = new System.Drawing.Size(244, 32);
			this.btnStatusArm.TabIndex = 1;
			this.btnStatusArm.Tag = "btnStatusArm";
			this.btnStatusArm.Text = "Inserisci settori selezionati";
			this.btnStatusArm.UseVisualStyleBackColor = true;
			this.btnStatusArm.Click += new System.EventHandler(this.btnStatusArm_Click);
			// 
			// groupStatusAreaAnomalies
			// 
			this.groupStatusAreaAnomalies.Controls.Add(this.ledStatusBoilerAnomaly);
			this.groupStatusAreaAnomalies.Controls.Add(this.ledStatusSimBalanceAnomaly);
			this.groupStatusAreaAnomalies.Controls.Add(this.ledStatusPlantTest);
			this.groupStatusAreaAnomalies.Controls.Add(this.ledStatusAreaCommunicationFailed);
			this.groupStatusAreaAnomalies.Controls.Add(this.ledStatusDeviceAnomaly);
			this.groupStatusAreaAnomalies.Controls.Add(this.ledStatusAreaKeypadAntiscramble);
			this.groupStatusAreaAnomalies.Controls.Add(this.ledStatusKeypadAnomaly);
			this.groupStatusAreaAnomalies.Controls.Add(this.ledStatusAreaRfInterference);
			this.groupStatusAreaAnomalies.Controls.Add(this.ledStatusZoneAnomaly);
			this.groupStatusAreaAnomalies.Controls.Add(this.ledStatusAreaPowerFailure);
			this.groupStatusAreaAnomalies.Controls.Add(this.ledStatusAreaLowBattery);
			this.groupStatusAreaAnomalies.Controls.Add(this.ledStatusAreaGSMAnomaly);
			this.groupStatusAreaAnomalies.Controls.Add(this.ledStatusAreaSystemTamper);
			this.groupStatusAreaAnomalies.Location = new System.Drawing.Point(22, 168);
			this.groupStatusAreaAnomalies.Name = "groupStatusAreaAnomalies";
			this.groupStatusAreaAnomalies.Size = new System.Drawing.Size(849, 144);
			this.groupStatusAreaAnomalies.TabIndex = 12;
			this.groupStatusAreaAnomalies.TabStop = false;
			this.groupStatusAreaAnomalies.Tag = "";
			this.groupStatusAreaAnomalies.Text = "Anomalie area";
			// 
			// ledStatusBoilerAnomaly
			// 
			this.ledStatusBoilerAnomaly.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusBoilerAnomaly.Location = new System.Drawing.Point(20, 112);
			this.ledStatusBoilerAnomaly.Name = "ledStatusBoilerAnomaly";
			this.ledStatusBoilerAnomaly.Size = new System.Drawing.Size(220, 16);
			this.ledStatusBoilerAnomaly.TabIndex = 13;
			this.ledStatusBoilerAnomaly.Tag = "ledStatusBoilerAnomaly";
			this.ledStatusBoilerAnomaly.Text = "Anomalia caldaia";
			// 
			// ledStatusSimBalanceAnomaly
			// 
			this.ledStatusSimBalanceAnomaly.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusSimBalanceAnomaly.Location = new System.Drawing.Point(283, 90);
			this.ledStatusSimBalanceAnomaly.Name = "ledStatusSimBalanceAnomaly";
			this.ledStatusSimBalanceAnomaly.Size = new System.Drawing.Size(247, 16);
			this.ledStatusSimBalanceAnomaly.TabIndex = 12;
			this.ledStatusSimBalanceAnomaly.Tag = "ledStatusSimBalanceExpired";
			this.ledStatusSimBalanceAnomaly.Text = "Credito SIM in esaurimento";
			// 
			// ledStatusPlantTest
			// 
			this.ledStatusPlantTest.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusPlantTest.Location = new System.Drawing.Point(283, 112);
			this.ledStatusPlantTest.Name = "ledStatusPlantTest";
			this.ledStatusPlantTest.Size = new System.Drawing.Size(247, 16);
			this.ledStatusPlantTest.TabIndex = 11;
			this.ledStatusPlantTest.Tag = "ledStatusPlantTest";
			this.ledStatusPlantTest.Text = "Test impianto";
			// 
			// ledStatusAreaCommunicationFailed
			// 
			this.ledStatusAreaCommunicationFailed.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusAreaCommunicationFailed.Location = new System.Drawing.Point(283, 68);
			this.ledStatusAreaCommunicationFailed.Name = "ledStatusAreaCommunicationFailed";
			this.ledStatusAreaCommunicationFailed.Size = new System.Drawing.Size(247, 16);
			this.ledStatusAreaCommunicationFailed.TabIndex = 10;
			this.ledStatusAreaCommunicationFailed.Tag = "ledStatusAreaCommunicationFailed";
			this.ledStatusAreaCommunicationFailed.Text = "Comunicazione fallita";
			// 
			// ledStatusDeviceAnomaly
			// 
			this.ledStatusDeviceAnomaly.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusDeviceAnomaly.Location = new System.Drawing.Point(594, 68);
			this.ledStatusDeviceAnomaly.Name = "ledStatusDeviceAnomaly";
			this.ledStatusDeviceAnomaly.Size = new System.Drawing.Size(220, 16);
			this.ledStatusDeviceAnomaly.TabIndex = 7;
			this.ledStatusDeviceAnomaly.Tag = "ledStatusDeviceAnomaly";
			this.ledStatusDeviceAnomaly.Text = "Anomalie dispositivi";
			// 
			// ledStatusAreaKeypadAntiscramble
			// 
			this.ledStatusAreaKeypadAntiscramble.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusAreaKeypadAntiscramble.Location = new System.Drawing.Point(283, 46);
			this.ledStatusAreaKeypadAntiscramble.Name = "ledStatusAreaKeypadAntiscramble";
			this.ledStatusAreaKeypadAntiscramble.Size = new System.Drawing.Size(247, 16);
			this.ledStatusAreaKeypadAntiscramble.TabIndex = 9;
			this.ledStatusAreaKeypadAntiscramble.Tag = "ledStatusAreaKeypadAntiscramble";
			this.ledStatusAreaKeypadAntiscramble.Text = "Antiscramble telecomandi";
			// 
			// ledStatusKeypadAnomaly
			// 
			this.ledStatusKeypadAnomaly.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusKeypadAnomaly.Location = new System.Drawing.Point(594, 46);
			this.ledStatusKeypadAnomaly.Name = "ledStatusKeypadAnomaly";
			this.ledStatusKeypadAnomaly.Size = new System.Drawing.Size(220, 16);
			this.ledStatusKeypadAnomaly.TabIndex = 6;
			this.ledStatusKeypadAnomaly.Tag = "ledStatusKeypadAnomaly";
			this.ledStatusKeypadAnomaly.Text = "Anomalie telecomandi";
			// 
			// ledStatusAreaRfInterference
			// 
			this.ledStatusAreaRfInterference.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusAreaRfInterference.Location = new System.Drawing.Point(283, 24);
			this.ledStatusAreaRfInterference.Name = "ledStatusAreaRfInterference";
			this.ledStatusAreaRfInterference.Size = new System.Drawing.Size(247, 16);
			this.ledStatusAreaRfInterference.TabIndex = 8;
			this.ledStatusAreaRfInterference.Tag = "ledStatusAreaRfInterference";
			this.ledStatusAreaRfInterference.Text = "Interferenza Rf";
			// 
			// ledStatusZoneAnomaly
			// 
			this.ledStatusZoneAnomaly.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusZoneAnomaly.Location = new System.Drawing.Point(594, 24);
			this.ledStatusZoneAnomaly.Name = "ledStatusZoneAnomaly";
			this.ledStatusZoneAnomaly.Size = new System.Drawing.Size(220, 16);
			this.ledStatusZoneAnomaly.TabIndex = 5;
			this.ledStatusZoneAnomaly.Tag = "ledStatusZoneAnomaly";
			this.ledStatusZoneAnomaly.Text = "Anomalie ingressi";
			// 
			// ledStatusAreaPowerFailure
			// 
			this.ledStatusAreaPowerFailure.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusAreaPowerFailure.Location = new System.Drawing.Point(20, 68);
			this.ledStatusAreaPowerFailure.Name = "ledStatusAreaPowerFailure";
			this.ledStatusAreaPowerFailure.Size = new System.Drawing.Size(232, 16);
			this.ledStatusAreaPowerFailure.TabIndex = 2;
			this.ledStatusAreaPowerFailure.Tag = "ledStatusPowerFailure";
			this.ledStatusAreaPowerFailure.Text = "Assenza rete";
			// 
			// ledStatusAreaLowBattery
			// 
			this.ledStatusAreaLowBattery.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusAreaLowBattery.Location = new System.Drawing.Point(20, 46);
			this.ledStatusAreaLowBattery.Name = "ledStatusAreaLowBattery";
			this.ledStatusAreaLowBattery.Size = new System.Drawing.Size(232, 16);
			this.ledStatusAreaLowBattery.TabIndex = 1;
			this.ledStatusAreaLowBattery.Tag = "ledStatusLowBattery";
			this.ledStatusAreaLowBattery.Text = "Batteria scarica";
			// 
			// ledStatusAreaGSMAnomaly
			// 
			this.ledStatusAreaGSMAnomaly.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusAreaGSMAnomaly.Location = new System.Drawing.Point(20, 90);
			this.ledStatusAreaGSMAnomaly.Name = "ledStatusAreaGSMAnomaly";
			this.ledStatusAreaGSMAnomaly.Size = new System.Drawing.Size(232, 16);
			this.ledStatusAreaGSMAnomaly.TabIndex = 4;
			this.ledStatusAreaGSMAnomaly.Tag = "ledStatusGSMAnomaly";
			this.ledStatusAreaGSMAnomaly.Text = "Anomalia GSM";
			// 
			// ledStatusAreaSystemTamper
			// 
			this.ledStatusAreaSystemTamper.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusAreaSystemTamper.Location = new System.Drawing.Point(20, 24);
			this.ledStatusAreaSystemTamper.Name = "ledStatusAreaSystemTamper";
			this.ledStatusAreaSystemTamper.Size = new System.Drawing.Size(232, 16);
			this.ledStatusAreaSystemTamper.TabIndex = 0;
			this.ledStatusAreaSystemTamper.Tag = "ledStatusSystemTamper";
			this.ledStatusAreaSystemTamper.Text = "Manomissione sistema e/o I66";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.btnStatusIncludeZone);
			this.tabPage2.Controls.Add(this.btnStatusExcludeZone);
			this.tabPage2.Controls.Add(this.dataGridZoneStatus);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(1058, 736);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Tag = "SP_ZonePage";
			this.tabPage2.Text = "Stato ingressi";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// btnStatusIncludeZone
			// 
			this.btnStatusIncludeZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnStatusIncludeZone.Enabled = false;
			this.btnStatusIncludeZone.Location = new System.Drawing.Point(17, 638);
			this.btnStatusIncludeZone.Name = "btnStatusIncludeZone";
			this.btnStatusIncludeZone.Size = new System.Drawing.Size(184, 32);
			this.btnStatusIncludeZone.TabIndex = 0;
			this.btnStatusIncludeZone.Tag = "btnStatusIncludeZone";
			this.btnStatusIncludeZone.Text = "Includi ingresso";
			this.btnStatusIncludeZone.UseVisualStyleBackColor = true;
			this.btnStatusIncludeZone.Click += new System.EventHandler(this.btnStatusIncludeZone_Click);
			// 
			// btnStatusExcludeZone
			// 
			this.btnStatusExcludeZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnStatusExcludeZone.Enabled = false;
			this.btnStatusExcludeZone.Location = new System.Drawing.Point(17, 676);
			this.btnStatusExcludeZone.Name = "btnStatusExcludeZone";
			this.btnStatusExcludeZone.Size = new System.Drawing.Size(184, 32);
			this.btnStatusExcludeZone.TabIndex = 1;
			this.btnStatusExcludeZone.Tag = "btnStatusExcludeZone";
			this.btnStatusExcludeZone.Text = "Escludi ingresso";
			this.btnStatusExcludeZone.UseVisualStyleBackColor = true;
			this.btnStatusExcludeZone.Click += new System.EventHandler(this.btnStatusExcludeZone_Click);
			// 
			// dataGridZoneStatus
			// 
			this.dataGridZoneStatus.AllowUserToAddRows = false;
			this.dataGridZoneStatus.AllowUserToDeleteRows = false;
			this.dataGridZoneStatus.AllowUserToResizeRows = false;
			this.dataGridZoneStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridZoneStatus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridZoneStatus.BackgroundColor = System.Drawing.SystemColors.ControlDark;
			this.dataGridZoneStatus.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridZoneStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridZoneStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridZoneStatus.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridZoneStatus.EnableRowHeaderNumber = true;
			this.dataGridZoneStatus.Location = new System.Drawing.Point(3, 3);
			this.dataGridZoneStatus.Name = "dataGridZoneStatus";
			this.dataGridZoneStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridZoneStatus.Size = new System.Drawing.Size(1052, 612);
			this.dataGridZoneStatus.SwapRowHeaderNumber = false;
			this.dataGridZoneStatus.TabIndex = 0;
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.btnStatusActiveOutput);
			this.tabPage6.Controls.Add(this.btnStatusDeactiveOutput);
			this.tabPage6.Controls.Add(this.dataGridOutputStatus);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(1058, 736);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Tag = "SP_OutputPage";
			this.tabPage6.Text = "Stato uscite";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// btnStatusActiveOutput
			// 
			this.btnStatusActiveOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnStatusActiveOutput.Enabled = false;
			this.btnStatusActiveOutput.Location = new System.Drawing.Point(17, 638);
			this.btnStatusActiveOutput.Name = "btnStatusActiveOutput";
			this.btnStatusActiveOutput.Size = new System.Drawing.Size(184, 32);
			this.btnStatusActiveOutput.TabIndex = 3;
			this.btnStatusActiveOutput.Tag = "btnStatusActiveOutput";
			this.btnStatusActiveOutput.Text = "Attiva uscita";
			this.btnStatusActiveOutput.UseVisualStyleBackColor = true;
			this.btnStatusActiveOutput.Click += new System.EventHandler(this.btnStatusActiveOutput_Click);
			// 
			// btnStatusDeactiveOutput
			// 
			this.btnStatusDeactiveOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnStatusDeactiveOutput.Enabled = false;
			this.btnStatusDeactiveOutput.Location = new System.Drawing.Point(17, 676);
			this.btnStatusDeactiveOutput.Name = "btnStatusDeactiveOutput";
			this.btnStatusDeactiveOutput.Size = new System.Drawing.Size(184, 32);
			this.btnStatusDeactiveOutput.TabIndex = 4;
			this.btnStatusDeactiveOutput.Tag = "btnStatusDeactiveOutput";
			this.btnStatusDeactiveOutput.Text = "Disattiva uscita";
			this.btnStatusDeactiveOutput.UseVisualStyleBackColor = true;
			this.btnStatusDeactiveOutput.Click += new System.EventHandler(this.btnStatusDeactiveOutput_Click);
			// 
			// dataGridOutputStatus
			// 
			this.dataGridOutputStatus.AllowUserToAddRows = false;
			this.dataGridOutputStatus.AllowUserToDeleteRows = false;
			this.dataGridOutputStatus.AllowUserToResizeRows = false;
			this.dataGridOutputStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridOutputStatus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridOutputStatus.BackgroundColor = System.Drawing.SystemColors.ControlDark;
			this.dataGridOutputStatus.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridOutputStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridOutputStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridOutputStatus.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridOutputStatus.EnableRowHeaderNumber = true;
			this.dataGridOutputStatus.Location = new System.Drawing.Point(3, 3);
			this.dataGridOutputStatus.Name = "dataGridOutputStatus";
			this.dataGridOutputStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridOutputStatus.Size = new System.Drawing.Size(1052, 612);
			this.dataGridOutputStatus.SwapRowHeaderNumber = false;
			this.dataGridOutputStatus.TabIndex = 2;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.dataGridSirenStatus);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(1058, 736);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Tag = "SP_SirenPage";
			this.tabPage3.Text = "Stato sirene radio";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// dataGridSirenStatus
			// 
			this.dataGridSirenStatus.AllowUserToAddRows = false;
			this.dataGridSirenStatus.AllowUserToDeleteRows = false;
			this.dataGridSirenStatus.AllowUserToResizeRows = false;
			this.dataGridSirenStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridSirenStatus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridSirenStatus.BackgroundColor = System.Drawing.SystemColors.ControlDark;
			this.dataGridSirenStatus.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridSirenStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridSirenStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridSirenStatus.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridSirenStatus.EnableRowHeaderNumber = true;
			this.dataGridSirenStatus.Location = new System.Drawing.Point(3, 3);
			this.dataGridSirenStatus.Name = "dataGridSirenStatus";
			this.dataGridSirenStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridSirenStatus.Size = new System.Drawing.Size(1052, 728);
			this.dataGridSirenStatus.SwapRowHeaderNumber = false;
			this.dataGridSirenStatus.TabIndex = 0;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.dataGridRemoteKeypadStatus);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(1058, 736);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Tag = "SP_RemoteKeypadPage";
			this.tabPage5.Text = "Stato telecomandi";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// dataGridRemoteKeypadStatus
			// 
			this.dataGridRemoteKeypadStatus.AllowUserToAddRows = false;
			this.dataGridRemoteKeypadStatus.AllowUserToDeleteRows = false;
			this.dataGridRemoteKeypadStatus.AllowUserToResizeRows = false;
			this.dataGridRemoteKeypadStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridRemoteKeypadStatus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridRemoteKeypadStatus.BackgroundColor = System.Drawing.SystemColors.ControlDark;
			this.dataGridRemoteKeypadStatus.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridRemoteKeypadStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridRemoteKeypadStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridRemoteKeypadStatus.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridRemoteKeypadStatus.EnableRowHeaderNumber = true;
			this.dataGridRemoteKeypadStatus.Location = new System.Drawing.Point(3, 4);
			this.dataGridRemoteKeypadStatus.Name = "dataGridRemoteKeypadStatus";
			this.dataGridRemoteKeypadStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridRemoteKeypadStatus.Size = new System.Drawing.Size(1052, 728);
			this.dataGridRemoteKeypadStatus.SwapRowHeaderNumber = false;
			this.dataGridRemoteKeypadStatus.TabIndex = 2;
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.panel2);
			this.tabPage8.Location = new System.Drawing.Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(1058, 736);
			this.tabPage8.TabIndex = 7;
			this.tabPage8.Tag = "SP_ThermostatPage";
			this.tabPage8.Text = "Stato cronotermostato";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.AutoScroll = true;
			this.panel2.Controls.Add(this.ledStatusSystemBoilerAnomaly);
			this.panel2.Controls.Add(this.ledStatusEnvironmentTempSensorNoSupervision);
			this.panel2.Controls.Add(this.ledStatusEnvironmentTempSensorLowBattery);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1058, 736);
			this.panel2.TabIndex = 0;
			// 
			// ledStatusSystemBoilerAnomaly
			// 
			this.ledStatusSystemBoilerAnomaly.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusSystemBoilerAnomaly.Location = new System.Drawing.Point(41, 47);
			this.ledStatusSystemBoilerAnomaly.Name = "ledStatusSystemBoilerAnomaly";
			this.ledStatusSystemBoilerAnomaly.Size = new System.Drawing.Size(508, 16);
			this.ledStatusSystemBoilerAnomaly.TabIndex = 8;
			this.ledStatusSystemBoilerAnomaly.Tag = "ledStatusBoilerAnomaly";
			this.ledStatusSystemBoilerAnomaly.Text = "Anomalia caldaia";
			// 
			// ledStatusEnvironmentTempSensorNoSupervision
			// 
			this.ledStatusEnvironmentTempSensorNoSupervision.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusEnvironmentTempSensorNoSupervision.Location = new System.Drawing.Point(41, 101);
			this.ledStatusEnvironmentTempSensorNoSupervision.Name = "ledStatusEnvironmentTempSensorNoSupervision";
			this.ledStatusEnvironmentTempSensorNoSupervision.Size = new System.Drawing.Size(508, 16);
			this.ledStatusEnvironmentTempSensorNoSupervision.TabIndex = 7;
			this.ledStatusEnvironmentTempSensorNoSupervision.Tag = "ledStatusEnvironmentTempSensorNoSupervision";
			this.ledStatusEnvironmentTempSensorNoSupervision.Text = "Mancata supervisione sensore di temperatura ambiente";
			// 
			// ledStatusEnvironmentTempSensorLowBattery
			// 
			this.ledStatusEnvironmentTempSensorLowBattery.Color = GalleRex.Browsers.Forms.LedColor.OFF;
			this.ledStatusEnvironmentTempSensorLowBattery.Location = new System.Drawing.Point(41, 74);
			this.ledStatusEnvironmentTempSensorLowBattery.Name = "ledStatusEnvironmentTempSensorLowBattery";
			this.ledStatusEnvironmentTempSensorLowBattery.Size = new System.Drawing.Size(508, 16);
			this.ledStatusEnvironmentTempSensorLowBattery.TabIndex = 6;
			this.ledStatusEnvironmentTempSensorLowBattery.Tag = "ledStatusEnvironmentTempSensorLowBattery";
			this.ledStatusEnvironmentTempSensorLowBattery.Text = "Batteria scarica sensore di temperatura ambiente";
			// 
			// groupStatusTemperature
			// 
			this.groupStatusTemperature.Controls.Add(this.lblStatusTemperature);
			this.groupStatusTemperature.Location = new System.Drawing.Point(24, 10);
			this.groupStatusTemperature.Name = "groupStatusTemperature";
			this.groupStatusTemperature.Size = new System.Drawing.Size(103, 67);
			this.groupStatusTemperature.TabIndex = 15;
			this.groupStatusTemperature.TabStop = false;
			this.groupStatusTemperature.Tag = "groupStatusTemperature";
			this.groupStatusTemperature.Text = "Temperatura";
			// 
			// lblStatusTemperature
			// 
			this.lblStatusTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatusTemperature.Location = new System.Drawing.Point(6, 21);
			this.lblStatusTemperature.Name = "lblStatusTemperature";
			this.lblStatusTemperature.Size = new System.Drawing.Size(91, 36);
			this.lblStatusTemperature.TabIndex = 8;
			this.lblStatusTemperature.Text = "--°C";
			this.lblStatusTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStatusTemperature.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			// 
			// groupStatusGsmBalance
			// 
			this.groupStatusGsmBalance.Controls.Add(this.lblStatusGsmBalance);
			this.groupStatusGsmBalance.Location = new System.Drawing.Point(150, 10);
			this.groupStatusGsmBalance.Name = "groupStatusGsmBalance";
			this.groupStatusGsmBalance.Size = new System.Drawing.Size(141, 67);
			this.groupStatusGsmBalance.TabIndex = 16;
			this.groupStatusGsmBalance.TabStop = false;
			this.groupStatusGsmBalance.Tag = "groupStatusGsmBalance";
			this.groupStatusGsmBalance.Text = "Credito GSM";
			// 
			// lblStatusGsmBalance
			// 
			this.lblStatusGsmBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatusGsmBalance.Location = new System.Drawing.Point(7, 21);
			this.lblStatusGsmBalance.Name = "lblStatusGsmBalance";
			this.lblStatusGsmBalance.Size = new System.Drawing.Size(127, 36);
			this.lblStatusGsmBalance.TabIndex = 9;
			this.lblStatusGsmBalance.Text = "?";
			this.lblStatusGsmBalance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStatusGsmBalance.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			// 
			// groupStatusGsmSignal
			// 
			this.groupStatusGsmSignal.Controls.Add(this.signalStrengthStatusGsmLevel);
			this.groupStatusGsmSignal.Location = new System.Drawing.Point(314, 10);
			this.groupStatusGsmSignal.Name = "groupStatusGsmSignal";
			this.groupStatusGsmSignal.Size = new System.Drawing.Size(117, 67);
			this.groupStatusGsmSignal.TabIndex = 17;
			this.groupStatusGsmSignal.TabStop = false;
			this.groupStatusGsmSignal.Tag = "groupStatusGsmSignal";
			this.groupStatusGsmSignal.Text = "Segnale GSM";
			// 
			// signalStrengthStatusGsmLevel
			// 
			this.signalStrengthStatusGsmLevel.BackgroundStyle = GalleRex.Browsers.GallerexHercola.Pages.CustomControls.SignalStrengthBackgroundStyle.Normal;
			this.signalStrengthStatusGsmLevel.BarLayout = GalleRex.Browsers.GallerexHercola.Pages.CustomControls.SignalStrengthLayout.LeftToRight;
			this.signalStrengthStatusGsmLevel.BarSpacing = 2;
			this.signalStrengthStatusGsmLevel.BarStepSize = 20;
			this.signalStrengthStatusGsmLevel.CenterGradientColor = System.Drawing.Color.WhiteSmoke;
			this.signalStrengthStatusGsmLevel.EmptyBarColor = System.Drawing.Color.Gray;
			this.signalStrengthStatusGsmLevel.GoodSignalColor = System.Drawing.Color.Green;
			this.signalStrengthStatusGsmLevel.GoodSignalThreshold = 1.5F;
			this.signalStrengthStatusGsmLevel.Location = new System.Drawing.Point(31, 17);
			this.signalStrengthStatusGsmLevel.MaximumValue = 5F;
			this.signalStrengthStatusGsmLevel.MinimumValue = 0F;
			this.signalStrengthStatusGsmLevel.Name = "signalStrengthStatusGsmLevel";
			this.signalStrengthStatusGsmLevel.NoSignalColor = System.Drawing.Color.Gray;
			this.signalStrengthStatusGsmLevel.NoSignalThreshold = 0.5F;
			this.signalStrengthStatusGsmLevel.NumberOfBars = 4;
			this.signalStrengthStatusGsmLevel.PoorSignalColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.signalStrengthStatusGsmLevel.PoorSignalThreshold = 0.5F;
			this.signalStrengthStatusGsmLevel.Size = new System.Drawing.Size(59, 42);
			this.signalStrengthStatusGsmLevel.SmallBarHeight = 10;
			this.signalStrengthStatusGsmLevel.UseSolidBars = false;
			this.signalStrengthStatusGsmLevel.Value = 0F;
			this.signalStrengthStatusGsmLevel.WeakSignalColor = System.Drawing.Color.Red;
			this.signalStrengthStatusGsmLevel.WeakSignalThreshold = 0.5F;
			this.signalStrengthStatusGsmLevel.XColor = System.Drawing.Color.Red;
			this.signalStrengthStatusGsmLevel.XIfNoSignal = true;
			this.signalStrengthStatusGsmLevel.XWidth = 2F;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.signalRssiRadioLevel);
			this.groupBox1.Location = new System.Drawing.Point(455, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(117, 74);
			this.groupBox1.TabIndex = 19;
			this.groupBox1.TabStop = false;
			this.groupBox1.Tag = "groupStatusRssiSignal";
			this.groupBox1.Text = "Segnale Radio";
			// 
			// signalRssiRadioLevel
			// 
			this.signalRssiRadioLevel.BarBackColor = System.Drawing.Color.Silver;
			this.signalRssiRadioLevel.BarColor = System.Drawing.Color.LightGreen;
			this.signalRssiRadioLevel.Location = new System.Drawing.Point(27, 21);
			this.signalRssiRadioLevel.Margin = new System.Windows.Forms.Padding(0);
			this.signalRssiRadioLevel.Name = "signalRssiRadioLevel";
			this.signalRssiRadioLevel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.signalRssiRadioLevel.Size = new System.Drawing.Size(62, 50);
			this.signalRssiRadioLevel.TabIndex = 0;
			this.signalRssiRadioLevel.Value = 0;
			// 
			// StatusPage
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupStatusGsmSignal);
			this.Controls.Add(this.groupStatusGsmBalance);
			this.Controls.Add(this.groupStatusTemperature);
			this.Controls.Add(this.tabControl1);
			this.Name = "StatusPage";
			this.Size = new System.Drawing.Size(1072, 853);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridAreaStatus)).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupStatusAreaStatus.ResumeLayout(false);
			this.groupStatusAreaAnomalies.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridZoneStatus)).EndInit();
			this.tabPage6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridOutputStatus)).EndInit();
			this.tabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridSirenStatus)).EndInit();
			this.tabPage5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridRemoteKeypadStatus)).EndInit();
			this.tabPage8.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupStatusTemperature.ResumeLayout(false);
			this.groupStatusGsmBalance.ResumeLayout(false);
			this.groupStatusGsmSignal.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Codice generato da Progettazione componenti

		/// <summary>
		/// Raised with this page as sender and empty EventArgs whenever a status read reports the
		/// SlaveBel error code.
		/// </summary>
		public event EventHandler OnSlaveBelError;

		/// <summary>
		/// The base constructor receives the module, the title key "STS_Title" and the status icon.
		/// No data source exists when this runs, so every grid is empty here.
		/// </summary>
		public StatusPage(BrowserModule module)
			: base(module, "STS_Title", ModuleIcons.Stato)
		{
			this.InitializeComponent();
			// Must follow InitializeComponent because it adds columns to the grids created there;
			// the column Names it sets are the keys the header colour methods look up.
			this.AddColumns();

			// WinForms ignores a header cell's BackColor while visual styles are enabled for
			// headers, so turning them off lets the Set...HeadersColor methods show their colours.
			this.dataGridAreaStatus.EnableHeadersVisualStyles = false;
			this.dataGridOutputStatus.EnableHeadersVisualStyles = false;
			this.dataGridRemoteKeypadStatus.EnableHeadersVisualStyles = false;
			this.dataGridSirenStatus.EnableHeadersVisualStyles = false;
			this.dataGridZoneStatus.EnableHeadersVisualStyles = false;

			// The zone anomaly and keypad anomaly LEDs act as links: a click switches tab, and
			// entering or leaving the LED changes the cursor and font weight.
			this.ledStatusZoneAnomaly.MouseClick += ledStatusZoneAnomaly_MouseClick;
			this.ledStatusZoneAnomaly.MouseEnter += new EventHandler(led_MouseEnter);
			this.ledStatusZoneAnomaly.MouseLeave += new EventHandler(led_MouseLeave);
			this.ledStatusKeypadAnomaly.MouseClick += ledStatusKeypadAnomaly_MouseClick;
			this.ledStatusKeypadAnomaly.MouseEnter += new EventHandler(led_MouseEnter);
			this.ledStatusKeypadAnomaly.MouseLeave += new EventHandler(led_MouseLeave);
			// Clicking any of the input alarm or tamper LEDs jumps to the zone tab, the same place
			// the zone anomaly LED leads.
			this.ledStatusInputInOutputPathAlarm.MouseClick += ledStatusZoneAnomaly_MouseClick;
			this.ledStatusInputInOutputPathAlarm.MouseEnter += new EventHandler(led_MouseEnter);
			this.ledStatusInputInOutputPathAlarm.MouseLeave += new EventHandler(led_MouseLeave);
			this.ledStatusInputNotInOutputPathAlarm.MouseClick += ledStatusZoneAnomaly_MouseClick;
			this.ledStatusInputNotInOutputPathAlarm.MouseEnter += new EventHandler(led_MouseEnter);
			this.ledStatusInputNotInOutputPathAlarm.MouseLeave += new EventHandler(led_MouseLeave);
			this.ledStatusInputTamper.MouseClick += ledStatusZoneAnomaly_MouseClick;
			this.ledStatusInputTamper.MouseEnter += new EventHandler(led_MouseEnter);
			this.ledStatusInputTamper.MouseLeave += new EventHandler(led_MouseLeave);

			// When the language changes the group box titles are refreshed from their bindings, or
			// reset from the string table if that fails.
			this.StringManager.LanguadeIDChanged += new EventHandler(StringManager_LanguadeIDChanged);
			// These default titles show until LoadStatusData binds the group boxes to the area
			// list.
			this.groupStatusAreaAnomalies.Text = this.StringManager.GetString("groupStatusAreaAnomalies");
			this.groupStatusAreaStatus.Text = this.StringManager.GetString("groupStatusAreaStatus");
			// Four sectors per area is the starting grouping; it drives both the row shading and
			// the command sent for the selected sectors.
			this.SectorPerArea = 4;

			// Hides or shows the extra area rows each time the module switches operation mode.
			this.Module.ModuleModeChanged += new EventHandler(StatusPage_ModuleModeChanged);
		}

		/// <summary>
		/// Defines the columns of all five grids. DataPropertyName ties a column to a property of
		/// the bound items, and Name is the key used to find the column later. The grids fill their
		/// width, so FillWeight is relative: an area name column at 150 is one and a half times as
		/// wide as an LED column at 100.
		/// </summary>
		private void AddColumns()
		{
			// One variable is reused for every column; each block sets the properties of the
			// column it has just created.
			DataGridViewColumn column = null;
			#region dataGridAreaStatus
			// Nome
			column = dataGridAreaStatus.AddTextBoxColumn("SP_AreaName");
			column.DataPropertyName = "Name";
			column.Name = "Name";
			column.FillWeight = 150;

			// Inserimento
			column = new DataGridViewLedColumn();
			dataGridAreaStatus.AddColumn(column, "SP_AreaInsertStatus", false);
			// The insert status LED is the only LED column in the area grid set to blink.
			column.DataPropertyName = "InsertStatus";
			column.Name = "InsertStatus";
			((DataGridViewLedColumn)column).Blinking = true;
			column.FillWeight = 100;

			// Inserimento in massima sicurezza
			column = new DataGridViewImageColumn();
			// A plain image column, so the bound MaxSecurityIcon value is drawn as a picture
			// rather than as an LED.
			column.DataPropertyName = "MaxSecurityIcon";
			column.Name = "MaxSecurityIcon";
			dataGridAreaStatus.AddColumn(column, "SP_AreaMaxSecurity", true);
			column.FillWeight = 70;

			// Tempo uscita
			column = new DataGridViewLedColumn();
			dataGridAreaStatus.AddColumn(column, "SP_AreaOutTime", false);
			column.DataPropertyName = "OutTime";
			column.Name = "OutTime";
			column.FillWeight = 100;

			// Allarme
			column = new DataGridViewLedColumn();
			dataGridAreaStatus.AddColumn(column, "SP_AreaAlarm", false);
			column.DataPropertyName = "Alarm";
			column.Name = "Alarm";
			column.FillWeight = 70;

			// Manomissione
			column = new DataGridViewLedColumn();
			dataGridAreaStatus.AddColumn(column, "SP_AreaTamper", false);
			column.DataPropertyName = "Tamper";
			column.Name = "Tamper";
			column.FillWeight = 70;

			// Anomalia
			column = new DataGridViewLedColumn();
			dataGridAreaStatus.AddColumn(column, "SP_AreaAnomaly", false);
			column.DataPropertyName = "Anomaly";
			column.Name = "Anomaly";
			column.FillWeight = 70;

			// Preallarmi disabilitati
			column = new DataGridViewLedColumn();
			column.DataPropertyName = "PrealarmDisabled";
			column.Name = "PrealarmDisabled";
			dataGridAreaStatus.AddColumn(column, "SP_PrealarmDisabled", true);
			column.FillWeight = 100;

			// Allarmi sabotaggio ed effrazione disabilitati
			column = new DataGridViewLedColumn();
			column.DataPropertyName = "SwitchAlarmDisabled";
			column.Name = "SwitchAlarmDisabled";
			dataGridAreaStatus.AddColumn(column, "SP_SwitchAlarmDisabled", true);
			column.FillWeight = 100;

			// Sirene disabilitate
			column = new DataGridViewLedColumn();
			column.DataPropertyName = "SirenDisabled";
			column.Name = "SirenDisabled";
			dataGridAreaStatus.AddColumn(column, "SP_SirenDisabled", true);
			column.FillWeight = 100;

			// Dialer disabilitato
			column = new DataGridViewLedColumn();
			column.DataPropertyName = "DialerAlarmDisabled";
			column.Name = "DialerAlarmDisabled";
			dataGridAreaStatus.AddColumn(column, "SP_DialerAlarmDisabled", true);
			column.FillWeight = 100;
			#endregion

			#region dataGridZoneStatus
			// Descrizione
			column = dataGridZoneStatus.AddTextBoxColumn("SP_ZoneName");
			// The zone grid has two text columns, name and status text, followed by seven LED
			// columns.
			column.DataPropertyName = "Name";
			column.Name = "Name";
			column.FillWeight = 150;

			// Stato
			column = dataGridZoneStatus.AddTextBoxColumn("SP_ZoneStatus");
			column.DataPropertyName = "StatusText";
			column.Name = "StatusText";
			column.FillWeight = 150;

			// Allarme
			column = new DataGridViewLedColumn();
			// The zone LED columns set no FillWeight and keep the default, so they share the width
			// left after the two 150-weight text columns.
			dataGridZoneStatus.AddColumn(column, "SP_ZoneAlarm", false);
			column.DataPropertyName = "Alarm";
			column.Name = "Alarm";

			// Manomissione
			column = new DataGridViewLedColumn();
			dataGridZoneStatus.AddColumn(column, "SP_ZoneTamper", false);
			column.DataPropertyName = "Tamper";
			column.Name = "Tamper";

			// Esclusione
			column = new DataGridViewLedColumn();
			dataGridZoneStatus.AddColumn(column, "SP_ZoneInputExclusion", false);
			column.DataPropertyName = "InputExclusion";
			column.Name = "InputExclusion";

			// Guasto
			column = new DataGridViewLedColumn();
			dataGridZoneStatus.AddColumn(column, "SP_ZoneFailure", false);
			column.DataPropertyName = "Failure";
			column.Name = "Failure";

			// Batteria scarica
			column = new DataGridViewLedColumn();
			dataGridZoneStatus.AddColumn(column, "SP_ZoneLowBattery", false);
			column.DataPropertyName = "LowBattery";
			column.Name = "LowBattery";

			// Mancato Apprendimento
			column = new DataGridViewLedColumn();
			dataGridZoneStatus.AddColumn(column, "SP_ZoneSensorNotLearned", false);
			column.DataPropertyName = "SensorNotLearned";
			column.Name = "SensorNotLearned";

			// Mancata supervisione memorizzata
			column = new DataGridViewLedColumn();
			dataGridZoneStatus.AddColumn(column, "SP_ZoneNoSupervisionMemory", false);
			column.DataPropertyName = "NoSupervisionMemory";
			column.Name = "NoSupervisionMemory";
			#endregion

			#region dataGridOutputStatus
			// Descrizione
			column = dataGridOutputStatus.AddTextBoxColumn("SP_OutputName");
			// The output grid has a name column and one LED for the output's state; its state
			// drives the activate and deactivate buttons.
			column.DataPropertyName = "Name";
			column.Name = "Name";

			// Stato uscita
			column = new DataGridViewLedColumn();
			dataGridOutputStatus.AddColumn(column, "SP_OutputStatus", false);
			column.DataPropertyName = "OutputStatus";
			column.Name = "OutputStatus";
			#endregion

			#region dataGridRadioSirenStatus
			// Nome
			column = dataGridSirenStatus.AddTextBoxColumn("SP_SirenName");
			// The siren grid is display only: it has no selection handler and no command buttons.
			column.DataPropertyName = "Name";
			column.Name = "Name";

			// Memoria manomissione
			column = new DataGridViewLedColumn();
			dataGridSirenStatus.AddColumn(column, "SP_SirenTamperMemory", false);
			column.DataPropertyName = "TamperMemory";
			column.Name = "TamperMemory";

			// Batteria scarica
			column = new DataGridViewLedColumn();
			dataGridSirenStatus.AddColumn(column, "SP_SirenLowBattery", false);
			column.DataPropertyName = "LowBattery";
			column.Name = "LowBattery";

			// Memoria mancata supervisione
			column = new DataGridViewLedColumn();
			dataGridSirenStatus.AddColumn(column, "SP_SirenNoSupervisionMemory", false);
			column.DataPropertyName = "NoSupervisionMemory";
			column.Name = "NoSupervisionMemory";
			#endregion

			#region dataGridRemoteKeypadStatus
			// Nome
			column = dataGridRemoteKeypadStatus.AddTextBoxColumn("SP_UserName");
			// The remote control grid has a name column and a single low battery LED.
			column.DataPropertyName = "Name";
			column.Name = "Name";

			// Batteria scarica
			column = new DataGridViewLedColumn();
			dataGridRemoteKeypadStatus.AddColumn(column, "SP_RemoteKeypadBattery", false);
			column.DataPropertyName = "LowBattery";
			column.Name = "LowBattery";
			#endregion
		}

		/// <summary>
		/// Each binding source is created only once, the first time its field is null. Later calls
		/// just refresh the button states, so handlers and data bindings are never attached twice.
		/// </summary>
		public void LoadStatusData()
		{
			// The general status source feeds the boxes above the tabs and the thermostat tab's
			// LEDs.
			if (this._sourceStatusProperties == null)
			{
				this._sourceStatusProperties = new StatusPropertiesBindingSource(this);
				this._sourceStatusProperties.BindingComplete += new BindingCompleteEventHandler(Source_BindingComplete);


				// Until this binding supplies a value the labels show the designer texts "--°C"
				// and "?".
				this.lblStatusTemperature.DataBindings.Add("Text", this._sourceStatusProperties, "Temperature");
				this.lblStatusGsmBalance.DataBindings.Add("Text", this._sourceStatusProperties, "GsmBalance");
				this.signalStrengthStatusGsmLevel.DataBindings.Add("Value", this._sourceStatusProperties, "GsmSignal");
				// The radio and GSM signal controls take their Value straight from the status
				// properties source. The GSM control's scale runs from 0 to 5 across 4 bars.
				this.signalRssiRadioLevel.DataBindings.Add("Value", this._sourceStatusProperties, "RadioSignal");

				// These three LEDs on the thermostat tab take their Color from the general status
				// source, not from the area list.
				this.ledStatusSystemBoilerAnomaly.DataBindings.Add("Color", this._sourceStatusProperties, "BoilerAnomaly");
				this.ledStatusEnvironmentTempSensorLowBattery.DataBindings.Add("Color", this._sourceStatusProperties, "EnvironmentTempSensorLowBattery");
				this.ledStatusEnvironmentTempSensorNoSupervision.DataBindings.Add("Color", this._sourceStatusProperties, "EnvironmentTempSensorNoSupervision");
			}

			// The area source feeds the area grid, the two area group boxes and the LEDs inside
			// them.
			if (_sourceAreaList == null)
			{
				this._sourceAreaList = new StatusAreaListBindingSource(this);
				this._sourceAreaList.BindingComplete += new BindingCompleteEventHandler(Source_BindingComplete);

				// Subscribed before the data source is assigned, so the scroll bar reset also
				// covers any enable change during binding.
				dataGridAreaStatus.EnabledChanged += new EventHandler(dataGrid_EnabledChanged);
				dataGridAreaStatus.DataSource = this._sourceAreaList;
				// Subscribed after the data source is assigned, so rows created by that assignment
				// do not reach the handler; the explicit recolouring that follows covers them.
				dataGridAreaStatus.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridAreaStatus_RowsAdded);

				// Row colours are applied right after the data source is assigned; the RowsAdded
				// handler keeps them right for rows that arrive later.
				this.SetDataGridAreaStatusColor();
				// BindingStatusArea reads the DataSource of _sourceAreaList, so these
				// subscriptions must come after that source has been created.
				this.BindingStatusArea.AreaStatusChanged += new EventHandler(BindingStatusArea_AreaStatusChanged);
				this.BindingStatusArea.SectorPerAreaChanged += new EventHandler(BindingStatusArea_SectorPerAreaChanged);
				// Sets the starting header colours; later changes arrive through
				// AreaStatusChanged.
				this.SetAreaHeadersColor();


				// Each anomaly and status LED takes its Color from a property of the same name on
				// the area source, so the LEDs change with the source without any code here.
				this.ledStatusAreaSystemTamper.DataBindings.Add("Color", this._sourceAreaList, "SystemTamper");
				this.ledStatusAreaGSMAnomaly.DataBindings.Add("Color", this._sourceAreaList, "GSMAnomaly");
				this.ledStatusAreaPowerFailure.DataBindings.Add("Color", this._sourceAreaList, "PowerFailure");
				this.ledStatusAreaLowBattery.DataBindings.Add("Color", this._sourceAreaList, "LowBattery");
				this.ledStatusZoneAnomaly.DataBindings.Add("Color", this._sourceAreaList, "ZoneAnomaly");
				this.ledStatusKeypadAnomaly.DataBindings.Add("Color", this._sourceAreaList, "KeypadAnomaly");
				this.ledStatusDeviceAnomaly.DataBindings.Add("Color", this._sourceAreaList, "DeviceAnomaly");
				this.ledStatusAreaRfInterference.DataBindings.Add("Color", this._sourceAreaList, "RfInteference");
				this.ledStatusAreaKeypadAntiscramble.DataBindings.Add("Color", this._sourceAreaList, "KeypadAntiscramble");
				this.ledStatusAreaCommunicationFailed.DataBindings.Add("Color", this._sourceAreaList, "CommunicationFailed");
				this.ledStatusPlantTest.DataBindings.Add("Color", this._sourceAreaList, "PlantTest");
				this.ledStatusSimBalanceAnomaly.DataBindings.Add("Color", this._sourceAreaList, "SimBalanceAnomaly");
				this.ledStatusBoilerAnomaly.DataBindings.Add("Color", this._sourceAreaList, "BoilerAnomaly");
				this.ledStatusInputNotInOutputPathAlarm.DataBindings.Add("Color", this._sourceAreaList, "InputNotInOutputPathAlarm");
				this.ledStatusInputInOutputPathAlarm.DataBindings.Add("Color", this._sourceAreaList, "InputInOutputPathAlarm");
				this.ledStatusInputTamper.DataBindings.Add("Color", this._sourceAreaList, "InputTamper");
				this.ledStatusOutputTime.DataBindings.Add("Color", this._sourceAreaList, "OutputTime");
				this.ledStatusInputTime.DataBindings.Add("Color", this._sourceAreaList, "InputTime");
				// These must remain the first binding on each group box, because the language
				// change handler reads DataBindings[0]; adding another binding in front would make
				// it refresh the wrong one.
				this.groupStatusAreaAnomalies.DataBindings.Add("Text", this._sourceAreaList, "AreaAnomaliesGroupText");
				this.groupStatusAreaStatus.DataBindings.Add("Text", this._sourceAreaList, "AreaStatusGroupText");
			}

			// The zone source feeds the zone grid and the include and exclude buttons.
			if (this._sourceZoneList == null)
			{
				this._sourceZoneList = new StatusZoneListBindingSource(this);
				this._sourceZoneList.BindingComplete += new BindingCompleteEventHandler(Source_BindingComplete);

				dataGridZoneStatus.EnabledChanged += new EventHandler(dataGrid_EnabledChanged);
				dataGridZoneStatus.DataSource = this._sourceZoneList;

				// Each change of selected zone rows re-evaluates which of include and exclude can
				// be used.
				this.dataGridZoneStatus.SelectionChanged += new EventHandler(dataGridZoneStatus_SelectionChanged);

				// BindingStatusZone reads _sourceZoneList.DataSource, which exists from the line
				// above, so these subscriptions cannot move ahead of the source's creation.
				this.BindingStatusZone.InputExclusionChanged += new EventHandler(BindingStatusZone_InputExclusionChanged);
				this.BindingStatusZone.InputStatusChanged += new EventHandler(BindingStatusZone_InputStatusChanged);


				this.SetZoneHeadersColor();
				// Called once the zone source exists so the area rows are hidden or shown to match
				// the mode at the time the page first loads.
				this.OnModuleOperationModeChanged();
			}

			// The output source feeds the output grid, its header colour and the activate and
			// deactivate buttons.
			if (this._sourceOutputList == null)
			{
				this._sourceOutputList = new StatusOutputListBindingSource(this);
				this._sourceOutputList.BindingComplete += new BindingCompleteEventHandler(Source_BindingComplete);

				dataGridOutputStatus.EnabledChanged += new EventHandler(dataGrid_EnabledChanged);
				dataGridOutputStatus.DataSource = this._sourceOutputList;

				this.dataGridOutputStatus.SelectionChanged += new EventHandler(this.dataGridOutputStatus_SelectionChanged);
				// One event updates both the button states and the header colour; see the handler
				// below.
				this.BindingStatusOutput.OutputStatusChanged += new EventHandler(this.BindingStatusOutput_OutputStatusChanged);

				this.SetOutputHeadersColor();
			}

			// The siren source only colours the grid and its three headers.
			if (this._sourceSirenList == null)
			{
				this._sourceSirenList = new StatusSirenListBindingSource(this);
				this._sourceSirenList.BindingComplete += new BindingCompleteEventHandler(Source_BindingComplete);

				dataGridSirenStatus.EnabledChanged += new EventHandler(dataGrid_EnabledChanged);
				dataGridSirenStatus.DataSource = this._sourceSirenList;
				this.BindingStatusSiren.SirenStatusChanged += new EventHandler(this.BindingStatusSiren_SirenStatusChanged);

				this.SetSirenHeadersColor();
			}

			// The remote control source only colours the grid and its low battery header.
			if (this._sourceRemoteKeypadList == null)
			{
				this._sourceRemoteKeypadList = new StatusRemoteKeypadListBindingSource(this);
				this._sourceRemoteKeypadList.BindingComplete += new BindingCompleteEventHandler(Source_BindingComplete);

				dataGridRemoteKeypadStatus.EnabledChanged += new EventHandler(dataGrid_EnabledChanged);
				dataGridRemoteKeypadStatus.DataSource = this._sourceRemoteKeypadList;
				this.BindingStatusKeypad.KeypadStatusChanged += new EventHandler(this.BindingStatusKeypad_KeypadStatusChanged);

				this.SetKeypadHeadersColor();
			}

			// These run on every call, including when all sources already exist, so the buttons
			// follow the latest data and selection.
			this.SetIncludeExcludeButtonStatus();
			this.SetOutputActivationButtonStatus();
		}

		/// <summary>
		/// Also read by the arm and disarm handlers, which pass it as the group size for area
		/// commands.
		/// </summary>
		public int SectorPerArea
		{
			get
			{
				return this._sectorPerArea;
			}
			set
			{
				// Setting the value repaints the area grid at once. The constructor sets it before
				// any data source is bound, when the grid has no rows yet.
				this._sectorPerArea = value;
				this.SetDataGridAreaStatusColor();
			}
		}

		/// <summary>
		/// Shared by all five grids and attached once per grid in LoadStatusData.
		/// </summary>
		private void dataGrid_EnabledChanged(object sender, EventArgs e)
		{
			// Only DataGridView senders are handled; anything else is ignored.
			if (typeof(System.Windows.Forms.DataGridView).IsInstanceOfType(sender))
			{
				System.Windows.Forms.DataGridView dataGrid = (System.Windows.Forms.DataGridView)sender;
				if (dataGrid.Enabled)
				{
					// Turning the scroll bars off and back on when the grid is re-enabled makes it
					// lay them out again.
					dataGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
					dataGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
				}
			}
		}

		/// <summary>
		/// Casts the zone source's DataSource to the zone list. It can only be read after
		/// LoadStatusData has created _sourceZoneList, because before then the field is null.
		/// </summary>
		private StatusZoneList BindingStatusZone
		{
			get
			{
				return (StatusZoneList)this._sourceZoneList.DataSource;
			}
		}

		/// <summary>
		/// Same pattern for the output, area, siren and remote control sources: each is valid only
		/// after its source exists, and each cast expects the list type that source holds.
		/// </summary>
		private StatusOutputList BindingStatusOutput
		{
			get
			{
				return (StatusOutputList)this._sourceOutputList.DataSource;
			}
		}

		private StatusAreaList BindingStatusArea
		{
			get
			{
				return (StatusAreaList)this._sourceAreaList.DataSource;
			}
		}

		private StatusSirenList BindingStatusSiren
		{
			get
			{
				return (StatusSirenList)this._sourceSirenList.DataSource;
			}
		}
		private StatusRemoteKeypadList BindingStatusKeypad
		{
			get
			{
				return (StatusRemoteKeypadList)this._sourceRemoteKeypadList.DataSource;
			}
		}

		/// <summary>
		/// _sourceControlDevice is never assigned in this class, so reading this property would
		/// throw a null reference.
		/// </summary>
		private StatusControlDeviceList BindingStatusControlDevice
		{
			get
			{
				return (StatusControlDeviceList)this._sourceControlDevice.DataSource;
			}
		}

		#region metodi per gestire i colori dello sfondo delle intestazioni delle colonne dei datagrid

		/// <summary>
		/// The remote control grid has just one coloured header, its low battery column.
		/// </summary>
		private void SetKeypadHeadersColor()
		{
			// Header colours are looked up by column Name, so these names must match the ones set
			// in AddColumns.
			dataGridRemoteKeypadStatus.Columns["LowBattery"].HeaderCell.Style.BackColor = this.BindingStatusKeypad.HeaderLowBatteryColor;
		}

		/// <summary>
		/// All three siren LED columns get their header colour from the siren list.
		/// </summary>
		private void SetSirenHeadersColor()
		{
			this.dataGridSirenStatus.Columns["LowBattery"].HeaderCell.Style.BackColor = this.BindingStatusSiren.HeaderLowBatteryColor;
			this.dataGridSirenStatus.Columns["NoSupervisionMemory"].HeaderCell.Style.BackColor = this.BindingStatusSiren.HeaderNoSupervisionMemoryColor;
			this.dataGridSirenStatus.Columns["TamperMemory"].HeaderCell.Style.BackColor = this.BindingStatusSiren.HeaderTamperMemoryColor;
		}

		/// <summary>
		/// The output grid's single LED header follows the output list's status colour.
		/// </summary>
		private void SetOutputHeadersColor()
		{
			this.dataGridOutputStatus.Columns["OutputStatus"].HeaderCell.Style.BackColor = this.BindingStatusOutput.HeaderStatusColor;
		}

		/// <summary>
		/// Every LED column of the zone grid gets a header colour; the name and status text headers
		/// keep the default.
		/// </summary>
		private void SetZoneHeadersColor()
		{
			this.dataGridZoneStatus.Columns["Alarm"].HeaderCell.Style.BackColor = this.BindingStatusZone.HeaderAlarmColor;
			this.dataGridZoneStatus.Columns["Tamper"].HeaderCell.Style.BackColor = this.BindingStatusZone.HeaderTamperColor;
			this.dataGridZoneStatus.Columns["Failure"].HeaderCell.Style.BackColor = this.BindingStatusZone.HeaderFailureColor;
			this.dataGridZoneStatus.Columns["InputExclusion"].HeaderCell.Style.BackColor = this.BindingStatusZone.HeaderInputExclusionColor;
			this.dataGridZoneStatus.Columns["LowBattery"].HeaderCell.Style.BackColor = this.BindingStatusZone.HeaderLowBatteryColor;
			this.dataGridZoneStatus.Columns["NoSupervisionMemory"].HeaderCell.Style.BackColor = this.BindingStatusZone.HeaderNoSupervisionMemoryColor;
			this.dataGridZoneStatus.Columns["SensorNotLearned"].HeaderCell.Style.BackColor = this.BindingStatusZone.HeaderSensorNotLearnedColor;
		}

		/// <summary>
		/// Only the out time, alarm, tamper and anomaly headers are coloured; insert status, max
		/// security and the disabled-feature columns keep the default.
		/// </summary>
		private void SetAreaHeadersColor()
		{
			this.dataGridAreaStatus.Columns["OutTime"].HeaderCell.Style.BackColor = this.BindingStatusArea.HeaderOutTimeColor;
			this.dataGridAreaStatus.Columns["Alarm"].HeaderCell.Style.BackColor = this.BindingStatusArea.HeaderAlarmColor;
			this.dataGridAreaStatus.Columns["Tamper"].HeaderCell.Style.BackColor = this.BindingStatusArea.HeaderTamperColor;
			this.dataGridAreaStatus.Columns["Anomaly"].HeaderCell.Style.BackColor = this.BindingStatusArea.HeaderAnomalyColor;
		}

		/// <summary>
		/// Both buttons start enabled when connected. Any selected zone that is already excluded
		/// disables Exclude, and any zone that is not excluded disables Include, so a mixed
		/// selection leaves both disabled.
		/// </summary>
		private void SetIncludeExcludeButtonStatus()
		{
			// Both buttons start from the connection state, which the base page supplies.
			this.btnStatusIncludeZone.Enabled = this.Connected;
			this.btnStatusExcludeZone.Enabled = this.Connected;

			if (!this.Connected)
				return;

			// With no rows selected, both buttons stay enabled as long as the panel is connected.
			foreach (int selectedRow in this.dataGridZoneStatus.GetSelectedRows())
			{
				// Each selected grid row index is used directly as a position in the zone list.
				// For example, selecting only one excluded zone turns Exclude off and leaves
				// Include on.
				if (this.BindingStatusZone[selectedRow].InputExclusionValue)
					this.btnStatusExcludeZone.Enabled = false;
				else
					this.btnStatusIncludeZone.Enabled = false;
			}
		}

		/// <summary>
		/// Same rule as for zones: a selected active output disables Activate, an inactive one
		/// disables Deactivate, and a mixed selection disables both.
		/// </summary>
		private void SetOutputActivationButtonStatus()
		{
			this.btnStatusActiveOutput.Enabled = this.Connected;
			this.btnStatusDeactiveOutput.Enabled = this.Connected;

			if (!this.Connected)
				return;

			foreach (int selectedRow in this.dataGridOutputStatus.GetSelectedRows())
			{
				// Each selected grid row index is used directly as a position in the output list.
				// For example, selecting one active and one inactive output turns off both
				// buttons.
				if (this.BindingStatusOutput[selectedRow].OutputStatusValue)
					this.btnStatusActiveOutput.Enabled = false;
				else
					this.btnStatusDeactiveOutput.Enabled = false;
			}
		}

		/// <summary>
		/// Row colours are recomputed over every row, so this must run again whenever rows are
		/// added or the sectors-per-area value changes; both handlers below call it.
		/// </summary>
		private void SetDataGridAreaStatusColor()
		{
			// The property is read once into a local so the whole loop uses the same band size.
			int sectorPerArea = this.SectorPerArea;
			foreach (System.Windows.Forms.DataGridViewRow dataGridRow in this.dataGridAreaStatus.Rows)
			{
				// Rows are shaded in bands of SectorPerArea rows, alternating white and light
				// gray. With 4 sectors per area, rows 0-3 are white, 4-7 gray, 8-11 white, and so
				// on. A SectorPerArea of zero would make the modulo divide by zero.
				if ((dataGridRow.Index % (2 * sectorPerArea)) < sectorPerArea)
				{
					// Worked example with SectorPerArea 2: row 5 gives 5 % 4 = 1, which is below
					// 2, so it is white; row 6 gives 6 % 4 = 2, so it is light gray.
					dataGridRow.DefaultCellStyle.BackColor = System.Drawing.Color.White;
				}
				else
				{
					dataGridRow.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
				}
			}
		}

		#endregion metodi per gestire i colori dello sfondo delle intestazioni delle colonne dei datagrid

		/// <summary>
		/// Rows 4-15 of the area grid are shown only in advanced operation mode. Each block is
		/// guarded by a row-count check that assumes rows come in groups of 4 and 8, so a count
		/// such as 6 would index past the end.
		/// </summary>
		public void OnModuleOperationModeChanged()
		{
			// The mode comes from the module; false hides rows 4 to 15 and true shows them again.
			bool advanced = this.Module.IsAdvancedOperationMode;
			// With an empty grid nothing is hidden and the current cell is left alone.
			if (this.dataGridAreaStatus.Rows.Count>0)
			{
				// The current cell is cleared first because a row holding the current cell cannot
				// be hidden. It is then reset to the first cell, which is always visible.
				this.dataGridAreaStatus.CurrentCell = null;
				// Rows 0 to 3 are never hidden, in either mode.
				if (this.dataGridAreaStatus.Rows.Count > 4)
				{
					this.dataGridAreaStatus.Rows[4].Visible = advanced;
					this.dataGridAreaStatus.Rows[5].Visible = advanced;
					this.dataGridAreaStatus.Rows[6].Visible = advanced;
					this.dataGridAreaStatus.Rows[7].Visible = advanced;
				}
				if (this.dataGridAreaStatus.Rows.Count > 8)
				{
					this.dataGridAreaStatus.Rows[8].Visible = advanced;
					this.dataGridAreaStatus.Rows[9].Visible = advanced;
					this.dataGridAreaStatus.Rows[10].Visible = advanced;
					this.dataGridAreaStatus.Rows[11].Visible = advanced;
					this.dataGridAreaStatus.Rows[12].Visible = advanced;
					this.dataGridAreaStatus.Rows[13].Visible = advanced;
					this.dataGridAreaStatus.Rows[14].Visible = advanced;
					this.dataGridAreaStatus.Rows[15].Visible = advanced;
				}
				this.dataGridAreaStatus.CurrentCell = this.dataGridAreaStatus.Rows[0].Cells[0];
			}
		}

		/// <summary>
		/// Forwards the module's mode change to the visibility update.
		/// </summary>
		private void StatusPage_ModuleModeChanged(object sender, EventArgs e)
		{
			this.OnModuleOperationModeChanged();
		}

		/// <summary>
		/// Raised by the area list when its sector grouping changes; every row is recoloured with
		/// the current SectorPerArea.
		/// </summary>
		private void BindingStatusArea_SectorPerAreaChanged(object sender, EventArgs e)
		{
			this.SetDataGridAreaStatusColor();
		}

		/// <summary>
		/// The group box titles are bound to the area list. Re-reading the bindings picks up the
		/// text for the new language. If the bindings are not there yet, or the read fails, the
		/// localized default titles are set directly instead.
		/// </summary>
		private void StringManager_LanguadeIDChanged(object sender, EventArgs e)
		{
			// ReadValue pulls the current group text from the area source into each group box, so
			// the new language text appears without rebinding.
			try
			{
				// Index 0 is the Text binding added in LoadStatusData; these group boxes get no
				// other binding.
				this.groupStatusAreaAnomalies.DataBindings[0].ReadValue();
				this.groupStatusAreaStatus.DataBindings[0].ReadValue();
			}
			catch
			{
				// This is reached when either group box has no binding yet, for example when the
				// language changes before LoadStatusData has run.
				this.groupStatusAreaAnomalies.Text = this.StringManager.GetString("groupStatusAreaAnomalies");
				this.groupStatusAreaStatus.Text = this.StringManager.GetString("groupStatusAreaStatus");
			}
		}

		/// <summary>
		/// Each list's status event recolours only the headers of its own grid.
		/// </summary>
		private void BindingStatusKeypad_KeypadStatusChanged(object sender, EventArgs e)
		{
			this.SetKeypadHeadersColor();
		}

		private void BindingStatusSiren_SirenStatusChanged(object sender, EventArgs e)
		{
			this.SetSirenHeadersColor();
		}

		private void BindingStatusZone_InputStatusChanged(object sender, EventArgs e)
		{
			this.SetZoneHeadersColor();
		}

		private void BindingStatusArea_AreaStatusChanged(object sender, EventArgs e)
		{
			this.SetAreaHeadersColor();
		}

		/// <summary>
		/// A zone's exclusion state can change without any change in selection, so the buttons are
		/// recomputed here as well.
		/// </summary>
		private void BindingStatusZone_InputExclusionChanged(object sender, EventArgs e)
		{
			this.SetIncludeExcludeButtonStatus();
		}

		private void dataGridZoneStatus_SelectionChanged(object sender, EventArgs e)
		{
			this.SetIncludeExcludeButtonStatus();
		}

		/// <summary>
		/// A change in output state can flip which button the current selection allows, as well as
		/// the header colour.
		/// </summary>
		private void BindingStatusOutput_OutputStatusChanged(object sender, EventArgs e)
		{
			this.SetOutputActivationButtonStatus();
			this.SetOutputHeadersColor();
		}

		private void dataGridOutputStatus_SelectionChanged(object sender, EventArgs e)
		{
			this.SetOutputActivationButtonStatus();
		}

		/// <summary>
		/// Every row is recoloured, not only the added ones, because each band position depends on
		/// the row's index.
		/// </summary>
		private void dataGridAreaStatus_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			this.SetDataGridAreaStatusColor();
		}

		/// <summary>
		/// Used by the zone anomaly, keypad anomaly and three input LEDs. The cursor is set on the
		/// whole page, so leaving any of them sets the arrow back.
		/// </summary>
		private void led_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
			// The cursor and font weight are switched on hover to mark the LED as clickable. A new
			// Font is built because Font objects cannot be changed in place.
			Font originalFont = ((LedLabelControl)sender).Font;
			((LedLabelControl)sender).Font = new Font(originalFont.FontFamily, originalFont.Size, System.Drawing.FontStyle.Regular, originalFont.Unit, originalFont.GdiCharSet);
		}

		/// <summary>
		/// Bold font and a hand cursor appear while the pointer is over a clickable LED; MouseLeave
		/// undoes both.
		/// </summary>
		private void led_MouseEnter(object sender, EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			Font originalFont = ((LedLabelControl)sender).Font;
			((LedLabelControl)sender).Font = new Font(originalFont.FontFamily, originalFont.Size, System.Drawing.FontStyle.Bold, originalFont.Unit, originalFont.GdiCharSet);
		}

		private void ledStatusZoneAnomaly_MouseClick(object sender, MouseEventArgs e)
		{
			// Tab indexes follow the order of tabControl1.Controls: 0 areas, 1 zones, 2 outputs, 3
			// radio sirens, 4 remote controls, 5 thermostat.
			this.tabControl1.SelectedIndex = 1;
		}

		/// <summary>
		/// Opens the remote control tab, index 4.
		/// </summary>
		private void ledStatusKeypadAnomaly_MouseClick(object sender, MouseEventArgs e)
		{
			this.tabControl1.SelectedIndex = 4;
		}

		/// <summary>
		/// Selects index 5, the thermostat tab.
		/// </summary>
		private void ledStatusAreaModuleAnomaly_MouseClick(object sender, MouseEventArgs e)
		{
			this.tabControl1.SelectedIndex = 5;
		}

		/// <summary>
		/// Arm, arm at maximum security, disarm and disarm at maximum security differ only in the
		/// RemoteCommandType they send; all four act on the area grid's selected rows in groups of
		/// SectorPerArea.
		/// </summary>
		private void btnStatusArm_Click(object sender, EventArgs e)
		{
			// The area command is sent for the selected grid rows, grouped by SectorPerArea.
			SendCommandPerArea(ElementClasses.Area, RemoteCommandType.Insert, dataGridAreaStatus, this.SectorPerArea);
		}

		private void btnStatusArmMaxSecurity_Click(object sender, EventArgs e)
		{
			SendCommandPerArea(ElementClasses.Area, RemoteCommandType.InsertMax, dataGridAreaStatus, this.SectorPerArea);
		}

		private void btnStatusDisarm_Click(object sender, EventArgs e)
		{
			SendCommandPerArea(ElementClasses.Area, RemoteCommandType.Disarm, dataGridAreaStatus, this.SectorPerArea);
		}

		private void btnStatusDisarmMaxSecurity_Click(object sender, EventArgs e)
		{
			SendCommandPerArea(ElementClasses.Area, RemoteCommandType.DisarmMax, dataGridAreaStatus, this.SectorPerArea);
		}

		/// <summary>
		/// Zone and output commands go through SendCommand with their grid and no sector grouping.
		/// </summary>
		private void btnStatusIncludeZone_Click(object sender, EventArgs e)
		{
			SendCommand(ElementClasses.Zone, RemoteCommandType.Include, dataGridZoneStatus);
		}

		private void btnStatusExcludeZone_Click(object sender, EventArgs e)
		{
			SendCommand(ElementClasses.Zone, RemoteCommandType.Exclude, dataGridZoneStatus);
		}

		private void btnStatusActiveOutput_Click(object sender, EventArgs e)
		{
			SendCommand(ElementClasses.Output, RemoteCommandType.Activate, dataGridOutputStatus);
		}

		private void btnStatusDeactiveOutput_Click(object sender, EventArgs e)
		{
			SendCommand(ElementClasses.Output, RemoteCommandType.Deactivate, dataGridOutputStatus);
		}

		/// <summary>
		/// The area grid selects whole rows, so this selects every area row for the arm and disarm
		/// buttons.
		/// </summary>
		private void btnStatusSelectAll_Click(object sender, EventArgs e)
		{
			this.dataGridAreaStatus.SelectAll();
		}

		/// <summary>
		/// A binding that throws is cancelled and reported through OnDataError, so a bad value from
		/// the panel does not break the page.
		/// </summary>
		private void Source_BindingComplete(object sender, BindingCompleteEventArgs e)
		{
			// Registered on every binding source in LoadStatusData; other completion states pass
			// through untouched.
			if (e.BindingCompleteState == BindingCompleteState.Exception)
			{
				e.Cancel = true;
				this.OnDataError(e.Exception);
			}
		}

		/// <summary>
		/// The arm and disarm buttons are updated only here, so they change with the connection or
		/// command permission and not with the selection.
		/// </summary>
		protected override void OnConnectedChanged()
		{
			base.OnConnectedChanged();
			// Arm and disarm need both a connection and IsCommandEnabled. Include and exclude
			// depend only on the connection, before the selection narrows them further.
			this.btnStatusArm.Enabled = this.Connected && this.IsCommandEnabled;
			this.btnStatusArmMaxSecurity.Enabled = this.Connected && this.IsCommandEnabled;
			this.btnStatusDisarm.Enabled = this.Connected && this.IsCommandEnabled;
            this.btnStatusDisarmMaxSecurity.Enabled = this.Connected && this.IsCommandEnabled;
			this.btnStatusIncludeZone.Enabled = this.Connected;
			this.btnStatusExcludeZone.Enabled = this.Connected;
            // Called after the direct assignments so the zone and output buttons end up reflecting
            // the current selection, not just the connection state.
            this.SetIncludeExcludeButtonStatus();
			this.SetOutputActivationButtonStatus();
		}

		/// <summary>
		/// The base handling runs first, then the page builds or refreshes its bindings.
		/// </summary>
		protected override void OnStatusChanged()
		{
			base.OnStatusChanged();
			// Each status change goes through LoadStatusData; after the first call it only
			// refreshes the button states.
			this.LoadStatusData();
		}

		/// <summary>
		/// The returned HercolaStatus object is the status representation this page produces from
		/// the raw bytes.
		/// </summary>
		protected override ByteArray CreateStatus(byte[] data)
		{
			// The raw status bytes are wrapped as a HercolaStatus for the status binding sources
			// to read.
			return new HercolaStatus(data);
		}

		protected override void OnReadStatus(DataEventArgs args)
		{
			// Status frames are only handed to the base class when the read succeeded and the
			// payload is exactly 424 bytes; any other length is dropped without error, so the
			// bound controls keep their previous values.
			if (args.IsSuccessful && (args.Data != null) && args.Data.Length == 424)
			{
				base.OnReadStatus(args);
			}

			// This check runs whether or not the frame was accepted above, so a SlaveBel error is
			// reported to subscribers even on a failed or short read.
			if (args.ErrorCode == CommunicationErrors.SlaveBel)
			{
				// The event has no subscribers until someone attaches one; the null check keeps a
				// SlaveBel error from throwing when nobody listens.
				if (this.OnSlaveBelError != null)
				{
					this.OnSlaveBelError(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Command reports for this page are HercolaCommandReport objects built from the module and
		/// the command sent.
		/// </summary>
		protected override CommandReport CreateCommandReport(RemoteCommand command)
		{
			return new HercolaCommandReport(this.Module, command);
		}
	}
}
