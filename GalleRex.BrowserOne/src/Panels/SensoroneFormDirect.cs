/*
 * Lets the user pick a serial port and an address, opens a communication session on that port, and
 * on success shows the Sensorone panel modally for a Tres device at that address. The connection
 * result comes through the session's OnConnect event, which the handler moves onto the UI thread.
 * Connect stays disabled from the click until the attempt fails or the panel closes, so only one
 * attempt runs at a time. The session is disconnected once the panel closes, or at once if a
 * failed attempt left it open.
 */
using System;
using System.Windows.Forms;
using GalleRex.BrowserOne;
using GalleRex.Browsers.Forms;
using GalleRex.Localization;
using MultiDRX;
using MultiDRX.Devices485.Devices;
using MultiDRX.Settings;

namespace GalleRex.Browsers.Panels
{
    /// <summary>
    /// Gestione diretta di un Sensorone collegato alla porta seriale, senza centrale né modulo:
    /// si sceglie la porta e l'indirizzo, la connessione apre il pannello del Sensorone.
    /// </summary>
    public class SensoroneFormDirect : Form, IStringManaged
    {
        private CommunicationControl communicationControl;
        private CommunicationSession _session;
        private Label lblPort;
        private ComboBox cmbPort;
        private Label lblAddress;
        private NumericUpDown numAddress;
        private Button btnConnect;
        private Button btnClose;

        public SensoroneFormDirect()
        {
            InitializeComponent();
            StringManager.SetControlText(this);
            foreach (string port in SerialSettings.GetSystemSerialPorts())
            {
                cmbPort.Items.Add(port);
            }
            // With no serial port found, nothing is selected and Connect stays disabled.
            if (cmbPort.Items.Count > 0) cmbPort.SelectedIndex = 0;
            btnConnect.Enabled = cmbPort.Items.Count > 0;
        }

        public StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            SerialSettings settings = new SerialSettings();
            // Only the port is set here, and every other serial setting keeps the default of
            // SerialSettings.
            settings.COMPort = cmbPort.Text;
            btnConnect.Enabled = false;
            try
            {
                // Each click makes a new session and replaces the previous one held in _session.
                _session = communicationControl.CreateSession();
                // The handler is attached before Connect, so a result raised during Connect still
                // reaches it.
                _session.OnConnect += new CommunicationEvent(_session_OnConnect);
                _session.Connect(settings);
            }
            catch (Exception ex)
            {
                btnConnect.Enabled = true;
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void _session_OnConnect(CommunicationEventArgs args)
        {
            // The event may arrive on another thread, so the handler runs again on the UI thread
            // with the same arguments.
            if (InvokeRequired)
            {
                BeginInvoke(new CommunicationEvent(_session_OnConnect), args);
                return;
            }
            // A new delegate on the same method and target removes the earlier one, so the handler
            // runs once for each attempt.
            _session.OnConnect -= new CommunicationEvent(_session_OnConnect);
            if (!args.IsSuccessful)
            {
                if (_session.IsOpen) _session.Disconnect();
                btnConnect.Enabled = true;
                MessageBox.Show(this, StringManager.GetString("CONN_FAILED", settingsText()), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The address ranges from 0 to 255, the limits of numAddress, so the cast to uint
            // cannot overflow.
            Tres device = new Tres((uint)numAddress.Value);
            device.Session = _session;
            // ShowDialog blocks until the panel closes, and only then is the session disconnected
            // and Connect enabled again.
            using (SensoroneFormPanel panel = new SensoroneFormPanel(device))
            {
                panel.ShowDialog(this);
            }
            _session.Disconnect();
            btnConnect.Enabled = true;
        }

        private string settingsText()
        {
            // Falls back to the chosen port name when the session holds no settings.
            return _session.Settings == null ? cmbPort.Text : _session.Settings.ToString();
        }

        private void InitializeComponent()
        {
            this.communicationControl = new MultiDRX.CommunicationControl();
            this.lblPort = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.numAddress = new System.Windows.Forms.NumericUpDown();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // communicationControl
            // 
            this.communicationControl.Location = new System.Drawing.Point(0, 0);
            this.communicationControl.Name = "communicationControl";
            this.communicationControl.Size = new System.Drawing.Size(1, 1);
            this.communicationControl.Visible = false;
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(12, 15);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(110, 16);
            this.lblPort.TabIndex = 0;
            this.lblPort.Tag = "SENS_ComPort";
            this.lblPort.Text = "Porta seriale";
            // 
            // cmbPort
            // 
            this.cmbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort.Location = new System.Drawing.Point(128, 12);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(140, 21);
            this.cmbPort.TabIndex = 1;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(12, 45);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(110, 16);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Tag = "SENS_Address";
            this.lblAddress.Text = "Indirizzo";
            // 
            // numAddress
            // 
            this.numAddress.Location = new System.Drawing.Point(128, 42);
            this.numAddress.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numAddress.Name = "numAddress";
            this.numAddress.Size = new System.Drawing.Size(60, 20);
            this.numAddress.TabIndex = 3;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(90, 78);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(86, 26);
            this.btnConnect.TabIndex = 4;
            this.btnConnect.Tag = "MN_ConnectToMenu";
            this.btnConnect.Text = "Connetti";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(182, 78);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 26);
            this.btnClose.TabIndex = 5;
            this.btnClose.Tag = "GNR_CloseButton";
            this.btnClose.Text = "Chiudi";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // SensoroneFormDirect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(280, 116);
            this.Controls.Add(this.communicationControl);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.numAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cmbPort);
            this.Controls.Add(this.lblPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SensoroneFormDirect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sensorone";
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
