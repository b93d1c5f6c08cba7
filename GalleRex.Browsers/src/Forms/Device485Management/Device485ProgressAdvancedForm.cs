/*
 * Shows device groups as four progress bars in a dialog, lets the user pick a read/write mode for
 * each bar, and turns button clicks into events for an outside listener. The listener reports back
 * through Status, InitDevice485Data and PerformStep. InitDevice485Data sizes each bar from a
 * device list, PerformStep advances one bar per finished item, and a change of Status to Idle
 * after reading or writing closes the run. Product names reach the bars through a dictionary in
 * which some names share a control. The bar totals, the window-title status text, the two pair
 * divisors and the pending-error flag are shared by all these methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Browsers.Devices;
using GalleRex.Localization;
using GalleRex.Browsers.Forms.Device485Management;

namespace GalleRex.Browsers.Forms.Device485Management
{
    /// <summary>
    /// The form starts no read, write or diagnostic itself. Callers drive it through its public
    /// methods and Status, and learn of user actions through its events.
    /// </summary>
    public class Device485ProgressAdvancedForm : Form, IStringManaged, IDevice485Form
    {
        private IContainer components;
        private Button buttonAbort;
        private Button buttonRead;
        private Button buttonWrite;
        private Button buttonDiagnostic;
        /// <summary>
        /// These are the four bars. Each is the dictionary value for one or two product names,
        /// wired in the constructor.
        /// </summary>
        private Device485Control device485ControlRiver;
        private Device485Control device485ControlRiverMini;
        private Device485Control device485ControlRiverMicro;
        private GroupBox groupDeviceAction;
        private Button buttonExit;
        private Device485Control device485ControlSensor;
        private Panel panel485Devices;
        private Label lblDeviceSelect;
        private Label lblDeviceSelectAll;
        private Label lblDeviceSelectNone;
        private Label lblDeviceSelectDefault;
        /// <summary>
        /// Checked is set in InitializeComponent before CheckedChanged is attached, so construction
        /// raises neither Enable485Devices nor Disable485Devices.
        /// </summary>
        private CheckBox chkProgress485DevicesAdvanced;

        /// <summary>
        /// Several names share one control: RiverFastPlus and RiverRF both map to the River
        /// control, RiverMini4 and RiverTH to the Mini control. Every loop over this dictionary
        /// therefore visits a shared control once per key. Progress, TotalAction and
        /// GetDevice485Modes all count it twice.
        /// </summary>
        private Dictionary<string, Device485Control> _devicesControlDictionary;
        /// <summary>
        /// This starts at the enum's default value. The setter compares against it, so a first
        /// assignment of that same state does nothing.
        /// </summary>
        private Device485FormManagerState _status;
        /// <summary>
        /// Divisor used in UpdateProgressBarText. It is always 1 or 2, never 0.
        /// </summary>
        private int _river8TypeCount;
        /// <summary>
        /// This plays the same divisor role as _river8TypeCount, for the Mini bar shared by
        /// RiverMini4 and RiverTH.
        /// </summary>
        private int _river4TypeCount;
        /// <summary>
        /// This flag is sticky across steps. PerformStep clears it only when a bar reaches its
        /// maximum, so the red LED goes to whichever bar completes next.
        /// </summary>
        private bool _errorOccurred;

        #region events

        /// <summary>
        /// Each event is raised behind a null check, so a click with no subscriber does nothing.
        /// </summary>
        public event EventHandler Abort;
        public event EventHandler Enable485Devices;
        public event EventHandler Disable485Devices;
        public event EventHandler ReadRequest;
        public event EventHandler WriteRequest;
        public event EventHandler Diagnostic;
        /// <summary>
        /// This carries one mode per dictionary key. The read and write handlers raise it just
        /// before ReadRequest or WriteRequest.
        /// </summary>
        public event Device485SelectionEventHandler Device485ModeChanged;
        #endregion

        #region ctor

        public Device485ProgressAdvancedForm()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so every control it may touch already exists.
            StringManager.SetControlText(this);
            // The dictionary must be filled after InitializeComponent, because the control fields
            // are still null before it runs and null values would be stored.
            _devicesControlDictionary = new Dictionary<string, Device485Control>();
            // Keys are the product names that arrive in Device485Data.ProductName and in
            // PerformStep. Add throws on a duplicate key, so each name appears once.
            _devicesControlDictionary.Add("RiverFastPlus", device485ControlRiver);
            _devicesControlDictionary.Add("RiverRF", device485ControlRiver);
            _devicesControlDictionary.Add("RiverMini4", device485ControlRiverMini);
            _devicesControlDictionary.Add("RiverTH", device485ControlRiverMini);
            _devicesControlDictionary.Add("RiverMini2", device485ControlRiverMicro);
            _devicesControlDictionary.Add("Tres", device485ControlSensor);

            // Start at 1 so UpdateProgressBarText never divides by zero.
            _river8TypeCount = 1;
            _river4TypeCount = 1;

            // All three labels share these handlers. Hover adds underline; leave restores the
            // bold-only style set in the designer.
            lblDeviceSelectAll.MouseHover += lblDeviceSelectAll_MouseHover;
            lblDeviceSelectNone.MouseHover += lblDeviceSelectAll_MouseHover;
            lblDeviceSelectDefault.MouseHover += lblDeviceSelectAll_MouseHover;
            lblDeviceSelectAll.MouseLeave += lblDeviceSelectAll_MouseLeave;
            lblDeviceSelectNone.MouseLeave += lblDeviceSelectAll_MouseLeave;
            lblDeviceSelectDefault.MouseLeave += lblDeviceSelectAll_MouseLeave;
            
        }

        private void lblDeviceSelectAll_MouseLeave(object sender, EventArgs e)
        {
            Label l = sender as Label;
            // The cast assumes sender is a Label, which holds for the three subscriptions above.
            l.Font = new Font(l.Font, FontStyle.Bold);
        }

        private void lblDeviceSelectAll_MouseHover(object sender, EventArgs e)
        {
            Label l = sender as Label;
            l.Font = new Font(l.Font, FontStyle.Underline | FontStyle.Bold);
        }

        #endregion

        #region Designer

        /// <summary>
        /// This disposes the components container if present, then lets Form dispose its child
        /// controls.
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
        /// Builds the layout: four bars in a scrolling panel, five action buttons in a group box,
        /// three select labels and the checkbox. Write starts hidden and Abort starts disabled, so
        /// only Read, Diagnostic and Exit are usable at first.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Device485ProgressAdvancedForm));
            this.buttonAbort = new Button();
            this.buttonRead = new Button();
            this.buttonWrite = new Button();
            this.buttonDiagnostic = new Button();
            this.groupDeviceAction = new GroupBox();
            this.buttonExit = new Button();
            this.panel485Devices = new Panel();
            this.device485ControlSensor = new Device485Control();
            this.device485ControlRiverMicro = new Device485Control();
            this.device485ControlRiverMini = new Device485Control();
            this.device485ControlRiver = new Device485Control();
            this.lblDeviceSelect = new Label();
            this.lblDeviceSelectAll = new Label();
            this.lblDeviceSelectNone = new Label();
            this.lblDeviceSelectDefault = new Label();
            this.chkProgress485DevicesAdvanced = new CheckBox();
            this.groupDeviceAction.SuspendLayout();
            this.panel485Devices.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonAbort
            // 
            this.buttonAbort.Enabled = false;
            this.buttonAbort.Image = global::GalleRex.Browsers.Properties.Resources.Abort;
            this.buttonAbort.ImageAlign = ContentAlignment.TopCenter;
            this.buttonAbort.Location = new Point(23, 83);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new Size(125, 50);
            this.buttonAbort.TabIndex = 3;
            this.buttonAbort.Tag = "btnProgressFormAdvancedAbort";
            this.buttonAbort.Text = "Interrompi";
            this.buttonAbort.TextAlign = ContentAlignment.BottomCenter;
            this.buttonAbort.UseVisualStyleBackColor = true;
            this.buttonAbort.Click += new EventHandler(this.buttonAbort_Click);
            // 
            // buttonRead
            // 
            this.buttonRead.Image = global::GalleRex.Browsers.Properties.Resources.ImportaConfigurazione;
            this.buttonRead.ImageAlign = ContentAlignment.TopCenter;
            this.buttonRead.Location = new Point(23, 27);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new Size(125, 50);
            this.buttonRead.TabIndex = 4;
            this.buttonRead.Tag = "btnProgressFormAdvancedRead";
            this.buttonRead.Text = "Leggi";
            this.buttonRead.TextAlign = ContentAlignment.BottomCenter;
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new EventHandler(this.buttonRead_Click);
            // 
            // buttonWrite
            // 
            this.buttonWrite.Image = global::GalleRex.Browsers.Properties.Resources.EsportaConfigurazione;
            this.buttonWrite.ImageAlign = ContentAlignment.TopCenter;
            this.buttonWrite.Location = new Point(23, 139);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new Size(125, 50);
            this.buttonWrite.TabIndex = 5;
            this.buttonWrite.Tag = "btnProgressFormAdvancedWrite";
            this.buttonWrite.Text = "Scrivi";
            this.buttonWrite.TextAlign = ContentAlignment.BottomCenter;
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Visible = false;
            this.buttonWrite.Click += new EventHandler(this.buttonWrite_Click);
            // 
            // buttonDiagnostic
            // 
            this.buttonDiagnostic.Image = global::GalleRex.Browsers.Properties.Resources.detect;
            this.buttonDiagnostic.ImageAlign = ContentAlignment.TopCenter;
            this.buttonDiagnostic.Location = new Point(23, 195);
            this.buttonDiagnostic.Name = "buttonDiagnostic";
            this.buttonDiagnostic.Size = new Size(125, 55);
            this.buttonDiagnostic.TabIndex = 6;
            this.buttonDiagnostic.Tag = "btnProgressFormAdvancedDiagnostic";
            this.buttonDiagnostic.Text = "Diagnostica";
            this.buttonDiagnostic.TextAlign = ContentAlignment.BottomCenter;
            this.buttonDiagnostic.UseVisualStyleBackColor = true;
            this.buttonDiagnostic.Click += new EventHandler(this.buttonDiagnostic_Click);
            // 
            // groupDeviceAction
            // 
            this.groupDeviceAction.Controls.Add(this.buttonDiagnostic);
            this.groupDeviceAction.Controls.Add(this.buttonWrite);
            this.groupDeviceAction.Controls.Add(this.buttonRead);
            this.groupDeviceAction.Controls.Add(this.buttonAbort);
            this.groupDeviceAction.Controls.Add(this.buttonExit);
            this.groupDeviceAction.Location = new Point(517, 26);
            this.groupDeviceAction.Name = "groupDeviceAction";
            this.groupDeviceAction.Size = new Size(180, 353);
            this.groupDeviceAction.TabIndex = 12;
            this.groupDeviceAction.TabStop = false;
            this.groupDeviceAction.Tag = "groupDeviceAction";
            this.groupDeviceAction.Text = "Operazioni";
            // 
            // buttonExit
            // 
            this.buttonExit.Image = global::GalleRex.Browsers.Properties.Resources.ok;
            this.buttonExit.ImageAlign = ContentAlignment.TopCenter;
            this.buttonExit.Location = new Point(23, 284);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new Size(125, 55);
            this.buttonExit.TabIndex = 14;
            this.buttonExit.Tag = "btnProgressFormAdvancedSave";
            this.buttonExit.Text = "Chiudi";
            this.buttonExit.TextAlign = ContentAlignment.BottomCenter;
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new EventHandler(this.buttonSave_Click);
            // 
            // panel485Devices
            // 
            this.panel485Devices.AutoScroll = true;
            this.panel485Devices.BorderStyle = BorderStyle.Fixed3D;
            this.panel485Devices.Controls.Add(this.device485ControlSensor);
            this.panel485Devices.Controls.Add(this.device485ControlRiverMicro);
            this.panel485Devices.Controls.Add(this.device485ControlRiverMini);
            this.panel485Devices.Controls.Add(this.device485ControlRiver);
            this.panel485Devices.Location = new Point(13, 33);
            this.panel485Devices.Name = "panel485Devices";
            this.panel485Devices.Size = new Size(481, 346);
            this.panel485Devices.TabIndex = 15;
            // 
            // device485ControlSensor
            // 
            this.device485ControlSensor.BackColor = SystemColors.GradientInactiveCaption;
            this.device485ControlSensor.BorderStyle = BorderStyle.FixedSingle;
            this.device485ControlSensor.DeviceSelection = ReadWriteMode.Configured;
            this.device485ControlSensor.LedColor = Color.Gray;
            this.device485ControlSensor.Location = new Point(13, 257);
            this.device485ControlSensor.ModeEnabled = true;
            this.device485ControlSensor.Name = "device485ControlSensor";
            this.device485ControlSensor.ProgressBarMaximum = 100;
            this.device485ControlSensor.ProgressBarStep = 1;
            this.device485ControlSensor.ProgressBarText = "";
            this.device485ControlSensor.ProgressBarValue = 0;
            this.device485ControlSensor.ReadedCount = 0;
            this.device485ControlSensor.Size = new Size(452, 73);
            this.device485ControlSensor.TabIndex = 11;
            this.device485ControlSensor.Tag = "lblProgressFormSensor";
            this.device485ControlSensor.Text = "Dispositivi a 1 ingresso";
            // 
            // device485ControlRiverMicro
            // 
            this.device485ControlRiverMicro.BackColor = SystemColors.GradientInactiveCaption;
            this.device485ControlRiverMicro.BorderStyle = BorderStyle.FixedSingle;
            this.device485ControlRiverMicro.DeviceSelection = ReadWriteMode.Configured;
            this.device485ControlRiverMicro.LedColor = Color.Gray;
            this.device485ControlRiverMicro.Location = new Point(13, 175);
            this.device485ControlRiverMicro.ModeEnabled = true;
            this.device485ControlRiverMicro.Name = "device485ControlRiverMicro";
            this.device485ControlRiverMicro.ProgressBarMaximum = 100;
            this.device485ControlRiverMicro.ProgressBarStep = 1;
            this.device485ControlRiverMicro.ProgressBarText = "";
            this.device485ControlRiverMicro.ProgressBarValue = 0;
            this.device485ControlRiverMicro.ReadedCount = 0;
            this.device485ControlRiverMicro.Size = new Size(452, 73);
            this.device485ControlRiverMicro.TabIndex = 10;
            this.device485ControlRiverMicro.Tag = "lblProgressFormRiverMicro";
            this.device485ControlRiverMicro.Text = "Dispositivi a 2 ingressi (River Micro)";
            // 
            // device485ControlRiverMini
            // 
            this.device485ControlRiverMini.BackColor = SystemColors.GradientInactiveCaption;
            this.device485ControlRiverMini.BorderStyle = BorderStyle.FixedSingle;
            this.device485ControlRiverMini.DeviceSelection = ReadWriteMode.Configured;
            this.device485ControlRiverMini.LedColor = Color.Gray;
            this.device485ControlRiverMini.Location = new Point(13, 93);
            this.device485ControlRiverMini.ModeEnabled = true;
            this.device485ControlRiverMini.Name = "device485ControlRiverMini";
            this.device485ControlRiverMini.ProgressBarMaximum = 100;
            this.device485ControlRiverMini.ProgressBarStep = 1;
            this.device485ControlRiverMini.ProgressBarText = "";
            this.device485ControlRiverMini.ProgressBarValue = 0;
            this.device485ControlRiverMini.ReadedCount = 0;
            this.device485ControlRiverMini.Size = new Size(452, 73);
            this.device485ControlRiverMini.TabIndex = 9;
            this.device485ControlRiverMini.Tag = "lblProgressFormRiverMini";
            this.device485ControlRiverMini.Text = "Dispositivi a 4 ingressi (River Mini)";
            // 
            // device485ControlRiver
            // 
            this.device485ControlRiver.BackColor = SystemColors.GradientInactiveCaption;
            this.device485ControlRiver.BorderStyle = BorderStyle.FixedSingle;
            this.device485ControlRiver.DeviceSelection = ReadWriteMode.Configured;
            this.device485ControlRiver.LedColor = Color.Gray;
            this.device485ControlRiver.Location = new Point(13, 11);
            this.device485ControlRiver.ModeEnabled = true;
            this.device485ControlRiver.Name = "device485ControlRiver";
            this.device485ControlRiver.ProgressBarMaximum = 100;
            this.device485ControlRiver.ProgressBarStep = 1;
            this.device485ControlRiver.ProgressBarText = "";
            this.device485ControlRiver.ProgressBarValue = 0;
            this.device485ControlRiver.ReadedCount = 0;
            this.device485ControlRiver.Size = new Size(452, 73);
            this.device485ControlRiver.TabIndex = 8;
            this.device485ControlRiver.Tag = "lblProgressFormRiver";
            this.device485ControlRiver.Text = "Dispositivi a 8 ingressi (River)";
            // 
            // lblDeviceSelect
            // 
            this.lblDeviceSelect.Location = new Point(10, 10);
            this.lblDeviceSelect.Name = "lblDeviceSelect";
            this.lblDeviceSelect.Size = new Size(70, 20);
            this.lblDeviceSelect.TabIndex = 16;
            this.lblDeviceSelect.Tag = "lblDeviceSelect";
            this.lblDeviceSelect.Text = "Seleziona:";
            this.lblDeviceSelect.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDeviceSelectAll
            // 
            this.lblDeviceSelectAll.Cursor = Cursors.Hand;
            this.lblDeviceSelectAll.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceSelectAll.Location = new Point(86, 10);
            this.lblDeviceSelectAll.Name = "lblDeviceSelectAll";
            this.lblDeviceSelectAll.Size = new Size(70, 20);
            this.lblDeviceSelectAll.TabIndex = 17;
            this.lblDeviceSelectAll.Tag = "lblDeviceSelectAll";
            this.lblDeviceSelectAll.Text = "Tutti";
            this.lblDeviceSelectAll.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDeviceSelectAll.Click += new EventHandler(this.lblDeviceSelectAll_Click);
            // 
            // lblDeviceSelectNone
            // 
            this.lblDeviceSelectNone.Cursor = Cursors.Hand;
            this.lblDeviceSelectNone.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceSelectNone.Location = new Point(172, 10);
            this.lblDeviceSelectNone.Name = "lblDeviceSelectNone";
            this.lblDeviceSelectNone.Size = new Size(70, 20);
            this.lblDeviceSelectNone.TabIndex = 18;
            this.lblDeviceSelectNone.Tag = "lblDeviceSelectNone";
            this.lblDeviceSelectNone.Text = "Nessuno";
            this.lblDeviceSelectNone.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDeviceSelectNone.Click += new EventHandler(this.lblDeviceSelectNone_Click);
            // 
            // lblDeviceSelectDefault
            // 
            this.lblDeviceSelectDefault.Cursor = Cursors.Hand;
            this.lblDeviceSelectDefault.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceSelectDefault.Location = new Point(258, 10);
            this.lblDeviceSelectDefault.Name = "lblDeviceSelectDefault";
            this.lblDeviceSelectDefault.Size = new Size(70, 20);
            this.lblDeviceSelectDefault.TabIndex = 19;
            this.lblDeviceSelectDefault.Tag = "lblDeviceSelectDefault";
            this.lblDeviceSelectDefault.Text = "Default";
            this.lblDeviceSelectDefault.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDeviceSelectDefault.Click += new EventHandler(this.lblDeviceSelectDefault_Click);
            // 
            // chkProgress485DevicesAdvanced
            // 
            this.chkProgress485DevicesAdvanced.Checked = true;
            this.chkProgress485DevicesAdvanced.CheckState = CheckState.Checked;
            this.chkProgress485DevicesAdvanced.Location = new Point(13, 395);
            this.chkProgress485DevicesAdvanced.Name = "chkProgress485DevicesAdvanced";
            this.chkProgress485DevicesAdvanced.Size = new Size(481, 23);
            this.chkProgress485DevicesAdvanced.TabIndex = 20;
            this.chkProgress485DevicesAdvanced.Tag = "chkProgress485DevicesAdvanced";
            this.chkProgress485DevicesAdvanced.Text = "Abilita gestione dispositivi 485 configurati alla lettura/scrittura configurazione centrale";
            this.chkProgress485DevicesAdvanced.UseVisualStyleBackColor = true;
            this.chkProgress485DevicesAdvanced.CheckedChanged += new EventHandler(this.chkProgress485DevicesAdvanced_CheckedChanged);
            // 
            // Device485ProgressAdvancedForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(715, 431);
            this.Controls.Add(this.chkProgress485DevicesAdvanced);
            this.Controls.Add(this.lblDeviceSelectDefault);
            this.Controls.Add(this.lblDeviceSelectNone);
            this.Controls.Add(this.lblDeviceSelectAll);
            this.Controls.Add(this.lblDeviceSelect);
            this.Controls.Add(this.panel485Devices);
            this.Controls.Add(this.groupDeviceAction);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Device485ProgressAdvancedForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "D485M_ProgressAdvancedForm_Title";
            this.Text = "Selezione Dispositivi 485";
            this.groupDeviceAction.ResumeLayout(false);
            this.panel485Devices.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region IDevice485Form Members

        /// <summary>
        /// Close raises FormClosed, which the explicit IDevice485Form.FormClosed event forwards to
        /// subscribers.
        /// </summary>
        public void RequestClose(bool delayed)
        {
            // Only a visible form is closed; a hidden one is left open.
            if (this.Visible)
            {
                Close();
            }
        }

        /// <summary>
        /// Setting this drives the buttons. Reading485 and Writing485 lock everything but Abort.
        /// Disconnected leaves Exit as the only enabled button. Idle restores the actions, but only
        /// when coming from reading, writing or Disconnected; Idle after ReadingWritingPanel
        /// changes nothing.
        /// </summary>
        public Device485FormManagerState Status
        {
            get { return _status; }
            set
            {
                // Re-setting the same state is a no-op, so side effects run only on transitions.
                if (_status == value) return;

                switch (value)
                {
                    case Device485FormManagerState.Reading485:
                    case Device485FormManagerState.Writing485:
                        // This also freezes the select labels and each bar's mode picker, so the
                        // selection cannot change mid-run.
                        ButtonActionEnable(false);
                        break;
                    case Device485FormManagerState.Disconnected:
                        buttonAbort.Enabled = false;
                        buttonRead.Enabled = false;
                        buttonWrite.Enabled = false;
                        buttonDiagnostic.Enabled = false;
                        buttonExit.Enabled = true;
                        Clear();
                        StatusText = "No connection";
                        break;
                    case Device485FormManagerState.Idle:
                    default:
                        // This compares against the previous state, so _status must only be
                        // assigned after the switch.
                        if (_status == Device485FormManagerState.Reading485 ||
                            _status == Device485FormManagerState.Writing485)
                        {
                            // This runs before the buttons are re-enabled, while the bars still
                            // hold the values the run left.
                            Setup485Completed();
                            ButtonActionEnable(true);
                        }
                        if (_status == Device485FormManagerState.Disconnected)
                        {
                            ButtonActionEnable(true);
                            StatusText = "";
                        }
                        break;
                    // This state changes no buttons but is still stored.
                    case Device485FormManagerState.ReadingWritingPanel:
                        break;
                }
                _status = value;
            }
        }

        /// <summary>
        /// Rebuilds every bar from a snapshot of device data and merges each partner pair into its
        /// shared bar. When the state is Idle, it then sets the title to Abort or Complete. The
        /// devices list must not be null, since its Count is read.
        /// </summary>
        public void InitDevice485Data(List<Device485Data> devices, Device485FormManagerState state)
        {
            Clear();
            // Status is applied after Clear. Its setter may itself call Clear (Disconnected) or
            // Setup485Completed (Idle after a run).
            Status = state;
            // Reset here because the loop below can raise these to 2.
            _river8TypeCount = 1;
            _river4TypeCount = 1;
            // The loop visits every entry of devices by position.
            // Any name not skipped below must be a dictionary key, or the lookups throw
            // KeyNotFoundException.
            for (int i = 0; i < devices.Count; i++)
            {
                if (devices[i].ProductName.Equals("RiverRF") || 
                    devices[i].ProductName.Equals("RiverTH") || 
                    devices[i].ProductName.Equals("Leda485") || 
                    devices[i].ProductName.Equals("PowerSupply485") ||
                    devices[i].ProductName.Equals("Nebula") ||
                    devices[i].ProductName.Equals("NET5GSM"))
                {
                    // RiverRF and RiverTH are folded into their partner's iteration below. The
                    // other names listed have no control on this form.
                    continue;
                }

                // These start as the primary device's own figures. For a partner pair they grow in
                // the branches below.
                bool enabled = devices[i].Enabled;
                int totalProgress = devices[i].TotalProgress;
                int progress = devices[i].Progress;


                // The search scans the whole list and stops at the first RiverRF, so a second
                // RiverRF entry would not be merged.
                if (devices[i].ProductName.Equals("RiverFastPlus"))
                {
                    int index;
                    for (index = 0; index < devices.Count; index++)
                        if (devices[index].ProductName.Equals("RiverRF"))
                            break;
                    // With no RiverRF in the list, the bar keeps the FastPlus figures alone and
                    // the divisor stays at 1.
                    if (index < devices.Count)
                    {
                        // The partner's figures are merged into the shared bar. For example,
                        // FastPlus total 16 plus RF total 16 gives a maximum of 32.
                        enabled |= devices[index].Enabled;
                        totalProgress += devices[index].TotalProgress;
                        progress += devices[index].Progress;
                        // The divisor becomes 2 only when both devices are enabled and the partner
                        // is in All mode. UpdateProgressBarText then halves the shared bar's text,
                        // so value 10 of 32 reads "5 / 16".
                        if (devices[i].Enabled && devices[index].Enabled && devices[index].Mode == ReadWriteMode.All)
                            _river8TypeCount = 2;
                        
                    }
                }
                else if (devices[i].ProductName.Equals("RiverMini4"))
                {
                    // This is the same merge as above, for RiverMini4 and its RiverTH partner, on
                    // the Mini bar with _river4TypeCount.
                    int index;
                    for (index = 0; index < devices.Count; index++)
                        if (devices[index].ProductName.Equals("RiverTH"))
                            break;
                    if (index < devices.Count)
                    {
                        enabled |= devices[index].Enabled;
                        totalProgress += devices[index].TotalProgress;
                        progress += devices[index].Progress;
                        if (devices[i].Enabled && devices[index].Enabled && devices[index].Mode == ReadWriteMode.All)
                            _river4TypeCount = 2;
                    }
                }


                // This is the control's own Enabled, so when neither device of a pair is enabled
                // the whole shared bar is greyed out.
                _devicesControlDictionary[devices[i].ProductName].Enabled = enabled;
                _devicesControlDictionary[devices[i].ProductName].ProgressBarMaximum = totalProgress;
                // Only the primary device's mode is shown; the partner's mode is not applied.
                _devicesControlDictionary[devices[i].ProductName].DeviceSelection = devices[i].Mode;
                // The snapshot may be taken mid-run, so a nonzero progress lets the bar resume
                // from where the devices already are.
                _devicesControlDictionary[devices[i].ProductName].ProgressBarValue = progress;
                // PerformStep counts read devices up from zero.
                _devicesControlDictionary[devices[i].ProductName].ReadedCount = 0;
                // This tests the device's own total, not the merged one.
                if (devices[i].TotalProgress > 0)
                {
                    // This is called after the pair merge, so the divisor for this bar is already
                    // final when the text is built.
                    UpdateProgressBarText(devices[i].ProductName);
                    // The LED turns red at once when idle or already finished. Otherwise the error
                    // is kept in _errorOccurred, and PerformStep applies it when a bar completes.
                    if (devices[i].ErrorOccurred && Status == Device485FormManagerState.Idle)
                    {
                        _devicesControlDictionary[devices[i].ProductName].LedColor = Color.Red;
                    }
                    else if(devices[i].ErrorOccurred && devices[i].Progress == devices[i].TotalProgress)
                    {
                        _devicesControlDictionary[devices[i].ProductName].LedColor = Color.Red;
                    }
                    else if(devices[i].ErrorOccurred)
                    {
                        _errorOccurred = true;
                    }
                }
            }

            // Idle with work left is reported as aborted. The Progress > 0 test keeps an empty run
            // (0 of 0) from showing Complete.
            if (Status == Device485FormManagerState.Idle && Progress != TotalAction)
            {
                StatusText = StringManager.GetString("D485M_Abort");
            }
            else if (Status == Device485FormManagerState.Idle && Progress == TotalAction && Progress > 0)
            {
                StatusText = StringManager.GetString("D485M_Complete");
            }
        }

        /// <summary>
        /// Advances the bar for productName by one item, counts answering devices and pending
        /// errors, then shows the overall percentage in the title. A RiverRF step lands on the
        /// shared River bar. With merged totals of 16 plus 16, all 32 steps from both names fill
        /// it.
        /// </summary>
        public void PerformStep(string productName, bool errorOccurred, bool devicePresent, params object[] args)
        {
            // The products with no control on this form (see InitDevice485Data) are read and written
            // too, in the mode of no entry (All), but have no bar to step.
            if (!_devicesControlDictionary.ContainsKey(productName)) return;
            _errorOccurred |= errorOccurred;
            if(devicePresent)
            {
                // Only devices that answered are counted. The bar advances for every step
                // regardless.
                _devicesControlDictionary[productName].ReadedCount++;
            }
            _devicesControlDictionary[productName].ProgressBarValue++;
            UpdateProgressBarText(productName);


            // For a shared bar the maximum is the merged total, so completion comes only after
            // both partners' steps.
            if (_devicesControlDictionary[productName].ProgressBarValue ==
                _devicesControlDictionary[productName].ProgressBarMaximum)
            {
                // On completion, the "x / y" text is replaced by the count of devices read.
                _devicesControlDictionary[productName].ProgressBarText = StringManager.GetString("D485M_ReadedCount", _devicesControlDictionary[productName].ReadedCount);
                if (_errorOccurred)
                {
                    _devicesControlDictionary[productName].LedColor = Color.Red;
                    _errorOccurred = false;
                }
            }

            int percentage = 0;
            // Example: Progress 30 of TotalAction 120 gives (int)25.0, shown as "25%".
            percentage = (int)(((double)Progress / (double)TotalAction) * 100);
            StatusText = percentage + "%";
        }

        public string StatusText
        {
            // Returns the whole window title, not the value last set.
            get { return Text; }
            set
            {
                // The title is rebuilt from the localized base each time, so repeated sets never
                // stack. Null or empty leaves the bare title.
                Text = StringManager.GetString("D485M_ProgressAdvancedForm_Title");
                if (!String.IsNullOrEmpty(value))
                    Text = Text + " [ " + value + " ]";
            }
        }

        /// <summary>
        /// The three select labels set every bar's mode at once. Nothing is raised here; the new
        /// modes travel only with the next Read or Write click.
        /// </summary>
        private void lblDeviceSelectAll_Click(object sender, EventArgs e)
        {
            SetAllDevice485ControlMode(ReadWriteMode.All);
        }

        private void lblDeviceSelectNone_Click(object sender, EventArgs e)
        {
            SetAllDevice485ControlMode(ReadWriteMode.None);
        }

        private void lblDeviceSelectDefault_Click(object sender, EventArgs e)
        {
            SetAllDevice485ControlMode(ReadWriteMode.Configured);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The click's own EventArgs are passed through to Abort subscribers unchanged.
        /// </summary>
        private void buttonAbort_Click(object sender, EventArgs e)
        {
            string message = StringManager.GetString("D485M_AbortConfirmMessage");
            string title = StringManager.GetString("D485M_AbortConfirmTitle");
            // Abort is raised only on confirmation.
            if (MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                if (Abort != null) Abort(this, e);
           
        }



        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // Clearing first leaves the bare title until the first PerformStep writes a
            // percentage.
            StatusText = "";
            // The warning appears whenever any bar is in All mode, for example right after the All
            // label was clicked.
            if(IsAtLeastOneAllSelectionMode())
            {
                string message = StringManager.GetString("D485M_WriteAllAlert");
                string title = StringManager.GetString("D485_Device485InfoForm_Title");
                // Only Yes proceeds; No and Cancel both stop the write.
                if (MessageBox.Show(message, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }
            // The current selection is raised before the request, so the listener acts on it.
            if (Device485ModeChanged != null)
                Device485ModeChanged(this, new Device485FormEventArgs(GetDevice485Modes()));
            if (WriteRequest != null) WriteRequest(this, EventArgs.Empty);

        }

        /// <summary>
        /// Unlike writing, reading asks for no confirmation when a bar is in All mode.
        /// </summary>
        private void buttonRead_Click( object sender, EventArgs e )
        {
            StatusText = "";
            // Same order as writing: selection first, then the request.
            if (Device485ModeChanged != null)
                Device485ModeChanged(this, new Device485FormEventArgs(GetDevice485Modes()));
            if (ReadRequest != null) ReadRequest(this, EventArgs.Empty);

        }

        private void buttonDiagnostic_Click(object sender, EventArgs e)
        {
            if (Diagnostic != null) Diagnostic(this, e);
        }

        #endregion

        #region Methods

        /// <summary>
        /// This is wired to buttonExit in InitializeComponent and does nothing but close the form.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This also fires when SetEnableCheckStatus changes the value, raising the matching event.
        /// Setting the current value raises nothing.
        /// </summary>
        private void chkProgress485DevicesAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            if(chkProgress485DevicesAdvanced.Checked)
            {
                if (Enable485Devices != null)
                    Enable485Devices(this, EventArgs.Empty);
            }
            else
            {
                if (Disable485Devices != null)
                    Disable485Devices(this, EventArgs.Empty);
            }

        }

        /// <summary>
        /// The divisor is chosen by comparing control references, so both names of a pair produce
        /// the same halved text for their shared bar.
        /// </summary>
        private void UpdateProgressBarText(string productName)
        {
            if (_devicesControlDictionary[productName] == device485ControlRiver)
            {
                // Integer division; with divisor 2, an odd value of 7 shows as 3.
                _devicesControlDictionary[productName].ProgressBarText = (_devicesControlDictionary[productName].ProgressBarValue / _river8TypeCount).ToString()
                    + " / " + (_devicesControlDictionary[productName].ProgressBarMaximum / _river8TypeCount);
            }
            else if (_devicesControlDictionary[productName] == device485ControlRiverMini)
            {
                _devicesControlDictionary[productName].ProgressBarText = (_devicesControlDictionary[productName].ProgressBarValue / _river4TypeCount).ToString()
                    + " / " + (_devicesControlDictionary[productName].ProgressBarMaximum / _river4TypeCount);
            }
            else
            {
                _devicesControlDictionary[productName].ProgressBarText = _devicesControlDictionary[productName].ProgressBarValue.ToString()
                   + " / " + _devicesControlDictionary[productName].ProgressBarMaximum;
            }
        }

        /// <summary>
        /// Resets only bar text and value. Maximum, LED colour and read count stay.
        /// </summary>
        private void Clear()
        {
            // Resetting the title first drops any bracketed status left from the previous run.
            Text = StringManager.GetString("D485M_ProgressAdvancedForm_Title");
            foreach (KeyValuePair<string, Device485Control> item in _devicesControlDictionary)
            {
                if (item.Value != null)
                {
                    item.Value.ProgressBarText = "";
                    item.Value.ProgressBarValue = 0;
                }
            }
        }

        /// <summary>
        /// A short run marks red only bars left partly done, and only while an error is pending. A
        /// complete run fills any partly done bar to its maximum.
        /// </summary>
        private void Setup485Completed()
        {
            // A single bar left short, such as 10 of 32 while the others are full, makes the sum
            // fall short and selects the abort text.
            if (Progress < TotalAction)
            {
                StatusText = StringManager.GetString("D485M_Abort");
                foreach (Device485Control item in _devicesControlDictionary.Values)
                {
                    // A bar still at zero counts as not started, so its LED is left as it is even
                    // when an error is pending.
                    if (item != null && _errorOccurred && item.ProgressBarValue > 0 && item.ProgressBarValue < item.ProgressBarMaximum)
                    {
                        item.LedColor = Color.Red;
                    }
                }
            }
            else
            {
                foreach (Device485Control item in _devicesControlDictionary.Values)
                {
                    if (item != null && item.ProgressBarValue > 0 && item.ProgressBarValue < item.ProgressBarMaximum)
                    {
                        // Bars with any progress are shown as full in the complete case, while
                        // bars that never started stay at zero.
                        item.ProgressBarValue = item.ProgressBarMaximum; 
                    }
                }

                // A run with nothing to do gets a modal notice instead of Complete.
                if(TotalAction == 0)
                {
                    StatusText = StringManager.GetString("D485M_NothingToDo");
                    MessageBox.Show(StringManager.GetString("D485M_NothingToDoMsg"), StringManager.GetString("D485M_NothingToDo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    StatusText = StringManager.GetString("D485M_Complete");
            }
        }

        /// <summary>
        /// This sum is compared with TotalAction to choose abort or complete, and PerformStep uses
        /// it for the title percentage.
        /// </summary>
        private int Progress
        {
            get
            {
                int value = 0;
                foreach (KeyValuePair<string, Device485Control> item in _devicesControlDictionary)
                {
                    if (item.Value != null)
                        value += item.Value.ProgressBarValue;
                }
                return value;
            }
        }

        private int TotalAction
        {
            get
            {
                int value = 0;
                foreach (KeyValuePair<string, Device485Control> item in _devicesControlDictionary)
                {
                    if (item.Value != null)
                    {
                        value += item.Value.ProgressBarMaximum;
                    }
                }
                return value;
            }
        }


        /// <summary>
        /// This also toggles each bar's mode picker through ControlsModeEnable, so selections stay
        /// frozen while a run is active.
        /// </summary>
        private void ButtonActionEnable(bool flag)
        {
            buttonDiagnostic.Enabled = flag;
            buttonRead.Enabled = flag;
            buttonWrite.Enabled = flag;
            // Abort is always the inverse of the other actions: usable only while busy.
            buttonAbort.Enabled = !flag;
            lblDeviceSelectAll.Enabled = flag;
            lblDeviceSelectNone.Enabled = flag;
            lblDeviceSelectDefault.Enabled = flag;
            ControlsModeEnable(flag);
            buttonExit.Enabled = flag;
        }

        private void ControlsModeEnable( bool flag)
        {
            foreach ( KeyValuePair< string, Device485Control > item in _devicesControlDictionary )
            {
                if (item.Value != null)
                    item.Value.ModeEnabled = flag;
            }
        }

        /// <summary>
        /// One entry is produced per key, so RiverRF is reported with the same mode the River bar
        /// shows for RiverFastPlus.
        /// </summary>
        private List< Device485Mode > GetDevice485Modes()
        {
            List< Device485Mode > modes = new List< Device485Mode >();

            foreach ( KeyValuePair< string, Device485Control > item in _devicesControlDictionary )
            {
                // A missing control is reported as None, so every key yields one entry.
                if (item.Value != null)
                    modes.Add(new Device485Mode( item.Key, item.Value.DeviceSelection ));
                else
                    modes.Add(new Device485Mode( item.Key, ReadWriteMode.None ));
            }

            return modes;
        }


        private void SetAllDevice485ControlMode( ReadWriteMode mode )
        {
            foreach ( KeyValuePair< string, Device485Control > item in _devicesControlDictionary )
            {
                if (item.Value != null)
                    item.Value.DeviceSelection = mode;
            }
        }

        /// <summary>
        /// This returns at the first All it finds, and returns false when no bar is in All mode.
        /// </summary>
        private bool IsAtLeastOneAllSelectionMode()
        {
            foreach (KeyValuePair<string, Device485Control> item in _devicesControlDictionary)
            {
                if (item.Value != null && item.Value.DeviceSelection == ReadWriteMode.All)
                    return true;
            }
            return false;
        }

        #endregion

        public void SetEnableCheckStatus(bool value)
        {
            chkProgress485DevicesAdvanced.Checked = value;
        }


        #region IStringManaged Members

        public StringManager StringManager
        {
            // Looked up on every access, so the current localization instance is used.
            get { return BSLocalization.getInstance().StringManager; }
        }

        #endregion


        /// <summary>
        /// The explicit interface members forward to the Form's own ones.
        /// </summary>
        void IDevice485Form.Show( IWin32Window owner )
        {
            Show(owner);
        }

        /// <summary>
        /// Setting this forwards to Form.Parent. WinForms accepts a parent only for a form whose
        /// TopLevel is false.
        /// </summary>
        Control IDevice485Form.Parent
        {
            get
            {
                return Parent;
            }
            set
            {
                Parent = value;
            }
        }

        /// <summary>
        /// Handlers are attached straight to the Form's own Shown event, so they fire when the form
        /// is first displayed.
        /// </summary>
        event EventHandler IDevice485Form.Shown
        {
            add { this.Shown += value; }
            remove { this.Shown -= value; }
        }

        /// <summary>
        /// Handlers are attached straight to the Form's FormClosed event, which also fires after
        /// RequestClose or the Exit button closes the form.
        /// </summary>
        event FormClosedEventHandler IDevice485Form.FormClosed
        {
            add { this.FormClosed += value; }
            remove { this.FormClosed -= value; }
        }
    }
}
