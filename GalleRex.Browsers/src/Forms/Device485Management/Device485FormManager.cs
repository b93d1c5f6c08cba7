/*
 * Runs the progress windows for reading and writing the setups of RS-485 peripherals together with
 * the panel, and a diagnostic run over a range of inputs. A fixed set of per-product records, kept
 * both in display order and by product name, holds progress, totals, error flags, mode and enabled
 * state, and is handed to whichever progress form is current. Events from Devices485Manager, its
 * session and the current module move Status along and advance the form's steps. Events from the
 * form (abort, enable or disable peripherals, read, write, mode change, diagnostic) drive the
 * device manager back. A form must be created with ShowBasicForm or ShowAdvancedForm before the
 * session and setup handlers fire, because most of them use the current form without a null check.
 */
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Modules;
using MultiDRX.Devices485.Devices;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.Browsers.Forms.Device485Management
{
    /// <summary>
    /// Holds one current progress form at a time; each Show call asks the previous form to close
    /// before building and wiring a new one.
    /// </summary>
    public class Device485FormManager
    {
        /// <summary>
        /// Starts true, so a new basic form sets every product to Configured until the form raises
        /// Disable485Devices.
        /// </summary>
        private bool _manage485Devices = true;
        #region Events

        /// <summary>
        /// Raised from the advanced form's read request after ClearStatus and the switch to
        /// Reading485; the subscriber performs the actual read.
        /// </summary>
        public event EventHandler ReadRequest;

        /// <summary>
        /// Raised from the advanced form's write request after ClearStatus and the switch to
        /// Writing485.
        /// </summary>
        public event EventHandler WriteRequest;

        /// <summary>
        /// Relays the current form's Shown event, with this manager as sender.
        /// </summary>
        public event EventHandler FormOpened;

        /// <summary>
        /// Relays the current form's FormClosed event, with this manager as sender and empty
        /// arguments.
        /// </summary>
        public event EventHandler FormClosed;

        /// <summary>
        /// Raised for each failed EPROM read or write; a handler that sets Cancel makes that
        /// failure count as no error.
        /// </summary>
        public event CancelReportEventHandler ReplyReceived;

        #endregion

        /// <summary>
        /// Either a Device485ProgressForm (basic) or a Device485ProgressAdvancedForm; several
        /// handlers check which kind it is so that only the basic form closes itself.
        /// </summary>
        private IDevice485Form _currentForm;

        /// <summary>
        /// Written only through Status, which also copies the new value onto the current form.
        /// </summary>
        private Device485FormManagerState _status;
        /// <summary>
        /// Display order of the product records; the dictionary below points to the same objects,
        /// so a change made through one is seen through the other.
        /// </summary>
        private List<Device485Data> _devicesData;
        private Dictionary<String, Device485Data> _devicesDictionary;
        private Devices485Manager _device485Manager;
        private bool _connected;
        /// <summary>
        /// Upper end of the input range chosen in the diagnostic selection dialog; it is reused on
        /// refresh and when offsets are computed for the diagnostic form.
        /// </summary>
        private int _diagnosticUpperLimitInput;
        private int _diagnosticDownerLimitInput;
        /// <summary>
        /// Number of corrective RiverRF rewrites already tried; reset to 0 before the first one and
        /// capped at 3 retries.
        /// </summary>
        private int _riverRfWriteActionCounter = 0;
        /// <summary>
        /// Manager returned by GetDiagnosticManager for the chosen range; its Collection resolves
        /// the senders of diagnostic command events.
        /// </summary>
        private Devices485Manager _diagnosticManager;
        private UInt32 _panelZoneCount;
        private UInt32 _firstPanelSerialZoneIndex;
        private D485DiagnosticForm _diagnosticForm;

        #region Constructors

        /// <summary>
        /// Builds ten records in a fixed order and indexes them by ProductName; Dictionary.Add
        /// throws ArgumentException if two names repeat, so the names must stay unique.
        /// </summary>
        public Device485FormManager(Devices485Manager device485Manager)
        {
            this._device485Manager = device485Manager;
            this._devicesData = new List<Device485Data>();
            this._devicesData.Add(new Device485Data("RiverRF"));
            this._devicesData.Add(new Device485Data("RiverFastPlus"));
            this._devicesData.Add(new Device485Data("RiverMini4"));
            this._devicesData.Add(new Device485Data("RiverTH"));
            this._devicesData.Add(new Device485Data("RiverMini2"));
            this._devicesData.Add(new Device485Data("Tres"));
            this._devicesData.Add(new Device485Data("NET5GSM"));
            this._devicesData.Add(new Device485Data("Leda485"));
            this._devicesData.Add(new Device485Data("PowerSupply485"));
            this._devicesData.Add(new Device485Data("Nebula"));

            this._devicesDictionary = new Dictionary<String, Device485Data>();
            for (int i = 0; i < this._devicesData.Count; i++)
                this._devicesDictionary.Add(this._devicesData[i].ProductName, this._devicesData[i]);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sums the read counts the device manager reports for each known product; for example,
        /// counts of 3, 0 and 2 give 5.
        /// </summary>
        private int GetProgressFormTotalReadActions()
        {
            int total = 0;
            for (int i = 0; i < this._devicesData.Count; i++)
                total += this._device485Manager.GetDeviceReadCount(this._devicesData[i].ProductName);
            return total;
        }

        /// <summary>
        /// Same sum as the read total, but over write counts.
        /// </summary>
        private int GetProgressFormTotalWriteActions()
        {
            int total = 0;
            for (int i = 0; i < this._devicesData.Count; i++)
                total += this._device485Manager.GetDeviceWriteCount(this._devicesData[i].ProductName);
            return total;
        }

        /// <summary>
        /// The product name must be one of the ten records, or the dictionary lookup throws
        /// KeyNotFoundException; panel steps therefore go to the form directly and do not pass
        /// through here.
        /// </summary>
        private void PerformStep(String productName, bool errorOccurred, bool devicePresent, params object[] args)
        {
            _devicesDictionary[productName].Progress++;
            _currentForm.PerformStep(productName, errorOccurred, devicePresent, args);
        }

        /// <summary>
        /// Reloads each record's mode and enabled flag from the device manager, so the form and the
        /// diagnostic see the current configuration.
        /// </summary>
        private void RefreshConfig()
        {
            for (int i = 0; i < _devicesData.Count; i++)
            {
                _devicesData[i].Mode = this._device485Manager.GetDeviceReadWriteMode(_devicesData[i].ProductName);
                _devicesData[i].Enabled = this._device485Manager.CheckDeviceAbilitation(_devicesData[i].ProductName);
            }
        }

        /// <summary>
        /// Shows the failed devices in a modal dialog with description and error columns; the owner
        /// is the current form only if it implements IWin32Window, since the as cast yields null
        /// otherwise.
        /// </summary>
        private void ShowDialogErrorList(String tag, ReportEventArgs arg)
        {
            ReportDialog dialog = new ReportDialog();
            dialog.AddTextBoxColumn("CONN_DEVICE_DESC", "DeviceDescription");
            dialog.AddTextBoxColumn("CONN_ERROR_DESC", "ErrorDescription");
            dialog.DataSource = arg.FailedDevices;
            dialog.ErrorKey = tag;
            dialog.ShowDialog(_currentForm as IWin32Window);
        }

        /// <summary>
        /// Zeroes the counters and error flags and sets Status to Idle, which reaches the form only
        /// if the state actually changes.
        /// </summary>
        private void ClearStatus()
        {
            for (Int32 i = 0; i < _devicesData.Count; i++)
            {
                _devicesData[i].Progress = 0;
                _devicesData[i].TotalProgress = 0;
                _devicesData[i].ErrorOccurred = false;
            }
            this.Status = Device485FormManagerState.Idle;
        }

        /// <summary>
        /// Applies one mode to all ten products by calling SetDeviceReadWriteModes for each.
        /// </summary>
        public void SetAllReadWriteModes(ReadWriteMode mode)
        {
            for (int i = 0; i < _devicesData.Count; i++)
                this.SetDeviceReadWriteModes(_devicesData[i].ProductName, mode);
        }

        /// <summary>
        /// Updates the local record only for a known product and the device manager only for a
        /// product the library supports, so a name can reach both, one or neither.
        /// </summary>
        public void SetDeviceReadWriteModes(String productName, ReadWriteMode mode)
        {
            if (_devicesDictionary.ContainsKey(productName))
            {
                _devicesDictionary[productName].Mode = mode;
            }
            if (MultiDRX.Devices485.Device485.IsSupportedProduct(productName))
            {
                _device485Manager.SetDeviceReadWriteMode(productName, mode);
            }
        }


        #endregion

        #region Properties

        /// <summary>
        /// Set by the caller; the diagnostic uses it to seed the selection dialog and the
        /// diagnostic form.
        /// </summary>
        public UInt32 PanelZoneCount
        {
            get { return _panelZoneCount; }
            set { _panelZoneCount = value; }
        }

        /// <summary>
        /// Panel-side index of the first serial zone; subtracted from the selected inputs to turn
        /// them into offsets for the diagnostic form.
        /// </summary>
        public UInt32 FirstPanelSerialZoneIndex
        {
            get { return _firstPanelSerialZoneIndex; }
            set { _firstPanelSerialZoneIndex = value; }
        }

        /// <summary>
        /// Localized label passed as the product name when panel progress goes straight to the
        /// form; it has no record in the dictionary.
        /// </summary>
        public static String PanelName
        {
            get
            {
                return BSLocalization.getInstance().StringManager.GetString("lblProgressFormCentrale");
            }
        }

        public bool Manage485Devices
        {
            get { return _manage485Devices; }
            set { this._manage485Devices = value; }
        }

        /// <summary>
        /// A no-op when the value is unchanged; false moves Status to Disconnected, true moves it
        /// to Idle.
        /// </summary>
        public bool Connected
        {
            get { return this._connected; }
            set
            {
                if (this._connected == value)
                    return;

                this._connected = value;

                if (this._connected == false)
                    this.Status = Device485FormManagerState.Disconnected;
                else
                    this.Status = Device485FormManagerState.Idle;
            }
        }

        /// <summary>
        /// Assigning the current value does nothing; otherwise the new state is also pushed to the
        /// form if one exists.
        /// </summary>
        public Device485FormManagerState Status
        {
            get { return this._status; }
            set
            {
                if (this._status == value)
                    return;
                this._status = value;
                if (this._currentForm != null)
                    _currentForm.Status = _status;
            }
        }

        /// <summary>
        /// True only when a form exists and it is the advanced kind.
        /// </summary>
        public bool IsDevice485ProgressAdvancedForm
        {
            get
            {
                if (this._currentForm == null)
                    return false;
                return typeof(Device485ProgressAdvancedForm).IsInstanceOfType(_currentForm);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Sets each record's TotalProgress from read counts when the argument is Reading485 and
        /// from write counts for any other value, then initializes the form with the manager's
        /// Status rather than with the argument.
        /// </summary>
        public void GetDevicesData(Device485FormManagerState setupstate)
        {
            int total = 0;
            for (int i = 0; i < this._devicesData.Count; i++)
            {
                this._devicesData[i].Progress = 0;
                if (setupstate == Device485FormManagerState.Reading485)
                    this._devicesData[i].TotalProgress = this._device485Manager.GetDeviceReadCount(this._devicesData[i].ProductName);
                else
                    this._devicesData[i].TotalProgress = this._device485Manager.GetDeviceWriteCount(this._devicesData[i].ProductName);
                total += this._devicesData[i].TotalProgress;
            }
            this._currentForm.InitDevice485Data(_devicesData, this.Status);

            // Nothing to transfer (for example, every product reports 0 actions): Status returns
            // to Idle and a basic form closes itself.
            if (total == 0)
            {
                this.Status = Device485FormManagerState.Idle;
                if (typeof(Device485ProgressForm).IsInstanceOfType(this._currentForm))
                    this._currentForm.RequestClose(true);
            }
        }

        /// <summary>
        /// Builds the basic form; the order matters because ClearStatus leaves Status at Idle, and
        /// Status must then become ReadingWritingPanel before InitDevice485Data so that the form
        /// shows that state and Session_OnProgress forwards panel progress.
        /// </summary>
        public void ShowBasicForm(IWin32Window owner)
        {
            if (this._currentForm != null)
                this._currentForm.RequestClose(false);
            this._currentForm = new Device485ProgressForm();
            this._currentForm.Abort += new EventHandler(_currentForm_Abort);
            this._currentForm.Shown += new EventHandler(_currentForm_Shown);
            this._currentForm.FormClosed += new FormClosedEventHandler(_currentForm_FormClosed);
            this._currentForm.Enable485Devices += new EventHandler(_currentForm_Enable485Devices);
            this._currentForm.Disable485Devices += new EventHandler(_currentForm_Disable485Devices);
            this._currentForm.SetEnableCheckStatus(this.Manage485Devices);
            this.ClearStatus();
            this.RefreshConfig();
            // The mode follows the enable check box: Configured when peripherals are managed, None
            // when they are not.
            if (this.Manage485Devices)
                this.SetAllReadWriteModes(ReadWriteMode.Configured);
            else
                this.SetAllReadWriteModes(ReadWriteMode.None);
            this.Status = Device485FormManagerState.ReadingWritingPanel;
            this._currentForm.InitDevice485Data(_devicesData, this.Status);
            this._currentForm.Show(owner);
        }

        /// <summary>
        /// Builds the advanced form; unlike the basic one it keeps the current Status and counters
        /// and always starts every product at Configured, while the check box still reflects
        /// Manage485Devices.
        /// </summary>
        public void ShowAdvancedForm(IWin32Window owner)
        {
            if (this._currentForm != null)
                this._currentForm.RequestClose(false);
            this._currentForm = new Device485ProgressAdvancedForm();
            this._currentForm.Abort += new EventHandler(_currentForm_Abort);
            this._currentForm.Shown += new EventHandler(_currentForm_Shown);
            this._currentForm.FormClosed += new FormClosedEventHandler(_currentForm_FormClosed);
            this._currentForm.Enable485Devices += new EventHandler(_currentForm_Enable485Devices);
            this._currentForm.Disable485Devices += new EventHandler(_currentForm_Disable485Devices);

            this._currentForm.SetEnableCheckStatus(this.Manage485Devices);
            
            ((Device485ProgressAdvancedForm)this._currentForm).ReadRequest += new EventHandler(ProgressAdvancedForm_ReadRequest);
            ((Device485ProgressAdvancedForm)this._currentForm).WriteRequest += new EventHandler(ProgressAdvancedForm_WriteRequest);
            ((Device485ProgressAdvancedForm)this._currentForm).Diagnostic += new EventHandler(ProgressAdvancedForm_Diagnostic);
            ((Device485ProgressAdvancedForm)this._currentForm).Device485ModeChanged += new Device485SelectionEventHandler(ProgressAdvancedForm_Device485ModeChanged);
            this.RefreshConfig();
            this.SetAllReadWriteModes(ReadWriteMode.Configured);
            this._currentForm.InitDevice485Data(_devicesData, this.Status);
            this._currentForm.Show(owner);
        }

        /// <summary>
        /// Zeroes the same counters and flags as ClearStatus but leaves Status unchanged.
        /// </summary>
        public void Reset()
        {
            for (Int32 i = 0; i < _devicesData.Count; i++)
            {
                _devicesData[i].Progress = 0;
                _devicesData[i].TotalProgress = 0;
                _devicesData[i].ErrorOccurred = false;
            }
        }

        /// <summary>
        /// Subscribes to the device manager and to the current session, if there is one; the
        /// module's read and write completion handlers are attached only when CurrentModuleChanged
        /// fires, and a replaced session is picked up by the SessionChanged handler.
        /// </summary>
        public void AttachEvents()
        {
            this._device485Manager.SessionChanged += new EventHandler(_device485Manager_SessionChanged);
            this._device485Manager.BeforeReadSetup += new EventHandler<Device485CancelEventArgs>(Device485Manager_BeforeReadSetup);
            this._device485Manager.BeforeWriteSetup += new EventHandler<Device485CancelEventArgs>(Device485Manager_BeforeWriteSetup);
            ModulesManager.Manager.CurrentModuleChanged += new EventHandler(Manager_CurrentModuleChanged);
            if (this._device485Manager.Session != null)
            {
                this._device485Manager.Session.OnProgress += new MultiDRX.ProgressEvent(Session_OnProgress);
                this._device485Manager.Session.Setup.OnReadSetup += new MultiDRX.SetupEvent(Setup_OnReadSetup);
                this._device485Manager.Session.Setup.OnWriteSetup += new MultiDRX.SetupEvent(Setup_OnWriteSetup);
            }
        }

        /// <summary>
        /// Each -= builds a new delegate with the same target and method, which compares equal to
        /// the one added, so the matching subscription is removed.
        /// </summary>
        public void DetachEvents()
        {
            this._device485Manager.SessionChanged -= new EventHandler(_device485Manager_SessionChanged);
            this._device485Manager.BeforeReadSetup -= new EventHandler<Device485CancelEventArgs>(Device485Manager_BeforeReadSetup);
            this._device485Manager.BeforeWriteSetup -= new EventHandler<Device485CancelEventArgs>(Device485Manager_BeforeWriteSetup);
            if (this._device485Manager.Session != null)
            {
                this._device485Manager.Session.OnProgress -= new MultiDRX.ProgressEvent(Session_OnProgress);
                this._device485Manager.Session.Setup.OnReadSetup -= new MultiDRX.SetupEvent(Setup_OnReadSetup);
                this._device485Manager.Session.Setup.OnWriteSetup -= new MultiDRX.SetupEvent(Setup_OnWriteSetup);
            }
            ModulesManager.Manager.CurrentModuleChanged -= new EventHandler(Manager_CurrentModuleChanged);
            if (ModulesManager.Manager.CurrentModule != null)
            {
                ModulesManager.Manager.CurrentModule.Write485SetupCompleted -= new EventHandler<ReportEventArgs>(Device485Manager_WriteSetupCompleted);
                ModulesManager.Manager.CurrentModule.Read485SetupCompleted -= new EventHandler<ReportEventArgs>(Device485Manager_ReadSetupCompleted);
            }

        }

        /// <summary>
        /// Attaches the read and write completion handlers to the module that has just become
        /// current; a null module is skipped.
        /// </summary>
        private void Manager_CurrentModuleChanged(object sender, EventArgs e)
        {
            if (ModulesManager.Manager.CurrentModule != null)
            {
                ModulesManager.Manager.CurrentModule.Write485SetupCompleted += new EventHandler<ReportEventArgs>(Device485Manager_WriteSetupCompleted);
                ModulesManager.Manager.CurrentModule.Read485SetupCompleted += new EventHandler<ReportEventArgs>(Device485Manager_ReadSetupCompleted);
            }
        }

        /// <summary>
        /// Re-subscribes the progress and setup handlers on the new session; a null session is
        /// ignored.
        /// </summary>
        private void _device485Manager_SessionChanged(object sender, EventArgs e)
        {
            if (this._device485Manager.Session == null)
                return;
            this._device485Manager.Session.OnProgress += new MultiDRX.ProgressEvent(Session_OnProgress);
            this._device485Manager.Session.Setup.OnReadSetup += new MultiDRX.SetupEvent(Setup_OnReadSetup);
            this._device485Manager.Session.Setup.OnWriteSetup += new MultiDRX.SetupEvent(Setup_OnWriteSetup);

        }

        /// <summary>
        /// Forwards only ReadPanel progress, and only while the panel phase is running and a form
        /// exists; a progress of 0 is ignored and the value travels as the step argument.
        /// </summary>
        private void Session_OnProgress(MultiDRX.ProgressEventArgs args)
        {
            if (args.Group.Equals(MultiDRX.Groups.CommandsGroupEnum.ReadPanel) && this.Status == Device485FormManagerState.ReadingWritingPanel && this._currentForm != null)
            {
                if (args.Progress > 0)
                    this._currentForm.PerformStep(Device485FormManager.PanelName, false, true, args.Progress);
            }
        }

        /// <summary>
        /// WriteFailed and ReadSuccededButDefault are handled as success here: the panel step
        /// completes at 100, and for a default setup the form shows a notice instead of an error.
        /// </summary>
        private void Setup_OnReadSetup(MultiDRX.SetupEventArgs args)
        {
            if (!args.IsSuccessful && args.ErrorCode != MultiDRX.SetupEventArgs.ErrorCodes.WriteFailed && args.ErrorCode != MultiDRX.SetupEventArgs.ErrorCodes.ReadSuccededButDefault)
            {
                this._currentForm.StatusText = MultiDRX.CommunicationException.GetErrorString(args.ErrorCode);

                // After a real read failure only the basic form closes itself; the advanced form
                // stays open with the error text.
                if (typeof(Device485ProgressForm).IsInstanceOfType(this._currentForm))
                    this._currentForm.RequestClose(true);
            }
            else
            {
                this._currentForm.PerformStep(Device485FormManager.PanelName, false, true, 100);
                
                if (args.ErrorCode == MultiDRX.SetupEventArgs.ErrorCodes.ReadSuccededButDefault)
                    this._currentForm.StatusText = GalleRex.Browsers.BSLocalization.getInstance().StringManager.GetString("CONN_READ_DEFAULT_SETUP");
            }
            // Whatever the outcome, the panel phase ends here, so later panel progress events are
            // no longer forwarded.
            this.Status = Device485FormManagerState.Idle;
        }

        /// <summary>
        /// Unlike the read handler, any failed write counts as an error.
        /// </summary>
        private void Setup_OnWriteSetup(MultiDRX.SetupEventArgs args)
        {
            if (!args.IsSuccessful)
            {
                this._currentForm.StatusText = MultiDRX.CommunicationException.GetErrorString(args.ErrorCode);

                if (typeof(Device485ProgressForm).IsInstanceOfType(this._currentForm))
                    this._currentForm.RequestClose(true);
            }
            else
            {
                this._currentForm.PerformStep(Device485FormManager.PanelName, false, true, 100);
            }
            this.Status = Device485FormManagerState.Idle;
        }

        /// <summary>
        /// Enters Writing485 and subscribes for this device's completion; when the RiverRF check is
        /// required, a River8Radio setup has its supervision flags corrected before it is written,
        /// and the returned change flag is not needed because the write follows anyway.
        /// </summary>
        private void Device485Manager_BeforeWriteSetup(object sender, Device485CancelEventArgs e)
        {
            this.Status = Device485FormManagerState.Writing485;
            e.Device485.Device.EPROMWriteCompleted += new EventHandler<MultiDRX.CommunicationEventArgs>(Device_EPROMWriteCompleted);
            if (this._device485Manager.RequiredCheckRiverRFSetup)
            {
                if (typeof(River8Radio).IsInstanceOfType(e.Device485.Device))
                {
                    River8RFSetup riverSetup = (River8RFSetup)e.Device485.Setup;
                    this.CheckRiverRfSetup(riverSetup);
                }
            }
        }

        /// <summary>
        /// The handler removes itself, so each subscription made before a write handles exactly one
        /// completion.
        /// </summary>
        void Device_EPROMWriteCompleted(object sender, MultiDRX.CommunicationEventArgs e)
        {
            Device485Item device = this._device485Manager.Collection.FindItem((MultiDRX.Devices485.Device485)sender);
            device.Device.EPROMWriteCompleted -= new EventHandler<MultiDRX.CommunicationEventArgs>(Device_EPROMWriteCompleted);
            this.DeviceEpromCompleted(device, e);
        }

        /// <summary>
        /// Retries a failed corrective write: with the counter starting at 0, up to three retries
        /// follow, four writes in all, each one re-subscribing this handler before WriteSetup.
        /// </summary>
        void RiverRf_EPROMWriteCompleted(object sender, MultiDRX.CommunicationEventArgs e)
        {
            Device485Item device = this._device485Manager.Collection.FindItem((MultiDRX.Devices485.Device485)sender);
            device.Device.EPROMWriteCompleted -= new EventHandler<MultiDRX.CommunicationEventArgs>(RiverRf_EPROMWriteCompleted);
            if (!e.IsSuccessful && this._riverRfWriteActionCounter < 3)
            {
                this._riverRfWriteActionCounter++;
                device.Device.EPROMWriteCompleted += new EventHandler<MultiDRX.CommunicationEventArgs>(RiverRf_EPROMWriteCompleted);
                device.WriteSetup();
            }
        }

        /// <summary>
        /// Enters Reading485 and subscribes for this device's read completion.
        /// </summary>
        private void Device485Manager_BeforeReadSetup(object sender, Device485CancelEventArgs e)
        {
            this.Status = Device485FormManagerState.Reading485;
            e.Device485.Device.EPROMReadCompleted += new EventHandler<MultiDRX.CommunicationEventArgs>(Device_EPROMReadCompleted);
        }

        /// <summary>
        /// Reports the read first, then, if the RiverRF check is required and CheckRiverRfSetup had
        /// to change a flag, writes the corrected setup back with the retry handler attached.
        /// </summary>
        void Device_EPROMReadCompleted(object sender, MultiDRX.CommunicationEventArgs e)
        {
            Device485Item device = this._device485Manager.Collection.FindItem((MultiDRX.Devices485.Device485)sender);
            device.Device.EPROMReadCompleted -= new EventHandler<MultiDRX.CommunicationEventArgs>(Device_EPROMReadCompleted);
            this.DeviceEpromCompleted(device, e);
            if (this._device485Manager.RequiredCheckRiverRFSetup)
            {
                if (typeof(River8Radio).IsInstanceOfType(device.Device))
                {
                    River8RFSetup riverSetup = (River8RFSetup)device.Setup;
                    bool check = this.CheckRiverRfSetup(riverSetup);
                    if (check)
                    {
                        this._riverRfWriteActionCounter = 0;
                        device.Device.EPROMWriteCompleted += new EventHandler<MultiDRX.CommunicationEventArgs>(RiverRf_EPROMWriteCompleted);
                        device.WriteSetup();
                    }
                }
            }
        }

        /// <summary>
        /// Walks eight code slots, with slot i mapped to flag 7 - i. When SupervisionTime is
        /// non-zero, each acquired slot that is not a remote keypad gets its supervision flag set
        /// and every other slot gets it cleared; when it is zero, all eight flags are cleared. For
        /// example, with a non-zero time and slot 0 holding a sensor while flag 7 is false, flag 7
        /// is set and the method returns true. It returns false only if no flag had to change.
        /// </summary>
        private bool CheckRiverRfSetup(River8RFSetup riverSetup)
        {
            bool changed = false;
            if (riverSetup.SupervisionTime != 0)
            {
                for (int i = 0; i < 8; i++)
                {
                    int supervIndex = 8 - i - 1;
                    if (riverSetup.AcquiredCode(i) != RiverRfCodeTypes.NotAcquired && riverSetup.AcquiredCode(i) != RiverRfCodeTypes.RemoteKeypad && riverSetup.AcquiredCode(i) != RiverRfCodeTypes.TwoWayRemoteKeypad)
                    {
                        if (riverSetup.SupervisedSensor.GetFlag(supervIndex) == false)
                        {
                            changed = true;
                            riverSetup.SupervisedSensor.SetFlag(supervIndex, true);
                        }
                    }
                    else
                    {
                        if (riverSetup.SupervisedSensor.GetFlag(supervIndex) == true)
                        {
                            changed = true;
                            riverSetup.SupervisedSensor.SetFlag(supervIndex, false);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < 8; i++)
                {
                    int supervIndex = 8 - i - 1;
                    if (riverSetup.SupervisedSensor.GetFlag(supervIndex) == true)
                    {
                        changed = true;
                        riverSetup.SupervisedSensor.SetFlag(supervIndex, false);
                    }
                }
            }
            return changed;
        }

        /// <summary>
        /// Works out whether the completion is an error and whether the device counts as present,
        /// then advances the product's step.
        /// </summary>
        private void DeviceEpromCompleted(Device485Item device, MultiDRX.CommunicationEventArgs e)
        {
            bool error = false;
            if (!e.IsSuccessful)
            {
                // With a subscriber, a failure is an error unless the handler cancels it; with
                // none, only a failure on a configured device is an error.
                if (this.ReplyReceived != null)
                {
                    error = true;
                    CancelReportEventArgs arg = new CancelReportEventArgs(device, e.ErrorCode);
                    this.ReplyReceived(this, arg);
                    if (arg.Cancel)
                        error = false;
                }
                else
                    error = device.IsConfigured && !e.IsSuccessful;
            }
            // The OR keeps an error flag set for the rest of the operation, until ClearStatus or
            // Reset clears it.
            this._devicesDictionary[device.Device.ProductName].ErrorOccurred |= error;
            bool found = false;
            if (device.Device.ProductName.Equals("RiverRF"))
            {
                //river rf could be mapped also with Fast+ if device is configured.
                Device485Item device485 = this._device485Manager.Collection.GetDevice("RiverFastPlus", device.Device.Address);
                // When an enabled RiverFastPlus sits at the same address and is configured or set
                // to All, the RiverRF is reported as not present; otherwise presence comes from
                // the report-item check.
                if (device485 != null && _devicesDictionary["RiverFastPlus"].Enabled)
                {
                    if (device485.IsConfigured || _devicesDictionary["RiverFastPlus"].Mode == ReadWriteMode.All)
                    {
                        found = false;
                    }
                    else
                        found = !BrowserModule.IsDevice485ReportItemError(new Device485ReportItem(device, e.ErrorCode), false, true);
                }
                else
                    found = !BrowserModule.IsDevice485ReportItemError(new Device485ReportItem(device, e.ErrorCode), false, true);
            }
            else if (device.Device.ProductName.Equals("RiverTH"))
            {
                //river TH could be mapped also with Mini+ if device is configured.
                Device485Item device485 = this._device485Manager.Collection.GetDevice("RiverMini4", device.Device.Address);
                // The same rule pairs RiverTH with a RiverMini4 at the same address.
                if (device485 != null && _devicesDictionary["RiverMini4"].Enabled)
                {
                    if (device485.IsConfigured || _devicesDictionary["RiverMini4"].Mode == ReadWriteMode.All)
                    {
                        found = false;
                    }
                    else
                        found = !BrowserModule.IsDevice485ReportItemError(new Device485ReportItem(device, e.ErrorCode), false, true);
                }
                else
                    found = !BrowserModule.IsDevice485ReportItemError(new Device485ReportItem(device, e.ErrorCode), false, true);
            }
            else if (device.Device.ProductName.Equals("RiverFastPlus") || device.Device.ProductName.Equals("RiverMini4"))
            {
                // River products pass true as the last report-item argument; every other product
                // passes false below.
                found = !BrowserModule.IsDevice485ReportItemError(new Device485ReportItem(device, e.ErrorCode), false, true);
            }
            else
            {
                found = !BrowserModule.IsDevice485ReportItemError(new Device485ReportItem(device, e.ErrorCode), false, false);
            }
            PerformStep(device.Device.ProductName, error, found);
        }

        /// <summary>
        /// After a read of the peripherals, failures are listed in a modal dialog, Status returns
        /// to Idle, and only a basic form closes itself.
        /// </summary>
        private void Device485Manager_ReadSetupCompleted(object sender, ReportEventArgs arg)
        {
            if (arg.IsFailed)
                this.ShowDialogErrorList("CONN_READ485_FAILED", arg);
            this.Status = Device485FormManagerState.Idle;
            if (typeof(Device485ProgressForm).IsInstanceOfType(this._currentForm))
                this._currentForm.RequestClose(true);
        }

        /// <summary>
        /// After a write, the same as the read completion but with the write-failed error key.
        /// </summary>
        private void Device485Manager_WriteSetupCompleted(object sender, ReportEventArgs arg)
        {
            if (arg.IsFailed)
                this.ShowDialogErrorList("CONN_WRITE485_FAILED", arg);
            this.Status = Device485FormManagerState.Idle;
            if (typeof(Device485ProgressForm).IsInstanceOfType(this._currentForm))
                this._currentForm.RequestClose(true);
        }

        /// <summary>
        /// During the panel phase the session is aborted and any exception is swallowed; during a
        /// peripheral read or write the device manager is asked to abort; when Idle nothing
        /// happens.
        /// </summary>
        private void _currentForm_Abort(object sender, EventArgs e)
        {
            if (this.Status == Device485FormManagerState.ReadingWritingPanel)
            {
                try
                {
                    this._device485Manager.Session.Abort();
                }
                catch { }
            }
            else
            {
                if (this.Status != Device485FormManagerState.Idle)
                    this._device485Manager.AbortRequest();
            }
        }

        /// <summary>
        /// Sets every product to None, then records that peripherals are no longer managed.
        /// </summary>
        private void _currentForm_Disable485Devices(object sender, EventArgs e)
        {
            this.SetAllReadWriteModes(ReadWriteMode.None);
            this.Manage485Devices = false;
        }

        /// <summary>
        /// Sets every product back to Configured, then records that peripherals are managed.
        /// </summary>
        private void _currentForm_Enable485Devices(object sender, EventArgs e)
        {
            this.SetAllReadWriteModes(ReadWriteMode.Configured);
            this.Manage485Devices = true;
        }

        private void _currentForm_Shown(object sender, EventArgs e)
        {
            if (this.FormOpened != null)
                this.FormOpened(this, EventArgs.Empty);
        }

        private void _currentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.FormClosed != null)
                this.FormClosed(this, EventArgs.Empty);
        }

        #endregion

        void ProgressForm_Exit(object sender, EventArgs e)
        {
            this.ClearStatus();
        }

        /// <summary>
        /// Clears the previous counters and errors before entering Reading485, so totals from
        /// GetDevicesData start from zero.
        /// </summary>
        void ProgressAdvancedForm_ReadRequest(object sender, EventArgs arg)
        {
            this.ClearStatus();
            this.Status = Device485FormManagerState.Reading485;
            if (this.ReadRequest != null)
                this.ReadRequest(this, arg);
        }

        /// <summary>
        /// Clears the previous counters and errors before entering Writing485.
        /// </summary>
        void ProgressAdvancedForm_WriteRequest(object sender, EventArgs arg)
        {
            this.ClearStatus();
            this.Status = Device485FormManagerState.Writing485;
            if (this.WriteRequest != null)
                this.WriteRequest(this, arg);
        }

        /// <summary>
        /// Copies each product's mode from the event arguments into both the local record and the
        /// device manager, using the same guards as SetDeviceReadWriteModes.
        /// </summary>
        void ProgressAdvancedForm_Device485ModeChanged(object sender, Device485FormEventArgs arg)
        {
            for (int i = 0; i < this._devicesData.Count; i++)
            {
                if(_devicesDictionary.ContainsKey(_devicesData[i].ProductName))
                    this._devicesDictionary[_devicesData[i].ProductName].Mode = arg.GetDeviceMode(_devicesData[i].ProductName);

                if (MultiDRX.Devices485.Device485.IsSupportedProduct(_devicesData[i].ProductName))
                {
                    _device485Manager.SetDeviceReadWriteMode(_devicesData[i].ProductName, arg.GetDeviceMode(_devicesData[i].ProductName));
                }
            }
        }

        /// <summary>
        /// Refreshes the configuration, then opens a modal range selection seeded with the first
        /// serial zone index and zone count; cancelling ends the diagnostic.
        /// </summary>
        private void ProgressAdvancedForm_Diagnostic(object sender, System.EventArgs e)
        {
            this.RefreshConfig();
            Device485DiagnosticSelectionForm diaSelection = new Device485DiagnosticSelectionForm((int)this.FirstPanelSerialZoneIndex,(int)this.PanelZoneCount);
            diaSelection.ShowDialog();
            if (diaSelection.DialogResult != DialogResult.OK)
            {
                return;
            }
            this._diagnosticManager = this._device485Manager.GetDiagnosticManager(diaSelection.FromInput, diaSelection.ToInput, (int)this.FirstPanelSerialZoneIndex);
            // A total of 0 means no device in the range supports diagnostics; an information box
            // is shown and no handlers or form are created.
            if (_diagnosticManager.GetDiagnosticTotal() == 0)
            {
                String caption = BSLocalization.getInstance().StringManager.GetString("D485DiagnosticForm_Title");
                String error = BSLocalization.getInstance().StringManager.GetString("D485_DiagnosticNotSupported");
                MessageBox.Show(error, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            // Handlers and the stored range are set before PerformDiagnostic starts, because the
            // completion handler uses both; the diagnostic form itself is shown only on the first
            // completion.
            this._diagnosticManager.BeforeDiagnosticDevice += new EventHandler<Device485CancelEventArgs>(_diagnosticManager_BeforeDiagnosticDevice);
            this._diagnosticManager.DiagnosticDeviceCompleted += new EventHandler<ReportEventArgs>(_diagnosticManager_DiagnosticDeviceCompleted);

            this._diagnosticForm = new D485DiagnosticForm(this._diagnosticManager, this._currentForm as Control);
            this._diagnosticForm.PanelZoneCount = (int)this.PanelZoneCount;
            this._diagnosticForm.FirstPanelSerialZoneIndex = (int)this.FirstPanelSerialZoneIndex;
            this._diagnosticForm.TotalDiagnosticRead = this._diagnosticManager.GetDiagnosticTotal();
            this._diagnosticForm.RefreshRequest += new EventHandler(_diagnosticForm_RefreshRequest);
            this._diagnosticForm.AbortDiagnostic += new EventHandler(_diagnosticForm_AbortDiagnostic);
            this._diagnosticUpperLimitInput = diaSelection.ToInput;
            this._diagnosticDownerLimitInput = diaSelection.FromInput;
            this._diagnosticForm.Init(this._diagnosticDownerLimitInput,this._diagnosticUpperLimitInput);
            this._diagnosticManager.PerformDiagnostic();
        }

        /// <summary>
        /// Asks the diagnostic manager to stop the run in progress.
        /// </summary>
        void _diagnosticForm_AbortDiagnostic(object sender, EventArgs e)
        {
            this._diagnosticManager.AbortRequest();
        }

        /// <summary>
        /// Runs the diagnostic again over the range chosen in the selection dialog.
        /// </summary>
        void _diagnosticForm_RefreshRequest(object sender, EventArgs e)
        {
            this._diagnosticForm.Init(this._diagnosticDownerLimitInput, this._diagnosticUpperLimitInput);
            this._diagnosticManager.PerformDiagnostic();
        }

        /// <summary>
        /// Subscribes a one-shot handler for each device that is about to be diagnosed.
        /// </summary>
        void _diagnosticManager_BeforeDiagnosticDevice(object sender, Device485CancelEventArgs e)
        {
            e.Device485.Device.CommandExecuted += new EventHandler<MultiDRX.DataEventArgs>(Device_CommandExecuted);
        }

        /// <summary>
        /// Resolves the sender through the diagnostic manager's collection, removes the handler and
        /// advances the diagnostic form by one step.
        /// </summary>
        void Device_CommandExecuted(object sender, MultiDRX.DataEventArgs e)
        {
            Device485Item device = this._diagnosticManager.Collection.FindItem((MultiDRX.Devices485.Device485)sender);
            device.Device.CommandExecuted -= new EventHandler<MultiDRX.DataEventArgs>(Device_CommandExecuted);
            this._diagnosticForm.PerformStep();
        }

        void _diagnosticManager_DiagnosticDeviceCompleted(object sender, ReportEventArgs e)
        {
            // Inputs become offsets from the first serial zone: with a first index of 9 and a
            // range of 9 to 16, the form receives 0 to 7.
            this._diagnosticForm.Fill(e.Devices, this._diagnosticDownerLimitInput - (int)this.FirstPanelSerialZoneIndex, this._diagnosticUpperLimitInput - (int)this.FirstPanelSerialZoneIndex);
            List<Device485Item> notDiagnosedItems = FindNotDiagnosticDevices(e.Devices);
            this._diagnosticForm.FillNotDiagnostic(notDiagnosedItems, this._diagnosticDownerLimitInput - (int)this.FirstPanelSerialZoneIndex, this._diagnosticUpperLimitInput - (int)this.FirstPanelSerialZoneIndex);
           
            // The form is shown modelessly, owned by the current form, the first time only; a
            // refresh just updates its contents.
            if (!this._diagnosticForm.Visible)
                this._diagnosticForm.Show(this._currentForm as IWin32Window);
        }

        /// <summary>
        /// Lists the diagnostic collection items with no report entry of the same address, class
        /// and product name; an empty report returns every item, and the nested search costs items
        /// times report entries comparisons.
        /// </summary>
        private List<Device485Item> FindNotDiagnosticDevices(List<Device485ReportItem> devicesRead)
        {
            List<Device485Item> devicesNotRead = new List<Device485Item>();
            for (int i = 0; i < _diagnosticManager.Collection.Count; i++)
            {
                Device485Item currentDevice = _diagnosticManager.Collection[i];
                bool weFoundThis = false;
                for (int y = 0; y < devicesRead.Count; y++)
                {
                    if (devicesRead[y].Device485.Device.Address == currentDevice.Device.Address
                        && devicesRead[y].Device485.Device.Class == currentDevice.Device.Class
                        && devicesRead[y].Device485.Device.ProductName == currentDevice.Device.ProductName)
                    {
                        weFoundThis = true;
                        break;
                    }
                }
                if (!weFoundThis)
                    devicesNotRead.Add(currentDevice);
            }
            return devicesNotRead;
        }
    }
}
