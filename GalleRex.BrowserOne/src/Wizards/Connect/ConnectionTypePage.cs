/*
 * A wizard page where the user picks one of five connection kinds by radio button; the choice is
 * exposed as an integer 0–4 that also selects the next page. On entry it enables the modem-based
 * options from the parent wizard's ModemEnabled flag and restores the parent's stored type.
 * GetNextPage writes the choice back to the parent.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalleRex.Browsers;
using GalleRex.Browsers.Database;
using GalleRex.Forms.Wizard;

namespace GalleRex.BrowserOne.Wizards.Connect
{
    class ConnectionTypePage : WizardPage, GalleRex.Localization.IStringManaged
    {
        private System.ComponentModel.IContainer components = null;

        public ConnectionTypePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// enableLastSettings decides whether the remember-settings checkbox can be used.
        /// </summary>
        public ConnectionTypePage(ConnectionWizardForm parent, bool enableLastSettings)
            : base(parent)
        {
            InitializeComponent();
            Title = StringManager.GetString("WIZCONN_CONNTYPE_TITLE");
            Subtitle = StringManager.GetString("WIZCONN_CONNTYPE_SUBTITLE");
            StringManager.SetControlText(this);
            chkConnTypeSave.Enabled = enableLastSettings;
        }

        /// <summary>
        /// Serial is 0, Tcp 1, Modem 2, LiveModem 3 and Cloud Connect 4; with nothing checked the
        /// getter gives 0. The setter falls back to serial for an out-of-range value or a disabled
        /// option; for example, 2 with the modem disabled selects serial.
        /// </summary>
        public int ConnectionType
        {
            get
            {
                if (radioSerial.Checked) { return 0; }
                if (radioTcp.Checked) { return 1; }
                if (radioModem.Checked) { return 2; }
                if (radioLiveModem.Checked) { return 3; }
                if (radioGallerexConnect.Checked) { return 4; }

                return 0;
            }
            set
            {
                if (value == 0) { radioSerial.Checked = true; return; }
                if (value == 1) { radioTcp.Checked = true; return; }
                if (value == 2 && radioModem.Enabled) { radioModem.Checked = true; return; }
                if (value == 3 && radioLiveModem.Enabled) { radioLiveModem.Checked = true; return; }
                if (value == 4 && radioGallerexConnect.Enabled) { radioGallerexConnect.Checked = true; return; }
                radioSerial.Checked = true;
            }
        }

        public bool SaveLastSettings
        {
            get { return chkConnTypeSave.Checked; }
            set { chkConnTypeSave.Checked = value; }
        }

        public override void OnEnterPage()
        {
            base.OnEnterPage();
            ConnectionWizardForm parent = (ConnectionWizardForm)Wizard;
            // The options are enabled before ConnectionType is restored, because the setter
            // refuses disabled options.
            radioModem.Enabled = parent.ModemEnabled;
            radioLiveModem.Enabled = parent.ModemEnabled;
            radioGallerexConnect.Enabled = parent.ModemEnabled && !string.IsNullOrEmpty("connect.remote.example");
            ConnectionType = parent.ConnectionType;

        }

        public override WizardPage GetNextPage()
        {
            ((ConnectionWizardForm)Wizard).ConnectionType = this.ConnectionType;
            // nextPages is indexed by the type number, so it needs an entry at each index from 0
            // to 4 that the user can select.
            return this.nextPages[this.ConnectionType];
        }

        #region Component Designer generated code

        public GalleRex.Localization.StringManager StringManager
        {
            get { return BOLocalization.getInstance().StringManager; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupConnectionType = new System.Windows.Forms.GroupBox();
            this.radioGallerexConnect = new System.Windows.Forms.RadioButton();
            this.radioLiveModem = new System.Windows.Forms.RadioButton();
            this.radioModem = new System.Windows.Forms.RadioButton();
            this.radioTcp = new System.Windows.Forms.RadioButton();
            this.radioSerial = new System.Windows.Forms.RadioButton();
            this.chkConnTypeSave = new GalleRex.Localization.Controls.ExtendedCheckBox();
            this.groupConnectionType.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupConnectionType
            // 
            this.groupConnectionType.Controls.Add(this.radioGallerexConnect);
            this.groupConnectionType.Controls.Add(this.radioLiveModem);
            this.groupConnectionType.Controls.Add(this.radioModem);
            this.groupConnectionType.Controls.Add(this.radioTcp);
            this.groupConnectionType.Controls.Add(this.radioSerial);
            this.groupConnectionType.Location = new System.Drawing.Point(90, 15);
            this.groupConnectionType.Name = "groupConnectionType";
            this.groupConnectionType.Size = new System.Drawing.Size(215, 237);
            this.groupConnectionType.TabIndex = 0;
            this.groupConnectionType.TabStop = false;
            this.groupConnectionType.Tag = "WIZCONN_CONNTYPE_RADIO_GROUP";
            this.groupConnectionType.Text = "Tipo di connessione";
            // 
            // radioGallerexConnect
            // 
            this.radioGallerexConnect.AutoSize = true;
            this.radioGallerexConnect.Location = new System.Drawing.Point(38, 125);
            this.radioGallerexConnect.Name = "radioGallerexConnect";
            this.radioGallerexConnect.Size = new System.Drawing.Size(98, 17);
            this.radioGallerexConnect.TabIndex = 4;
            this.radioGallerexConnect.TabStop = true;
            this.radioGallerexConnect.Tag = "WIZCONN_CONNTYPE_GALLEREX_CONNECT";
            this.radioGallerexConnect.Text = "&Cloud Connect";
            this.radioGallerexConnect.UseVisualStyleBackColor = true;
            // 
            // radioLiveModem
            // 
            this.radioLiveModem.AutoSize = true;
            this.radioLiveModem.Location = new System.Drawing.Point(38, 102);
            this.radioLiveModem.Name = "radioLiveModem";
            this.radioLiveModem.Size = new System.Drawing.Size(113, 17);
            this.radioLiveModem.TabIndex = 3;
            this.radioLiveModem.TabStop = true;
            this.radioLiveModem.Tag = "WIZCONN_CONNTYPE_RADIO_LIVEMODEM";
            this.radioLiveModem.Text = "&Modem (Teleaiuto)";
            this.radioLiveModem.UseVisualStyleBackColor = true;
            // 
            // radioModem
            // 
            this.radioModem.AutoSize = true;
            this.radioModem.Location = new System.Drawing.Point(38, 79);
            this.radioModem.Name = "radioModem";
            this.radioModem.Size = new System.Drawing.Size(139, 17);
            this.radioModem.TabIndex = 2;
            this.radioModem.TabStop = true;
            this.radioModem.Tag = "WIZCONN_CONNTYPE_RADIO_MODEM";
            this.radioModem.Text = "&Modem (Teleassistenza)";
            this.radioModem.UseVisualStyleBackColor = true;
            // 
            // radioTcp
            // 
            this.radioTcp.AutoSize = true;
            this.radioTcp.Location = new System.Drawing.Point(38, 56);
            this.radioTcp.Name = "radioTcp";
            this.radioTcp.Size = new System.Drawing.Size(136, 17);
            this.radioTcp.TabIndex = 1;
            this.radioTcp.TabStop = true;
            this.radioTcp.Tag = "WIZCONN_CONNTYPE_RADIO_TCP";
            this.radioTcp.Text = "&Tcp/Ip (LAN o Internet)";
            this.radioTcp.UseVisualStyleBackColor = true;
            // 
            // radioSerial
            // 
            this.radioSerial.AutoSize = true;
            this.radioSerial.Location = new System.Drawing.Point(38, 33);
            this.radioSerial.Name = "radioSerial";
            this.radioSerial.Size = new System.Drawing.Size(57, 17);
            this.radioSerial.TabIndex = 0;
            this.radioSerial.TabStop = true;
            this.radioSerial.Tag = "WIZCONN_CONNTYPE_RADIO_SERIAL";
            this.radioSerial.Text = "&Seriale";
            this.radioSerial.UseVisualStyleBackColor = true;
            // 
            // chkConnTypeSave
            // 
            this.chkConnTypeSave.Location = new System.Drawing.Point(90, 258);
            this.chkConnTypeSave.Name = "chkConnTypeSave";
            this.chkConnTypeSave.Size = new System.Drawing.Size(307, 38);
            this.chkConnTypeSave.TabIndex = 1;
            this.chkConnTypeSave.Tag = "chkConnTypeSave";
            this.chkConnTypeSave.Text = "Ricorda le impostazioni dell\'ultima connessione effettuata";
            this.chkConnTypeSave.UseVisualStyleBackColor = true;
            // 
            // ConnectionTypePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.chkConnTypeSave);
            this.Controls.Add(this.groupConnectionType);
            this.Name = "ConnectionTypePage";
            this.Size = new System.Drawing.Size(400, 299);
            this.groupConnectionType.ResumeLayout(false);
            this.groupConnectionType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupConnectionType;
        private RadioButton radioModem;
        private RadioButton radioTcp;
        private RadioButton radioSerial;
        private RadioButton radioLiveModem;
        private GalleRex.Localization.Controls.ExtendedCheckBox chkConnTypeSave;
        private RadioButton radioGallerexConnect;
    }
}
