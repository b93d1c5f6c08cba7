/*
 * A WinForms control that edits a SerialSettings object: the port, baud rate, data bits, parity,
 * stop bits and the hardware flow-control flag. The constructor fills the drop-down lists before
 * it assigns Settings. The Settings setter then calls LoadSettings, which pushes the stored values
 * into the controls, and it calls LoadSettings again whenever that object raises SettingsChanged.
 * Each edit made by the user goes back through a change handler that writes the field into
 * Settings and calls OnSettingsChanged. SimpleMode and ShowAdvancedButton together decide whether
 * the extended panel and the advanced button are shown and which fixed size the control takes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Localization;
using GalleRex.Localization.Controls;
using MultiDRX.Settings;
using System.ComponentModel;

namespace MultiDRX.Controls
{
    /// <summary>
    /// The port combo always stays visible. The other serial fields sit in extendedPanel, which
    /// only full mode shows.
    /// </summary>
    public class SerialSettingsControl : SettingsControl
    {
        /// <summary>
        /// Baud rates offered in the list. LoadSettings appends any stored rate that is missing, so
        /// this list does not limit the value.
        /// </summary>
        private static StringItem[] BAUDRATES = new StringItem[]{
            new StringItem("110", (uint)110),
            new StringItem("300", (uint)300),
            new StringItem("1200", (uint)1200),
            new StringItem("2400", (uint)2400),
            new StringItem("4800", (uint)4800),
            new StringItem("9600", (uint)9600),
            new StringItem("19200", (uint)19200),
            new StringItem("38400", (uint)38400),
            new StringItem("57600", (uint)57600),
            new StringItem("115200", (uint)115200),
            new StringItem("230400", (uint)230400),
            new StringItem("460800", (uint)460800),
            new StringItem("921600", (uint)921600)
        };
        /// <summary>
        /// The display text is the bit count and the item data is the matching DataBitsEnum value,
        /// which LoadSettings matches through SelectedData.
        /// </summary>
        private static StringItem[] DATABITS = new StringItem[]{
            new StringItem("5", DataBitsEnum.Five),
            new StringItem("6", DataBitsEnum.Six),
            new StringItem("7", DataBitsEnum.Seven),
            new StringItem("8", DataBitsEnum.Eight)
        };
        /// <summary>
        /// The "1.5" entry maps to OneDotFive, so the display text and the enum name differ.
        /// </summary>
        private static StringItem[] STOPBITS = new StringItem[]{
            new StringItem("1", StopBitsEnum.One),
            new StringItem("1.5", StopBitsEnum.OneDotFive),
            new StringItem("2", StopBitsEnum.Two),
        };
        /// <summary>
        /// Display texts come from the string manager by these keys. The item data is the parity
        /// value.
        /// </summary>
        private static StringItem[] PARITIES = new StringItem[]{
            new StringItem(MultiDRXLocalization.getInstance().StringManager, "SSCTRL_STOP_E", ParitiesEnum.Even),
            new StringItem(MultiDRXLocalization.getInstance().StringManager, "SSCTRL_STOP_O", ParitiesEnum.Odd),
            new StringItem(MultiDRXLocalization.getInstance().StringManager, "SSCTRL_STOP_N", ParitiesEnum.None),
            new StringItem(MultiDRXLocalization.getInstance().StringManager, "SSCTRL_STOP_M", ParitiesEnum.Mark),
            new StringItem(MultiDRXLocalization.getInstance().StringManager, "SSCTRL_STOP_S", ParitiesEnum.Space),
        };
        /// <summary>
        /// Heights per mode: 56 hides the extended panel, 96 leaves room for the advanced button,
        /// and 238 is the full designer size.
        /// </summary>
        private static Size SIMPLE_FIXED_SIZE = new Size(395, 56);
        private static Size SIMPLE_WITH_BUTTON_FIXED_SIZE = new Size(395, 96);
        private static Size FULL_FIXED_SIZE = new Size(395, 238);
        /// <summary>
        /// Lists are filled before Settings is assigned, so LoadSettings can match stored values
        /// against existing items.
        /// </summary>
        public SerialSettingsControl()
        {
            InitializeComponent();
            InitControl();
            // SimpleMode is set before ShowAdvancedButton, and that setter reapplies SimpleMode.
            // The button starts disabled in the designer, so both steps give SIMPLE_FIXED_SIZE, a
            // height of 56.
            SimpleMode = true;
            ShowAdvancedButton = false;
            // A fresh object is assigned so Settings is never null once construction ends, because
            // the change handlers read it without a check.
            Settings = new SerialSettings();
        }
        private bool _simpleMode;
        /// <summary>
        /// Simple mode is kept in its own field, since the panel's visibility also depends on the parent.
        /// </summary>
        public bool SimpleMode
        {
            get
            {
                return _simpleMode;
            }
            set
            {
                _simpleMode = value;
                // The panel is disabled as well as hidden so its combos take no input in simple
                // mode.
                extendedPanel.Visible = !value;
                extendedPanel.Enabled = !value;
                // The advanced button shows only in simple mode and only when ShowAdvancedButton
                // is set. That flag is kept in the button's Enabled state because Visible is
                // driven here.
                btnAdvancedSettings.Visible = value && ShowAdvancedButton;
                // For example, in simple mode with the button flag set the height is 96, and
                // without the flag it is 56. Full mode always gives 238, whatever the flag is.
                if (value)
                {
                    if (ShowAdvancedButton)
                    {
                        FixedSize = SIMPLE_WITH_BUTTON_FIXED_SIZE;
                    }
                    else
                    {
                        FixedSize = SIMPLE_FIXED_SIZE;
                    }
                }
                else
                {
                    FixedSize = FULL_FIXED_SIZE;
                }
            }
        }
        public bool ShowAdvancedButton
        {
            get
            {
                // The designer creates this button disabled, so the flag reads false until it is
                // set.
                return btnAdvancedSettings.Enabled;
            }
            set
            {
                btnAdvancedSettings.Enabled = value;
                // Reassigning SimpleMode to itself reapplies button visibility and size for the
                // new flag.
                SimpleMode = SimpleMode;
            }
        }
        SerialSettings _settings;
        [Browsable(false)]
        [ReadOnly(true)]
        public SerialSettings Settings
        {
            get
            {
                return _settings;
            }
            // The value must not be null. Subscribing to its SettingsChanged lets changes made
            // elsewhere reload these controls.
            set
            {
                _settings = value;
                // The handler reloads the controls from the object whenever that object reports a
                // change.
                _settings.SettingsChanged += new EventHandler(_settings_SettingsChanged);
                LoadSettings();
            }
        }
        protected override void InitControl()
        {
            base.InitControl();
            // Ports are read once here. Ports that appear later show up only after the refresh
            // button is clicked.
            cmbCOMPorts.Items.AddRange(GetSerialPorts());
            cmbBaudRates.Items.AddRange(BAUDRATES);
            cmbDataBits.Items.AddRange(DATABITS);
            cmbParities.Items.AddRange(PARITIES);
            cmbStopBits.Items.AddRange(STOPBITS);
        }
        protected override void LoadSettings()
        {
            base.LoadSettings();
            // This guard lets LoadSettings run before any settings object exists.
            if (Settings == null)
            {
                return;
            }
            // Assigning Text can raise the combo's TextChanged, whose handler writes the port back
            // into Settings.
            cmbCOMPorts.Text = Settings.COMPort;
            // A stored rate missing from the list is added as its own item so that SelectedData
            // can select it.
            if (cmbBaudRates.FindDataIndex(Settings.BaudRate) < 0)
            {
                cmbBaudRates.Items.Add(new StringItem(Settings.BaudRate.ToString(), Settings.BaudRate));
            }
            cmbBaudRates.SelectedData = Settings.BaudRate;
            cmbDataBits.SelectedData = Settings.DataBits;
            cmbStopBits.SelectedData = Settings.StopBits;
            cmbParities.SelectedData = Settings.Parity;
            // Checked means hardware flow control is disabled.
            chkFlowControl.Checked = Settings.DisableFlowControl;
        }
        void _settings_SettingsChanged(object sender, EventArgs e)
        {
            LoadSettings();
        }
        /// <summary>
        /// Items show "port - description" when a description exists, and their data is the bare
        /// port name. With no ports the result is an empty array.
        /// </summary>
        private StringItem[] GetSerialPorts()
        {
            string[] ports = SerialSettings.GetSystemSerialPorts().ToArray();
            Dictionary<string, string> portsDescriptions = SerialSettings.GetSystemSerialPortsDescriptions();
            StringItem[] items = new StringItem[ports.Length];
            for (int i = 0; i < items.Length; i++)
            {
                // For example, port "COM3" with the description "USB Serial" shows as "COM3 - USB
                // Serial", while its data stays "COM3".
                if (portsDescriptions.ContainsKey(ports[i]))
                {
                    items[i] = new StringItem(ports[i] + " - " + portsDescriptions[ports[i]], ports[i]);
                }
                else
                {
                    items[i] = new StringItem(ports[i], ports[i]);
                }
            }
            return items;
        }
        private void cmbCOMPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the user types a name that matches no item, SelectedData is null. In that case
            // the TextChanged handler records the port instead.
            if (cmbCOMPorts.SelectedData != null)
            {
                Settings.COMPort = (string)cmbCOMPorts.SelectedData;
                OnSettingsChanged();
            }
        }
        /// <summary>
        /// Keeps a typed port name that is not in the list exactly as typed.
        /// </summary>
        private void cmbCOMPorts_TextChanged(object sender, EventArgs e)
        {
            // If the box text equals the selected item's display text, the bare port data is
            // stored. For example, showing "COM3 - USB Serial" stores "COM3", but typing "COM9"
            // stores "COM9".
            Settings.COMPort = cmbCOMPorts.SelectedData != null && cmbCOMPorts.GetItemText(cmbCOMPorts.SelectedItem) == cmbCOMPorts.Text ? (string)cmbCOMPorts.SelectedData : cmbCOMPorts.Text;
            OnSettingsChanged();
        }
        private void cmbBaudRates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBaudRates.SelectedData != null)
            {
                // Every item's data is a uint, both in BAUDRATES and in the items LoadSettings
                // adds, so this cast matches them.
                Settings.BaudRate = (uint)cmbBaudRates.SelectedData;
                OnSettingsChanged();
            }
        }
        /// <summary>
        /// Text that is not a valid uint falls back to 9600. For example, "abc" or "-1" both give
        /// 9600, while "250000" is kept.
        /// </summary>
        private void cmbBaudRates_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // TextChanged fires on each edit, so typing "115200" stores 1, 11, 115 and so on,
                // and raises OnSettingsChanged each time.
                Settings.BaudRate = uint.Parse(cmbBaudRates.Text);
            }
            catch (Exception)
            {
                Settings.BaudRate = 9600u;
            }
            OnSettingsChanged();
        }

        private void cmbParities_TextChanged(object sender, EventArgs e)
        {
            // These lists use DropDownList style, so their text changes only through a selection
            // and this handler follows the selected item's data.
            Settings.Parity = (ParitiesEnum)cmbParities.SelectedData;
            OnSettingsChanged();
        }

        private void cmbDataBits_TextChanged(object sender, EventArgs e)
        {
            Settings.DataBits = (DataBitsEnum)cmbDataBits.SelectedData;
            OnSettingsChanged();
        }

        private void cmbStopBits_TextChanged(object sender, EventArgs e)
        {
            Settings.StopBits = (StopBitsEnum)cmbStopBits.SelectedData;
            OnSettingsChanged();
        }

        /// <summary>
        /// Rereads the system ports, so ports added or removed since the control was built are
        /// listed.
        /// </summary>
        private void btnRefreshSerialPorts_Click(object sender, EventArgs e)
        {
            // The list is cleared first so the rebuilt items do not pile up on top of the old
            // ones.
            cmbCOMPorts.Items.Clear();
            cmbCOMPorts.Items.AddRange(GetSerialPorts());
        }

        private void chkFlowControl_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is copied as is. Checked therefore stores true, which disables flow
            // control.
            Settings.DisableFlowControl = chkFlowControl.Checked;
        }

        /// <summary>
        /// Switches to full mode. Nothing in this control switches back to simple mode.
        /// </summary>
        private void btnAdvancedSettings_Click(object sender, EventArgs e)
        {
            // Setting SimpleMode to false shows and enables the panel, hides this button and sets
            // the height to 238.
            SimpleMode = false;
        }
        /// <summary>
        /// Builds the layout and wires each handler. groupBox1 holds the port combo, the refresh
        /// button, the advanced button and extendedPanel. extendedPanel holds the baud, parity,
        /// data bits, stop bits and flow controls. Both the panel and the advanced button start
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAdvancedSettings = new System.Windows.Forms.Button();
            this.btnRefreshSerialPorts = new System.Windows.Forms.Button();
            this.extendedPanel = new System.Windows.Forms.Panel();
            this.chkFlowControl = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbStopBits = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.cmbDataBits = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.cmbParities = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.cmbBaudRates = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.label0 = new System.Windows.Forms.Label();
            this.cmbCOMPorts = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.groupBox1.SuspendLayout();
            this.extendedPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnAdvancedSettings);
            this.groupBox1.Controls.Add(this.btnRefreshSerialPorts);
            this.groupBox1.Controls.Add(this.extendedPanel);
            this.groupBox1.Controls.Add(this.label0);
            this.groupBox1.Controls.Add(this.cmbCOMPorts);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(392, 235);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnAdvancedSettings
            // 
            this.btnAdvancedSettings.Enabled = false;
            this.btnAdvancedSettings.Location = new System.Drawing.Point(129, 55);
            this.btnAdvancedSettings.Name = "btnAdvancedSettings";
            this.btnAdvancedSettings.Size = new System.Drawing.Size(221, 23);
            this.btnAdvancedSettings.TabIndex = 29;
            this.btnAdvancedSettings.Tag = "SSCTRL_ADVANCED";
            this.btnAdvancedSettings.Text = "button1";
            this.btnAdvancedSettings.UseVisualStyleBackColor = true;
            this.btnAdvancedSettings.Click += new System.EventHandler(this.btnAdvancedSettings_Click);
            // 
            // btnRefreshSerialPorts
            // 
            this.btnRefreshSerialPorts.Image = global::MultiDRX.Properties.Resources.ico_refresh;
            this.btnRefreshSerialPorts.Location = new System.Drawing.Point(360, 17);
            this.btnRefreshSerialPorts.Name = "btnRefreshSerialPorts";
            this.btnRefreshSerialPorts.Size = new System.Drawing.Size(24, 24);
            this.btnRefreshSerialPorts.TabIndex = 16;
            this.btnRefreshSerialPorts.Tag = "";
            this.btnRefreshSerialPorts.UseVisualStyleBackColor = true;
            this.btnRefreshSerialPorts.Click += new System.EventHandler(this.btnRefreshSerialPorts_Click);
            // 
            // extendedPanel
            // 
            this.extendedPanel.Controls.Add(this.chkFlowControl);
            this.extendedPanel.Controls.Add(this.label4);
            this.extendedPanel.Controls.Add(this.label3);
            this.extendedPanel.Controls.Add(this.label2);
            this.extendedPanel.Controls.Add(this.label1);
            this.extendedPanel.Controls.Add(this.cmbStopBits);
            this.extendedPanel.Controls.Add(this.cmbDataBits);
            this.extendedPanel.Controls.Add(this.cmbParities);
            this.extendedPanel.Controls.Add(this.cmbBaudRates);
            this.extendedPanel.Enabled = false;
            this.extendedPanel.Location = new System.Drawing.Point(7, 48);
            this.extendedPanel.Name = "extendedPanel";
            this.extendedPanel.Size = new System.Drawing.Size(377, 182);
            this.extendedPanel.TabIndex = 15;
            // 
            // chkFlowControl
            // 
            this.chkFlowControl.Location = new System.Drawing.Point(122, 156);
            this.chkFlowControl.Name = "chkFlowControl";
            this.chkFlowControl.Size = new System.Drawing.Size(252, 20);
            this.chkFlowControl.TabIndex = 22;
            this.chkFlowControl.Tag = "SSCTRL_FLOWCONTROL";
            this.chkFlowControl.Text = "Disabilita controllo di flusso hardware";
            this.chkFlowControl.UseVisualStyleBackColor = true;
            this.chkFlowControl.CheckedChanged += new System.EventHandler(this.chkFlowControl_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 17);
            this.label4.TabIndex = 21;
            this.label4.Tag = "SSCTRL_STOPBIT";
            this.label4.Text = "label4";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 17);
            this.label3.TabIndex = 20;
            this.label3.Tag = "SSCTRL_PARITY";
            this.label3.Text = "label3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 17);
            this.label2.TabIndex = 19;
            this.label2.Tag = "SSCTRL_DATABIT";
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 18);
            this.label1.TabIndex = 18;
            this.label1.Tag = "SSCTRL_BAUDRATE";
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbStopBits
            // 
            this.cmbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBits.FormattingEnabled = true;
            this.cmbStopBits.Location = new System.Drawing.Point(122, 123);
            this.cmbStopBits.Name = "cmbStopBits";
            this.cmbStopBits.SelectedData = null;
            this.cmbStopBits.Size = new System.Drawing.Size(254, 21);
            this.cmbStopBits.TabIndex = 17;
            this.cmbStopBits.TextChanged += new System.EventHandler(this.cmbStopBits_TextChanged);
            // 
            // cmbDataBits
            // 
            this.cmbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBits.FormattingEnabled = true;
            this.cmbDataBits.Location = new System.Drawing.Point(122, 85);
            this.cmbDataBits.Name = "cmbDataBits";
            this.cmbDataBits.SelectedData = null;
            this.cmbDataBits.Size = new System.Drawing.Size(254, 21);
            this.cmbDataBits.TabIndex = 16;
            this.cmbDataBits.TextChanged += new System.EventHandler(this.cmbDataBits_TextChanged);
            // 
            // cmbParities
            // 
            this.cmbParities.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParities.FormattingEnabled = true;
            this.cmbParities.Location = new System.Drawing.Point(122, 47);
            this.cmbParities.Name = "cmbParities";
            this.cmbParities.SelectedData = null;
            this.cmbParities.Size = new System.Drawing.Size(254, 21);
            this.cmbParities.TabIndex = 15;
            this.cmbParities.TextChanged += new System.EventHandler(this.cmbParities_TextChanged);
            // 
            // cmbBaudRates
            // 
            this.cmbBaudRates.FormattingEnabled = true;
            this.cmbBaudRates.Location = new System.Drawing.Point(122, 9);
            this.cmbBaudRates.Name = "cmbBaudRates";
            this.cmbBaudRates.SelectedData = null;
            this.cmbBaudRates.Size = new System.Drawing.Size(254, 21);
            this.cmbBaudRates.TabIndex = 14;
            this.cmbBaudRates.SelectedIndexChanged += new System.EventHandler(this.cmbBaudRates_SelectedIndexChanged);
            this.cmbBaudRates.TextChanged += new System.EventHandler(this.cmbBaudRates_TextChanged);
            // 
            // label0
            // 
            this.label0.Location = new System.Drawing.Point(6, 23);
            this.label0.Name = "label0";
            this.label0.Size = new System.Drawing.Size(118, 13);
            this.label0.TabIndex = 14;
            this.label0.Tag = "SSCTRL_COMPORT";
            this.label0.Text = "label0";
            this.label0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCOMPorts
            // 
            this.cmbCOMPorts.FormattingEnabled = true;
            this.cmbCOMPorts.Location = new System.Drawing.Point(130, 19);
            this.cmbCOMPorts.Name = "cmbCOMPorts";
            this.cmbCOMPorts.SelectedData = null;
            this.cmbCOMPorts.Size = new System.Drawing.Size(222, 21);
            this.cmbCOMPorts.TabIndex = 5;
            this.cmbCOMPorts.SelectedIndexChanged += new System.EventHandler(this.cmbCOMPorts_SelectedIndexChanged);
            this.cmbCOMPorts.TextChanged += new System.EventHandler(this.cmbCOMPorts_TextChanged);
            // 
            // SerialSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "SerialSettingsControl";
            this.Size = new System.Drawing.Size(395, 238);
            this.groupBox1.ResumeLayout(false);
            this.extendedPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The components container is disposed only when disposing is true and the container
        /// exists. The base class then disposes the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label0;
        private GalleRex.Localization.Controls.ExtendedComboBox cmbCOMPorts;
        private System.Windows.Forms.Panel extendedPanel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ExtendedComboBox cmbStopBits;
        private ExtendedComboBox cmbDataBits;
        private ExtendedComboBox cmbParities;
        private ExtendedComboBox cmbBaudRates;
        private Button btnRefreshSerialPorts;
        private ExtendedCheckBox chkFlowControl;
        private Button btnAdvancedSettings;
    }
}
