/*
 * Presents the tamper state of sixteen keypad control devices for data binding. Each
 * HercolaStatusControlDevice reads its name from the setup's keypad name table and its tamper and
 * tamper-memory flags from the status, all at its own index, and computes them on every read.
 * StatusControlDeviceList creates the sixteen items and attaches handlers to the status tamper
 * sections and the setup name table. When those change, it raises property-change notifications on
 * the items and its own ControlDeviceStatusChanged event. HeaderTamperColor reduces all items to
 * one summary colour, and StatusControlDeviceListBindingSource builds the list from the page's
 * module setup and status.
 */
using System;
using GalleRex.Forms;
using System.Drawing;
using GalleRex.Utilities;
using GalleRex.Forms.Wizard;
using GalleRex.Browsers.GallerexHercola;
using GalleRex.Browsers.Devices.ByteArraySections;
using GalleRex.Browsers.GallerexHercola.Bindings;
using GalleRex.Browsers.Forms;
using GalleRex.Browsers.Devices;
using System.Windows.Forms;

namespace GalleRex.Browsers.GallerexHercola.Bindings
{
    /// <summary>
    /// One keypad's view: every property is computed on read from the shared setup and status at
    /// _index, so the item holds no copy and relies on the list to raise its change notifications.
    /// </summary>
    class HercolaStatusControlDevice : HercolaStatusBindingItem
    {
        #region Private Members

        /// <summary>
        /// Device position from 0 to 15, as assigned by StatusControlDeviceList, used for both the
        /// name table and the tamper arrays.
        /// </summary>
        private int _index;

        #endregion
        public HercolaStatusControlDevice(HercolaSetupV8 setup, HercolaStatus status, int index) : base (setup, status)
        {
            _index = index;
        }

        /// <summary>
        /// Lit when active, red memory when only the memory flag is set, otherwise off.
        /// </summary>
        private LedColor GetLedWithMemoryColor(LedColor color, bool value, bool memory)
        {
            // The active flag wins over memory: value true gives color whatever memory is; value
            // false with memory true gives REDMEMORY; both false gives OFF.
            if (value)
                return color;

            if (memory)
                return LedColor.REDMEMORY;

            return LedColor.OFF;
        }

        public string Name
        {
            get
            {
                return ((IndexedSection<string>)SetupData.KeypadName)[_index];
            }
        }

        public LedColor Tamper
        {
            get
            {
                // Tamper combines the live flag and the memory flag, so a change in either status
                // section has to re-raise "Tamper".
                return GetLedWithMemoryColor(LedColor.RED, Status.KeypadTamper[_index], TamperMemory);
            }
        }

        public bool TamperMemory
        {
            get
            {
                return Status.KeypadTamperMemory[_index];
            }
        }

       
    }

    /// <summary>
    /// Supplies the binding source with a list built from the page module's setup and the page's
    /// status; the casts require HercolaSetupV8 and HercolaStatus instances.
    /// </summary>
    class StatusControlDeviceListBindingSource : HercolaStatusBindingSource
    {
        public StatusControlDeviceListBindingSource(StatusPage page) : base(page) { }
        protected override IHercolaStatusItem CreateDataSource()
        {
            return new StatusControlDeviceList((HercolaSetupV8) Module.Setup, (HercolaStatus) Page.Status);
        }

    }

    class StatusControlDeviceList : HercolaStatusBinding<HercolaStatusControlDevice>
    {
        #region Events

        public event EventHandler ControlDeviceStatusChanged;

        #endregion

        #region Private Members

        /// <summary>
        /// Status whose sections currently carry this list's handlers, kept so they can be detached
        /// when the status is replaced; null until the first OnStatusChanged.
        /// </summary>
        private HercolaStatus _subscribedStatus;

        #endregion

        #region Constructors

        public StatusControlDeviceList(HercolaSetupV8 setup, HercolaStatus status)
            : base(setup, status)
        {
            // Sixteen fixed entries, so list position equals the device index used by the name
            // table and the tamper arrays.
            for (int i = 0; i < 16; i++)
            {
                Add(new HercolaStatusControlDevice(setup, status, i));
            }

            // Blocking add and remove keeps that position-to-index mapping, which
            // KeypadName_OnElementModified relies on when it indexes the list directly.
            this.AllowNew = false;
            this.AllowRemove = false;
        }

        #endregion

        #region Public Members

        public override void OnStatusChanged()
        {
            base.OnStatusChanged();
            // Handlers on the previously observed status are removed before subscribing to the current one.
            if (_subscribedStatus != null)
            {
                _subscribedStatus.KeypadTamper.OnSectionModified -= new SectionModifiedEventHandler(KeypadTamper_OnSectionModified);
                _subscribedStatus.KeypadTamperMemory.OnSectionModified -= new SectionModifiedEventHandler(KeypadTamperMemory_OnSectionModified);
            }
            _subscribedStatus = Status;
            Status.KeypadTamper.OnSectionModified += new SectionModifiedEventHandler(KeypadTamper_OnSectionModified);
            Status.KeypadTamperMemory.OnSectionModified += new SectionModifiedEventHandler(KeypadTamperMemory_OnSectionModified);

            if (ControlDeviceStatusChanged != null)
                ControlDeviceStatusChanged(this, new EventArgs());
        }

        #endregion

        #region Event Handler

        void KeypadTamperMemory_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            //aggiorna i led
            for (int i = 0; i < Count; i++)
            {
                // The section's offset and length are not mapped to a device, so every item
                // re-raises Tamper; a memory change matters because Tamper falls back to
                // REDMEMORY.
                this[i].OnNotifyPropertyChanged("Tamper");
            }

            if (ControlDeviceStatusChanged != null)
                ControlDeviceStatusChanged(this, new EventArgs());
        }

        void KeypadTamper_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            //Devo modificare tutto
            for (int i = 0; i < Count; i++)
            {
                // A change at any offset refreshes all sixteen items, and the list event then lets
                // listeners re-read HeaderTamperColor.
                this[i].OnNotifyPropertyChanged("Tamper");
            }

            if (ControlDeviceStatusChanged != null)
                ControlDeviceStatusChanged(this, new EventArgs());
        }

        protected override void OnSetupChanged()
        {
 	        base.OnSetupChanged();
            // The name table reports the modified element's index, so only that one item is
            // refreshed.
            SetupData.KeypadName.OnElementModified += new IndexedElementModifiedEventHandler(KeypadName_OnElementModified);
        }

        void KeypadName_OnElementModified(ByteArraySection section, int index)
        {
            this[index].OnNotifyPropertyChanged("Name");
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Red as soon as any device is actively tampered, Yellow when none is but at least one has
        /// tamper memory, otherwise the default control colour. Example: device 3 REDMEMORY and
        /// device 7 RED returns Red at index 7; device 3 REDMEMORY alone gives Yellow.
        /// </summary>
        public Color HeaderTamperColor
        {
            get
            {
                bool hasTamperMemory = false;

                for (int i = 0; i < Count; i++)
                {
                    if (this[i].Tamper == LedColor.RED)
                        return Color.Red;

                    if (this[i].Tamper == LedColor.REDMEMORY)
                        hasTamperMemory = true;
                }

                if (hasTamperMemory)
                    return Color.Yellow;

                return SystemColors.Control;
            }
        }

        #endregion
    }
}
