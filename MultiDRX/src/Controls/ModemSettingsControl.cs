/*
 * A WinForms panel that edits one ModemSettings object: serial port, callback slot, phone number,
 * password, GSM flag and dialing mode. LoadSettings copies the object's values into the controls,
 * and each control's change handler writes its value back and calls OnSettingsChanged. A
 * SettingsChanged event raised by the object itself reloads the controls through the same
 * LoadSettings path. The constructor must build the controls and fill the lists before the first
 * Settings assignment. The advanced dialog works on a clone that replaces the live object only on
 * OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MultiDRX.Settings;
using GalleRex.Localization;

namespace MultiDRX.Controls
{
    /// <summary>
    /// Overrides the InitControl and LoadSettings hooks of SettingsControl and reports every edit
    /// through its OnSettingsChanged.
    /// </summary>
    public class ModemSettingsControl : MultiDRX.Controls.SettingsControl
    {
        /// <summary>
        /// Shown as 1 to 8 but stored as 0 to 7, e.g. choosing "3" stores Callback 2.
        /// </summary>
        private static readonly StringItem[] CALLBACK_OPTIONS =
        {
            new StringItem("1", (short)0),
            new StringItem("2", (short)1),
            new StringItem("3", (short)2),
            new StringItem("4", (short)3),
            new StringItem("5", (short)4),
            new StringItem("6", (short)5),
            new StringItem("7", (short)6),
            new StringItem("8", (short)7)
        };

		/// <summary>
		/// Each item pairs a label looked up in the string manager by key with a DialingModeType
		/// value. Selection and the change handler match on that value, never on the label.
		/// </summary>
		private static readonly StringItem[] DIALING_MODES =
		{
			new StringItem(MultiDRXLocalization.getInstance().StringManager,"SSCTRL_TONE",DialingModeType.Tone),
			new StringItem(MultiDRXLocalization.getInstance().StringManager,"SSCTRL_PULSE",DialingModeType.Pulse)
		};

        /// <summary>
        /// Stays null only until the constructor assigns a fresh object. The handlers below
        /// dereference Settings without checking, so they rely on that assignment.
        /// </summary>
        private ModemSettings _settings                     = null; 

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Button btnRefreshSerialPorts;
        private Label label0;
        private GalleRex.Localization.Controls.ExtendedComboBox cmbCOMPorts;
        private Label lblModemDescription;
        private Label label1;
        private GalleRex.Localization.Controls.ExtendedComboBox cmbCallbackNumber;
        private TextBox txtPhoneNumber;
        private Label label2;
        private Button btnAdvancedSettings;
        private TextBox txtPassword;
        private Label lblPassword;
        private CheckBox chkGSM;
        private GalleRex.Localization.Controls.ExtendedComboBox cmbDialingMode;
        private Label label3;

        public ModemSettingsControl()
        {
            InitializeComponent();
            // Lists must be filled before Settings is assigned below, because LoadSettings selects
            // items by their data and finds nothing in an empty list.
            InitControl();
            FixedSize = new Size(396, 255);
            Settings = new ModemSettings();
        }

        [Browsable(false), ReadOnly(true)]
        public ModemSettings Settings
        {
            get { return _settings; }
            // The value is dereferenced straight away, so null is not accepted here even though
            // LoadSettings checks for it.
            set
            {
                _settings = value;
                // Each assignment adds a handler to the new object, so edits made to it from
                // elsewhere reload this panel.
                _settings.SettingsChanged += new EventHandler(_settings_SettingsChanged);
                LoadSettings();
            }
        }

        /// <summary>
        /// Used only when the advanced dialog asks for defaults.
        /// </summary>
        private uint _defaultBaudRate                       = 115200;
        private string _defaultModemInit                    = String.Empty;
        public uint DefaultBaudRate
        {
            get { return _defaultBaudRate; }
            set { _defaultBaudRate = value; }
        }
        public string DefaultModemInit
        {
            get { return _defaultModemInit; }
            set { _defaultModemInit = value; }
        }

        protected override void InitControl()
        {
            base.InitControl();
            // The port list is read once here. Only the refresh button rebuilds it later.
            cmbCOMPorts.Items.AddRange(GetSerialPorts());

            // The same static items are shared by every instance of this control.
            cmbCallbackNumber.Items.AddRange(CALLBACK_OPTIONS);
            cmbDialingMode.Items.AddRange(DIALING_MODES);
        }

        #region Control Events
        /// <summary>
        /// Assigning control values here raises their change handlers, which write the same values
        /// back into Settings and raise OnSettingsChanged.
        /// </summary>
        protected override void LoadSettings()
        {
            base.LoadSettings();
            if (Settings == null) return;

            // Text is used rather than SelectedData because the box is editable. A stored port
            // that is not in the list still shows as typed.
            cmbCOMPorts.Text                    = Settings.COMPort;
            // Matches on item data, e.g. Callback 2 selects the item labelled "3".
            cmbCallbackNumber.SelectedData      = Settings.Callback;
            txtPhoneNumber.Text                 = Settings.PhoneNumber;
            txtPassword.Text                    = Settings.Password;
            chkGSM.Checked                      = Settings.IsGSM;
        	cmbDialingMode.SelectedData			= Settings.DialingMode;
        }

        public bool AllowGSM
        {
            // Reports whether the box can be ticked, not whether it is ticked.
            get { return chkGSM.Enabled; }
            // Disabling also clears the tick, which through CheckedChanged sets IsGSM to false.
            set 
			{ 
				chkGSM.Enabled = value;
				if(!value) chkGSM.Checked = false;
			}
        }

        /// <summary>
        /// The description lookup may be slow, so the wait cursor covers it.
        /// </summary>
        private void RefreshModemDescription()
        {
            this.Cursor = Cursors.WaitCursor;
            // Looks up the stored bare port name, not the box text, which may carry a description
            // suffix.
            lblModemDescription.Text = LiveSettings.GetModemDescription(Settings.COMPort);
            this.Cursor = Cursors.Default;
        }

        private void _settings_SettingsChanged(object sender, EventArgs e)
        {
            LoadSettings();
        }

        /// <summary>
        /// Each port name becomes both the data and the label, with its description appended when
        /// one is known, e.g. "COM3 - description"; no ports gives an empty array.
        /// </summary>
        private StringItem[] GetSerialPorts()
        {
            string[] ports = SerialSettings.GetSystemSerialPorts().ToArray();
            Dictionary<string, string> descriptions = SerialSettings.GetSystemSerialPortsDescriptions();

            StringItem[] result = new StringItem[ports.Length];
            for(int n = 0; n < result.Length; n++)
            {
                // A port without a description is labelled by its bare name, e.g. "COM1".
                if(descriptions.ContainsKey(ports[n]))
                {
                    result[n] = new StringItem(ports[n] + " - " + descriptions[ports[n]], ports[n]);
                }
                else
                {
                    result[n] = new StringItem(ports[n], ports[n]);
                }
            }

            return result;
        }
        #endregion

        #region UI Event Handlers
        private void cmbCOMPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the item's data, the bare port name, rather than its display text, which may
            // carry " - description".
            if (cmbCOMPorts.SelectedItem != null)
                Settings.COMPort = (string)((StringItem)cmbCOMPorts.SelectedItem).Data;
            // Runs even when nothing is selected, so the description tracks whatever port Settings
            // now holds.
            RefreshModemDescription();
            OnSettingsChanged();
        }
        
        /// <summary>
        /// The port box is editable, so this also catches a port name typed by hand that is not in
        /// the list.
        /// </summary>
        private void cmbCOMPorts_TextChanged(object sender, EventArgs e)
        {
            object selected = cmbCOMPorts.SelectedItem;
            // An item whose text still equals the box wins, e.g. text "COM3 - desc" stores "COM3".
            // If the text was edited after choosing an item, e.g. to "COM5", the typed text is
            // stored as it is.
            if (selected != null && cmbCOMPorts.GetItemText(selected) == cmbCOMPorts.Text)
                Settings.COMPort = (string)((StringItem)selected).Data;
            else
                Settings.COMPort = cmbCOMPorts.Text;
            OnSettingsChanged();
        }

        /// <summary>
        /// Replaces the whole list with the ports present now; the typed port text is kept in
        /// Settings.
        /// </summary>
        private void btnRefreshSerialPorts_Click(object sender, EventArgs e)
        {
            cmbCOMPorts.Items.Clear();
            cmbCOMPorts.Items.AddRange(GetSerialPorts());
        }

        private void btnAdvancedSettings_Click(object sender, EventArgs e)
        {
            ModemInitDialog dialog = new ModemInitDialog();
            // The dialog edits a clone, so Cancel leaves the live settings untouched; only OK
            // swaps the edited copy in, and the Settings setter then reloads every field from it.
            dialog.Settings = Settings.Clone();
            // The handler belongs to this dialog instance only and acts on its copy through the
            // sender.
            dialog.OnDefault += new EventHandler(dialog_OnDefault);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // Going through the setter rather than the field subscribes to the new object and
                // refreshes every control.
                Settings = (ModemSettings)dialog.Settings;
                OnSettingsChanged();
            }
        }

        /// <summary>
        /// Resets only the baud rate and the custom init parameters, and only on the dialog's own
        /// copy; they reach the live settings only if the dialog then closes with OK.
        /// </summary>
        private void dialog_OnDefault(object sender, EventArgs e)
        {
            ((ModemInitDialog)sender).Settings.BaudRate                     = DefaultBaudRate;
            ((ModemInitDialog)sender).Settings.ModemInitString.CustomParameters = DefaultModemInit;
        }

        private void cmbCallbackNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items hold boxed shorts, which is why CALLBACK_OPTIONS casts each value to
            // short. Unboxing needs the exact type.
            Settings.Callback = (short)cmbCallbackNumber.SelectedData;
            OnSettingsChanged();
        }

		private void cmbDialingMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Works only because DIALING_MODES stores DialingModeType values as its data.
			Settings.DialingMode = (DialingModeType)cmbDialingMode.SelectedData;
			OnSettingsChanged();
		}

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            Settings.Password = txtPassword.Text;
            OnSettingsChanged();
        }

        private void txtPhoneNumber_TextChanged(object sender, EventArgs e)
        {
            Settings.PhoneNumber = txtPhoneNumber.Text;
            OnSettingsChanged();
        }

        private void chkGSM_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when AllowGSM clears the tick.
            Settings.IsGSM = chkGSM.Checked;
            OnSettingsChanged();
        }

        /// <summary>
        /// Refreshes the description whenever focus moves into the panel, so it follows port
        /// changes made elsewhere.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {
            RefreshModemDescription();
        }

        private void txtPhoneNumber_Enter(object sender, EventArgs e)
        {
            // Selecting the whole text on entry makes typing replace the old number instead of
            // appending to it.
            txtPhoneNumber.SelectAll();
        }

        private void txtPassword_Enter(object sender, EventArgs e)
        {
            txtPassword.SelectAll();
        }
        #endregion

        #region DISPOSE
        /// <summary>
        /// Frees the designer's component container only on explicit disposal, then lets the base
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Builds the layout and wires the change handlers. The port box keeps the default editable
        /// style, while the callback and dialing boxes are DropDownList, so those two accept only
        /// listed values. Layout is suspended while the children are added and positioned.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.cmbDialingMode = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.chkGSM = new CheckBox();
            this.txtPassword = new TextBox();
            this.lblPassword = new Label();
            this.btnAdvancedSettings = new Button();
            this.txtPhoneNumber = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.cmbCallbackNumber = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.lblModemDescription = new Label();
            this.btnRefreshSerialPorts = new Button();
            this.label0 = new Label();
            this.cmbCOMPorts = new GalleRex.Localization.Controls.ExtendedComboBox();
            this.label3 = new Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbDialingMode);
            this.groupBox1.Controls.Add(this.chkGSM);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.lblPassword);
            this.groupBox1.Controls.Add(this.btnAdvancedSettings);
            this.groupBox1.Controls.Add(this.txtPhoneNumber);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbCallbackNumber);
            this.groupBox1.Controls.Add(this.lblModemDescription);
            this.groupBox1.Controls.Add(this.btnRefreshSerialPorts);
            this.groupBox1.Controls.Add(this.label0);
            this.groupBox1.Controls.Add(this.cmbCOMPorts);
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(392, 250);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new EventHandler(this.groupBox1_Enter);
            // 
            // cmbDialingMode
            // 
            this.cmbDialingMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDialingMode.FormattingEnabled = true;
            this.cmbDialingMode.Location = new Point(129, 165);
            this.cmbDialingMode.Name = "cmbDialingMode";
            this.cmbDialingMode.SelectedData = null;
            this.cmbDialingMode.Size = new Size(222, 21);
            this.cmbDialingMode.TabIndex = 29;
            this.cmbDialingMode.SelectedIndexChanged += new EventHandler(this.cmbDialingMode_SelectedIndexChanged);
            // 
            // chkGSM
            // 
            this.chkGSM.Location = new Point(133, 192);
            this.chkGSM.Name = "chkGSM";
            this.chkGSM.Size = new Size(220, 24);
            this.chkGSM.TabIndex = 27;
            this.chkGSM.Tag = "SSCTRL_GSM";
            this.chkGSM.Text = "gsm";
            this.chkGSM.UseVisualStyleBackColor = true;
            this.chkGSM.CheckedChanged += new EventHandler(this.chkGSM_CheckedChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(131, 139);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(221, 20);
            this.txtPassword.TabIndex = 26;
            this.txtPassword.TextChanged += new EventHandler(this.txtPassword_TextChanged);
            this.txtPassword.Enter += new EventHandler(this.txtPassword_Enter);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new Point(8, 139);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(118, 21);
            this.lblPassword.TabIndex = 26;
            this.lblPassword.Tag = "SSCTRL_PASSWORD";
            this.lblPassword.Text = "label3";
            this.lblPassword.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnAdvancedSettings
            // 
            this.btnAdvancedSettings.Location = new Point(131, 222);
            this.btnAdvancedSettings.Name = "btnAdvancedSettings";
            this.btnAdvancedSettings.Size = new Size(221, 23);
            this.btnAdvancedSettings.TabIndex = 28;
            this.btnAdvancedSettings.Tag = "SSCTRL_ADVANCED";
            this.btnAdvancedSettings.Text = "button1";
            this.btnAdvancedSettings.UseVisualStyleBackColor = true;
            this.btnAdvancedSettings.Click += new EventHandler(this.btnAdvancedSettings_Click);
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new Point(132, 75);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new Size(221, 20);
            this.txtPhoneNumber.TabIndex = 21;
            this.txtPhoneNumber.TextChanged += new EventHandler(this.txtPhoneNumber_TextChanged);
            this.txtPhoneNumber.Enter += new EventHandler(this.txtPhoneNumber_Enter);
            // 
            // label2
            // 
            this.label2.Location = new Point(8, 75);
            this.label2.Name = "label2";
            this.label2.Size = new Size(118, 21);
            this.label2.TabIndex = 23;
            this.label2.Tag = "SSCTRL_PHONENUMBER";
            this.label2.Text = "label2";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new Point(8, 106);
            this.label1.Name = "label1";
            this.label1.Size = new Size(118, 21);
            this.label1.TabIndex = 22;
            this.label1.Tag = "SSCTRL_CALLBACKNUM";
            this.label1.Text = "label1";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbCallbackNumber
            // 
            this.cmbCallbackNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCallbackNumber.FormattingEnabled = true;
            this.cmbCallbackNumber.Location = new Point(131, 106);
            this.cmbCallbackNumber.Name = "cmbCallbackNumber";
            this.cmbCallbackNumber.SelectedData = null;
            this.cmbCallbackNumber.Size = new Size(222, 21);
            this.cmbCallbackNumber.TabIndex = 24;
            this.cmbCallbackNumber.SelectedIndexChanged += new EventHandler(this.cmbCallbackNumber_SelectedIndexChanged);
            // 
            // lblModemDescription
            // 
            this.lblModemDescription.AutoSize = true;
            this.lblModemDescription.Location = new Point(128, 45);
            this.lblModemDescription.Name = "lblModemDescription";
            this.lblModemDescription.Size = new Size(0, 13);
            this.lblModemDescription.TabIndex = 20;
            // 
            // btnRefreshSerialPorts
            // 
            this.btnRefreshSerialPorts.Image = MultiDRX.Properties.Resources.ico_refresh;
            this.btnRefreshSerialPorts.Location = new Point(359, 17);
            this.btnRefreshSerialPorts.Name = "btnRefreshSerialPorts";
            this.btnRefreshSerialPorts.Size = new Size(24, 24);
            this.btnRefreshSerialPorts.TabIndex = 19;
            this.btnRefreshSerialPorts.Tag = "";
            this.btnRefreshSerialPorts.UseVisualStyleBackColor = true;
            this.btnRefreshSerialPorts.Click += new EventHandler(this.btnRefreshSerialPorts_Click);
            // 
            // label0
            // 
            this.label0.Location = new Point(7, 19);
            this.label0.Name = "label0";
            this.label0.Size = new Size(118, 22);
            this.label0.TabIndex = 18;
            this.label0.Tag = "SSCTRL_COMPORT";
            this.label0.Text = "label0";
            this.label0.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbCOMPorts
            // 
            this.cmbCOMPorts.FormattingEnabled = true;
            this.cmbCOMPorts.Location = new Point(131, 19);
            this.cmbCOMPorts.Name = "cmbCOMPorts";
            this.cmbCOMPorts.SelectedData = null;
            this.cmbCOMPorts.Size = new Size(222, 21);
            this.cmbCOMPorts.TabIndex = 17;
            this.cmbCOMPorts.SelectedIndexChanged += new EventHandler(this.cmbCOMPorts_SelectedIndexChanged);
            this.cmbCOMPorts.TextChanged += new EventHandler(this.cmbCOMPorts_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new Point(8, 165);
            this.label3.Name = "label3";
            this.label3.Size = new Size(118, 21);
            this.label3.TabIndex = 30;
            this.label3.Tag = "SSCTRL_DIALINGMODE";
            this.label3.Text = "label3";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ModemSettingsControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ModemSettingsControl";
            this.Size = new Size(396, 255);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
