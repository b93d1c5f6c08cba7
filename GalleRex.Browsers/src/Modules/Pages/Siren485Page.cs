using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using MultiDRX.Devices485.Devices;

using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.Bindings;
using GalleRex.Browsers.Devices.Device485Setup;
using GalleRex.Browsers.Devices.Device485Status;

namespace GalleRex.Browsers.Modules.Pages
{
    /// <summary>
    /// Page of an RS485 siren: for each signal the sound or voice message it plays, for each
    /// event the blinking of its LED, every other setup value in a property grid, and the siren's
    /// status. The sounds list the messages of the voice project stored in the siren. The buttons
    /// ask the owner form (Siren485FormPanel) to read and write the setup and the voice memory
    /// and to copy or paste the setup.
    /// </summary>
    public class Siren485Page : ModulePage, ISiren485SetupItem, ISiren485StatusItem
    {
        private static readonly string[] SIGNALS = { "SignalAlarm", "SignalFault", "SignalTamper", "SignalService1", "SignalService2", "SignalService3", "SignalService4" };
        private static readonly string[] LEDS = { "LedArming", "LedAlarm", "LedFault", "LedTamper", "LedMemory", "LedService1", "LedService2", "LedService3", "LedService4" };

        public event EventHandler ReadSetupRequest;
        public event EventHandler WriteSetupRequest;
        public event EventHandler CopySetup;
        public event EventHandler PasteSetup;
        public event EventHandler WriteSynt;
        public event EventHandler SetupChanged;
        public event EventHandler StatusChanged;

        private Siren485Setup _setup;
        private Siren485Status _status;
        private bool _offlineMode;
        private Siren485Type _siren485Type = Siren485Type.V2;
        private Siren485SetupPropertiesBindingSource _setupBindingSource;
        private Siren485StatusPropertiesBindingSource _statusBindingSource;

        private readonly List<Siren485Sound> _sounds = new List<Siren485Sound>();
        private readonly List<Siren485Led> _leds = new List<Siren485Led>();
        private readonly PropertyGrid _setupGrid = new PropertyGrid();
        private readonly PropertyGrid _statusGrid = new PropertyGrid();
        private readonly Label _syntTimestamp = new Label();
        private readonly Button _readSetupButton = new Button();
        private readonly Button _writeSetupButton = new Button();
        private readonly Button _writeSyntButton = new Button();
        private readonly Button _copyButton = new Button();
        private readonly Button _pasteButton = new Button();

        public Siren485Page()
            : this(null, UNKNOWN_PAGEKEY, null)
        {
        }

        public Siren485Page(BrowserModule module, string key, Image image)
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
            AddButton(buttons, _writeSyntButton, null, "Voice messages", delegate { Raise(WriteSynt); });
            AddButton(buttons, _copyButton, "btnCopyConfig", "Copy", delegate { Raise(CopySetup); });
            AddButton(buttons, _pasteButton, "btnPasteConfig", "Paste", delegate { Raise(PasteSetup); });
            _syntTimestamp.AutoSize = true;
            _syntTimestamp.Padding = new Padding(6, 8, 0, 0);
            buttons.Controls.Add(_syntTimestamp);

            TableLayoutPanel signals = new TableLayoutPanel();
            signals.Dock = DockStyle.Left;
            signals.Width = 360;
            signals.AutoScroll = true;
            signals.ColumnCount = 2;
            foreach (string name in SIGNALS)
            {
                Siren485Sound sound = new Siren485Sound();
                _sounds.Add(sound);
                AddRow(signals, name, sound);
            }
            foreach (string name in LEDS)
            {
                Siren485Led led = new Siren485Led();
                _leds.Add(led);
                AddRow(signals, name, led);
            }

            _setupGrid.Dock = DockStyle.Fill;
            _setupGrid.ToolbarVisible = false;
            _statusGrid.Dock = DockStyle.Right;
            _statusGrid.Width = 300;
            _statusGrid.ToolbarVisible = false;
            _statusGrid.HelpVisible = false;

            Controls.Add(_setupGrid);
            Controls.Add(_statusGrid);
            Controls.Add(signals);
            Controls.Add(buttons);
            Name = "Siren485Page";
            Size = new Size(983, 639);
            ResumeLayout(false);
        }

        private static void AddRow(TableLayoutPanel table, string key, Control control)
        {
            Label label = new Label();
            label.Tag = key;
            label.Text = key;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            table.Controls.Add(label);
            table.Controls.Add(control);
        }

        private void AddButton(FlowLayoutPanel panel, Button button, string tag, string text, EventHandler click)
        {
            button.Tag = tag;
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            panel.Controls.Add(button);
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Takes a copy of the item's setup; the owner writes it back to the item when it closes.
        /// </summary>
        public void Init(Device485Item item, int outputBlock)
        {
            if (item == null || item.Setup == null)
                throw new ArgumentException("Device Siren485 can not be null");
            Init(new Siren485Setup(item.Setup.GetBytes(0, Siren485Setup.SETUP_SIZE)));
        }

        /// <summary>
        /// A siren reached with no stored item: the setup stays empty until it is read.
        /// </summary>
        public void Init(Siren485 device, int outputBlock)
        {
            if (device == null)
                throw new ArgumentException("Device Siren485 can not be null");
            Init(new Siren485Setup(new byte[Siren485Setup.SETUP_SIZE]));
        }

        private void Init(Siren485Setup setup)
        {
            Setup = setup;
            StringManager.SetControlText(this);
            if (_setupBindingSource == null)
            {
                _setupBindingSource = new Siren485SetupPropertiesBindingSource(this);
                _setupGrid.SelectedObject = _setupBindingSource.DataSource;
                for (int i = 0; i < SIGNALS.Length; i++)
                    _sounds[i].DataBindings.Add(new Binding("SelectedData", _setupBindingSource, SIGNALS[i], true, DataSourceUpdateMode.OnPropertyChanged));
                for (int i = 0; i < LEDS.Length; i++)
                    _leds[i].DataBindings.Add(new Binding("SelectedData", _setupBindingSource, LEDS[i], true, DataSourceUpdateMode.OnPropertyChanged));
            }
        }

        public Siren485Setup Setup
        {
            get { return _setup; }
            set
            {
                if (_setup == value)
                    return;
                if (_setup != null)
                    _setup.OnChanged -= Setup_OnChanged;
                _setup = value;
                if (_setup != null)
                    _setup.OnChanged += Setup_OnChanged;
                OnSetupChanged();
            }
        }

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

        public Siren485Status Status
        {
            get { return _status; }
            set
            {
                _status = value;
                if (_status == null)
                    return;
                if (_statusBindingSource == null)
                {
                    _statusBindingSource = new Siren485StatusPropertiesBindingSource(this);
                    _statusGrid.SelectedObject = _statusBindingSource.DataSource;
                }
                if (StatusChanged != null)
                    StatusChanged(this, EventArgs.Empty);
                _statusGrid.Refresh();
            }
        }

        /// <summary>
        /// Offline the page edits a setup with no siren: nothing can be read or written.
        /// </summary>
        public bool OfflineMode
        {
            get { return _offlineMode; }
            set
            {
                _offlineMode = value;
                _readSetupButton.Enabled = !value;
                _writeSetupButton.Enabled = !value;
            }
        }

        /// <summary>
        /// The siren version; V1 plays fewer sounds and macros than V2.
        /// </summary>
        public Siren485Type Siren485Type
        {
            get { return _siren485Type; }
            set
            {
                _siren485Type = value;
                foreach (Siren485Sound sound in _sounds)
                    sound.Siren485Type = value;
            }
        }

        /// <summary>
        /// Whether the voice messages can be chosen and edited (a voice project is loaded).
        /// </summary>
        public bool SyntControlEnable
        {
            get { return _writeSyntButton.Enabled; }
            set
            {
                _writeSyntButton.Enabled = value;
                foreach (Siren485Sound sound in _sounds)
                    sound.Enabled = value;
            }
        }

        /// <summary>
        /// True when every signal plays something the given siren version can play.
        /// </summary>
        public bool CheckComboMessages(Siren485Type type)
        {
            foreach (Siren485Sound sound in _sounds)
                if (!sound.CheckComboMessages(type))
                    return false;
            return true;
        }

        public void SetSyntTimestamp(string timestamp)
        {
            _syntTimestamp.Text = timestamp;
        }

        public void SetMessagesFromProject(string[] messages, string[] macros)
        {
            foreach (Siren485Sound sound in _sounds)
                sound.SetMessagesFromProject(messages, macros);
        }

        /// <summary>
        /// Stops the sound and LED previews.
        /// </summary>
        public void Close()
        {
            foreach (Siren485Sound sound in _sounds)
                sound.Close();
            foreach (Siren485Led led in _leds)
                led.Close();
        }

        /// <summary>
        /// A V1 siren plays the first sounds and macros only; a V2 siren plays every value.
        /// </summary>
        public static bool CheckSignalsValues(Siren485Type type, byte value)
        {
            if (type != Siren485Type.V1)
                return true;
            if (value >= Siren485Sound.MACRO_GALLEREX4 && value <= Siren485Sound.MACRO_GALLEREX12)
                return false;
            if (value >= Siren485Sound.SOUND_GALLEREX5 && value <= Siren485Sound.SOUND_GALLEREX12)
                return false;
            return true;
        }

        /// <summary>
        /// The names of a voice project less its first SOUND_GALLEREX_NUMBER messages, the ones
        /// every siren has built in.
        /// </summary>
        public static string[] RemoveDefaultMessages(string[] names)
        {
            return Skip(names, Siren485Sound.SOUND_GALLEREX_NUMBER);
        }

        /// <summary>
        /// The macro names of a voice project less its first MACRO_GALLEREX_NUMBER built-in macros.
        /// </summary>
        public static string[] RemoveDefaultMacros(string[] names)
        {
            return Skip(names, Siren485Sound.MACRO_GALLEREX_NUMBER);
        }

        private static string[] Skip(string[] names, int count)
        {
            if (names == null || names.Length <= count)
                return new string[0];
            string[] rest = new string[names.Length - count];
            Array.Copy(names, count, rest, 0, rest.Length);
            return rest;
        }
    }
}
