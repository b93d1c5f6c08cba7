/*
 * Shows and edits the setup and live status of one RS-485 siren. When the device cannot be
 * reached, the window either switches to offline editing of the project copy or closes. A 100 ms
 * UI timer drives a cycle with one request at a time: each tick stops the timer and calls Poll,
 * which sends a single request chosen from the pending flags, in this order: voice memory read,
 * setup read, setup write, otherwise a status read. The completion handler for that request
 * unsubscribes itself, updates the page and restarts the timer. Startup begins in OnShown with a
 * firmware-version read, and only its success starts the timer. Communication failures go through
 * ShowError, and each read-failure retry flips the form between normal and installing mode, which
 * toggles the device's installation address.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GalleRex.Browsers.Devices;
using MultiDRX;
using MultiDRX.Devices485;
using MultiDRX.Devices485.Devices;
using GalleRex.Localization;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Modules;
using GalleRex.Browsers.Modules.Pages;
using ErrorEventArgs = GalleRex.Browsers.Modules.Pages.ErrorEventArgs;
using GalleRex.Browsers.VoiceSynthesis;
using GalleRex.Browsers.VoiceSynthesisLeda;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Interfaccia utente per le sirene
    /// </summary>
    public class Siren485FormPanel : Form, IStringManaged
    {
        #region constants

        /// <summary>
        /// Dimensione massima del buffer dati per la trasmissione di un blocco di dati relativo al parlato sintetizzato
        /// </summary>
        private const int SYNT_BUFFER_LENGTH = 32;

        #endregion

        #region controls

        private System.ComponentModel.IContainer components = null;
        private LedLabelControl ledPlotPolling;
        private System.Windows.Forms.Label lblMessageJumper;
        /// <summary>
        /// Hosted editor page: it holds the setup and status objects, the current siren type and
        /// the offline flag, and raises the read, write, copy, paste and voice-write requests this
        /// form handles.
        /// </summary>
        private Siren485Page siren485Page;
        private System.Windows.Forms.PictureBox pbWarning;
        /// <summary>
        /// A read-only multiline TextBox, not a Label, so the address-mismatch warning built in
        /// _device_EPROMReadCompleted can span several lines.
        /// </summary>
        private System.Windows.Forms.TextBox lblMessagge;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbLedaV2;
        private System.Windows.Forms.RadioButton rbLedaV1;
        /// <summary>
        /// Shown only by RequestClose, when the form switches to offline editing of the project
        /// item.
        /// </summary>
        private SmoothLabel lblOffline;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlLedaType;
        private System.Windows.Forms.Panel pnlLedaMute;
        private SmoothLabel lblLedaMute;
        private System.Windows.Forms.PictureBox pictureBox1;

        #endregion

        #region private fields

        /// <summary>
        /// Timer per l'aggiornamento del contenuto del form
        /// </summary>
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Riferimento al dispositivo di cui visualizzare i dati di configurazione e stato
        /// </summary>
        private MultiDRX.Devices485.Devices.Siren485 _device = null;

        /// <summary>
        /// Riferimento al device item della cartella di progetto che contiene il dispositivo di cui visualizzare i dati di configurazione e stato
        /// </summary>
        private Device485Item _item = null;

        /// <summary>
        /// Indirizzo di cartella del dispositivo
        /// </summary>
        private uint _address = 0;

        /// <summary>
        /// True indica che il form deve richiedere la configurazione del dispositivo
        /// </summary>
        private bool _readSetupRequest = true;

        /// <summary>
        /// True indica che il form deve richiedere al dispositivo la lettura della memoria del parlato
        /// </summary>
        private bool _readSyntRequest = true;

        /// <summary>
        /// True indica che il form deve richiedere al dispositivo la programmazinoe della configurazione
        /// </summary>
        private bool _writeSetupRequest = false;

        /// <summary>
        /// Contatore degli errori di comunicazione
        /// </summary>
        private uint _errorCounter;

        /// <summary>
        /// Operazione corrente sulla memoria del parlato sintetizzato
        /// </summary>
        private ExtendedMemoryActionEnum _syntLedaCurrentAction = ExtendedMemoryActionEnum.Close;

        /// <summary>
        /// Numero di byte letti dal dispositivo durante la fase di recupero della memoria sintetica di una sirena v2
        /// </summary>
        private int _readSyntOffset = 135168;

        /// <summary>
        /// Parlato sintetico di una sirena LEDA V2
        /// </summary>
        private List<byte> _syntDat = new List<byte>();

        /// <summary>
        /// Form per la selezione del tipo per un dispositivo di cui non è stato possibile interrogare il dispositivo
        /// </summary>
        private DeviceTypeSelectionForm _typeSelectionForm;

        /// <summary>
        /// Stato del form
        /// </summary>
        private Siren485FormPanelStatus _status;
        #endregion

        #region Constructors

        /// <summary>
        /// Costruisce ed inizializza una nuova istanza di Siren485FormPanel.
        /// </summary>
        /// <param name="item">Device485Item che contiene il dispositivo di cui vedere i dati di configurazione e stato</param>
        public Siren485FormPanel(Device485Item item) : this(item, 0)
        {

        }

        /// <summary>
        /// Costruisce ed inizializza una nuova istanza di Siren485FormPanel.
        /// </summary>
        /// <param name="item">Device485Item che contiene il dispositivo di cui vedere i dati di configurazione e stato</param>
        /// <param name="outputBlock">Indice del blocco uscite di default visualizzato al caricamento della pagina</param>
        public Siren485FormPanel(Device485Item item, byte outputBlock) : this(item, (int)outputBlock)
        {

        }

        /// <summary>
        /// Costruisce ed inizializza una nuova istanza di Siren485FormPanel.
        /// </summary>
        /// <param name="item">Device485Item che contiene il dispositivo di cui vedere i dati di configurazione e stato</param>
        /// <param name="outputBlock">Indice del blocco uscite di default visualizzato al caricamento della pagina</param>
        public Siren485FormPanel(Device485Item item, int outputBlock)
        {
            // The controls must exist before any field or event below touches siren485Page or the
            // type radio buttons.
            InitializeComponent();
            StringManager.SetControlText(this);

            _item = item;
            // The item's device must be a Siren485; any other device type makes this cast throw
            // InvalidCastException.
            _device = (MultiDRX.Devices485.Devices.Siren485)_item.Device;
            _address = _item.Device.Address;
            // 100 ms is only the pause between the end of one device request and the next one,
            // because every completion handler restarts the timer and every tick stops it first.
            _timer.Interval = 100;
            // Subscribed once here. The tick handler stops the timer before polling, so ticks
            // never stack while a request is still in flight.
            _timer.Tick += new EventHandler(_timer_Tick);

            // These page events set flags or open dialogs; the actual device traffic happens later
            // in Poll.
            siren485Page.ReadSetupRequest += new EventHandler(siren485Page_ReadSetupRequest);
            siren485Page.WriteSetupRequest += new EventHandler(siren485Page_WriteSetupRequest);
            siren485Page.CopySetup += new EventHandler(siren485Page_CopySetup);
            siren485Page.PasteSetup += new EventHandler(siren485Page_PasteSetup);
            siren485Page.WriteSynt += new EventHandler(siren485Page_WriteSynt);
            // Goes through the property setter, so the page type and the V1/V2 radio buttons start
            // out matching the device's reported product type.
            Siren485Type = (Siren485Type)_device.ProductType;

            // Created once and reused, so RequestClose can check its Shown flag and ask the user
            // for the siren type only once per form.
            _typeSelectionForm = new DeviceTypeSelectionForm(DeviceTypeSelection.Leda);

            // Initialising with the item lets the page work on the project folder's copy of the
            // setup.
            siren485Page.Init(item, outputBlock);
            // With the voice features disabled, the V1/V2 selector stays hidden, and RequestClose
            // forces V1.
            if (ModulesManager.Manager.CurrentModule.DisableLedaVoxFeatures)
            {
                pnlLedaType.Visible = false;
            }
        }

        /// <summary>
        /// Costruisce ed inizializza una nuova istanza di Siren485FormPanel.
        /// </summary>
        /// <param name="device">Dispositiv di cui vedere i dati di configurazione e stato</param>
        public Siren485FormPanel(MultiDRX.Devices485.Devices.Siren485 device) : this(device, 0)
        {
        }

        /// <summary>
        /// Costruisce ed inizializza una nuova istanza di Siren485FormPanel.
        /// </summary>
        /// <param name="device">Dispositiv di cui vedere i dati di configurazione e stato</param>
        /// <param name="outputBlock">Indice del blocco uscite di default visualizzato al caricamento della pagina</param>
        public Siren485FormPanel(MultiDRX.Devices485.Devices.Siren485 device, byte outputBlock) : this(device, (int)outputBlock)
        {

        }

        /// <summary>
        /// Costruisce ed inizializza una nuova istanza di Siren485FormPanel.
        /// </summary>
        /// <param name="device">Dispositiv di cui vedere i dati di configurazione e stato</param>
        /// <param name="outputBlock">Indice del blocco uscite di default visualizzato al caricamento della pagina</param>
        public Siren485FormPanel(MultiDRX.Devices485.Devices.Siren485 device, int outputBlock)
        {
            // InitializeComponent runs before the null check, so even a rejected call builds the
            // controls first.
            InitializeComponent();
            if (device == null)
            {
                throw new ArgumentNullException("Device must be not null.");
            }

            // No project item is stored on this path, so _item stays null: on a communication
            // failure RequestClose closes the form instead of going offline, and OnClosing writes
            // nothing back.
            _device = device;
            _address = _device.Address;
            _timer.Interval = 100;
            _timer.Tick += new EventHandler(_timer_Tick);

            siren485Page.ReadSetupRequest += new EventHandler(siren485Page_ReadSetupRequest);
            siren485Page.WriteSetupRequest += new EventHandler(siren485Page_WriteSetupRequest);
            siren485Page.CopySetup += new EventHandler(siren485Page_CopySetup);
            siren485Page.PasteSetup += new EventHandler(siren485Page_PasteSetup);
            siren485Page.WriteSynt += new EventHandler(siren485Page_WriteSynt);
            Siren485Type = (Siren485Type)_device.ProductType;
            _typeSelectionForm = new DeviceTypeSelectionForm(DeviceTypeSelection.Leda);

            // Here the page is initialised from the bare device rather than from a project item.
            siren485Page.Init(device, outputBlock);
            // Control texts are localised after Init on this path; the item constructor does it
            // before.
            StringManager.SetControlText(this);
            if (ModulesManager.Manager.CurrentModule.DisableLedaVoxFeatures)
            {
                pnlLedaType.Visible = false;
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Ottiene la configurazione del dispositivo
        /// </summary>
        public byte[] Setup
        {
            // Always the first 52 bytes of the page setup, the same slice CopySetup sends and
            // PasteConfiguration accepts.
            get { return siren485Page.Setup.GetBytes(0, 52); }
        }

        /// <summary>
        /// Programma la configurazione sul dispositivo.
        /// </summary>
        /// <param name="configuration">Configurazione da programmare sul dispositivo</param>
        public void PasteConfiguration(Byte[] configuration)
        {
            // Only a 52-byte buffer is accepted; for example a 51-byte array throws
            // ArgumentOutOfRangeException before anything is changed.
            if (configuration.Length != 52)
            {
                throw new ArgumentOutOfRangeException("Argument with " + configuration.Length + " bytes. Setup must have size " + 52);
            }

            // The temporary setup is used only to check the signal values against the current
            // type; it is never applied as a whole.
            Siren485Setup setup = new Siren485Setup(configuration);
            // Checks the signals against the current type. A V1 form that fails the check can
            // still take the setup by switching to V2, but only while offline.
            if (CheckSignals(Siren485Type, setup) == false)
            {
                if (Siren485Type == Siren485Type.V1)
                {
                    // Offline there is no real device to contradict, so the form switches itself
                    // to V2 and then applies the pasted bytes.
                    if (siren485Page.OfflineMode)
                    {
                        Siren485Type = Siren485Type.V2;
                        // Byte 0 is skipped: the copy starts at index 1, so 51 bytes go to setup
                        // offset 1 and the current first byte of the page setup is kept.
                        byte[] boh = new byte[configuration.Length - 1];
                        Buffer.BlockCopy(configuration, 1, boh, 0, boh.Length);
                        siren485Page.Setup.SetBytes(1, boh);
                    }
                    else
                    {
                        // Online, the product type comes from the device, so nothing is pasted and
                        // the user only gets a warning.
                        MessageBox.Show(StringManager.GetString("SYNT_CHECKSIGNALSWARNING"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // Reached only when the current type is not V1 and the check still fails.
                    throw new Exception("Tutte le configurazioni dovrebbero essere compatibili con la V2.");
                }
            }
            else
            {
                // Same copy as the offline V1 branch: 51 bytes from index 1, leaving setup byte 0
                // untouched.
                byte[] boh = new byte[configuration.Length - 1];
                Buffer.BlockCopy(configuration, 1, boh, 0, boh.Length);
                siren485Page.Setup.SetBytes(1, boh);
            }

        }

        /// <summary>
        /// Verifica che tutte le segnalazioni della configurazione siano compatibili con il tipo di sirena.
        /// </summary>
        /// <param name="type">Tipo di sirena</param>
        /// <param name="setup">Configurazione da verificare</param>
        /// <returns>True se tutte le segnalazioni sono compatibili</returns>
        private static bool CheckSignals(Siren485Type type, Siren485Setup setup)
        {
            // Checks seven signal fields in a fixed order and returns false at the first one
            // Siren485Page.CheckSignalsValues rejects for the given type; true only if all seven
            // pass.
            if (Siren485Page.CheckSignalsValues(type, setup.SignalAlarm.Value) == false)
            {
                return false;
            }

            if (Siren485Page.CheckSignalsValues(type, setup.SignalFault.Value) == false)
            {
                return false;
            }

            if (Siren485Page.CheckSignalsValues(type, setup.SignalTamper.Value) == false)
            {
                return false;
            }

            if (Siren485Page.CheckSignalsValues(type, setup.SignalService1.Value) == false)
            {
                return false;
            }

            if (Siren485Page.CheckSignalsValues(type, setup.SignalService2.Value) == false)
            {
                return false;
            }

            if (Siren485Page.CheckSignalsValues(type, setup.SignalService3.Value) == false)
            {
                return false;
            }

            if (Siren485Page.CheckSignalsValues(type, setup.SignalService4.Value) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Ottiene lo stato del form.
        /// </summary>
        private Siren485FormPanelStatus Status
        {
            get
            {
                return _status;
            }

            set
            {
                // Setting the same value again does nothing, so the device's installation-address
                // flag is only written on a real change.
                if (_status == value)
                {
                    return;
                }

                _status = value;
                // Normal mode clears the device's EnableInstallationAddress and every other status
                // sets it, so flipping Status also changes which address the device object uses.
                if (_status == Siren485FormPanelStatus.NormalMode)
                {
                    _device.EnableInstallationAddress = false;
                }
                else
                {
                    _device.EnableInstallationAddress = true;
                }
            }
        }

        /// <summary>
        /// Ottiene il tipo di sirena corrente
        /// </summary>
        private Siren485Type Siren485Type
        {
            get { return siren485Page.Siren485Type; }

            set
            {
                // The equality guard stops a loop: setting a radio button below fires
                // CheckedChanged, which calls this setter again with the value already in place.
                if (this.Siren485Type == value)
                {
                    return;
                }

                Siren485Type newType = value;
                // If the page's combo messages don't fit the new type and the form is offline, the
                // user is warned and the current type is kept. Online, the new type is applied
                // anyway.
                if (siren485Page.CheckComboMessages(value) == false)
                {
                    if (siren485Page.OfflineMode)
                    {
                        MessageBox.Show(StringManager.GetString("SYNT_CheckComboMessages"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        newType = siren485Page.Siren485Type;
                    }
                }

                // The page type is set before the radio buttons, so the re-entrant CheckedChanged
                // calls find it equal and return at once.
                siren485Page.Siren485Type = newType;
                // Only V1 and V2 update the buttons; any other value changes the page type but
                // leaves the radio buttons as they were.
                if (newType == Siren485Type.V1)
                {
                    rbLedaV1.Checked = true;
                    rbLedaV2.Checked = false;
                }
                else if (newType == Siren485Type.V2)
                {
                    rbLedaV1.Checked = false;
                    rbLedaV2.Checked = true;
                }
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Esegue la richiesta di chiusura del form in un contesto thread safe.
        /// </summary>
        private void RequestClose()
        {
            // Can be reached from device completion callbacks, so it re-runs itself on the UI
            // thread before touching controls.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(RequestClose));
                return;
            }
            // With a project item, the window stays open and becomes an offline editor of the
            // item's setup instead of closing.
            if (_item != null)
            {
                // Back to normal mode, which clears the device's installation-address flag through
                // the Status setter.
                Status = Siren485FormPanelStatus.NormalMode;
                ledPlotPolling.Visible = false;
                lblOffline.Visible = true;
                pbWarning.Visible = false;
                lblMessagge.Visible = false;
                lblMessageJumper.Visible = false;
                // Must be set before the type changes below, because the Siren485Type setter only
                // warns and refuses a type change while OfflineMode is true.
                siren485Page.OfflineMode = true;

                bool useAutoSiren = false;
                // If the current combo messages also fit V1, the type is ambiguous and the user
                // may choose it. Otherwise only V2 fits, and it is set directly.
                if (siren485Page.CheckComboMessages(Siren485Type.V1))
                {
                    useAutoSiren = true;
                }

                // With voice features disabled the type is always V1, and no dialog is shown.
                if (ModulesManager.Manager.CurrentModule.DisableLedaVoxFeatures)
                {                    
                    Siren485Type = Siren485Type.V1;
                }
                else
                {
                    if (useAutoSiren == true)
                    {
                        // The selection dialog is shown at most once. If it was already shown, the
                        // current type is left unchanged.
                        if (_typeSelectionForm.Shown == false)
                        {
                            _typeSelectionForm.ShowDialog();
                            Siren485Type = _typeSelectionForm.Siren485Type;
                        }
                    }
                    else
                    {
                        // The combo messages don't fit V1, so the form settles on V2.
                        Siren485Type = Siren485Type.V2;
                    }
                }


                // Offline, the user may switch the type by hand. Online, the firmware-version
                // handler locks this panel.
                pnlLedaType.Enabled = true;
                pnlLedaMute.Visible = false;
            }
            else
            {
                // Without a project item there is nothing to edit offline, so the form closes.
                Close();
            }
        }

        /// <summary>
        /// Esegue il polling del dispositivo in corso
        /// </summary>
        private void Poll()
        {
            // Picks exactly one request per tick in priority order: voice memory read, then setup
            // read, then setup write, otherwise a status read. Each flag stays set until its
            // completion handler clears it, except the voice flag, which is cleared here.
            if (_readSyntRequest)
            {
                _readSyntRequest = false;
                // Only a V2 device has voice memory to read. For any other product type the
                // request is dropped, and the recursive call runs with the flag already cleared,
                // so it falls through to the next pending request in the same tick.
                if (_device.ProductType != (uint)Siren485Type.V2)
                {
                    Poll();
                    return;
                }
                // The wait indicator stays up through the whole open, read and close sequence and
                // is stopped only in the close or failure handler.
                WaitThread.Start();

                // Opening the memory comes first; _device_ExtendedMemoryActionCompleted then
                // branches on this field to decide whether to start reading blocks or to finish.
                _syntLedaCurrentAction = ExtendedMemoryActionEnum.Open;
                // Handlers are subscribed just before each request and removed inside the handler,
                // so every completion is handled exactly once.
                _device.ExtendedMemoryActionCompleted += new DataEvent(_device_ExtendedMemoryActionCompleted);
                _device.ExtendedMemoryAction(_syntLedaCurrentAction);
            }
            else if (_readSetupRequest)
            {
                ledPlotPolling.Color = LedColor.OFF;
                _device.EPROMReadCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMReadCompleted);
                _device.ReadEprom();
            }
            else if (_writeSetupRequest)
            {
                ledPlotPolling.Color = LedColor.OFF;
                // In installing mode, setup byte 0 is overwritten with the folder address before
                // writing when the stored address differs, so the device is programmed with the
                // address the project expects.
                if (Status == Siren485FormPanelStatus.InstallingMode)
                {
                    if (siren485Page.Setup.Address.Value != _address)
                    {
                        siren485Page.Setup.SetBytes(0, new byte[] { (byte)_address });
                    }
                }

                // The whole page setup is written. _writeSetupRequest stays true until
                // _device_EPROMWriteCompleted clears it.
                _device.EPROMWriteCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
                _device.WriteEprom(siren485Page.Setup.Data);
            }
            else
            {
                // The blinking red LED marks status polling and is turned off while setup
                // transfers run.
                if (ledPlotPolling.Color != LedColor.REDBLINKING)
                {
                    ledPlotPolling.Color = LedColor.REDBLINKING;
                }
                // Status polling is the default action when no read or write is pending, and it
                // repeats every cycle.
                _device.ReadExtendedStatusCompleted += new DataEvent(_device_ReadExtendedStatusCompleted);
                _device.ReadExtendedStatus();
            }
        }

        /// <summary>
        /// Presenta all'utente le possibili azioni in caso di errore di comunicazione.
        /// </summary>
        /// <param name="error">Errore rilevato nella comunicazione</param>
        /// <returns>Restituisce l'azione scelta dall'utente per il superamento del problema</returns>
        private DialogResult ShowError(CommunicationErrors error)
        {
            // thread safe
            if (this.InvokeRequired)
            {
                // Marshals to the UI thread and returns the dialog result through Invoke, because
                // completion handlers may run on another thread.
                return (DialogResult)Invoke(new ShowErrorDelegate(ShowError), error);
            }

            // The first failures are retried silently. With the counter at 0 to 4 it is
            // incremented and Retry is returned, so five retries pass without a dialog. On the
            // sixth consecutive failure the counter is reset to 0 and the user is asked.
            // Successful completions reset the counter too.
            if (_errorCounter < 5)
            {
                _errorCounter++;
                return DialogResult.Retry;
            }
            else
            {
                // Resetting here means that if the user picks Retry, another five silent retries
                // follow before the next dialog.
                _errorCounter = 0;
            }

            ledPlotPolling.Color = LedColor.OFF;

            // With a project item the question offers offline editing; Cancel leads the caller to
            // RequestClose, which switches to offline mode.
            if (_item != null)
            {
                // mostare all'utente di periferica offline con possibilia di modifica configurazione se in modalità installazione
                return MessageBox.Show(this, StringManager.GetString("lblOfflineQuestion"), StringManager.GetString("Siren485FormPanel"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
            }
            else
            {
                // Without a project item, the specific communication error text is shown; Cancel
                // leads to RequestClose, which closes the form.
                return MessageBox.Show(this, CommunicationException.GetErrorString(error), StringManager.GetString("GNR_ERROR"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Imposta i nomi dei messaggi sintetici nella pagina.
        /// </summary>      
        private void SetNames()
        {
            // A null list and an empty list are handled alike: the page's timestamp is cleared and
            // the message names are left as they are.
            if (_syntDat == null)
            {
                // nessun progetto precaricato in memoria
                siren485Page.SetSyntTimestamp(string.Empty);
            }
            else if (_syntDat.Count == 0)
            {
                // nessun progetto precaricato in memoria
                siren485Page.SetSyntTimestamp(string.Empty);
            }
            else
            {
                // The raw bytes collected by the voice memory read are parsed here for message
                // names, macro names and the project timestamp.
                byte[] data = _syntDat.ToArray();
                string[] names1 = ISDManager.GetMessageNames(data);
                string[] names2 = ISDManager.GetMacroNames(data);

                // Default entries are removed from both name lists before the page receives them.
                string[] names3 = Siren485Page.RemoveDefaultMessages(names1);
                string[] names4 = Siren485Page.RemoveDefaultMacros(names2);

                siren485Page.SetMessagesFromProject(names3, names4);

                // imposta la data di creazione del progetto
                string timestamp = ISDManager.GetSyntTimestamp(data);
                siren485Page.SetSyntTimestamp(timestamp);
            }
        }

        #endregion

        public GalleRex.Localization.StringManager StringManager
        {
            get {
                // Resolved on every access from the shared localisation instance, so it never
                // returns a cached copy held by this form.
                return BSLocalization.getInstance().StringManager;
                }
        }

        #region Event handling for the siren485 floating form
        /// <summary>
        /// Notifica alle finestre chiamanti la richiesta di incollare la configurazione della finestra
        /// corrente in altre finestre di configurazione del dispositivo.
        /// </summary>
        /// <param name="sender">Mittente dell'evento</param>
        /// <param name="e">Dati associati all'evento</param>
        private void siren485Page_PasteSetup(object sender, EventArgs e)
        {
            // Only forwards the page's request; the listener does the pasting, for example into
            // other panels through PasteConfiguration.
            if (PasteSetup != null)
            {
                PasteSetup(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Notifica alle finestre chiamanti la richiesta di copiare la configurazione della finestra
        /// corrente su un documento di testo.
        /// </summary>
        /// <param name="sender">Mittente dell'evento</param>
        /// <param name="e">Dati associati all'evento</param>
        private void siren485Page_CopySetup(object sender, EventArgs e)
        {
            if (CopySetup != null)
            {
                // Sends the same 52-byte slice that the Setup property returns.
                CopySetup(this, new CopySetupEventArgs(siren485Page.Setup.GetBytes(0, 52)));
            }
        }
        #endregion

        #region Overridden event handling

        /// <summary>
        /// Libera le risorse utilizzate.
        /// </summary>
        /// <param name="disposing">True se le risorse gestite devono essere liberate</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inizializza il form.
        /// </summary>
        /// <param name="e">Dati associati all'evento</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // A project item whose session is already closed goes straight to offline editing
            // without any device traffic.
            if (_item != null)
            {
                if (_item.Device.Session.IsOpen == false)
                {
                    RequestClose();
                    return;
                }
            }
            // Entry point of the device sequence: the firmware-version read. Its success starts
            // the timer and with it Poll.
            WaitThread.Start();
            WaitThread.CustomMessage = StringManager.GetString("lblConnectingDevice");
            // Subscribed just before the request; the handler removes itself when the reply
            // arrives.
            _device.ReadFwVersionCompleted += new VersionEvent(_device_ReadFwVersionCompleted);
            _device.ReadFwVersion();
        }

        /// <summary>
        /// Procede con la chiusura dei thread in esecuzione e la liberazione delle risorse di comunicazione.
        /// </summary>
        /// <param name="e">Dati associati all'evento</param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Removes every completion handler this form may have subscribed, so a late device
            // callback cannot reach the closing form.
            siren485Page.Close();
            _device.EPROMReadCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMReadCompleted);
            _device.EPROMWriteCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
            _device.ReadExtendedStatusCompleted -= new DataEvent(_device_ReadExtendedStatusCompleted);
            _device.ReadFwVersionCompleted -= new VersionEvent(_device_ReadFwVersionCompleted);
            _device.ExtendedMemoryActionCompleted -= new DataEvent(_device_ExtendedMemoryActionCompleted);
            _device.ReadExtendedMemoryCompleted -= new DataEvent(_device_ReadExtendedMemoryCompleted);

            // The timer stops after the handlers are removed, so no further Poll can start a
            // request.
            _timer.Stop();
            WaitThread.Stop();
            WaitThread.Kill();

            // Only a form backed by a project item saves the edited setup back into that item.
            if (_item != null)
            {
                if (Status == Siren485FormPanelStatus.InstallingMode)
                {
                    if (siren485Page.Setup.Address.Value != _address)
                    {
                        siren485Page.Setup.SetBytes(0, new byte[] { (byte)_address });
                    }
                }

                // In installing mode the folder address is forced into byte 0 first, as in the
                // write path, so the project copy keeps the expected address.
                _item.Setup.SetBytes(0, siren485Page.Setup.GetBytes(0, Siren485Setup.SETUP_SIZE));
            }

            // Always cleared at the end, whatever the status, so the device object doesn't stay in
            // installation-address mode after the form is gone.
            _device.EnableInstallationAddress = false;
            base.OnClosing(e);
        }
        #endregion

        #region device communication handling

        /// <summary>
        /// Gestisce l'evento di termine lettura versione firmware dal dispositivo.
        /// </summary>
        /// <param name="args">Dati associati all'evento</param>
        private void _device_ReadFwVersionCompleted(MultiDRX.VersionEventArgs args)
        {
            // Removed first, so a retry below can subscribe again without the handler being
            // attached twice.
            _device.ReadFwVersionCompleted -= new MultiDRX.VersionEvent(_device_ReadFwVersionCompleted);
 
            if (args.IsSuccessful == false)
            {
                // The wait indicator is hidden while ShowError may show a dialog, then restarted
                // below if a setup transfer is still pending.
                if ((_readSetupRequest == true) || (_writeSetupRequest == true))
                {
                    WaitThread.Stop();
                }

                // Any answer other than Retry ends in RequestClose: offline editing with a project
                // item, closing without one.
                if (ShowError(args.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }

                // Each retry flips the mode, which toggles the installation address in the Status
                // setter, so consecutive attempts alternate between the two addresses.
                if (_status == Siren485FormPanelStatus.NormalMode)
                {
                    Status = Siren485FormPanelStatus.InstallingMode;
                }
                else
                {
                    Status = Siren485FormPanelStatus.NormalMode;
                }

                // Same condition as above, so the indicator is restored only when it was stopped.
                if ((_readSetupRequest == true) || (_writeSetupRequest == true))
                {
                    WaitThread.Start();
                    WaitThread.CustomMessage = StringManager.GetString("lblConnectingDevice");
                }

                // Re-subscribes and repeats the firmware-version read; the timer stays stopped
                // until one attempt succeeds.
                _device.ReadFwVersionCompleted += new MultiDRX.VersionEvent(_device_ReadFwVersionCompleted);
                _device.ReadFwVersion();
            }
            else
            {
                // On success the product type is read from the device and used for the title, the
                // page type and whether voice memory is read.
                _errorCounter = 0;
                string productName = string.Empty;
                Siren485Type type = (Siren485Type)_device.ProductType;
                switch (type)
                {
                    case Siren485Type.V1:
                        productName = StringManager.GetString("GEN_LedaTypeV1");
                        break;
                    case Siren485Type.V2:
                        productName = StringManager.GetString("GEN_LedaTypeV2");
                        // A V2 siren has its voice memory read on the next Poll, before the setup
                        // read.
                        _readSyntRequest = true;
                        break;
                    default:
                        productName = Devices485Manager.LocalizeProductName(args.Description);
                        break;
                }

                // The title combines the localised panel name with the product name and the
                // firmware version parts from the reply.
                Text = StringManager.GetString("Siren485FormPanel") + " - " + StringManager.GetString("SensoroneFormPanelDescription", productName, args.Major.ToString(), args.Minor.ToString(), args.Revision);
                Siren485Type = (Siren485Type)_device.ProductType;// altrimenti quando cambia lo stato il controllo diventa enabled. non ho capito perché.

                // Once online, the type comes from the device, so the manual V1/V2 selector is
                // locked.
                pnlLedaType.Enabled = false;
                // Starts the polling cycle; from now on each completion handler restarts the
                // timer.
                _timer.Start();
            }
        }

        /// <summary>
        /// Gestisce l'evento di termine scrittura configurazione dal dispositivo.
        /// </summary>
        /// <param name="sender">Mittente dell'evento</param>
        /// <param name="e">Dati associati all'evento</param>
        private void _device_EPROMWriteCompleted(object sender, CommunicationEventArgs e)
        {
            // The flag is cleared before the outcome is checked, so a failed write is retried here
            // directly rather than by Poll.
            _device.EPROMWriteCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
            _writeSetupRequest = false;
            WaitThread.Stop();

            if (e.IsSuccessful == false)
            {
                // Unlike the read handlers, a retried write keeps the current mode and
                // installation address.
                if (ShowError(e.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }
                // The whole page setup is written again, with this handler re-subscribed first.
                WaitThread.Start();
                _device.EPROMWriteCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
                _device.WriteEprom(siren485Page.Setup.Data);
            }
            else
            {
                // A successful write clears the address-mismatch warning that the setup read
                // showed.
                _errorCounter = 0;
                if (lblMessagge.Visible)
                {
                    lblMessagge.Visible = false;
                }
                // Polling resumes; the next tick reads status unless another request is pending.
                _timer.Start();
            }
        }

        /// <summary>
        /// Gestisce l'evento di termine lettura configurazione dal dispositivo.
        /// </summary>
        /// <param name="sender">Mittente dell'evento</param>
        /// <param name="e">Dati associati all'evento</param>
        private void _device_EPROMReadCompleted(object sender, CommunicationEventArgs e)
        {
            // The flag is cleared before checking the outcome. The failure path sets it again,
            // together with the voice flag, before restarting from the firmware-version read.
            _device.EPROMReadCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMReadCompleted);
            _readSetupRequest = false;
            WaitThread.Stop();

            if (e.IsSuccessful == false)
            {
                if (ShowError(e.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }
                // Same alternation as the firmware-version retry. The sequence then restarts from
                // the firmware-version read with a voice memory read and the setup read
                // re-requested, and a pending setup write request is dropped.
                if (_status == Siren485FormPanelStatus.NormalMode)
                {
                    Status = Siren485FormPanelStatus.InstallingMode;
                }
                else
                {
                    Status = Siren485FormPanelStatus.NormalMode;
                }
                _readSetupRequest = true;
                _writeSetupRequest = false;
                _readSyntRequest = true;
                if (WaitThread.IsRunning() == false)
                {
                    WaitThread.Start();
                }
                _device.ReadFwVersionCompleted += new MultiDRX.VersionEvent(_device_ReadFwVersionCompleted);
                _device.ReadFwVersion();
            }
            else
            {
                _errorCounter = 0;
                // The device's EPROM contents replace the page setup from offset 0, address byte
                // included.
                siren485Page.Setup.SetBytes(0, _device.EPROM);
                // In installing mode, a stored address different from the folder address triggers
                // a warning that the next write will change it.
                if (Status == Siren485FormPanelStatus.InstallingMode)
                {
                    if (siren485Page.Setup.Address.Value != _address)
                    {
                        lblMessagge.Text = StringManager.GetString("LEDA_message1");
                        // A stored address of 0 is described with a dedicated text instead of the
                        // number.
                        if (siren485Page.Setup.Address.Value == 0)
                        {
                            lblMessagge.Text += StringManager.GetString("LEDA_message2") + ". ";
                        }
                        else
                        {
                            lblMessagge.Text += siren485Page.Setup.Address.Value + ". ";
                        }
                        lblMessagge.Text += Environment.NewLine;
                        // The second line names the folder address that a later write, or
                        // OnClosing, will store in byte 0.
                        lblMessagge.Text += StringManager.GetString("LEDA_message3") + _address + ". ";
                        if (lblMessagge.Visible == false)
                        {
                            lblMessagge.Visible = true;
                        }
                        if (pbWarning.Visible == false)
                        {
                            pbWarning.Visible = true;
                        }
                    }
                }
                // Polling resumes with the setup loaded; later ticks go to any pending write or to
                // status reads.
                _timer.Start();
            }
        }

        /// <summary>
        /// Gestisce l'evento di termine del polling periodico del dispositivo.
        /// </summary>
        /// <param name="args">Dati associati all'evento</param>
        private void _device_ReadExtendedStatusCompleted(MultiDRX.DataEventArgs args)
        {
            // On failure nothing is sent again from here: the mode flips and the timer restart at
            // the end lets Poll send the next request.
            _device.ReadExtendedStatusCompleted -= new MultiDRX.DataEvent(_device_ReadExtendedStatusCompleted);
            if (args.IsSuccessful == false)
            {
                if ((_readSetupRequest == true) || (_writeSetupRequest == true))
                {
                    WaitThread.Stop();
                }

                // Cancel stops the cycle through RequestClose, and the early return skips the
                // timer restart.
                if (ShowError(args.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }

                // Flips normal and installing mode, so the next poll goes out with the
                // installation address toggled.
                if (_status == Siren485FormPanelStatus.NormalMode)
                {
                    Status = Siren485FormPanelStatus.InstallingMode;
                }
                else
                {
                    Status = Siren485FormPanelStatus.NormalMode;
                }

                // Restores the wait indicator only if a setup transfer was pending when it was
                // stopped above.
                if ((_readSetupRequest == true) || (_writeSetupRequest == true))
                {
                    WaitThread.Start();
                }
            }
            else
            {
                _errorCounter = 0;
                // A successful reply with null or empty data changes nothing on screen, and
                // polling simply continues.
                if (args.Data != null)
                {
                    if (args.Data.Length > 0)
                    {
                        siren485Page.Status = new Siren485Status(args.Data);
                        // The mute panel is shown for operation mode values 0, 1 and 4 and hidden
                        // for any other value.
                        bool showMuteLabel = siren485Page.Status.OperationMode.Value == 0 ||
                            siren485Page.Status.OperationMode.Value == 1 ||
                            siren485Page.Status.OperationMode.Value == 4;
                        if (pnlLedaMute.Visible != showMuteLabel)
                        {
                            pnlLedaMute.Visible = showMuteLabel;
                        }

                        // The jumper label follows the status flag, and the visibility is only
                        // changed when it differs.
                        if (lblMessageJumper.Visible != siren485Page.Status.Flags[Siren485StatusFlags.INSTALLAZIONE])
                        {
                            lblMessageJumper.Visible = siren485Page.Status.Flags[Siren485StatusFlags.INSTALLAZIONE];
                        }

                        // The warning icon is shared with the address-mismatch message: the flag
                        // always shows it, but it is hidden only when that message is not visible
                        // either.
                        if (siren485Page.Status.Flags[Siren485StatusFlags.INSTALLAZIONE] == true)
                        {
                            pbWarning.Visible = true;
                        }
                        else
                        {
                            if (lblMessagge.Visible == false)
                            {
                                pbWarning.Visible = false;
                            }
                        }

                    }
                }
            }
            // Reached after a success and after a failure the user chose to retry, so polling goes
            // on in both cases.
            _timer.Start();
        }

        /// <summary>
        /// Gestisce l'evento di termine azione su memoria sintetica del dispositivodel dispositivo.
        /// </summary>
        /// <param name="args">Dati associati all'evento</param>
        private void _device_ExtendedMemoryActionCompleted(MultiDRX.DataEventArgs args)
        {
            // Handles both ends of the voice memory read; _syntLedaCurrentAction tells whether the
            // open or the close just finished.
            _device.ExtendedMemoryActionCompleted -= new MultiDRX.DataEvent(_device_ExtendedMemoryActionCompleted);
            if (args.IsSuccessful == false)
            {
                // On any failure the voice read is abandoned rather than retried: the collected
                // bytes are discarded, the page's timestamp is cleared through SetNames, voice
                // controls are re-enabled and normal polling resumes.
                _syntLedaCurrentAction = ExtendedMemoryActionEnum.Close;
                _readSyntRequest = false;
                _syntDat.Clear();
                SetNames();
                WaitThread.Stop();
                siren485Page.SyntControlEnable = true;
                _timer.Start();
                return;
            }

            // Only Open and Close are handled; any other action value leaves the sequence without
            // a restarted timer.
            switch (_syntLedaCurrentAction)
            {
                case ExtendedMemoryActionEnum.Open:
                    _syntDat.Clear();
                    // The read starts at 16 * 8448 = 135168, the same value the field starts with,
                    // and the buffer is cleared first so repeated reads don't append to old data.
                    _readSyntOffset = 16 * 8448;
                    _device.ReadExtendedMemoryCompleted += new MultiDRX.DataEvent(_device_ReadExtendedMemoryCompleted);
                    // The first block read; each following block is requested from
                    // _device_ReadExtendedMemoryCompleted.
                    _device.ReadExtendedMemory((uint)_readSyntOffset, SYNT_BUFFER_LENGTH);
                    break;
                // The memory was closed after the last block: the wait indicator stops, polling
                // resumes, the collected bytes are turned into names, and voice controls are
                // enabled again.
                case ExtendedMemoryActionEnum.Close:
                    WaitThread.Stop();
                    _timer.Start();
                    SetNames();
                    siren485Page.SyntControlEnable = true;
                    break;
            }
        }

        /// <summary>
        /// Gestisce l'evento di termine lettura memoria extra dal dispositivo.
        /// </summary>
        /// <param name="args">Dati associati all'evento</param>
        private void _device_ReadExtendedMemoryCompleted(MultiDRX.DataEventArgs args)
        {
            // Reads the block chain one 32-byte request at a time, re-subscribing before each
            // request.
            _device.ReadExtendedMemoryCompleted -= new DataEvent(_device_ReadExtendedMemoryCompleted);
            if (args.IsSuccessful == false)
            {
                _syntLedaCurrentAction = ExtendedMemoryActionEnum.Close;
                _readSyntRequest = false;
                _syntDat.Clear();
                SetNames();
                WaitThread.Stop();
                siren485Page.SyntControlEnable = true;
                _timer.Start();
                return;
            }
            // The bytes are appended in request order. The offset grows by SYNT_BUFFER_LENGTH per
            // request, whatever length the reply actually had.
            _syntDat.AddRange(args.Data);
            _readSyntOffset += SYNT_BUFFER_LENGTH;
            // Reading goes on while the offset is below 135920. From 135168 in steps of 32, reads
            // are issued at 135168 through 135904, which is 24 requests or 768 bytes when every
            // reply is full. After the last one the offset is 135936 and the memory is closed.
            if (_readSyntOffset < 135920)
            {
                _device.ReadExtendedMemoryCompleted += new MultiDRX.DataEvent(_device_ReadExtendedMemoryCompleted);
                _device.ReadExtendedMemory((uint)_readSyntOffset, SYNT_BUFFER_LENGTH);
            }
            else
            {
                // Closing the memory routes the next completion to the Close case, which applies
                // the names.
                _syntLedaCurrentAction = ExtendedMemoryActionEnum.Close;
                _device.ExtendedMemoryActionCompleted += new MultiDRX.DataEvent(_device_ExtendedMemoryActionCompleted);
                _device.ExtendedMemoryAction(_syntLedaCurrentAction);
            }
        }
        #endregion

        #region controls handling

        /// <summary>
        /// Notifica la richiesta di scrivere la configurazione nella memoria del dispositivo.
        /// </summary>
        /// <param name="sender">Mittente dell'evento</param>
        /// <param name="e">Dati associati all'evento</param>
        private void siren485Page_WriteSetupRequest(object sender, EventArgs e)
        {
            // A second request while one is pending is ignored, so the wait indicator is started
            // only once.
            if (_writeSetupRequest == true)
            {
                return;
            }
            // The write itself starts on a later tick, when Poll finds the flag;
            // _device_EPROMWriteCompleted stops the indicator.
            WaitThread.Start();
            _writeSetupRequest = true;
        }

        /// <summary>
        /// Notifica la richiesta di leggere la configurazione nella memoria del dispositivo.
        /// </summary>
        /// <param name="sender">Mittente dell'evento</param>
        /// <param name="e">Dati associati all'evento</param>
        private void siren485Page_ReadSetupRequest(object sender, EventArgs e)
        {
            // Same guard as for writes; Poll reads setup before any pending write.
            if (_readSetupRequest == true)
            {
                return;
            }
            WaitThread.Start();
            _readSetupRequest = true;
        }

        /// <summary>
        /// Notifica lo scadere del periodo del timer di visualizzazione.
        /// </summary>
        /// <param name="sender">Mittente dell'evento</param>
        /// <param name="e">Dati associati all'evento</param>
        private void _timer_Tick(object sender, EventArgs e)
        {
            // Stopped before polling so only one request is in flight; the completion handler
            // restarts the timer.
            _timer.Stop();
            Poll();
        }

        /// <summary>
        /// Notifica il cambio dello stato del controllo che determina il tipo di sirena LEDA V1
        /// </summary>
        /// <param name="sender">Evento generato da questo controllo</param>
        /// <param name="e">Dati associati all'evento</param>
        private void rbLedaV1_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons fire CheckedChanged on a switch. Each maps to the same type, and
            // the setter's equality guard makes the second call do nothing.
            Siren485Type = (rbLedaV1.Checked == true ? Siren485Type.V1 : Siren485Type.V2);
        }

        /// <summary>
        /// Notifica il cambio dello stato del controllo che determina il tipo di sirena LEDA V2
        /// </summary>
        /// <param name="sender">Evento generato da questo controllo</param>
        /// <param name="e">Dati associati all'evento</param>
        private void rbLedaV2_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the V1 handler: checked means V2, unchecked means V1.
            Siren485Type = (rbLedaV2.Checked == true ? Siren485Type.V2 : Siren485Type.V1);
        }

        #endregion

        #region synthesis

        /// <summary>
        /// Gestisce l'evento di richiesta di scrittura parlato sintetizzato.
        /// </summary>
        /// <param name="sender">Mittente dell'evento</param>
        /// <param name="e">Dati associati all'evento</param>
        private void siren485Page_WriteSynt(object sender, EventArgs e)
        {
            // With an open session only TCP and serial connections may write voice data; others
            // get a warning and nothing is opened. With no open session the editor opens anyway.
            if (ModulesManager.Manager.CurrentModule.Session.IsOpen)
            {
                if (ModulesManager.Manager.CurrentModule.Session.Settings.Type != MultiDRX.Settings.ConnectionType.Tcp)
                {
                    if (ModulesManager.Manager.CurrentModule.Session.Settings.Type != MultiDRX.Settings.ConnectionType.Serial)
                    {
                        MessageBox.Show(BSLocalization.getInstance().StringManager.GetString("GEN_NotSupportedConnection"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            // The voice controls stay disabled until a voice read ends online, or until the names
            // are applied below offline.
            siren485Page.SyntControlEnable = false;
            // The address range for the voice editor comes from the current module.
            SyntLedaMainForm form = new SyntLedaMainForm(SyntProjectType.Leda, ModulesManager.Manager.CurrentModule.MinDeviceSyntAddress, ModulesManager.Manager.CurrentModule.MaxDeviceSyntAddress);
            form.SettableAddress = false;
            // In installation-address mode the editor targets the installation address; otherwise
            // it gets the siren's own address.
            if (_device.EnableInstallationAddress)
            {
                form.EnableInstallationAddress = true;
            }
            else
            {
                form.SirenAddress = _device.Address;
            }
            // The editor raises this event to write data. form_WriteSyntRequestAddress sends it
            // through the current module.
            form.WriteSyntRequestAddress += new WriteSyntRequestAddressDelegate(form_WriteSyntRequestAddress);
            // The volume is read from the module before the dialog and stored back after it, so
            // the user's setting carries over between sessions.
            form.TtsVolume = ModulesManager.Manager.CurrentModule.SyntLedaVolume;
            form.ShowDialog(this);
            ModulesManager.Manager.CurrentModule.SyntLedaVolume = form.TtsVolume;

            // Online, the device memory is read again on the next Poll so the page shows what was
            // really written.
            if (siren485Page.OfflineMode == false)
            {
                if (_readSyntRequest == false)
                {
                    _readSyntRequest = true;
                }
            }
            else
            {
                // Offline, the names come straight from the editor's project, without the
                // defaults, and the voice controls are enabled at once.
                string[] boh1 = form.GetMessageNames();
                string[] boh2 = form.GetMacroNames();

                string[] names1 = Siren485Page.RemoveDefaultMessages(boh1);
                string[] names2 = Siren485Page.RemoveDefaultMacros(boh2);

                siren485Page.SetMessagesFromProject(names1, names2);
                siren485Page.SyntControlEnable = true;
            }
        }

        /// <summary>
        /// Gestisce l'evento di richiesta di scrittura memoria sintetica parlata.
        /// </summary>
        /// <param name="sender">Mittente dell'evento</param>
        /// <param name="args">Dati associati all'evento</param>
        private void form_WriteSyntRequestAddress(object sender, SyntRequestAddressEventArgs args)
        {
            ((SyntLedaMainForm)sender).Enabled = false;
            // The editor form is disabled around the write, so the user cannot act on it while the
            // data goes out.
            ModulesManager.Manager.CurrentModule.WriteSyntLedaData(args.DeviceAddress, new MemArray(args.FileName, args.FileSections));
            ((SyntLedaMainForm)sender).Enabled = true;
        }
        #endregion

        #region events

        /// <summary>
        /// Evento che segnala che l'utente ha richiesto di incollare la configurazione in altre finestre di pannelli dello stesso tipo
        /// </summary>
        public event EventHandler PasteSetup;

        /// <summary>
        /// Evento che segnala che l'utente ha richiesto di copiare la configurazione in un documento di testo
        /// </summary>
        public event EventHandler<CopySetupEventArgs> CopySetup;
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Inizializza i controlli del form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMessageJumper = new System.Windows.Forms.Label();
            this.lblMessagge = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbLedaV2 = new System.Windows.Forms.RadioButton();
            this.rbLedaV1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlLedaType = new System.Windows.Forms.Panel();
            this.pnlLedaMute = new System.Windows.Forms.Panel();
            this.lblLedaMute = new SmoothLabel(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbWarning = new System.Windows.Forms.PictureBox();
            this.ledPlotPolling = new LedLabelControl();
            this.lblOffline = new SmoothLabel(this.components);
            this.siren485Page = new Siren485Page();
            this.panel2.SuspendLayout();
            this.pnlLedaType.SuspendLayout();
            this.pnlLedaMute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessageJumper
            // 
            this.lblMessageJumper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessageJumper.AutoSize = true;
            this.lblMessageJumper.ForeColor = System.Drawing.Color.Red;
            this.lblMessageJumper.Location = new System.Drawing.Point(614, 48);
            this.lblMessageJumper.Name = "lblMessageJumper";
            this.lblMessageJumper.Size = new System.Drawing.Size(173, 13);
            this.lblMessageJumper.TabIndex = 4;
            this.lblMessageJumper.Tag = "LEDA_messageJumper";
            this.lblMessageJumper.Text = "Ponticello di installazione collegato.";
            this.lblMessageJumper.Visible = false;
            // 
            // lblMessagge
            // 
            this.lblMessagge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessagge.BackColor = System.Drawing.SystemColors.Control;
            this.lblMessagge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessagge.ForeColor = System.Drawing.Color.Red;
            this.lblMessagge.Location = new System.Drawing.Point(617, 13);
            this.lblMessagge.Multiline = true;
            this.lblMessagge.Name = "lblMessagge";
            this.lblMessagge.ReadOnly = true;
            this.lblMessagge.Size = new System.Drawing.Size(362, 32);
            this.lblMessagge.TabIndex = 7;
            this.lblMessagge.Text = "Dispositivo in modalità di installazione e con indirizzo di default. \r\nAlla prossima operazione di scrittura verrà settato l'indirizzo 1.";
            this.lblMessagge.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbLedaV2);
            this.panel2.Controls.Add(this.rbLedaV1);
            this.panel2.Location = new System.Drawing.Point(155, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(220, 33);
            this.panel2.TabIndex = 58;
            // 
            // rbLedaV2
            // 
            this.rbLedaV2.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbLedaV2.Checked = true;
            this.rbLedaV2.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.rbLedaV2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Silver;
            this.rbLedaV2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.rbLedaV2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.rbLedaV2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbLedaV2.Location = new System.Drawing.Point(114, 5);
            this.rbLedaV2.Name = "rbLedaV2";
            this.rbLedaV2.Size = new System.Drawing.Size(100, 22);
            this.rbLedaV2.TabIndex = 53;
            this.rbLedaV2.TabStop = true;
            this.rbLedaV2.Tag = "GEN_LedaTypeV2";
            this.rbLedaV2.Text = "Leda485VOX";
            this.rbLedaV2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbLedaV2.UseVisualStyleBackColor = true;
            this.rbLedaV2.CheckedChanged += new System.EventHandler(this.rbLedaV2_CheckedChanged);
            // 
            // rbLedaV1
            // 
            this.rbLedaV1.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbLedaV1.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.rbLedaV1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Silver;
            this.rbLedaV1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.rbLedaV1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.rbLedaV1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbLedaV1.Location = new System.Drawing.Point(5, 5);
            this.rbLedaV1.Name = "rbLedaV1";
            this.rbLedaV1.Size = new System.Drawing.Size(100, 22);
            this.rbLedaV1.TabIndex = 52;
            this.rbLedaV1.Tag = "GEN_LedaTypeV1";
            this.rbLedaV1.Text = "Leda485";
            this.rbLedaV1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbLedaV1.UseVisualStyleBackColor = true;
            this.rbLedaV1.CheckedChanged += new System.EventHandler(this.rbLedaV1_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 58;
            this.label1.Tag = "gbTresType";
            this.label1.Text = "Tipo di dispositivo selezionato:";
            // 
            // pnlLedaType
            // 
            this.pnlLedaType.Controls.Add(this.panel2);
            this.pnlLedaType.Controls.Add(this.label1);
            this.pnlLedaType.Location = new System.Drawing.Point(14, 3);
            this.pnlLedaType.Name = "pnlLedaType";
            this.pnlLedaType.Size = new System.Drawing.Size(381, 33);
            this.pnlLedaType.TabIndex = 59;
            // 
            // pnlLedaMute
            // 
            this.pnlLedaMute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlLedaMute.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLedaMute.Controls.Add(this.lblLedaMute);
            this.pnlLedaMute.Controls.Add(this.pictureBox1);
            this.pnlLedaMute.Location = new System.Drawing.Point(421, 13);
            this.pnlLedaMute.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLedaMute.Name = "pnlLedaMute";
            this.pnlLedaMute.Size = new System.Drawing.Size(110, 76);
            this.pnlLedaMute.TabIndex = 60;
            this.pnlLedaMute.Visible = false;
            // 
            // lblLedaMute
            // 
            this.lblLedaMute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLedaMute.ForeColor = System.Drawing.Color.Red;
            this.lblLedaMute.Location = new System.Drawing.Point(1, 41);
            this.lblLedaMute.Name = "lblLedaMute";
            this.lblLedaMute.Size = new System.Drawing.Size(109, 34);
            this.lblLedaMute.TabIndex = 1;
            this.lblLedaMute.Tag = "lblLedaMute";
            this.lblLedaMute.Text = "Segnalazioni acustiche disattivate";
            this.lblLedaMute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLedaMute.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.siren_mute;
            this.pictureBox1.Location = new System.Drawing.Point(34, 3);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pbWarning
            // 
            this.pbWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbWarning.Image = Properties.Resources.warning;
            this.pbWarning.Location = new System.Drawing.Point(560, 13);
            this.pbWarning.Name = "pbWarning";
            this.pbWarning.Size = new System.Drawing.Size(48, 48);
            this.pbWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWarning.TabIndex = 6;
            this.pbWarning.TabStop = false;
            this.pbWarning.Visible = false;
            // 
            // ledPlotPolling
            // 
            this.ledPlotPolling.Color = LedColor.OFF;
            this.ledPlotPolling.Location = new System.Drawing.Point(20, 35);
            this.ledPlotPolling.Name = "ledPlotPolling";
            this.ledPlotPolling.Size = new System.Drawing.Size(258, 16);
            this.ledPlotPolling.TabIndex = 2;
            this.ledPlotPolling.Tag = "ledPlotPolling";
            this.ledPlotPolling.Text = "Interrogazione dispositivo in corso...";
            // 
            // lblOffline
            // 
            this.lblOffline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOffline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffline.ForeColor = System.Drawing.Color.Red;
            this.lblOffline.Location = new System.Drawing.Point(766, 7);
            this.lblOffline.Name = "lblOffline";
            this.lblOffline.Size = new System.Drawing.Size(197, 23);
            this.lblOffline.TabIndex = 57;
            this.lblOffline.Tag = "lblOffline";
            this.lblOffline.Text = "Nessuna connessione";
            this.lblOffline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOffline.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.lblOffline.Visible = false;
            // 
            // siren485Page
            // 
            this.siren485Page.AutoScroll = true;
            this.siren485Page.HighlightColor = System.Drawing.Color.Orange;
            this.siren485Page.Image = null;
            this.siren485Page.Location = new System.Drawing.Point(9, 44);
            this.siren485Page.Name = "siren485Page";
            this.siren485Page.OfflineMode = false;
            this.siren485Page.Setup = null;
            this.siren485Page.Siren485Type = Siren485Type.V2;
            this.siren485Page.Size = new System.Drawing.Size(983, 639);
            this.siren485Page.Status = null;
            this.siren485Page.SyntControlEnable = false;
            this.siren485Page.TabIndex = 5;
            this.siren485Page.UserCanEdit = true;
            this.siren485Page.UserCanView = true;
            // 
            // Siren485FormPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1003, 688);
            this.Controls.Add(this.pnlLedaMute);
            this.Controls.Add(this.ledPlotPolling);
            this.Controls.Add(this.pnlLedaType);
            this.Controls.Add(this.lblOffline);
            this.Controls.Add(this.lblMessagge);
            this.Controls.Add(this.pbWarning);
            this.Controls.Add(this.lblMessageJumper);
            this.Controls.Add(this.siren485Page);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1019, 727);
            this.Name = "Siren485FormPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "Siren485FormPanel";
            this.Text = "Siren485Form";
            this.panel2.ResumeLayout(false);
            this.pnlLedaType.ResumeLayout(false);
            this.pnlLedaType.PerformLayout();
            this.pnlLedaMute.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
