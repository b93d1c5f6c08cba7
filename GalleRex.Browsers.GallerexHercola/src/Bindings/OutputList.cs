/*
 * Presents the two outputs of a Hercola status as a bindable list of rows.
 * StatusOutputListBindingSource builds a StatusOutputList from the module's setup, the page's
 * status and the module's Hercola version. The list holds one HercolaStatusOutput per output
 * index, and each row reads its name from the setup and its on/off flag from the status. When
 * status or setup is replaced, the list subscribes to the matching modification events. It then
 * raises property-change notifications on its rows, plus OutputStatusChanged, so bound views and
 * the header colour refresh.
 */
using System;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Forms;

using DrawingColor = System.Drawing.Color;
using SystemColors = System.Drawing.SystemColors;

namespace GalleRex.Browsers.GallerexHercola.Bindings {
    /// <summary>
    /// One row of the list; _index selects both the name element in the setup and the bit read from
    /// the status output flags.
    /// </summary>
    class HercolaStatusOutput : HercolaStatusBindingItem {
        private int _index;
        public HercolaStatusOutput (HercolaSetupV8 setup, HercolaStatus status, int index) : base (setup, status) {
            _index = index;
        }

        /// <summary>
        /// A live value shows the given colour; otherwise a set memory flag shows REDMEMORY, and
        /// neither shows no LED.
        /// </summary>
        private LedColor GetLedWithMemoryColor (LedColor color, bool value, bool memory) {
            if (value) {
                return color;
            }
            if (memory) {
                return LedColor.REDMEMORY;
            }
            return LedColor.OFF;
        }

        public String Name {
            get { return SetupData.OutputName[_index].Value; }
        }

        public LedColor OutputStatus {
            get {
                // Memory is always passed as false here, so this only yields RED or OFF.
                return GetLedWithMemoryColor (LedColor.RED, Status.OutputStatus.GetFlag (_index), false);
            }
        }

        public bool OutputStatusValue {
            get { return Status.OutputStatus.GetFlag (_index); }
        }
    }

    class StatusOutputListBindingSource : HercolaStatusBindingSource {
        public StatusOutputListBindingSource (StatusPage page) : base (page) { }

        protected override IHercolaStatusItem CreateDataSource () {
            return new StatusOutputList ((HercolaSetupV8)Module.Setup, (HercolaStatus)Page.Status,
                ((BrowserGallerexHercola)Module).HercolaVersion);
        }
    }

    class StatusOutputList : HercolaStatusBinding<HercolaStatusOutput> {
        /// <summary>
        /// Starts with an empty delegate, so the event can be raised without a null check even when
        /// nobody subscribed.
        /// </summary>
        public event EventHandler OutputStatusChanged = delegate { };

        HercolaVersion _hercolaVersion = HercolaVersion.Hercola;

        public StatusOutputList (HercolaSetupV8 setup, HercolaStatus status, HercolaVersion hercolaVersion) : base (setup, status) {
            _hercolaVersion = hercolaVersion;
            // The row count is fixed at two here, indexes 0 and 1; disabling add and remove keeps
            // row i bound to output index i.
            for (uint i = 0; i < 2; i++) {
                Add (new HercolaStatusOutput (setup, status, (int) i));
            }
            AllowNew = false;
            AllowRemove = false;
        }

        public override void OnStatusChanged () {
            base.OnStatusChanged ();
            // Unsubscribes first, so a repeated call on the same status object does not add the
            // handler again.
            Status.OutputStatus.OnSectionModified -= OutputStatus_OnSectionModified;
            Status.OutputStatus.OnSectionModified += OutputStatus_OnSectionModified;
            OutputStatusChanged (this, new EventArgs ());
        }

        /// <summary>
        /// Offset and length are not inspected: any change to the output section refreshes both
        /// status properties on every row and then raises the list-level event once.
        /// </summary>
        void OutputStatus_OnSectionModified (ByteArraySection section, uint offset, uint length) {
            for (int i = 0; i < Count; i++) {
                this[i].OnNotifyPropertyChanged ("OutputStatus");
                this[i].OnNotifyPropertyChanged ("OutputStatusValue");
            }
            OutputStatusChanged (this, new EventArgs ());
        }

        protected override void OnSetupChanged () {
            base.OnSetupChanged ();
            SetupData.OutputName.OnElementModified += OutputName_OnElementModified;
        }

        void OutputName_OnElementModified (ByteArraySection section, int index) {
            // Index comes straight from the setup element; the names past the two listed outputs
            // have no row.
            if (index >= Count) {
                return;
            }
            this[index].OnNotifyPropertyChanged ("Name");
        }

        /// <summary>
        /// Green as soon as any row reports RED, meaning its output flag is set; for example flags
        /// off and on give green, and both off give the default control colour.
        /// </summary>
        public DrawingColor HeaderStatusColor {
            get {
                for (int i = 0; i < Count; i++) {
                    if (this[i].OutputStatus == LedColor.RED) {
                        return DrawingColor.Green;
                    }
                }
                return SystemColors.Control;
            }
        }
    }
}
