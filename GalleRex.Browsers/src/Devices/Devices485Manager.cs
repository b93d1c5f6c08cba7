/*
 * Drives the 485-bus devices of a Devices485Collection through three step-by-step, event-driven
 * passes: reading each device's EPROM setup, writing it, and running a diagnostic status update. A
 * shared enumerator walks the collection one device at a time. Each step subscribes to the
 * device's completion event, starts the device operation and returns. The event handler then
 * records a report item, unsubscribes and moves on to the next device; when none is left it raises
 * a completed event carrying the report. Per-product enable flags and read/write modes, cached in
 * dictionaries, decide which devices take part, while range helpers map serial zone numbers to
 * device addresses and static helpers return localized product names.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GalleRex.Browsers.Devices
{
    public class Devices485Manager
    {
        /// <summary>
        /// Pushed to every device in Collection whenever Session or Collection is set, and to
        /// devices added later through Collection_ItemAdded.
        /// </summary>
        private MultiDRX.CommunicationSession _session;
        private Devices485Collection _collection;
        /// <summary>
        /// Report entries collected during the running read, write or diagnostic pass. The list is
        /// cleared when a pass starts and copied with ToArray into each completed event, so
        /// handlers get a snapshot.
        /// </summary>
        private List<Device485ReportItem> _report = new List<Device485ReportItem>();
        /// <summary>
        /// Cursor over Collection.Devices for the running pass. The three start methods share it as
        /// a busy flag and throw while it is non-null. It goes back to null when the walk runs out,
        /// on AbortRequest, and in OnReadSetupCompleted/OnWriteSetupCompleted.
        /// </summary>
        private IEnumerator<Device485Item> _enumerator;
        /// <summary>
        /// Keyed by product name; a supported product missing here is treated as Configured and is
        /// added on its first lookup.
        /// </summary>
        private Dictionary<string, ReadWriteMode> _readWriteModes = new Dictionary<string, ReadWriteMode>();
        /// <summary>
        /// Enabled flag per product name. It is filled lazily by CheckDeviceAbilitation or
        /// explicitly by SetDeviceAbilitation, and cleared whenever Collection is replaced.
        /// </summary>
        private Dictionary<string, bool> _devicesAbilitation = new Dictionary<string, bool>();
        private bool _abortRequest;
        private bool _advancedManagementEnabled;

        /// <summary>
        /// The flag is only stored here; GetDiagnosticManager hands it on to the child manager it
        /// builds.
        /// </summary>
        public Devices485Manager(bool requiredCheckRiverRFSetup)
        {
            this.RequiredCheckRiverRFSetup = requiredCheckRiverRFSetup;
        }
        #region Metodi di utilità
        /// <summary>
        /// Tells whether a product takes part in passes and range lookups; an unsupported name
        /// throws ArgumentException. On the first query for a name, the answer is true if at least
        /// one device in Collection has that product name. The answer is then cached, so later
        /// queries return the stored value (or what SetDeviceAbilitation stored) until Collection
        /// is replaced.
        /// </summary>
        public bool CheckDeviceAbilitation(string productName)
        {
            if (!(MultiDRX.Devices485.Device485.IsSupportedProduct(productName)))
                throw new ArgumentException("Device type '" + productName + "' not found");

            // si potrebbe fare anche diversamente, cioè si inizializza dictionary con
            // tutti i possibili nomi dispositivi prima di accedere a _collection.Devices
            // in questo caso non serve fare tutte queste verifiche
            if (!_devicesAbilitation.ContainsKey(productName))
            {
                bool value = false;
                foreach (Device485Item item in this.Collection.Devices)
                {
                    if (item.Device.ProductName.Equals(productName))
                    {
                        value = true;
                        break;
                    }
                }
                // Stored even when false, so a product with no devices is not rescanned on every
                // call.
                _devicesAbilitation.Add(productName, value);
            }

            return _devicesAbilitation[productName];
        }

        /// <summary>
        /// Overrides the cached flag whether or not Collection holds a device of that product. A
        /// false value excludes the product from CheckDeviceToRead/CheckDeviceToWrite, from the
        /// zone range helpers and from GetDiagnosticManager.
        /// </summary>
        public void SetDeviceAbilitation(string productName, bool enabled)
        {
            if (!(MultiDRX.Devices485.Device485.IsSupportedProduct(productName)))
                throw new ArgumentException("Device type '" + productName + "' not found");

            if (!_devicesAbilitation.ContainsKey(productName))
                _devicesAbilitation.Add(productName, enabled);
            else
                _devicesAbilitation[productName] = enabled;
        }

        /// <summary>
        /// A product with no stored mode gets Configured, and that default is saved, so later
        /// SetDeviceReadWriteMode calls compare against it.
        /// </summary>
        public ReadWriteMode GetDeviceReadWriteMode(string productName)
        {
            if (!(MultiDRX.Devices485.Device485.IsSupportedProduct(productName)))
                throw new ArgumentException("Device type '" + productName + "' not found");

            if (!_readWriteModes.ContainsKey(productName))
            {
                _readWriteModes.Add(productName, ReadWriteMode.Configured);
            }

            return _readWriteModes[productName];
        }

        /// <summary>
        /// Creates or replaces the product's mode; an unsupported name throws ArgumentException
        /// before anything is stored.
        /// </summary>
        public void SetDeviceReadWriteMode(string productName, ReadWriteMode mode)
        {
            if (!(MultiDRX.Devices485.Device485.IsSupportedProduct(productName)))
                throw new ArgumentException("Device type '" + productName + "' not found");

            if (!_readWriteModes.ContainsKey(productName))
            {
                _readWriteModes.Add(productName, mode);
            }
            else
            {
                if (_readWriteModes[productName] != mode)
                    _readWriteModes[productName] = mode;
            }
        }

        /// <summary>
        /// Counts devices of the named product that CheckDeviceToRead accepts. A name with no
        /// matching devices returns 0 without validation; a match goes through
        /// CheckDeviceAbilitation and may fill both caches. Example: three devices of an enabled
        /// product, two configured, in Configured mode give 2; in All mode they give 3.
        /// </summary>
        public int GetDeviceReadCount(string productName)
        {
            int result = 0;

            // Leggiamo tutti i dispositivi della collection
            // e contiamo solo quelli che corrispondono
            // al nome passato per parametro
            foreach (Device485Item item in _collection.Devices)
            {
                if (item.Device.ProductName.Equals(productName))
                {
                    if (CheckDeviceToRead(item))
                        result++;
                }
            }

            return result;
        }

        /// <summary>
        /// Same count as GetDeviceReadCount but through CheckDeviceToWrite, which applies the same
        /// per-device tests.
        /// </summary>
        public int GetDeviceWriteCount(string productName)
        {
            int result = 0;

            // Leggiamo tutti i dispositivi della collection
            // e contiamo solo quelli che corrispondono
            // al nome passato per parametro
            foreach (Device485Item item in _collection.Devices)
            {
                if (item.Device.ProductName.Equals(productName))
                {
                    if (CheckDeviceToWrite(item))
                        result++;
                }
            }

            return result;
        }

        /// <summary>
        /// A device is read only when its product is enabled, its mode is not None, and, in
        /// Configured mode, the device itself is configured. The first two lookups may add cache
        /// entries.
        /// </summary>
        public bool CheckDeviceToRead(Device485Item device)
        {
            if (!(CheckDeviceAbilitation(device.Device.ProductName)))
                return false;

            ReadWriteMode rM = GetDeviceReadWriteMode(device.Device.ProductName);
            if (rM == ReadWriteMode.None)
                return false;

            if (rM == ReadWriteMode.Configured && !device.IsConfigured)
                return false;

            return true;
        }

        /// <summary>
        /// Uses the same three tests as CheckDeviceToRead: the product is enabled, its mode is not
        /// None, and in Configured mode the device is configured. Mode All accepts unconfigured
        /// devices as well.
        /// </summary>
        public bool CheckDeviceToWrite(Device485Item device)
        {
            if (!(CheckDeviceAbilitation(device.Device.ProductName)))
                return false;

            ReadWriteMode rM = GetDeviceReadWriteMode(device.Device.ProductName);
            if (rM == ReadWriteMode.None)
                return false;

            if (rM == ReadWriteMode.Configured && !device.IsConfigured)
                return false;

            return true;
        }

        /// <summary>
        /// When true, read and write passes filter devices with
        /// CheckDeviceToRead/CheckDeviceToWrite and ignore the Cancel flag of the Before events.
        /// When false, every device with setup data is processed unless a Before handler cancels
        /// it.
        /// </summary>
        public bool AdvancedManagementEnabled
        {
            get
            {
                return _advancedManagementEnabled;
            }
            set
            {
                _advancedManagementEnabled = value;
            }
        }

        /// <summary>
        /// Counts the devices a diagnostic pass over this collection would visit, since
        /// DiagnosticNextDevice uses the same CheckDeviceToRead test.
        /// </summary>
        public int GetDiagnosticTotal()
        {
            int total = 0;
            foreach (Device485Item item in this.Collection.Devices)
            {
                if (CheckDeviceToRead(item))
                    total++;
            }
            return total;
        }

        /// <summary>
        /// Builds a child manager with fresh device objects for the devices whose zone block
        /// overlaps the inclusive range FromInput..ToInput, sharing this manager's Session.
        /// Net5Gsm, Siren485, Nebula and Power485 devices and disabled products are skipped.
        /// Devices not handled by the River branches are recreated with their own product name,
        /// address and setup data.
        /// </summary>
        public Devices485Manager GetDiagnosticManager(int FromInput, int ToInput, int firstPanelSerialZoneIndex)
        {
            Devices485Collection collection = new Devices485Collection();
            Devices485Manager managerChild = new Devices485Manager(RequiredCheckRiverRFSetup);
            // Collection is set before Session for two reasons. OnSessionChanged iterates
            // Collection.Devices, and OnCollectionChanged subscribes ItemAdded, so devices added
            // below receive the session.
            managerChild.Collection = collection;
            managerChild.Session = this.Session;
            uint inputCount;
            int firstInputIndex;

            foreach (Device485Item item in this.Collection.Devices)
            {
                if ((!(item.Device is MultiDRX.Devices485.Devices.Net5Gsm))
                    && (!(item.Device is MultiDRX.Devices485.Devices.Siren485))
                    && (!(item.Device is MultiDRX.Devices485.Devices.Nebula))
                    && (!(item.Device is MultiDRX.Devices485.Devices.Power485))
                    && CheckDeviceAbilitation(item.Device.ProductName) == true)
                {
                    // Tres takes one zone; the other devices reaching here use the InputCount of
                    // the River device.
                    inputCount = GetDeviceInputCount(item.Device);
                    // Each device owns inputCount consecutive zone numbers, offset by its address
                    // starting from 1; for example, base 1, inputCount 8 and address 3 give 1 + 8
                    // * 2 = 17, a block of 17..24. The test below matches when the block holds
                    // FromInput, holds ToInput, or starts inside the range: block 17..24 matches
                    // 20..30 by the first test and 10..30 by the third.
                    firstInputIndex = (int)(firstPanelSerialZoneIndex + (((long)(inputCount * (item.Device.Address - 1))))); // firstPanelSerialZoneIndex indica il primo numero di zona seriale

                    // controlliamo se il dispositivo appartiene al range passato per parametro
                    if ((firstInputIndex <= FromInput && FromInput < (firstInputIndex + inputCount)) ||
                        (firstInputIndex <= ToInput && ToInput < (firstInputIndex + inputCount)) ||
                        (FromInput <= firstInputIndex && firstInputIndex <= ToInput))  // or per gestire richiesta di lettura scorrovia non per parti
                    {

                        // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // 
                        // nel caso trashponder dobbiamo leggere solo la prima richiesta di periferiche aggiuntive  //
                        // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // 
                        if (item.Device is MultiDRX.Devices485.Devices.River8)
                        {
                            // A River8 becomes a generic "River" device at the same address with
                            // empty setup data; the GetDevice check keeps a second River8 item at
                            // that address from adding another.
                            if (managerChild.Collection.GetDevice("River", item.Device.Address) == null)
                                managerChild.Collection.Add(MultiDRX.Devices485.Device485.CreateDevice("River", item.Device.Address), new byte[] { });
                        }
                        // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // 
                        // riveraux                                                                                //
                        // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // //
                        else if (item.Device is MultiDRX.Devices485.Devices.River4 || item.Device is MultiDRX.Devices485.Devices.RiverTH)
                        {
                            // River4 and RiverTH both become a RiverMini4 at the same address with
                            // the default RiverMini4 setup from settings. Only one is added per
                            // address.
                            if (managerChild.Collection.GetDevice("RiverMini4", item.Device.Address) == null)
                                managerChild.Collection.Add(MultiDRX.Devices485.Device485.CreateDevice("RiverMini4", item.Device.Address), GalleRex.Browsers.Config.Settings.Default.Device485Setups.GetDefaultSetupByProductName("RiverMini4"));

                        }
                        else
                        {
                            // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // 
                            // sensorone comune                                                                        //
                            // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // // 
                            managerChild.Collection.Add(MultiDRX.Devices485.Device485.CreateDevice(item.Device.ProductName, item.Device.Address), item.Setup.Data);
                        }
                    }
                }
            }
            foreach (Device485Item item in managerChild.Collection.Devices)
            {
                // Mode All makes CheckDeviceToRead accept unconfigured devices in the child;
                // repeated product names just overwrite the same entry.
                managerChild.SetDeviceReadWriteMode(item.Device.ProductName, ReadWriteMode.All);
            }
            return managerChild;
        }

        /// <summary>
        /// Tres counts as one zone. Any other device is cast to River for its InputCount, so
        /// callers pass only Tres or River-derived devices.
        /// </summary>
        private uint GetDeviceInputCount(MultiDRX.Devices485.Device485 device)
        {
            if (device is MultiDRX.Devices485.Devices.Tres)
                return 1;
            else
                return ((MultiDRX.Devices485.Devices.River)device).InputCount;
        }
        #endregion


        #region Analisi Zone
        // aggiunto metodo per ricercare l'index max da leggere
        public int GetMaxInputFromRange(int FromInput, int ToInput, int firstPanelSerialZoneIndex)
        {
            // Extends ToInput to the last zone of every enabled, zone-bearing device whose block
            // overlaps FromInput..ToInput, so the range ends on a device boundary. Example: block
            // 17..24 with range 10..20 returns 24; with range 20..30 it stays 30. With no
            // overlapping device, ToInput is returned unchanged.
            int ret = ToInput;
            uint inputCount;
            int firstInputIndex;
            
            foreach (Device485Item item in this.Collection.Devices)
            {
                if ((!(item.Device is MultiDRX.Devices485.Devices.Net5Gsm)) 
                    && (!(item.Device is MultiDRX.Devices485.Devices.Siren485)) 
                    && (!(item.Device is MultiDRX.Devices485.Devices.Nebula))
                    && (!(item.Device is MultiDRX.Devices485.Devices.Power485))
                    && CheckDeviceAbilitation(item.Device.ProductName) == true)
                {
                    inputCount = GetDeviceInputCount(item.Device);
                    // Same block formula and overlap test as GetDiagnosticManager, so both agree
                    // on which devices a range touches.
                    firstInputIndex = (int)(firstPanelSerialZoneIndex + (((long)(inputCount * (item.Device.Address - 1)))));

                    // controlliamo se il dispositivo appartiene al range passato per parametro
                    if ((firstInputIndex <= FromInput && FromInput < (firstInputIndex + inputCount)) || 
                        (firstInputIndex <= ToInput && ToInput < (firstInputIndex + inputCount)) ||
                        (FromInput <= firstInputIndex && firstInputIndex <= ToInput) )
                    {

                        ret = Math.Max(ret, (int)(firstInputIndex + inputCount - 1));
                    }
                }
            }
            return ret;
        }

        public int GetMinInputFromRange(int FromInput, int ToInput, int firstPanelSerialZoneIndex)
        {
            // Mirror of GetMaxInputFromRange for the lower end: FromInput is lowered to the first
            // zone of any overlapping device. Example: block 17..24 with range 20..30 returns 17;
            // with no overlap, FromInput comes back unchanged.
            int ret = FromInput;
            uint inputCount;
            int firstInputIndex;
            
            foreach (Device485Item item in this.Collection.Devices)
            {
                if ((!(item.Device is MultiDRX.Devices485.Devices.Net5Gsm)) 
                    && (!(item.Device is MultiDRX.Devices485.Devices.Siren485))
                    && (!(item.Device is MultiDRX.Devices485.Devices.Nebula))
                    && (!(item.Device is MultiDRX.Devices485.Devices.Power485))
                    && CheckDeviceAbilitation(item.Device.ProductName)==true)
                {
                    inputCount = GetDeviceInputCount(item.Device);
                    firstInputIndex = (int)(firstPanelSerialZoneIndex + (((long)(inputCount * (item.Device.Address - 1)))));

                    // controlliamo se il dispositivo appartiene al range passato per parametro
                    if ((firstInputIndex <= FromInput && FromInput < (firstInputIndex + inputCount)) ||
                        (firstInputIndex <= ToInput && ToInput < (firstInputIndex + inputCount))||
                        (FromInput <= firstInputIndex && firstInputIndex <= ToInput))
                    {                        
                        ret = Math.Min(ret, (int)firstInputIndex);
                    }
                }
            }
            return ret;
        }
        #endregion


        #region METODI PER LA DIAGNOSTICA
        /// <summary>
        /// Starts a diagnostic pass over Collection and throws if any read, write or diagnostic
        /// pass holds the enumerator. Returns true once a device status update has started;
        /// completion then comes through DiagnosticDeviceCompleted. Returns false when no device
        /// qualifies, and in that case raises DiagnosticDeviceCompleted at once with an empty
        /// report.
        /// </summary>
        public virtual bool PerformDiagnostic()
        {
            if (_enumerator != null)
                throw new InvalidOperationException("Un altra operazione di lettura dispositivi 485 è già in corso");

            _report.Clear();
            _enumerator = this.Collection.Devices.GetEnumerator();
            _abortRequest = false;

            if (!DiagnosticNextDevice())
            {
                if (DiagnosticDeviceCompleted != null)
                    DiagnosticDeviceCompleted(this, new ReportEventArgs(_report.ToArray()));

                return false;
            }

            return true;
        }

        /// <summary>
        /// Moves to the next device CheckDeviceToRead accepts, raises BeforeDiagnosticDevice and
        /// calls UpdateStatus, then returns true to wait for CommandExecuted. The Cancel flag of
        /// BeforeDiagnosticDevice is not read. Returns false when aborted, when no pass is running,
        /// or when the walk is exhausted; only the last case clears the enumerator.
        /// </summary>
        protected virtual bool DiagnosticNextDevice()
        {
            if (_enumerator == null)
                return false;

            if (_abortRequest)
                return false;

            while (_enumerator.MoveNext())
            {
                Device485Item current = _enumerator.Current;
                if (CheckDeviceToRead(current))
                {
                    if (BeforeDiagnosticDevice != null)
                        BeforeDiagnosticDevice(this, new Device485CancelEventArgs(current));

                    try
                    {
                        // The handler is attached before UpdateStatus, so the device's
                        // CommandExecuted event finds it subscribed however soon it is raised.
                        SetDiagnosticCompleted(current, true);
                        current.Device.UpdateStatus();
                    }
                    catch (Exception ex)
                    {
                        // After a failed start, the handler is detached, a GenericException item
                        // is recorded and the walk continues recursively. If that finds no further
                        // device, the completed event is raised here, and true is still returned.
                        SetDiagnosticCompleted(current, false);
                        System.Console.WriteLine("error reading 485 device setup: " + ex.Message);
                        _report.Add(new Device485ReportItem(current, MultiDRX.CommunicationErrors.GenericException));

                        // continuiamo con il prossimo dispositivo
                        if (!DiagnosticNextDevice())
                        {
                            if (DiagnosticDeviceCompleted != null)
                                DiagnosticDeviceCompleted(this, new ReportEventArgs(_report.ToArray()));
                        }
                    }
                    return true;
                }
            }

            _enumerator = null;
            return false;
        }

        /// <summary>
        /// Completion callback for one diagnosed device; the sender is mapped back to its
        /// collection item. A successful River8/River4 yields RiverCommandSent, and a successful
        /// device flagged IsWrong yields DeviceValueWrong. Anything else records the event's own
        /// ErrorCode, which may be a success code. The handler is then detached and the next device
        /// started.
        /// </summary>
        void Device_CommandExecuted(object sender, MultiDRX.DataEventArgs e)
        {
            Device485Item device = this.Collection.FindItem((MultiDRX.Devices485.Device485)sender);
            if (device != null)
            {
                if ((e.IsSuccessful) && ((device.Device is MultiDRX.Devices485.Devices.River8) || (device.Device is MultiDRX.Devices485.Devices.River4)))
                {
                    _report.Add(new Device485ReportItem(device, MultiDRX.CommunicationErrors.RiverCommandSent));
                }
                else if (e.IsSuccessful && device.Device.IsWrong)// BUG 3006 controllo valore corretto
                {
                    _report.Add(new Device485ReportItem(device, MultiDRX.CommunicationErrors.DeviceValueWrong));
                }
                else
                {
                    _report.Add(new Device485ReportItem(device, e.ErrorCode));
                }

                SetDiagnosticCompleted(device, false);
            }

            // After an abort, the callback of the device already in progress still arrives here
            // and raises the completed event with the partial report.
            if (!_abortRequest && DiagnosticNextDevice())
                // continuiamo con il prossimo dispositivo
                return;

            if (DiagnosticDeviceCompleted != null)
                DiagnosticDeviceCompleted(this, new ReportEventArgs(_report.ToArray()));
        }
        #endregion

        public bool RequiredCheckRiverRFSetup
        {
            get;
            set;
        }

        /// <summary>
        /// The flag makes the Next methods return false, and the null enumerator clears the busy
        /// check. A new pass can then start even while the current device's completion event is
        /// still outstanding.
        /// </summary>
        public void AbortRequest()
        {
            _abortRequest = true;
            _enumerator = null;
        }

        #region SESSION
        public MultiDRX.CommunicationSession Session
        {
            get
            {
                return _session;
            }
            // Assigning the same instance does nothing. A new value is pushed to every device
            // through OnSessionChanged, which needs Collection already set.
            set
            {
                if (_session == value)
                    return;

                _session = value;
                OnSessionChanged();
            }
        }
        #endregion

        #region COLLECTION
        public Devices485Collection Collection
        {
            get
            {
                return _collection;
            }
            // The new collection's add/remove events are subscribed, the enabled-product cache is
            // cleared and Session is pushed to its devices. Assigning null throws
            // NullReferenceException in OnCollectionChanged.
            set
            {
                _collection = value;
                OnCollectionChanged();
            }
        }
        #endregion


        #region METODI PER EPROM

        #region LETTURA EPROM
        /// <summary>
        /// Starts an EPROM setup read and throws if a pass is running. Returns true when a device
        /// read has started, after which ReadSetupCompleted follows. Returns false when no device
        /// qualifies, and then no completed event is raised.
        /// </summary>
        public virtual bool ReadSetup()
        {
            if (_enumerator != null)
                throw new InvalidOperationException("Un altra operazione di lettura setup dispositivi 485 è già in corso");

            _report.Clear();
            _enumerator = this.Collection.Devices.GetEnumerator();
            _abortRequest = false;
            return ReadNextDeviceSetup();
        }

        /// <summary>
        /// Finds the next device with non-empty setup data that passes the filter chosen by
        /// AdvancedManagementEnabled. It subscribes Device_EPROMReadCompleted, calls ReadSetup on
        /// the item, raises ReadingDeviceSetup and returns true. That device's report entry is
        /// added once its EPROMReadCompleted event reaches AtferDeviceRead.
        /// </summary>
        protected virtual bool ReadNextDeviceSetup()
        {
            if (_enumerator == null)
                return false;

            if (_abortRequest)
                return false;

            while (_enumerator.MoveNext())
            {
                Device485Item current = _enumerator.Current;
                if (current.Setup.Length > 0)
                {
                    // In advanced mode the per-product rules decide and BeforeReadSetup only
                    // notifies; otherwise a handler setting Cancel skips the device.
                    if (AdvancedManagementEnabled)
                    {
                        // controlliamo se il dispositivo va gestito in lettura, e se
                        // non va gestito passiamo al dispositivo successivo
                        if (!(CheckDeviceToRead(current)))
                            continue;
                        OnBeforeReadSetup(current);
                    }
                    else
                        if (OnBeforeReadSetup(current))
                            continue;

                    try
                    {
                        SetReadCompleted(current, true);
                        current.ReadSetup();
                        OnReadingDeviceSetup(current);
                    }
                    catch (Exception ex)
                    {
                        // The handler is detached and AtferDeviceRead records GenericException and
                        // advances at once. This may end the pass with ReadSetupCompleted before
                        // this call returns true.
                        SetReadCompleted(current, false);
                        System.Console.WriteLine("error reading 485 device setup: " + ex.Message);
                        AtferDeviceRead(current, MultiDRX.CommunicationErrors.GenericException);
                    }
                    return true;
                }
            }

            _enumerator = null;
            return false;
        }
        #endregion

        #region SCRITTURA EPROM
        /// <summary>
        /// Write counterpart of ReadSetup, with the same busy check and return values, and no
        /// completed event when nothing qualifies.
        /// </summary>
        public virtual bool WriteSetup()
        {
            if (_enumerator != null)
                throw new InvalidOperationException("Un altra operazione di scrittura setup dispositivi 485 è già in corso");

            _report.Clear();
            _enumerator = this.Collection.Devices.GetEnumerator();
            _abortRequest = false;
            return WriteNextDeviceSetup();
        }

        /// <summary>
        /// Same walk as ReadNextDeviceSetup, using CheckDeviceToWrite, BeforeWriteSetup,
        /// EPROMWriteCompleted and WritingDeviceSetup.
        /// </summary>
        protected virtual bool WriteNextDeviceSetup()
        {
            if (_enumerator == null)
                return false;

            if (_abortRequest)
                return false;
        
            while (_enumerator.MoveNext())
            {
                Device485Item current = _enumerator.Current;
                if (current.Setup.Length > 0)
                {
                    if (AdvancedManagementEnabled)
                    {
                        // controlliamo se il dispositivo va gestito in scrittura, e se
                        // non va gestito passiamo al dispositivo successivo
                        if (!(CheckDeviceToWrite(current)))
                            continue;
                        OnBeforeWriteSetup(current);
                    }
                    else
                        if (OnBeforeWriteSetup(current))
                            continue;

                    try
                    {
                        SetWriteCompleted(current, true);
                        current.WriteSetup();
                        OnWritingDeviceSetup(current);
                    }
                    catch (Exception ex)
                    {
                        // As in the read path, a failed start goes through AfterDeviceWrite, which
                        // continues the walk before this method returns.
                        SetWriteCompleted(current, false);
                        System.Console.WriteLine("error writing 485 device setup: " + ex.Message);
                        AfterDeviceWrite(current, MultiDRX.CommunicationErrors.GenericException);
                    }
                    return true;
                }
            }

            _enumerator = null;
            return false;
        }
        #endregion

        /// <summary>
        /// Records the device's result and detaches its read handler, then starts the next device.
        /// When none is left or the pass was aborted, OnReadSetupCompleted clears the enumerator
        /// and raises ReadSetupCompleted. A null device, as from an unmatched sender, adds no entry
        /// but still advances the pass.
        /// </summary>
        protected virtual void AtferDeviceRead(Device485Item device, MultiDRX.CommunicationErrors error)
        {
            if (device != null)
            {
                _report.Add(new Device485ReportItem(device, error));
                SetReadCompleted(device, false);
            }

            // continuiamo con il prossimo dispositivo
            if (!ReadNextDeviceSetup())
            {
                // tutti i dispositivi sono stati letti
                OnReadSetupCompleted(new ReportEventArgs(_report.ToArray()));
            }
        }

        /// <summary>
        /// Write counterpart of AtferDeviceRead, ending with WriteSetupCompleted.
        /// </summary>
        protected virtual void AfterDeviceWrite(Device485Item device, MultiDRX.CommunicationErrors error)
        {
            if (device != null)
            {
                _report.Add(new Device485ReportItem(device, error));
                SetWriteCompleted(device, false);
            }

            // continuiamo con il prossimo dispositivo
            if (!WriteNextDeviceSetup())
            {
                // tutti i dispositivi sono stati scritti
                OnWriteSetupCompleted(new ReportEventArgs(_report.ToArray()));
            }
        }

        #region EVENT HANDLERS
        /// <summary>
        /// FindItem maps the raising device back to its collection item; the error code, success
        /// included, goes into the report.
        /// </summary>
        private void Device_EPROMReadCompleted(object sender, MultiDRX.CommunicationEventArgs e)
        {
            AtferDeviceRead(this.Collection.FindItem((MultiDRX.Devices485.Device485)sender), e.ErrorCode);
        }

        private void Device_EPROMWriteCompleted(object sender, MultiDRX.CommunicationEventArgs e)
        {
            AfterDeviceWrite(this.Collection.FindItem((MultiDRX.Devices485.Device485)sender), e.ErrorCode);
        }
        #endregion


        #region EVENTO BEFORE READ
        public event EventHandler<Device485CancelEventArgs> BeforeReadSetup;

        /// <summary>
        /// Returns the handlers' Cancel flag, or false with no subscriber, so by default no device
        /// is skipped.
        /// </summary>
        protected virtual bool OnBeforeReadSetup(Device485Item device)
        {
            if (BeforeReadSetup == null)
                return false;

            Device485CancelEventArgs e = new Device485CancelEventArgs(device);
            BeforeReadSetup(this, e);
            return (e.Cancel);
        }
        #endregion

        #region EVENTO BEFORE WRITE
        public event EventHandler<Device485CancelEventArgs> BeforeWriteSetup;

        protected virtual bool OnBeforeWriteSetup(Device485Item device)
        {
            if (BeforeWriteSetup == null)
                return false;

            Device485CancelEventArgs e = new Device485CancelEventArgs(device);
            BeforeWriteSetup(this, e);
            return (e.Cancel);
        }
        #endregion

        #region PROPAGAZIONE VALORI
        /// <summary>
        /// Runs after the Session setter has stored the new value; Collection must be non-null
        /// here.
        /// </summary>
        protected virtual void OnSessionChanged()
        {
            foreach (Device485Item item in this.Collection.Devices)
            {
                item.Device.Session = this.Session;
            }

            if (SessionChanged != null)
                SessionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Handlers are added to the newly assigned collection. The cleared cache makes
        /// CheckDeviceAbilitation rescan the new devices on its next use.
        /// </summary>
        protected virtual void OnCollectionChanged()
        {
            this.Collection.ItemAdded += new EventHandler<Devices485ItemEventArgs>(Collection_ItemAdded);
            this.Collection.ItemRemoved += new EventHandler<Devices485ItemEventArgs>(Collection_ItemRemoved);

            // chiarisce l'arrey di abilitazione
            this._devicesAbilitation.Clear();

            foreach (Device485Item item in this.Collection.Devices)
            {
                item.Device.Session = this.Session;
            }

            if (CollectionChanged != null)
                CollectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Keeps devices added after assignment on the manager's current session.
        /// </summary>
        private void Collection_ItemAdded(object sender, Devices485ItemEventArgs e)
        {
            e.Item.Device.Session = this.Session;
        }

        private void Collection_ItemRemoved(object sender, Devices485ItemEventArgs e)
        {
            // annulliamo la session del device rimosso
            e.Item.Device.Session = null;
        }
        #endregion

        /// <summary>
        /// Removing with a new delegate works because delegates for the same method and target
        /// compare equal, so link=false detaches what link=true attached.
        /// </summary>
        private void SetReadCompleted(Device485Item device, bool link)
        {
            if (link)
                device.Device.EPROMReadCompleted += new EventHandler<MultiDRX.CommunicationEventArgs>(Device_EPROMReadCompleted);
            else
                device.Device.EPROMReadCompleted -= new EventHandler<MultiDRX.CommunicationEventArgs>(Device_EPROMReadCompleted);
        }

        private void SetWriteCompleted(Device485Item device, bool link)
        {
            if (link)
                device.Device.EPROMWriteCompleted += new EventHandler<MultiDRX.CommunicationEventArgs>(Device_EPROMWriteCompleted);
            else
                device.Device.EPROMWriteCompleted -= new EventHandler<MultiDRX.CommunicationEventArgs>(Device_EPROMWriteCompleted);
        }

        /// <summary>
        /// Diagnostic counterpart on the device's CommandExecuted event, attached and detached by
        /// DiagnosticNextDevice and Device_CommandExecuted.
        /// </summary>
        private void SetDiagnosticCompleted(Device485Item device, bool link)
        {
            if (link)
                device.Device.CommandExecuted += new EventHandler<MultiDRX.DataEventArgs>(Device_CommandExecuted);
            else
                device.Device.CommandExecuted -= new EventHandler<MultiDRX.DataEventArgs>(Device_CommandExecuted);
        }
        #endregion

        #region EVENTI
        public event EventHandler<ReportEventArgs> ReadSetupCompleted;

        protected virtual void OnReadSetupCompleted(ReportEventArgs report)
        {
            // Cleared before raising, so a ReadSetupCompleted handler can start a new pass without
            // hitting the busy check.
            _enumerator = null;
            if (ReadSetupCompleted != null)
                ReadSetupCompleted(this, report);
        }

        public event EventHandler<ReportEventArgs> WriteSetupCompleted;

        protected virtual void OnWriteSetupCompleted(ReportEventArgs report)
        {
            _enumerator = null;
            if (WriteSetupCompleted != null)
                WriteSetupCompleted(this, report);
        }


        public event EventHandler<Device485EventArgs> ReadingDeviceSetup;

        /// <summary>
        /// Raised right after a device read has started, not when it completes.
        /// </summary>
        protected virtual void OnReadingDeviceSetup(Device485Item item)
        {
            if (ReadingDeviceSetup != null)
                ReadingDeviceSetup(this, new Device485EventArgs(item));
        }

        public event EventHandler<Device485EventArgs> WritingDeviceSetup;

        protected virtual void OnWritingDeviceSetup(Device485Item item)
        {
            if (WritingDeviceSetup != null)
                WritingDeviceSetup(this, new Device485EventArgs(item));
        }

        /// <summary>
        /// Raised for each device before its diagnostic status update; its Cancel flag is not read.
        /// </summary>
        public event EventHandler<Device485CancelEventArgs> BeforeDiagnosticDevice;

        /// <summary>
        /// Raised once per diagnostic pass with the report, including when PerformDiagnostic finds
        /// no device.
        /// </summary>
        public event EventHandler<ReportEventArgs> DiagnosticDeviceCompleted;

        public event EventHandler SessionChanged;

        public event EventHandler CollectionChanged;
        #endregion


        #region LOCALIZATION
        #region PRODUCT NAME
        /// <summary>
        /// Maps product names to display strings from the BSLocalization string manager; any name
        /// without a case is returned unchanged.
        /// </summary>
        public static string LocalizeProductName(string productName)
        {
            switch (productName)
            {
                case "RiverFastPlus":
                    return BSLocalization.getInstance().StringManager.GetString("GEN_RiverPlus");

                case "RiverMini2":
                    return BSLocalization.getInstance().StringManager.GetString("GEN_RiverMicro");

                case "RiverMini4":
                    return BSLocalization.getInstance().StringManager.GetString("GEN_RiverMini");

                case "RiverTH":
                    return BSLocalization.getInstance().StringManager.GetString("GEN_RiverTH");

                case "Tres":
                    return BSLocalization.getInstance().StringManager.GetString("GEN_Sensor485");

                case "NET5GSM":
                    return BSLocalization.getInstance().StringManager.GetString("GEN_NET5GSM");

                case "Leda485":
                    return BSLocalization.getInstance().StringManager.GetString("GEN_Siren485");

                //BUG #4073
                case "Nebula":
                    return BSLocalization.getInstance().StringManager.GetString("GEN_Nebula485");

                //BUG #3166 [JIRA]
                case "PowerSupply485":
                    return BSLocalization.getInstance().StringManager.GetString("GEN_Power485");
            }

            return productName;
        }

        /// <summary>
        /// Only Tres with type 0, 1 or 2 gets a type-specific string; other types leave through the
        /// break, and every product then goes to the one-argument overload.
        /// </summary>
        [Obsolete] // non tiene conto di family, ed è comunqie tutto obsoleto a partire da Sensorone/Trial
        public static string LocalizeProductName(string productName, uint type)
        {
            switch (productName)
            { 
                case "Tres":
                    if (type == 0)
                        return BSLocalization.getInstance().StringManager.GetString("GEN_TresType0");
                    else if (type == 1)
                        return BSLocalization.getInstance().StringManager.GetString("GEN_TresType1");
                    else if (type == 2)
                        return BSLocalization.getInstance().StringManager.GetString("GEN_TresType2");
                    break;
            }

            return LocalizeProductName(productName);
        }

        public static string LocalizeProductName(string productName, uint family, uint type)
        {
            // The sensor variant is resolved from family and type for any product but used only
            // for Tres. There Tres, Trial, Trial_V, Strixo and Grifox each get their own string,
            // and other cases fall back to the one-argument overload.
            GalleRex.Browsers.Devices.Device485Setup.SensoroneType sensoroneType =
                GalleRex.Browsers.Devices.Device485Setup.SensoroneSetup.GetSensoroneType(family, type);

            switch (productName)
            {
                case "Tres":
                    if (sensoroneType == GalleRex.Browsers.Devices.Device485Setup.SensoroneType.Tres)
                        return BSLocalization.getInstance().StringManager.GetString("GEN_TresType0");
                    else if (sensoroneType == GalleRex.Browsers.Devices.Device485Setup.SensoroneType.Trial)
                        return BSLocalization.getInstance().StringManager.GetString("GEN_TresType1");
                    else if (sensoroneType == GalleRex.Browsers.Devices.Device485Setup.SensoroneType.Trial_V)
                        return BSLocalization.getInstance().StringManager.GetString("GEN_TresType2");
                    else if (sensoroneType == GalleRex.Browsers.Devices.Device485Setup.SensoroneType.Strixo)
                        return BSLocalization.getInstance().StringManager.GetString("GEN_TresType3");
                    else if (sensoroneType == GalleRex.Browsers.Devices.Device485Setup.SensoroneType.Grifox)
                        return BSLocalization.getInstance().StringManager.GetString("GEN_TresType4");
                    break;
            }

            return LocalizeProductName(productName);
        }



        #endregion
        #endregion
    }
}
