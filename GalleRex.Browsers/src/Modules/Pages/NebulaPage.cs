/*
 * Shows a Nebula device's setup in one property grid, its status in a second grid and its history
 * events in a list, and turns each button click into one of the page's request events for the
 * owner to act on. Init builds a separate NebulaSetup from the item's bytes and assigns it through
 * Setup, which moves the OnChanged subscription and raises SetupChanged; LoadData then binds the
 * setup grid once. Status builds its binding source on the first non-null value. The owner calls
 * ReadHistoryComplete and WriteSetupComplete back after its device reads and writes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Bindings;
using GalleRex.Browsers.Devices.Device485History;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Device485Status;

namespace GalleRex.Browsers.Modules.Pages
{
    /// <summary>
    /// Page of a Nebula device: its setup, edited through the setup properties, its status and
    /// the events of its history. The buttons ask the owner form (NebulaFormPanel) to read and
    /// write the setup and the history and to copy or paste the setup.
    /// </summary>
    public class NebulaPage : ModulePage, INebulaSetupItem
    {
        public event EventHandler ReadSetupRequest;
        public event EventHandler WriteSetupRequest;
        public event EventHandler ReadHistoryRequest;
        public event EventHandler CopySetup;
        public event EventHandler PasteSetup;
        public event EventHandler SetupChanged;
        public event EventHandler StatusChanged;

        private NebulaSetup _setup;
        private NebulaStatus _status;
        private bool _offlineMode;
        /// <summary>
        /// Both binding sources are created lazily and never replaced, so each grid's
        /// SelectedObject is set only once.
        /// </summary>
        private NebulaSetupPropertiesBindingSource _setupBindingSource;
        private NebulaStatusPropertiesBindingSource _statusBindingSource;

        private readonly PropertyGrid _setupGrid = new PropertyGrid();
        private readonly PropertyGrid _statusGrid = new PropertyGrid();
        private readonly ListView _historyList = new ListView();
        private readonly Button _readSetupButton = new Button();
        private readonly Button _writeSetupButton = new Button();
        private readonly Button _readHistoryButton = new Button();
        private readonly Button _copyButton = new Button();
        private readonly Button _pasteButton = new Button();

        /// <summary>
        /// Chains to the main constructor with no module, no image and the base's unknown page key.
        /// </summary>
        public NebulaPage()
            : this(null, UNKNOWN_PAGEKEY, null)
        {
        }

        public NebulaPage(BrowserModule module, string key, Image image)
            : base(module, key, image)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Top;
            buttons.Height = 34;
            AddButton(buttons, _readSetupButton, "btnPlotReadSetup", "Read setup", delegate { Raise(ReadSetupRequest); });
            AddButton(buttons, _writeSetupButton, "btnPlotWriteSetup", "Write setup", delegate { Raise(WriteSetupRequest); });
            AddButton(buttons, _readHistoryButton, "btnPlotReadHistory", "Read history", delegate { Raise(ReadHistoryRequest); });
            AddButton(buttons, _copyButton, "btnCopyConfig", "Copy", delegate { Raise(CopySetup); });
            AddButton(buttons, _pasteButton, "btnPasteConfig", "Paste", delegate { Raise(PasteSetup); });

            _setupGrid.Dock = DockStyle.Left;
            _setupGrid.Width = 420;
            _setupGrid.ToolbarVisible = false;
            _statusGrid.Dock = DockStyle.Top;
            _statusGrid.Height = 250;
            _statusGrid.ToolbarVisible = false;
            _statusGrid.HelpVisible = false;
            _historyList.Dock = DockStyle.Fill;
            _historyList.View = View.Details;
            _historyList.FullRowSelect = true;
            _historyList.Columns.Add("Date", 140);
            _historyList.Columns.Add("Event", 80);
            _historyList.Columns.Add("Par. 1", 70);
            _historyList.Columns.Add("Par. 2", 70);
            _historyList.Columns.Add("Par. 3", 70);

            Panel right = new Panel();
            right.Dock = DockStyle.Fill;
            right.Controls.Add(_historyList);
            right.Controls.Add(_statusGrid);

            Controls.Add(right);
            Controls.Add(_setupGrid);
            Controls.Add(buttons);
            Name = "NebulaPage";
            Size = new Size(932, 525);
            ResumeLayout(false);
        }

        private void AddButton(FlowLayoutPanel panel, Button button, string tag, string text, EventHandler click)
        {
            button.Tag = tag;
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            panel.Controls.Add(button);
        }

        /// <summary>
        /// The handler arrives as a parameter, so the null check and the call see the same delegate
        /// even if a subscriber detaches in between.
        /// </summary>
        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Takes a copy of the item's setup. The owner writes it back to the item when it closes.
        /// </summary>
        public void Init(Device485Item item)
        {
            // Rejects the call before any page state is touched.
            if (item == null || item.Setup == null)
                throw new ArgumentException("Device Nebula can not be null");

            // The page edits its own NebulaSetup built from all of the item's bytes, not
            // item.Setup itself.
            Setup = new NebulaSetup(item.Setup.GetBytes(0, item.Setup.Length));
            StringManager.SetControlText(this);
            LoadData();
        }

        public override void LoadData()
        {
            base.LoadData();
            // Runs only until the first bind; a later Setup assignment reuses this binding, and
            // OnSetupChanged refreshes the grid.
            if (_setupBindingSource == null && _setup != null)
            {
                _setupBindingSource = new NebulaSetupPropertiesBindingSource(this);
                _setupGrid.SelectedObject = _setupBindingSource.DataSource;
            }
        }

        public NebulaSetup Setup
        {
            get { return _setup; }
            set
            {
                // Assigning the same instance returns early, so there is no second subscription
                // and no extra SetupChanged.
                if (_setup == value)
                    return;
                // Detaching the old setup stops a replaced object from still raising page events.
                if (_setup != null)
                    _setup.OnChanged -= Setup_OnChanged;
                _setup = value;
                if (_setup != null)
                    _setup.OnChanged += Setup_OnChanged;
                OnSetupChanged();
            }
        }

        /// <summary>
        /// The byte range and flags are ignored: any change, undo included, raises SetupChanged and
        /// refreshes the whole grid.
        /// </summary>
        private void Setup_OnChanged(uint offset, uint length, bool oldFlag, bool undoAction)
        {
            OnSetupChanged();
        }

        private void OnSetupChanged()
        {
            if (SetupChanged != null)
                SetupChanged(this, EventArgs.Empty);
            _setupGrid.Refresh();
        }

        public NebulaStatus Status
        {
            get { return _status; }
            set
            {
                // A null status is stored but raises no StatusChanged and causes no refresh.
                _status = value;
                if (_status == null)
                    return;
                if (_statusBindingSource == null)
                {
                    _statusBindingSource = new NebulaStatusPropertiesBindingSource(this);
                    _statusGrid.SelectedObject = _statusBindingSource.DataSource;
                }
                if (StatusChanged != null)
                    StatusChanged(this, EventArgs.Empty);
                _statusGrid.Refresh();
            }
        }

        /// <summary>
        /// Offline the page edits a setup with no device: nothing can be read or written.
        /// </summary>
        public bool OfflineMode
        {
            get { return _offlineMode; }
            set
            {
                _offlineMode = value;
                // Copy and paste stay enabled offline, since they need no device.
                _readSetupButton.Enabled = !value;
                _writeSetupButton.Enabled = !value;
                _readHistoryButton.Enabled = !value;
            }
        }

        /// <summary>
        /// Lists the events of a history read from the device, one NebulaEvent.EVENT_SIZE record
        /// after the other.
        /// </summary>
        public void ReadHistoryComplete(byte[] data)
        {
            // BeginUpdate and EndUpdate wrap the clear and the adds so the list redraws once.
            _historyList.BeginUpdate();
            _historyList.Items.Clear();
            // Only whole records are listed: with a record size of 10 and 25 bytes of data,
            // records start at 0 and 10 and the last 5 bytes are dropped. Null data just leaves
            // the list empty.
            for (int i = 0; data != null && i + NebulaEvent.EVENT_SIZE <= data.Length; i += (int)NebulaEvent.EVENT_SIZE)
            {
                byte[] record = new byte[NebulaEvent.EVENT_SIZE];
                Array.Copy(data, i, record, 0, record.Length);
                NebulaEvent ev = new NebulaEvent(record);
                // The day comes first, and each field is zero-padded to two digits, or four for
                // the year.
                ListViewItem row = new ListViewItem(string.Format("{0:D2}/{1:D2}/{2:D4} {3:D2}:{4:D2}:{5:D2}",
                    ev.Day.Value, ev.Month.Value, ev.Year.Value, ev.Hours.Value, ev.Minutes.Value, ev.Seconds.Value));
                row.SubItems.Add(ev.Id.Value.ToString());
                row.SubItems.Add(ev.Par1.Value.ToString());
                row.SubItems.Add(ev.Par2.Value.ToString());
                row.SubItems.Add(ev.Par3.Value.ToString());
                _historyList.Items.Add(row);
            }
            _historyList.EndUpdate();
        }

        /// <summary>
        /// The setup written to the device is the one shown: the grid shows it again as stored.
        /// </summary>
        public void WriteSetupComplete()
        {
            _setupGrid.Refresh();
        }
    }
}
