/*
 * A dialog that lists the system's serial ports and probes each one for a panel. It connects to
 * the port and asks for a version. DetectPanels starts one DetectPanel per port not already in
 * _busyPorts, each with a new session from CommControl. panel_DetectionFinished takes the port out
 * of _busyPorts and writes the result in the second column; ports that answer turn light green,
 * and the first one to answer is selected if nothing is selected yet. OnShown starts detection, so
 * CommControl must be set before the form is shown. Connect closes the dialog with Yes, and the
 * caller then reads SelectedComPort.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Forms;
using GalleRex.Localization;
using MultiDRX;

namespace GalleRex.BrowserOne
{
    /// <summary>
    /// Form per la selezione di una Virtual COM attraverso la ricerca automatica
    /// </summary>
    public class DetectPanelForm : Form, IStringManaged
    {
        /// <summary>
        /// Supplies a fresh session for each port probe in DetectPanels.
        /// </summary>
        private CommunicationControl _commControl = null;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lstModules1;
        private System.Windows.Forms.ColumnHeader DP_COMPORT;
        private System.Windows.Forms.ColumnHeader DP_PANEL;
        private System.Windows.Forms.Button btnDetectPanelRefresh;
        private System.Windows.Forms.Button btnDetectPanelCancel;
        private System.Windows.Forms.Button btnDetectPanelConnectTo;
        private System.Windows.Forms.CheckBox chkDetectPanelEnabled;
        /// <summary>
        /// Holds the port names whose probes are still pending. It stops a port from being probed
        /// twice at once and blocks the list rebuild in the refresh handler.
        /// </summary>
        List<string> _busyPorts = new List<string>();

        /// <summary>
        /// Costruttore
        /// </summary>
        public DetectPanelForm()
        {
            this.InitializeComponent();

            this.StringManager.SetControlText(this);

            // The list is filled here, but probing waits until OnShown.
            this.RefreshList();
        }
        
        /// <summary>
        /// Ottiene/imposta l'oggetto CommunicationControl di riferimento 
        /// </summary>
        public CommunicationControl CommControl
        {
            get { return this._commControl; }
            set { this._commControl = value; }
        }

        /// <summary>
        /// Ripopola la lista delle Virtual COM
        /// </summary>
        private void RefreshList()
        {
            try
            {
                // Cleared first so that a refresh does not duplicate rows.
                this.lstModules1.Items.Clear();

                string[] ports = MultiDRX.Settings.SerialSettings.GetSystemSerialPorts().ToArray();
                Dictionary<string, string> descriptions = MultiDRX.Settings.SerialSettings.GetSystemSerialPortsDescriptions();

                for (int i = 0; i < ports.Length; i++)
                {
                    ListViewItem item = new ListViewItem();
                    // Tag keeps the bare port name. Results are matched on it and SelectedComPort
                    // returns it; the text may carry a description. For example, "COM3" with a
                    // description entry shows "COM3 - " plus the description, and without one it
                    // shows "COM3".
                    item.Tag = ports[i];

                    if (descriptions.ContainsKey(ports[i]))
                    {
                        item.Text = ports[i] + " - " + descriptions[ports[i]];
                    }
                    else
                    {
                        item.Text = ports[i];
                    }

                    this.lstModules1.Items.Add(item);
                }
            }
            catch
            {
                // Any failure while listing the ports leaves an empty list rather than a partial
                // one.
                this.lstModules1.Items.Clear();
            }
        }

        /// <summary>
        /// Attiva la richiesta di versione per ogni COM presente in lista
        /// </summary>
        public void DetectPanels()
        {
            // Clearing the selection lets panel_DetectionFinished select the first port detected
            // in this round.
            this.lstModules1.SelectedItems.Clear();

            foreach (ListViewItem item in this.lstModules1.Items)
            {
                // Ports still being probed are skipped. If refresh is clicked while the COM3 probe
                // is pending, COM3 is not probed again and only the idle ports start.
                if (!this._busyPorts.Contains(item.Tag.ToString()))
                {
                    this._busyPorts.Add(item.Tag.ToString());

                    // Resets the green color left by an earlier successful probe.
                    item.BackColor = Color.White;
                    this.SetSubItemText(item, "DP_WAIT");

                    DetectPanel f = new DetectPanel();
                    // The handler detaches itself when the probe reports, so each DetectPanel
                    // raises into this form once.
                    f.DetectionFinished += new EventHandler<DetectionEventArgs>(panel_DetectionFinished);
                    f.Detect(this.CommControl.CreateSession(), item.Tag.ToString());
                }
            }
        }

        /// <summary>
        /// Gestisce l'evento di fine ricerca sulla TAG
        /// </summary>
        private void panel_DetectionFinished(object sender, DetectionEventArgs e)
        {
            ((DetectPanel)sender).DetectionFinished -= new EventHandler<DetectionEventArgs>(panel_DetectionFinished);
            // Removing the port frees it for a later round. Once every port has reported, the
            // refresh handler may rebuild the list.
            if (this._busyPorts.Contains(e.ComPort))
            {
                this._busyPorts.Remove(e.ComPort);
            }

            foreach (ListViewItem item in this.lstModules1.Items)
            {
                // The event carries only the port name, so the row is found by comparing it with
                // each item's Tag.
                if (string.Equals(item.Tag.ToString(), e.ComPort))
                {
                    if (e.Detected)
                    {
                        item.BackColor = Color.LightGreen;

                        // Only the first port detected after DetectPanels cleared the selection
                        // gets selected. Later successes leave that choice alone.
                        if (this.lstModules1.SelectedItems.Count == 0)
                        {
                            item.Selected = true;
                        }                        
                    }

                    // The result is either the DP_ERROR key or the version description reported by
                    // the panel. Either one goes through the string lookup.
                    this.SetSubItemText(item, e.DetectionResult);
                }
            }
        }

        /// <summary>
        /// Salva il testo da inserire nel subitem della lista delle virtual COM
        /// </summary>
        private void SetSubItemText(ListViewItem item, string key)
        {
            string text;
            try
            {
                // If the lookup throws, the raw text is shown instead, so a description that is
                // not a key still appears.
                text = this.StringManager.GetString(key);
            }
            catch
            {
                text = key;
            }

            // The first call adds the second-column subitem and later calls overwrite it. Repeated
            // probes therefore update one cell instead of adding more.
            if (item.SubItems.Count < 2)
            {
                item.SubItems.Add(text);
            }
            else
            {
                item.SubItems[1].Text = text;
            }
        }

        /// <summary>
        /// Ottiene la COM selezionata
        /// </summary>
        public string SelectedComPort
        {
            get
            {
                if (this.lstModules1.SelectedItems.Count < 1)
                {
                    // An empty string means no port is selected.
                    return String.Empty;
                }

                return this.lstModules1.SelectedItems[0].Tag.ToString();
            }
        }

        /// <summary>
        /// Ottiene/Imposta lo stato del check sulla notifica di rilevamento Virtual COM
        /// </summary>
        public bool DetectPanelEnabled
        {
            get
            {
                return this.chkDetectPanelEnabled.Checked;
            }
            set
            {
                this.chkDetectPanelEnabled.Checked = value;
            }
        }

        /// <summary>
        /// Gestisce l'evento di apertura della finestra
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Detection starts only once the form is visible, after the caller has had the chance
            // to set CommControl.
            this.DetectPanels();
        }

        /// <summary>
        /// Gestisce il bottone di rilancio della ricerca
        /// </summary>
        private void btnDetectPanelRefresh_Click(object sender, EventArgs e)
        {
            // The list is rebuilt only when no probe is pending. Otherwise the existing rows are
            // kept so that pending results still find their items by Tag.
            if (this._busyPorts.Count == 0)
            {
                this.RefreshList();
            }
            this.DetectPanels();

            this.lstModules1.Focus();
        }

        /// <summary>
        /// Gestisce il bottone chiudi
        /// </summary>
        private void btnDetectPanelCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// Gestisce l'evento del click destro sulla lista
        /// </summary>
        private void lstModules1_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click on an item opens a menu with a single entry, which runs the same
            // handler as the connect button.
            if (e.Button == MouseButtons.Right)
            {
                ListViewHitTestInfo hit = lstModules1.HitTest(e.X, e.Y);
                ListViewItem item = hit.Item;
                if (item != null)
                {
                    ContextMenuStrip menu = new ContextMenuStrip();
                    menu.Items.Add(new ToolStripMenuItem(this.StringManager.GetString("btnDetectPanelConnectTo"), GalleRex.BrowserOne.Properties.Resources.dial, new EventHandler(this.btnDetectPanelConnectTo_Click)));
                    menu.Show((Control)this.lstModules1, e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// Gestisce il bottone della connessione
        /// </summary>
        private void btnDetectPanelConnectTo_Click(object sender, EventArgs e)
        {
            // The connect button, double-click and the context menu all share this handler. With
            // no selection it warns and leaves the dialog open.
            if (this.lstModules1.SelectedItems.Count < 1)
            {
                //Selezionare una centrale
                new MessageBoxManaged(this, this.StringManager).ShowMessageFromKey("DP_NoPanelSelected", MessageBoxIcon.Warning);
                return;
            }

            // Yes means connect. The close handler sets No, so the caller can tell the two apart.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// Ottiene il gestore di stringhe
        /// </summary>
        public StringManager StringManager
        {
            get
            {
                // Reads the string manager from the shared localization instance on every access.
                return BOLocalization.getInstance().StringManager;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstModules1 = new System.Windows.Forms.ListView();
            this.DP_COMPORT = new System.Windows.Forms.ColumnHeader();
            this.DP_PANEL = new System.Windows.Forms.ColumnHeader();
            this.btnDetectPanelRefresh = new System.Windows.Forms.Button();
            this.btnDetectPanelCancel = new System.Windows.Forms.Button();
            this.btnDetectPanelConnectTo = new System.Windows.Forms.Button();
            this.chkDetectPanelEnabled = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lstModules1
            // 
            this.lstModules1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DP_COMPORT,
            this.DP_PANEL});
            this.lstModules1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstModules1.FullRowSelect = true;
            this.lstModules1.GridLines = true;
            this.lstModules1.HideSelection = false;
            this.lstModules1.Location = new System.Drawing.Point(12, 12);
            this.lstModules1.MultiSelect = false;
            this.lstModules1.Name = "lstModules1";
            this.lstModules1.Size = new System.Drawing.Size(554, 217);
            this.lstModules1.TabIndex = 4;
            this.lstModules1.UseCompatibleStateImageBehavior = false;
            this.lstModules1.View = System.Windows.Forms.View.Details;
            this.lstModules1.DoubleClick += new System.EventHandler(this.btnDetectPanelConnectTo_Click);
            this.lstModules1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstModules1_MouseDown);
            // 
            // DP_COMPORT
            // 
            this.DP_COMPORT.Tag = "DP_COMPORT";
            this.DP_COMPORT.Text = "DP_COMPORT";
            this.DP_COMPORT.Width = 300;
            // 
            // DP_PANEL
            // 
            this.DP_PANEL.Tag = "DP_PANEL";
            this.DP_PANEL.Text = "DP_PANEL";
            this.DP_PANEL.Width = 250;
            // 
            // btnDetectPanelRefresh
            // 
            this.btnDetectPanelRefresh.Location = new System.Drawing.Point(193, 273);
            this.btnDetectPanelRefresh.Name = "btnDetectPanelRefresh";
            this.btnDetectPanelRefresh.Size = new System.Drawing.Size(138, 24);
            this.btnDetectPanelRefresh.TabIndex = 5;
            this.btnDetectPanelRefresh.Tag = "btnDetectPanelRefresh";
            this.btnDetectPanelRefresh.Text = "Aggiorna";
            this.btnDetectPanelRefresh.UseVisualStyleBackColor = true;
            this.btnDetectPanelRefresh.Click += new System.EventHandler(this.btnDetectPanelRefresh_Click);
            // 
            // btnDetectPanelCancel
            // 
            this.btnDetectPanelCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDetectPanelCancel.Location = new System.Drawing.Point(462, 273);
            this.btnDetectPanelCancel.Name = "btnDetectPanelCancel";
            this.btnDetectPanelCancel.Size = new System.Drawing.Size(104, 24);
            this.btnDetectPanelCancel.TabIndex = 7;
            this.btnDetectPanelCancel.Tag = "GNR_CloseButton";
            this.btnDetectPanelCancel.Text = "Chiudi";
            this.btnDetectPanelCancel.UseVisualStyleBackColor = true;
            this.btnDetectPanelCancel.Click += new System.EventHandler(this.btnDetectPanelCancel_Click);
            // 
            // btnDetectPanelConnectTo
            // 
            this.btnDetectPanelConnectTo.Location = new System.Drawing.Point(12, 273);
            this.btnDetectPanelConnectTo.Name = "btnDetectPanelConnectTo";
            this.btnDetectPanelConnectTo.Size = new System.Drawing.Size(175, 24);
            this.btnDetectPanelConnectTo.TabIndex = 8;
            this.btnDetectPanelConnectTo.Tag = "btnDetectPanelConnectTo";
            this.btnDetectPanelConnectTo.Text = "Connetti alla centrale...";
            this.btnDetectPanelConnectTo.UseVisualStyleBackColor = true;
            this.btnDetectPanelConnectTo.Click += new System.EventHandler(this.btnDetectPanelConnectTo_Click);
            // 
            // chkDetectPanelEnabled
            // 
            this.chkDetectPanelEnabled.AutoSize = true;
            this.chkDetectPanelEnabled.Checked = true;
            this.chkDetectPanelEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDetectPanelEnabled.Location = new System.Drawing.Point(12, 243);
            this.chkDetectPanelEnabled.Name = "chkDetectPanelEnabled";
            this.chkDetectPanelEnabled.Size = new System.Drawing.Size(344, 17);
            this.chkDetectPanelEnabled.TabIndex = 9;
            this.chkDetectPanelEnabled.Tag = "chkDetectPanelEnabled";
            this.chkDetectPanelEnabled.Text = "Mostra notifica ogni volta che viene rilevata una nuova Virtual COM";
            this.chkDetectPanelEnabled.UseVisualStyleBackColor = true;
            // 
            // DetectPanelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnDetectPanelCancel;
            this.ClientSize = new System.Drawing.Size(578, 309);
            this.Controls.Add(this.chkDetectPanelEnabled);
            this.Controls.Add(this.btnDetectPanelConnectTo);
            this.Controls.Add(this.btnDetectPanelRefresh);
            this.Controls.Add(this.btnDetectPanelCancel);
            this.Controls.Add(this.lstModules1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetectPanelForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "DP_Caption";
            this.Text = "DetectPanelForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }

    /// <summary>
    /// Argomenti dell'evento di fine rilevamento
    /// </summary>
    public class DetectionEventArgs : EventArgs
    {
        /// <summary>
        /// The constructor sets these three values and only getters expose them, so the arguments
        /// are fixed once raised.
        /// </summary>
        private bool _detected = false;
        private string _comPort = string.Empty;
        private string _detectionResult = string.Empty;

        /// <summary>
        /// Costruttore
        /// </summary>
        public DetectionEventArgs(string comPort, bool detected, string detectionResult)
        {
            this._comPort = comPort;
            this._detected = detected;
            this._detectionResult = detectionResult;
        }

        /// <summary>
        /// Ottiene la porta seriale interessata
        /// </summary>
        public string ComPort
        {
            get { return this._comPort; }
        }

        /// <summary>
        /// Ritorna la trovata o meno
        /// </summary>
        public bool Detected
        {
            get { return this._detected; }
        }

        /// <summary>
        /// Ottiene il risultato della ricerca (DP_ERROR se non riuscita)
        /// </summary>
        public string DetectionResult
        {
            get { return this._detectionResult; }
        }
    }

    /// <summary>
    /// Implementazione logica di rilevamento automatico della centrale in connessione
    /// </summary>
    public class DetectPanel
    {
        /// <summary>
        /// Evento lanciato al termine del rilevamento
        /// </summary>
        public event EventHandler<DetectionEventArgs> DetectionFinished;

        /// <summary>
        /// Sessione usata per comunicare con la Virtual COM
        /// </summary>
        private CommunicationSession _session;

        /// <summary>
        /// Costruttore
        /// </summary>
        public DetectPanel()
        {
        }

        /// <summary>
        /// Esegue il test per verificare la presenza o meno di una centrale su Virtual COM
        /// </summary>
        public void Detect(CommunicationSession session, string comPort)
        {
            // Only the port is set on the new settings. Every other serial field keeps the value
            // its constructor gives.
            MultiDRX.Settings.SerialSettings serial = new MultiDRX.Settings.SerialSettings();
            serial.COMPort = comPort;

            this._session = session;

            // Both handlers are hooked before Connect, so a result raised during the call is not
            // missed.
            this._session.OnConnect += new CommunicationEvent(_session_OnConnect);
            this._session.System.OnGetVersion += new VersionEvent(this.System_OnGetVersion);

            this._session.Connect(serial);
        }

        /// <summary>
        /// Gestisce l'evento della connessione
        /// </summary>
        private void _session_OnConnect(MultiDRX.CommunicationEventArgs args)
        {
            // A successful connection leads to a version request. A failed one ends the probe at
            // once with DP_ERROR.
            if (args.IsSuccessful)
            {
                //il test della versione deve essere molto semplice e invasivo e non deve generare errori
                this._session.Level2Timeout = (short)2000;
                this._session.System.GetVersion();
            }
            else
            {
                // The port is read back from the session's settings, which Detect filled with a
                // SerialSettings object.
                if (this.DetectionFinished != null)
                {
                    this.DetectionFinished(
                        this,
                        new DetectionEventArgs(
                        ((MultiDRX.Settings.SerialSettings)this._session.Settings).COMPort,
                        false,
                        "DP_ERROR"));
                }
            }
        }

        /// <summary>
        /// Gestisce la risposta del GetVersion
        /// </summary>
        private void System_OnGetVersion(MultiDRX.VersionEventArgs args)
        {
            // A version reply marks the port as detected and passes the panel's description as the
            // result text. A failed reply reports DP_ERROR.
            if (args.IsSuccessful)
            {
                if (this.DetectionFinished != null)
                {
                    this.DetectionFinished(
                        this,
                        new DetectionEventArgs(
                        ((MultiDRX.Settings.SerialSettings)this._session.Settings).COMPort,
                        true,
                        args.Description));
                }
            }
            else
            {
                if (this.DetectionFinished != null)
                {
                    this.DetectionFinished(
                        this,
                        new DetectionEventArgs(
                        ((MultiDRX.Settings.SerialSettings)this._session.Settings).COMPort,
                        false,
                        "DP_ERROR"));
                }
            }

            //chiudiamo la sessione senza generare il classico evento di disconnessione
            this._session.Disconnect();
        }
    }
}
