/*
 * Drives the window for a 485 power supply. It reads the device's stored setup, lets the embedded
 * page edit it and write it back, polls extended status, and runs one-shot commands such as a
 * battery test. Control runs as a single-request loop: a 100 ms timer fires once, Poll issues one
 * device request and subscribes its completion handler, and that handler unsubscribes itself and
 * restarts the timer. Pending setup reads and writes are flags that Poll checks. When a request
 * fails, ShowError decides whether to retry, and each retry flips between normal and installing
 * mode, which switches the device's installation-address option.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using MultiDRX;
using MultiDRX.Devices485.Commands;
using MultiDRX.Devices485.Devices;

using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Device485Status;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Modules.Pages;
using GalleRex.Browsers.Modules;
using GalleRex.Localization;

namespace GalleRex.Browsers.Forms
{
    /// <summary>
    /// Raises CopySetup and PasteSetup to its owner when the embedded page asks for them, and on
    /// closing it copies the edited setup back into the device item it was opened with.
    /// </summary>
    public class Power485FormPanel : Form, IStringManaged
    {
        public event EventHandler PasteSetup;

        public event EventHandler<CopySetupEventArgs> CopySetup;
     
        private Device485Item _item;
        
        private Power485 _device;
        /// <summary>
        /// Holds the device address at the time the window opened. It is compared with the setup's
        /// address byte to detect a mismatch, and it is written back into that byte in installing
        /// mode.
        /// </summary>
        private uint _address;
        /// <summary>
        /// Each tick stops this timer, so it acts as a 100 ms one-shot that the completion handlers
        /// restart.
        /// </summary>
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        private bool _writeSetupRequest = false;
        /// <summary>
        /// Starts true, so the first Poll reads the stored setup before any status polling.
        /// </summary>
        private bool _readSetupRequest = true;
       
        
        /// <summary>
        /// Counts consecutive failures that ShowError retries silently; each successful completion
        /// resets it to zero.
        /// </summary>
        private uint _errorCounter = 0;
        private Power485FormPanelStatus _status;
        /// <summary>
        /// Changing the mode also sets the device's installation-address option: off for normal
        /// mode, on otherwise. Assigning the current value does nothing.
        /// </summary>
        private Power485FormPanelStatus Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    if (_status == Power485FormPanelStatus.NormalMode)
                        _device.EnableInstallationAddress = false;
                    else
                        _device.EnableInstallationAddress = true;
                }
            }
        }

        private System.ComponentModel.IContainer components;
        private SmoothLabel lblOffline;
        private LedLabelControl ledPlotPolling;
        private System.Windows.Forms.TextBox lblMessagge;
        private System.Windows.Forms.PictureBox pbWarning;
        private GalleRex.Browsers.Modules.Pages.Power485Page power485Page;

        /// <summary>
        /// Opens with an empty panel output string.
        /// </summary>
        public Power485FormPanel(Device485Item item)
            : this(item, string.Empty)
        {
            
        }
        
        /// <summary>
        /// Casts the item's device to Power485, so the item must hold one. The page's events are
        /// routed to handlers here; the timer is only configured, and it first starts after a
        /// successful firmware-version reply.
        /// </summary>
        public Power485FormPanel(Device485Item item, string panelOutput)  
        {
            InitializeComponent();
            StringManager.SetControlText(this);
                
            _item = item;
            _device = (Power485)_item.Device;
            _address = _item.Device.Address; 
            
            power485Page.ReadSetupRequest += new EventHandler(power485Page_ReadSetupRequest);
            power485Page.WriteSetupRequest += new EventHandler(power485Page_WriteSetupRequest);
            power485Page.CopySetup += new EventHandler(power485Page_CopySetup);
            power485Page.PasteSetup += new EventHandler(power485Page_PasteSetup);
            power485Page.TestBatteryRequest += new EventHandler(power485Page_TestBatteryRequest);
            power485Page.DeleteHistoryRequest += new EventHandler(power485Page_DeleteHistoryRequest);
            power485Page.ResetOutEvent += new Power485ResetOutEventHandler(power485Page_ResetOutEvent);
            power485Page.Init(item, panelOutput);
            _timer.Interval = 100;
            _timer.Tick += new EventHandler(_timer_Tick);
            
            ModulesManager current = ModulesManager.Manager;
            bool testmode = current.CurrentModule.TestMode;
        }

        /// <summary>
        /// When the current module disables these features, a notice is shown and the form closes
        /// before base OnLoad runs, so the Load event is not raised.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (ModulesManager.Manager.CurrentModule.DisablePowerSupply485Features)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Feature not available for this BrowserOne version.",
                    Application.ProductName, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                this.Close();
                return;
            }
            base.OnLoad(e);
        }
        
     
        /// <summary>
        /// If the session is closed, the window stays open in offline display. Otherwise connection
        /// starts with a firmware-version request, and its handler decides whether polling can
        /// begin.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if ((_item != null) && (!_item.Device.Session.IsOpen))
            {
                RequestClose();
                return;
            }
            
            WaitThread.Start();
            WaitThread.CustomMessage = StringManager.GetString("lblConnectingDevice");
            _device.ReadFwVersionCompleted += new VersionEvent(_device_ReadFwVersionCompleted);
            _device.ReadFwVersion();
        }
            
        /// <summary>
        /// Detaches every device handler and stops the timer and the wait indicator, so that late
        /// completions do not call into the closing form.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {            
            _device.ReadFwVersionCompleted -= new VersionEvent(_device_ReadFwVersionCompleted);
            _device.ReadExtendedStatusCompleted -= new DataEvent(_device_ReadExtendedStatusCompleted);
            _device.EPROMReadCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMReadCompleted);
            _device.EPROMWriteCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
            _device.ExecuteCommandCompleted -= new DataEvent(_device_ExecuteCommandCompleted);
            _timer.Stop();
            WaitThread.Stop();
            WaitThread.Kill();   
            if (_item != null)
            {
                 // In installing mode, a changed address byte is set back to the opening address
                 // before the setup bytes are copied into the item.
                 if ((Status == Power485FormPanelStatus.InstallingMode) && (power485Page.Setup.Address.Value != _address))
                    power485Page.Setup.SetBytes(0, new Byte[] { (byte)_address });
                
                _item.Setup.SetBytes(0, power485Page.Setup.GetBytes(0, Power485Setup.SETUP_SIZE));
            }
            
            // Leaves the device with the installation-address option off, whichever mode the
            // window ended in.
            _device.EnableInstallationAddress = false;            
            base.OnClosing (e);
        }

        // GESTIONE DEL COPIA E INCOLLA
        public byte[] Setup
        {
            // Returns the first 32 setup bytes, the same block that CopySetup sends.
            get { return power485Page.Setup.GetBytes(0, 32); }
        }
        
        /// <summary>
        /// A null argument is ignored and any length other than 32 throws. Byte 0 is skipped, so
        /// pasting keeps the current address: a 32-byte block becomes 31 bytes written from offset
        /// 1.
        /// </summary>
        public void PasteConfiguration(byte[] configuration)
        {
            if (configuration == null) return;            
            if (configuration.Length != 32) 
                throw new ArgumentOutOfRangeException("Argument with " + configuration.Length + " bytes. Setup must have size " + 32u);
                
            new Power485Setup(configuration);
            byte[] data = new byte[configuration.Length-1];
            Buffer.BlockCopy(configuration, 1, data, 0, data.Length);
            power485Page.Setup.SetBytes(1, data);
        }
        
        // GESTIONE MASCHERA E DI POLLING

        private void RequestClose()
        {
            // Re-invokes itself on the UI thread when called from another thread, because it
            // changes controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.RequestClose));
                return;
            }
            // With an item, the window switches to offline display in normal mode instead of
            // closing. The firmware handler clears _item for a class 64 device, so in that case
            // the form closes.
            if (_item != null)
            {
                Status = Power485FormPanelStatus.NormalMode;
                ledPlotPolling.Visible = false;
                lblOffline.Visible = true;
                pbWarning.Visible = false;
                lblMessagge.Visible = false;
                power485Page.OfflineMode = true;
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// The first five consecutive failures return Retry silently: while the counter is 0 to 4
        /// it is incremented and Retry is returned. At 5 the counter resets, the LED turns off and
        /// the user is asked, so the sixth failure in a row shows a dialog.
        /// </summary>
        private DialogResult ShowError(MultiDRX.CommunicationErrors error)
        {
            if (this.InvokeRequired)
                return (DialogResult)this.Invoke(new ShowErrorDelegate(this.ShowError), error);
            
            if (_errorCounter < 5)
            {
                _errorCounter++;
                return DialogResult.Retry;
            }

            _errorCounter = 0;
            ledPlotPolling.Color = LedColor.OFF;
          
            // With an item, the offline question is shown; without one, the text for the specific
            // communication error is shown.
            if (_item != null)
                return MessageBox.Show(
                    this,
                    StringManager.GetString("lblOfflineQuestion"),
                    StringManager.GetString("Power485FormPanel"),
                    MessageBoxButtons.RetryCancel,
                    MessageBoxIcon.Warning);

            return MessageBox.Show(
                this,
                CommunicationException.GetErrorString(error),
                StringManager.GetString("GNR_ERROR"),
                MessageBoxButtons.RetryCancel,
                MessageBoxIcon.Stop);
        }

        public StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }

        /// <summary>
        /// Issues exactly one request per call, in priority order: a pending setup read, then a
        /// pending setup write, then extended status. Each handler is subscribed just before its
        /// call and removes itself when the call completes.
        /// </summary>
        private void Poll()
        {
           //* Con i 485 non viene fatto mai il Polling della lettura della ram */
           if (_readSetupRequest)
            {
                ledPlotPolling.Color = LedColor.OFF;
                _device.EPROMReadCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMReadCompleted);
                _device.ReadEprom();
                return;
            }

            if (_writeSetupRequest)
            {
                ledPlotPolling.Color = LedColor.OFF;
                
                // This is the same address correction that OnClosing makes, done here before the
                // setup is written to the device.
                if ((Status == Power485FormPanelStatus.InstallingMode) && (power485Page.Setup.Address.Value != _address))
                    power485Page.Setup.SetBytes(0, new Byte[] { (byte)_address });            
                _device.EPROMWriteCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
                _device.WriteEprom(power485Page.Setup.Data);
                return;
            }

            // The LED blinks red during status polling and is turned off for setup transfers.
            if (ledPlotPolling.Color != LedColor.REDBLINKING)
                ledPlotPolling.Color = LedColor.REDBLINKING;

            _device.ReadExtendedStatusCompleted += new DataEvent(_device_ReadExtendedStatusCompleted);
            _device.ReadExtendedStatus();
        }

 
        /// <summary>
        /// Stopping the timer first keeps one request outstanding; the completion handler starts it
        /// again.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            Poll();
        }
 
        /// <summary>
        /// The command handlers share one completion handler and run outside the timer loop rather
        /// than through Poll.
        /// </summary>
        private void power485Page_ResetOutEvent(object sender, Power485ResetOutEventArgs e)
        {
            _device.ExecuteCommandCompleted += new DataEvent(_device_ExecuteCommandCompleted);
            _device.ExecuteCommand(Power485ExecuteCommandEnum.ResetOutEvent, e.Output);
        }

        private void power485Page_DeleteHistoryRequest(object sender, EventArgs e)
        {
            _device.ExecuteCommandCompleted += new DataEvent(_device_ExecuteCommandCompleted);
            _device.ExecuteCommand(Power485ExecuteCommandEnum.ResetHistory);
        }

        private void power485Page_TestBatteryRequest(object sender, EventArgs e)
        {
            _device.ExecuteCommandCompleted += new DataEvent(_device_ExecuteCommandCompleted);
            _device.ExecuteCommand(Power485ExecuteCommandEnum.TestBattery);
        }

        /// <summary>
        /// On failure, the reply's second byte is read as a battery test result, so a null reply or
        /// one shorter than two bytes gets the generic error.
        /// </summary>
        private void _device_ExecuteCommandCompleted(DataEventArgs args)
        {
            _device.ExecuteCommandCompleted -= new DataEvent(_device_ExecuteCommandCompleted);
            
            if (args.IsSuccessful)
            {
                MessageBox.Show(this, StringManager.GetString("Power485Ok"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (args.Data == null)
            {
                MessageBox.Show(this, StringManager.GetString("Power485Error"),  StringManager.GetString("GNR_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (args.Data.Length < 2)
            {
                MessageBox.Show(this, StringManager.GetString("Power485Error"),  StringManager.GetString("GNR_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A code outside the known results falls through to the generic error; an Ok code
            // still shows success.
            switch((Power485BatteryTestResult)args.Data[1])
            {
                    case Power485BatteryTestResult.ErrorTemperature:
                        MessageBox.Show(this, StringManager.GetString("Power485ErrorTemp"),  StringManager.GetString("GNR_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Power485BatteryTestResult.ErrorNoPower:
                        MessageBox.Show(this, StringManager.GetString("Power485ErrorNoPower"),  StringManager.GetString("GNR_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                     case Power485BatteryTestResult.ErrorRunning:
                        MessageBox.Show(this, StringManager.GetString("Power485ErrorRunning"),  StringManager.GetString("GNR_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Power485BatteryTestResult.Ok:
                        MessageBox.Show(this, StringManager.GetString("Power485Ok"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                    default:
                        MessageBox.Show(this, StringManager.GetString("Power485Error"),  StringManager.GetString("GNR_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
         }

        /// <summary>
        /// Forwarded with this form as sender and no data.
        /// </summary>
        private void power485Page_PasteSetup(object sender, EventArgs e)
        {
            if (PasteSetup != null)
                PasteSetup(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sends a copy of the first 32 setup bytes to the owner.
        /// </summary>
        private void power485Page_CopySetup(object sender, System.EventArgs e)
        {
            if (CopySetup != null)
                CopySetup(this, new CopySetupEventArgs(power485Page.Setup.GetBytes(0, 32)));
        }

        /// <summary>
        /// Ignored while a write is already pending. Otherwise the flag is picked up by the next
        /// Poll after the current request finishes.
        /// </summary>
        private void power485Page_WriteSetupRequest(object sender, EventArgs e)
        {
            if (_writeSetupRequest) return;
            
            WaitThread.Start();
            _writeSetupRequest = true;
        }

        /// <summary>
        /// Works the same way for reads; a set flag takes priority over a pending write in Poll.
        /// </summary>
        private void power485Page_ReadSetupRequest(object sender, EventArgs e)
        {
            if (_readSetupRequest) return;
           
            WaitThread.Start();
            _readSetupRequest = true;
        }

        /// <summary>
        /// Handles the firmware-version reply that gates polling. On failure it flips the mode and
        /// asks again, so retries alternate between the two addressing modes. On success it sets
        /// the title with the description and version numbers and starts the timer.
        /// </summary>
        private void _device_ReadFwVersionCompleted(VersionEventArgs args)
        {
            _device.ReadFwVersionCompleted -= new VersionEvent(_device_ReadFwVersionCompleted);
            if (!args.IsSuccessful)
            {
                if (_readSetupRequest || _writeSetupRequest)
                    WaitThread.Stop();

                if (ShowError(args.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }

                if (Status == Power485FormPanelStatus.NormalMode)
                    Status = Power485FormPanelStatus.InstallingMode;
                else Status = Power485FormPanelStatus.NormalMode;
                    
                if (_readSetupRequest || _writeSetupRequest)
                {
                    WaitThread.Start();
                    WaitThread.CustomMessage = StringManager.GetString("lblConnectingDevice");
                }

                _device.ReadFwVersionCompleted += new VersionEvent(_device_ReadFwVersionCompleted);
                _device.ReadFwVersion();
                return;
            }

            // Class 64 devices are refused: clearing _item makes RequestClose close the form and
            // makes OnClosing skip copying the setup back.
            if (_device.Class == 64)
            {
                _item = null;
                WaitThread.Stop();
                System.Windows.Forms.MessageBox.Show(this, StringManager.GetString("Power485OldDevice"), StringManager.GetString("Power485FormPanel"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                RequestClose();
                return;
            }
 
            bool resetError = true;
            // A Pelromex brand reply is treated as an invalid firmware version and the handshake is
            // retried.
            if (args.Brand == Device485Brands.Pelromex)
                resetError = false;
            
            if (resetError)
                _errorCounter = 0;
            else
            {
                WaitThread.Stop();
                if (ShowError(CommunicationErrors.InvalidFwVersion) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }
                WaitThread.Start();
                WaitThread.CustomMessage = StringManager.GetString("lblConnectingDevice");
                _device.ReadFwVersionCompleted += new VersionEvent(_device_ReadFwVersionCompleted);
                _device.ReadFwVersion();
                return;
            }

            String description = Devices485Manager.LocalizeProductName(args.Description);
            this.Text = StringManager.GetString("Power485FormPanel") + " - " +
                StringManager.GetString("SensoroneFormPanelDescriptionBuild", description, args.Major, args.Minor, args.Revision, args.Build);

            _timer.Start();
       }

        /// <summary>
        /// The pending flag is cleared before the result is checked, so a failed write is retried
        /// here directly rather than through Poll.
        /// </summary>
        private void _device_EPROMWriteCompleted(object sender, CommunicationEventArgs e)
        {
            _device.EPROMWriteCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
            _writeSetupRequest = false;
            WaitThread.Stop();

            if (!e.IsSuccessful)
            {
                if (ShowError(e.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }

                WaitThread.Start();
                _device.EPROMWriteCompleted += new EventHandler<CommunicationEventArgs>(_device_EPROMWriteCompleted);
                _device.WriteEprom(power485Page.Setup.Data);
                return;
            }

            _errorCounter = 0;
            if (lblMessagge.Visible)
                lblMessagge.Visible = false;

            if (pbWarning.Visible)
                pbWarning.Visible = false;
            
            _timer.Start();           
        }

        // acquisizione delle impostazioni completata
        private void _device_EPROMReadCompleted(object sender, CommunicationEventArgs e)
        {
            _device.EPROMReadCompleted -= new EventHandler<CommunicationEventArgs>(_device_EPROMReadCompleted);
            _readSetupRequest = false;
            WaitThread.Stop();

            // Se avviene una errore nell'acquisizione delle impostazioni si manda una nuova richiesta,
            // si servono le impostazioni per poter scrivere i valori.
            if (!e.IsSuccessful)
            {
                if (ShowError(e.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }

                // A failed read flips the mode, sets the pending flag again and restarts from the
                // firmware-version handshake. On success that handshake restarts the timer, so
                // Poll repeats the read.
                if (Status == Power485FormPanelStatus.NormalMode)
                    Status = Power485FormPanelStatus.InstallingMode;
                else Status = Power485FormPanelStatus.NormalMode;
                _readSetupRequest = true;
                if (!WaitThread.IsRunning()) WaitThread.Start();
                _device.ReadFwVersionCompleted += new VersionEvent(_device_ReadFwVersionCompleted);
                _device.ReadFwVersion();
                return;
            }

            _errorCounter = 0;
            // Replaces the page's setup with the device's EPROM bytes, address included.
            power485Page.Setup.SetBytes(0, _device.EPROM);
            _timer.Start();
        }
            
        // lettura dello stato completata
        private void _device_ReadExtendedStatusCompleted(DataEventArgs args)
        {
            // A failure flips the mode as the other handlers do. Whether the request fails or
            // succeeds, the timer restarts at the end unless the user declined the retry.
            _device.ReadExtendedStatusCompleted -= new DataEvent(_device_ReadExtendedStatusCompleted);

            if (!args.IsSuccessful)
            {
                if (_readSetupRequest || _writeSetupRequest)
                    WaitThread.Stop();
                
                if (ShowError(args.ErrorCode) != DialogResult.Retry)
                {
                    RequestClose();
                    return;
                }

                if (Status == Power485FormPanelStatus.NormalMode)
                    Status = Power485FormPanelStatus.InstallingMode;
                else Status = Power485FormPanelStatus.NormalMode;
                if (_readSetupRequest || _writeSetupRequest)
                    WaitThread.Start();
            }
            else
            {
                _errorCounter = 0;

                // Null or empty data leaves the page status and the warning unchanged.
                if (args.Data != null)
                {
                    if (args.Data.Length > 0)
                    {
                        power485Page.Status = new Power485Status(args.Data);

                        // The warning is built in installing mode or when the setup's address
                        // differs from the opening one. It is message0, then message1 if the
                        // installation flag is set, then message3 for address 255 or message2 with
                        // the address, then a period and a newline, then message4 with the opening
                        // address on a mismatch. For example, address 5 opened as 3 in normal mode
                        // gives message0, message2 5, a period, a newline, then message4 3.
                        if ((Status == Power485FormPanelStatus.InstallingMode) || (power485Page.Setup.Address.Value != _address))
                        {
                            lblMessagge.Text = StringManager.GetString("Power485_message0");
                            if (power485Page.Status.Flags[Power485StatusFlagsEnum.Installazione])
                                lblMessagge.Text += StringManager.GetString("Power485_message1");
                            if (power485Page.Setup.Address.Value == 255)
                                lblMessagge.Text += StringManager.GetString("Power485_message3");
                            else lblMessagge.Text += StringManager.GetString("Power485_message2") + power485Page.Setup.Address.Value;
                            lblMessagge.Text += "."; 
                            lblMessagge.Text += Environment.NewLine;  
                            if (power485Page.Setup.Address.Value != _address)
                                lblMessagge.Text += StringManager.GetString("Power485_message4") + _address + ". ";
                            
                            if (!lblMessagge.Visible)
                                lblMessagge.Visible = true;

                            if (!pbWarning.Visible)
                                pbWarning.Visible = true;
                        }
                        else if (Status == Power485FormPanelStatus.NormalMode && power485Page.Setup.Address.Value == _address )
                        {
                            if (lblMessagge.Visible)
                                lblMessagge.Visible = false;

                            if (pbWarning.Visible)
                                pbWarning.Visible = false;
                        }
                    }
                }
             }
             _timer.Start();                          
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. lblMessagge starts with design-time text that the status handler
        /// replaces, and the page's Setup and Status are assigned null here, before the constructor
        /// calls Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Power485FormPanel));
            this.lblMessagge = new System.Windows.Forms.TextBox();
            this.pbWarning = new System.Windows.Forms.PictureBox();
            this.lblOffline = new SmoothLabel(this.components);
            this.ledPlotPolling = new LedLabelControl();
            this.power485Page = new GalleRex.Browsers.Modules.Pages.Power485Page();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessagge
            // 
            this.lblMessagge.BackColor = System.Drawing.SystemColors.Control;
            this.lblMessagge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessagge.ForeColor = System.Drawing.Color.Red;
            this.lblMessagge.Location = new System.Drawing.Point(606, 35);
            this.lblMessagge.Multiline = true;
            this.lblMessagge.Name = "lblMessagge";
            this.lblMessagge.ReadOnly = true;
            this.lblMessagge.Size = new System.Drawing.Size(362, 32);
            this.lblMessagge.TabIndex = 60;
            this.lblMessagge.Text = "Dispositivo in modalità di installazione e con indirizzo di default. \r\nAlla prossima operazione di scrittura verrà settato l'indirizzo 1.";
            this.lblMessagge.Visible = false;
            // 
            // pbWarning
            // 
            this.pbWarning.Image = ((System.Drawing.Image)(resources.GetObject("pbWarning.Image")));
            this.pbWarning.Location = new System.Drawing.Point(549, 14);
            this.pbWarning.Name = "pbWarning";
            this.pbWarning.Size = new System.Drawing.Size(48, 48);
            this.pbWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWarning.TabIndex = 59;
            this.pbWarning.TabStop = false;
            this.pbWarning.Visible = false;
            // 
            // lblOffline
            // 
            this.lblOffline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffline.ForeColor = System.Drawing.Color.Red;
            this.lblOffline.Location = new System.Drawing.Point(762, 10);
            this.lblOffline.Name = "lblOffline";
            this.lblOffline.Size = new System.Drawing.Size(197, 23);
            this.lblOffline.TabIndex = 65;
            this.lblOffline.Tag = "lblOffline";
            this.lblOffline.Text = "Nessuna connessione";
            this.lblOffline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOffline.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.lblOffline.Visible = false;
            // 
            // ledPlotPolling
            // 
            this.ledPlotPolling.Color = LedColor.OFF;
            this.ledPlotPolling.Location = new System.Drawing.Point(21, 9);
            this.ledPlotPolling.Name = "ledPlotPolling";
            this.ledPlotPolling.Size = new System.Drawing.Size(258, 16);
            this.ledPlotPolling.TabIndex = 61;
            this.ledPlotPolling.Tag = "ledPlotPolling";
            this.ledPlotPolling.Text = "Interrogazione dispositivo in corso...";
            // 
            // power485Page
            // 
            this.power485Page.HighlightColor = System.Drawing.Color.Orange;
            this.power485Page.Image = null;
            this.power485Page.Location = new System.Drawing.Point(10, 30);
            this.power485Page.Name = "power485Page";
            this.power485Page.OfflineMode = false;
            this.power485Page.Setup = null;
            this.power485Page.Size = new System.Drawing.Size(983, 658);
            this.power485Page.Status = null;
            this.power485Page.TabIndex = 66;
            this.power485Page.UserCanEdit = true;
            this.power485Page.UserCanView = true;
            // 
            // Power485FormPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1003, 688);
            this.Controls.Add(this.lblOffline);
            this.Controls.Add(this.ledPlotPolling);
            this.Controls.Add(this.lblMessagge);
            this.Controls.Add(this.pbWarning);
            this.Controls.Add(this.power485Page);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1019, 727);
            this.Name = "Power485FormPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "Power485FormPanel";
            this.Text = "Alimentatore 485";
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
