/*
 * Shows a device's event history in the inherited grid and lets the user read it from a connected
 * device, open and save history files, export it as text, CSV or Excel, and keep copies in an
 * archive list. Every source of data ends by assigning History, which rebuilds _list.Source
 * through the abstract CreateHistory and resets the date and event filters. The filter controls
 * only write into _list and its Filter, and the grid is redrawn when _list raises
 * FilteredListChanged, in file order or reversed when orderCheckBox is ticked. Session, archive,
 * setting and language events come from Module and keep buttons, the archive view and labels in
 * step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Forms;
using GalleRex.Localization;
using GalleRex.Browsers.PlantManagement;
using GalleRex.Browsers.PlantManagement.Users;
using GalleRex.History;
using HistoryEvent = GalleRex.History.HistoryEvent;
using MultiDRX;
using GalleRex.Utilities;
using GalleRex.Browsers.Filesystem;

namespace GalleRex.Browsers.Modules.Pages
{
    public abstract partial class HistoryModulePage : ListModulePage, IDisposable
    {
        #region Ctors and initialization

        /// <summary>
        /// Builds the controls only: it subscribes to no Module, session or language events, so
        /// those handlers stay silent for pages made this way.
        /// </summary>
        protected HistoryModulePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses the page's own title key and history icon, then runs the full constructor below.
        /// </summary>
        public HistoryModulePage(BrowserModule module)
            : this(module, HISTORY_PAGE_KEY, GalleRex.Browsers.ModuleIcons.MemoriaStorica)
        {
        }

        /// <summary>
        /// Subscribes to session, setting and language changes; Dispose in the designer part
        /// removes the language handler and detaches the session ones.
        /// </summary>
        public HistoryModulePage(BrowserModule module, string key, Image image)
            : base(module, key, image)
        {
            InitializeComponent();
            Module.SessionChanged += module_SessionChanged;
            Module.SettingChanged += new EventHandler(Module_SettingChanged); 
            BSLocalization.getInstance().StringManager.LanguadeIDChanged += new EventHandler(StringManager_LanguadeIDChanged);
            // The designer leaves placeholder texts on these two controls, so they are localized
            // here and again whenever the language changes.
            groupOption.Text = BSLocalization.getInstance().StringManager.GetString("HP_GroupOption");
            orderCheckBox.Text = BSLocalization.getInstance().StringManager.GetString("HP_OrderCheckBox");
        }        

        /// <summary>
        /// Must run after construction and before data arrives: it fills the event list, sets the
        /// filter state, and only then connects the archive and filtered-list events that drive the
        /// grid.
        /// </summary>
        public override void InitPage()
        {
            base.InitPage();
            gridView.MultiSelect = false;
            gridView.AllowUserToAddRows = false;
            gridView.AllowUserToDeleteRows = false;
            gridView.ReadOnly = true;
            highlightCheckedListBox.Items.Clear();
            // Each item is later cast to StringItem with a uint in Data, so the decoder must
            // supply items of that shape or the casts in the check handlers throw
            // InvalidCastException.
            highlightCheckedListBox.Items.AddRange(Module.EventDecoder.GetSupportedEvents());
            // Checks every event, so the filter starts with no excluded ids and both date bounds
            // unticked.
            ResetFilter();
            // The check boxes are copied from _list rather than the other way round, so whatever
            // defaults _list holds decide the starting state.
            highlightCheckBox.Checked = _list.Highlight;
            hideCheckBox.Checked = _list.RemoveExcluded;
            // FilteredListChanged is the only path by which filter changes reach the grid.
            Module.HistoryListModified += Module_HistoryListModified;
            _list.FilteredListChanged += _list_FilteredListChanged;
        }
        #endregion

        #region Properties
        public override GalleRex.Localization.StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }

        // Override
        public override Permission PermissionToView
        {
            get
            {
                return Permission.ViewHistory;
            }
        }

        // Override
        public override Permission PermissionToEdit
        {
            // Returns the same permission as PermissionToView, so viewing and editing the page
            // need one permission.
            get
            {
                return Permission.ViewHistory;
            }
        }

        /// <summary>
        /// Every way of loading data ends here: reading from the device, opening a file and loading
        /// an archive entry.
        /// </summary>
        public DeviceHistory History
        {
            get
            {
                return _history;
            }
            set
            {
                // Null is rejected before any state changes, so a failed assignment leaves the
                // previous history on screen.
                if (value == null)
                {
                    throw new ArgumentNullException("Lo storico da visualizzare non può essere null");
                }
                _history = value;   
                // CreateHistory turns the device history into events, and those events become the
                // source that the filter works on.
                _list.Source = CreateHistory(History);
                ResetFilter();
                // The setter clears the firmware version, so a caller that knows the version must
                // set _extendedVersion after assigning History, as SessionOnReadHistory does.
                _extendedVersion = new VersionData(0,0,0,0);
            }
        }
        /// <summary>
        /// Moves both pickers to the first and last event times of the source but leaves them
        /// unticked, so no date bound applies until the user ticks one. With an empty or missing
        /// source the pickers keep their old values.
        /// </summary>
        protected void ResetFilter()
        {
            if (_list.Source != null && _list.Source.Count > 0)
            {
                // Start from the extreme values so the first event always replaces both; for
                // events at 10:00, 08:30 and 12:15, min ends at 08:30 and max at 12:15.
                DateTime min = DateTime.MaxValue;
                DateTime max = DateTime.MinValue;
                foreach (HistoryEvent ev in _list.Source)
                {
                    if (ev.DateTime < min) min = ev.DateTime;
                    if (ev.DateTime > max) max = ev.DateTime;
                }
                fromPicker.Value = min;
                toPicker.Value = max;
            }
            fromPicker.Checked = false;
            toPicker.Checked = false;
            // Re-checking every event clears the exclusion list, so a new history always starts
            // fully visible.
            SelectAllEvents(true);
        }

        private DeviceHistory _history;


        /// <summary>
        /// Returns null when no filtered list exists; otherwise a copy, so reversing it never
        /// changes the order kept by _list. A filtered list a, b, c is returned as c, b, a when
        /// orderCheckBox is ticked. Each read builds a new copy.
        /// </summary>
        protected virtual List<HistoryEvent> HistoryEventsList
        {
            get
            {
                List<HistoryEvent> events = null;
                if (_list.FilteredList != null)
                {
                    events = new List<HistoryEvent>(_list.FilteredList);
                    if (orderCheckBox.Checked)
                    {
                        events.Reverse();
                    }
                }
                return events;
            }
        }

        #endregion

        #region Controls
        /// <summary>
        /// Binds the filtered list as it stands, in source order, and then sets each row's status.
        /// The archive, save and print buttons follow whether a history and an archive exist.
        /// </summary>
        protected virtual void UpdateHistory()
        {
            gridView.DataSource = _list.FilteredList;
            gridView.Refresh();
            foreach (DataGridViewRow row in gridView.Rows)
            {
                // Rows are marked only when highlighting is on and the bound event passes
                // Filter.CheckEvent; all others are passed with false, so marks from an earlier
                // filter are removed.
                if (_list.Highlight && _list.Filter.CheckEvent(row.DataBoundItem as HistoryEvent))
                {
                    SetRowStatus(row.Index, true, true);
                }
                else
                {
                    SetRowStatus(row.Index, true, false);
                }
            }
            // Archiving needs both an archive list and a loaded history; saving and printing need
            // only the history.
            archiveButton.Enabled = Module.HistoryList != null && History != null;
            saveButton.Enabled = History != null;
            printButton.Enabled = History != null;
        }

        /// <summary>
        /// Same work as UpdateHistory, but when orderCheckBox is ticked it binds the reversed copy
        /// from HistoryEventsList, so the rows appear newest last-to-first.
        /// </summary>
        protected virtual void UpdateHistoryAndCheckSorting()
        {
            if (!orderCheckBox.Checked)
            {
                UpdateHistory();
                return;
            }
            //Setto la data a quella decrescente
            gridView.DataSource = HistoryEventsList;
            gridView.Refresh();
            foreach (DataGridViewRow row in gridView.Rows)
            {
                if (_list.Highlight && _list.Filter.CheckEvent(row.DataBoundItem as HistoryEvent))
                {
                    SetRowStatus(row.Index, true, true);
                }
                else
                {
                    SetRowStatus(row.Index, true, false);
                }
            }
            archiveButton.Enabled = Module.HistoryList != null && History != null;
            saveButton.Enabled = History != null;
            printButton.Enabled = History != null;
        }

        protected override void AddColumns()
        {
            base.AddColumns();
            DataGridViewColumn col = null;

            col = gridView.AddTextBoxColumn("HP_DateTimeHeader", true, DataGridViewContentAlignment.MiddleCenter);
            col.DataPropertyName = "DateTime";
            col.Name = "DateTime";
            col.DefaultCellStyle.Format = "G";
            col.FillWeight = 1.5f;
            
            col = gridView.AddTextBoxColumn("HP_GroupsHeader", true, DataGridViewContentAlignment.MiddleCenter);
            col.DataPropertyName = "Groups";
            col.Name = "Groups";
            col.FillWeight = 1.0f;

            col = gridView.AddTextBoxColumn("HP_DescriptionHeader", true);
            col.DataPropertyName = "Description";
            col.Name = "Description";
            col.FillWeight = 2.0f;

            col = gridView.AddTextBoxColumn("HP_DetailsHeader", true);
            col.DataPropertyName = "Details";
            col.Name = "Details";
            col.FillWeight = 2.0f;
        }

        /// <summary>
        /// Checks or unchecks every event and then recomputes the exclusion list in a single step.
        /// </summary>
        protected void SelectAllEvents(bool value)
        {
            // The handler is detached so that each SetItemChecked call does not rebuild the
            // exclusion list; without this, one click on select all would update the filter once
            // per item.
            highlightCheckedListBox.ItemCheck -= OnHighlightCheckedListBox_ItemCheck;
            for (int i = 0; i < highlightCheckedListBox.Items.Count; i++)
            {
                highlightCheckedListBox.SetItemChecked(i, value);
            }
            highlightCheckedListBox.ItemCheck += OnHighlightCheckedListBox_ItemCheck;
            // With value true nothing is excluded and ExcludedIds becomes empty; with false every
            // supported event id is excluded.
            _list.Filter.ExcludedIds = GetExcludedElements().ToArray();
        }
        #endregion
        #region Session

        /// <summary>
        /// Runs when Module switches session: the read button follows the new session's open state,
        /// and the page subscribes to its connect, disconnect and read events.
        /// </summary>
        private void module_SessionChanged(object sender, EventArgs e)
        {
            SetReadButtonStatus();
            AttachSessionEvents();
        }

        private void SetReadButtonStatus()
        {
            bool value = false;
            if (Module.Session != null)
            {
                value = Module.Session.IsOpen;
            }
            readButton.Enabled = value;
        }

        /// <summary>
        /// Does nothing without a session; otherwise it connects the three handlers that keep the
        /// read button and the loaded history in step with the device.
        /// </summary>
        protected virtual void AttachSessionEvents()
        {
            if (Module.Session == null)
            {
                return;
            }
            Module.Session.OnConnect += SessionOnConnect;
            Module.Session.OnDisconnect += SessionOnDisconnect;
            Module.Session.History.OnReadHistory += SessionOnReadHistory;
        }

        protected virtual void DetachSessionEvents()
        {
            if (Module.Session == null)
            {
                return;
            }
            Module.Session.OnConnect -= SessionOnConnect;
            Module.Session.OnDisconnect -= SessionOnDisconnect;
            Module.Session.History.OnReadHistory -= SessionOnReadHistory;
        }

        /// <summary>
        /// A new connection enables reading and clears the firmware version, which only a
        /// successful read sets again.
        /// </summary>
        protected virtual void SessionOnConnect(CommunicationEventArgs args)
        {
            SetReadButtonStatus();
            _extendedVersion = new VersionData(0, 0, 0, 0);
        }

        protected virtual void SessionOnDisconnect(CommunicationEventArgs args)
        {
            SetReadButtonStatus();
        }

        /// <summary>
        /// Receives the result of ReadHistory started by OnReadButton_Click. On success the data
        /// becomes the current history; on failure or exception a status message and an error
        /// dialog are shown. In every case the read button gets back its normal text and enabled
        /// state.
        /// </summary>
        protected virtual void SessionOnReadHistory(DataEventArgs args)
        {
            try
            {
                if (args.IsSuccessful)
                {
                    // Assigning History rebuilds the list and resets the filter, and it clears
                    // _extendedVersion, so the version is read only on the next line.
                    History = new DeviceHistory(args.Data);
                    Module.StatusText = BSLocalization.getInstance().StringManager.GetString("CONN_READ_HISTORY_SUCCESSFULL");
                    // The version saved with the history file comes from the remote device at read
                    // time.
                    _extendedVersion = new VersionData(Module.RemoteDevice.ExtendedVersion.AsString(4));
                }
                else
                {
                    Module.StatusText = BSLocalization.getInstance().StringManager.GetString("CONN_READ_HISTORY_FAILED");
                    ShowError(CommunicationException.GetErrorString(args.ErrorCode));
                }
            }
            catch (Exception e)
            {
                Module.StatusText = BSLocalization.getInstance().StringManager.GetString("CONN_READ_HISTORY_FAILED");
                ExceptionDialog ed = new ExceptionDialog(e);
                ed.ShowDialog(this);
            }
            // The button's Tag holds its localization key, so this restores the text changed to
            // the reading message while the read was running.
            readButton.Text = BSLocalization.getInstance().StringManager.GetString((string)readButton.Tag);
            SetReadButtonStatus();
        }

        /// <summary>
        /// Runs only when called through an IDisposable reference, being an explicit interface
        /// implementation; it removes just the read-history handler, while Dispose(bool) in the
        /// designer part detaches all session handlers.
        /// </summary>
        void IDisposable.Dispose()
        {
            Module.Session.History.OnReadHistory -= SessionOnReadHistory;
        }
        #endregion
        #region Event handler

        /// <summary>
        /// Starts an asynchronous read; the result comes back in SessionOnReadHistory, which
        /// restores the button.
        /// </summary>
        protected virtual void OnReadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // If ReadHistory throws, the lines below are skipped, so the button keeps its text
                // and enabled state and only the exception is shown.
                Module.Session.History.ReadHistory();
                readButton.Enabled = false;
                readButton.Text = BSLocalization.getInstance().StringManager.GetString("HP_Reading");
                Module.StatusText = BSLocalization.getInstance().StringManager.GetString("CONN_READING_HISTORY");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Loads a history file chosen by the user and shows it only if the module accepts its
        /// device.
        /// </summary>
        protected virtual void OnOpenButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = BrowserFileDialogs.CreateLoadHistoryDialog();
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                FileDeviceHistory fileHistory = new FileDeviceHistory(dialog.FileName);
                // An incompatible file is refused with an error, and the current history stays
                // unchanged.
                if (!Module.Info.IsCompatible(fileHistory.Device))
                {
                    ShowError(BSLocalization.getInstance().StringManager.GetString("EM_HistoryFileNotCompatible"));
                    return;
                }
                // Loaded files get a zero firmware version, because the History setter clears it.
                History = fileHistory;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Also runs from the first item of the save menu. Writes the current history with the
        /// module's supported device and the firmware version kept from the last device read.
        /// </summary>
        protected virtual void OnSaveButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = BrowserFileDialogs.CreateSaveHistoryDialog();
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                FileDeviceHistory fileHistory
                    = new FileDeviceHistory(History, Module.Info.SupportedDevice);
                // After a device read this holds the remote version; after opening a file or
                // archive entry it is all zeros.
                fileHistory.FirmwareVersion = _extendedVersion;
                fileHistory.Save(dialog.FileName);
                Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(StringManager.GetString("HP_ExportCompleted"));
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                ShowException(ex);
            }
        }
        /// <summary>
        /// Writes the filtered events as aligned text columns through ExportToText; the cursor is
        /// reset on both paths before any message box appears.
        /// </summary>
        protected virtual void fileTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = BrowserFileDialogs.CreateSaveTextDialog();
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                ExportToText(dialog.FileName);
                Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(StringManager.GetString("HP_ExportCompleted"));
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                ShowException(ex);
            }
        }
        /// <summary>
        /// Same flow as the text export, but writes semicolon-separated values through ExportToCsv.
        /// </summary>
        protected virtual void fileCsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = BrowserFileDialogs.CreateSaveCsvDialog();
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                ExportToCsv(dialog.FileName);
                Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(StringManager.GetString("HP_ExportCompleted"));
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                ShowException(ex);
            }
        }
        /// <summary>
        /// Unlike the text and CSV handlers, this one passes the event list in and shows only the
        /// exception message instead of ShowException.
        /// </summary>
        protected virtual void fileExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = BrowserFileDialogs.CreateSaveExcelDialog();
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                // HistoryEventsList carries the filtered events in the displayed order, reversed
                // when orderCheckBox is ticked.
                ExportToExcel(dialog.FileName, HistoryEventsList);
                Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(StringManager.GetString("HP_ExportCompleted"));
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        protected virtual void OnPrintButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores a copy of the current history in the archive unless an equal entry is already
        /// there. The list view is not touched here; it grows through the HistoryAdded event.
        /// </summary>
        protected virtual void OnArchiveButton_Click(object sender, EventArgs e)
        {
            if (History == null)
            {
                return;
            }
            if (Module.HistoryList == null)
            {
                return;
            }
            // When a duplicate is found its text is shown in the message and nothing is added.
            DatabaseDeviceHistory dupHistory = Module.HistoryList.FindDuplicate(History);
            if (dupHistory != null)
            {
                System.Windows.Forms.MessageBox.Show(
                    this, BSLocalization.getInstance().StringManager.GetString(
                        "EM_HistoryDataDuplicated", 
                        new object[] { dupHistory.ToString() }));
                return;
            }
            DatabaseDeviceHistory result = 
                new DatabaseDeviceHistory(History, Module.Info.SupportedDevice);
            Module.HistoryList.Add(result);
        }

        /// <summary>
        /// Highlight and RemoveExcluded are stored in _list; the grid is redrawn only through
        /// FilteredListChanged.
        /// </summary>
        protected virtual void OnHighlightCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _list.Highlight = highlightCheckBox.Checked;
        }

        protected virtual void OnHideCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _list.RemoveExcluded = hideCheckBox.Checked;
        }

        protected virtual void OnSelectAllButton_Click(object sender, EventArgs e)
        {
            SelectAllEvents(true);
        }

        protected virtual void OnDeselectAllButton_Click(object sender, EventArgs e)
        {
            SelectAllEvents(false);
        }

        /// <summary>
        /// A ticked picker sets the start bound to midnight of the chosen day, so a value of 15:20
        /// still includes every event from 00:00:00 of that day. An unticked picker uses MinValue,
        /// which leaves no lower bound.
        /// </summary>
        protected virtual void OnFromPicker_ValueChanged(object sender, EventArgs e)
        {
            DateTime d = fromPicker.Value;
            if (fromPicker.Checked)
            {
                _list.Filter.DateStart = new DateTime(d.Year, d.Month, d.Day, 0, 0, 0);
            }
            else
            {
                _list.Filter.DateStart = DateTime.MinValue;
            }
        }

        /// <summary>
        /// A ticked picker sets the end bound to 23:59:59 of the chosen day, so the whole chosen
        /// day is included; unticked, MaxValue removes the upper bound.
        /// </summary>
        protected virtual void OnToPicker_ValueChanged(object sender, EventArgs e)
        {
            DateTime d = toPicker.Value;
            if (toPicker.Checked)
            {
                _list.Filter.DateEnd = new DateTime(d.Year, d.Month, d.Day, 23, 59, 59);
            }
            else
            {
                _list.Filter.DateEnd = DateTime.MaxValue;
            }
        }

        protected virtual void OnPicker_MouseOrKeyUp(object sender, EventArgs e)
        {
            // .NET raises ValueChanged when a picker's check box is ticked or unticked, Mono none
            // (click or space bar): a bound that does not follow its check box is set here.
            if (fromPicker.Checked == (_list.Filter.DateStart == DateTime.MinValue))
                OnFromPicker_ValueChanged(sender, e);
            // Checked with DateEnd still MaxValue, or unchecked with a real end date, makes both
            // sides equal and triggers the update; matching states skip it.
            if (toPicker.Checked == (_list.Filter.DateEnd == DateTime.MaxValue))
                OnToPicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// ItemCheck is raised before the item's state changes, so the current check states still
        /// show the old value for this item; it is then added or removed by hand using NewValue.
        /// </summary>
        protected virtual void OnHighlightCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            List<uint> excluded = GetExcludedElements();
            // Data must hold a boxed uint; any other type makes this cast throw.
            uint id = (uint)((StringItem)highlightCheckedListBox.Items[e.Index]).Data;
            if (e.NewValue == CheckState.Checked)
            {
                excluded.Remove(id);
            }
            else
            {
                excluded.Add(id);
            }
            _list.Filter.ExcludedIds = excluded.ToArray();
        }

        /// <summary>
        /// Collects the ids of all unchecked items. With three items of which the second is
        /// unchecked, the result holds only that item's id.
        /// </summary>
        protected List<uint> GetExcludedElements()
        {
            List<uint> result = new List<uint>();
            for (int i = 0; i < highlightCheckedListBox.Items.Count; i++)
            {
                if (highlightCheckedListBox.GetItemChecked(i) == false)
                {
                    result.Add((uint)((StringItem)highlightCheckedListBox.Items[i]).Data);
                }
            }
            return result;
        }

        /// <summary>
        /// The single point where filter changes reach the grid, keeping the order chosen by
        /// orderCheckBox.
        /// </summary>
        void _list_FilteredListChanged(object sender, EventArgs e)
        {
            UpdateHistoryAndCheckSorting();
        }
        /// <summary>
        /// Subscribes to the add and remove events of the current archive list and then rebuilds
        /// the list view from it, even when the list is null.
        /// </summary>
        private void Module_HistoryListModified(object sender, EventArgs e)
        {
            if (Module.HistoryList != null)
            {
                Module.HistoryList.HistoryAdded += HistoryList_OnHistoryAdded;
                Module.HistoryList.HistoryRemoved += HistoryList_OnHistoryRemoved;
            }
            UpdateHistoryList();
        }

        /// <summary>
        /// Removes by position, which relies on the list view holding the archive entries in the
        /// same order as the archive itself.
        /// </summary>
        private void HistoryList_OnHistoryRemoved(object sender, DeviceHistoryEventArgs e)
        {
            listView1.Items.Remove(listView1.Items[e.Index]);
            UpdateButtons();
        }

        /// <summary>
        /// Appends at the end, so the archive is assumed to add new entries at its end too, keeping
        /// positions equal for removal and loading.
        /// </summary>
        private void HistoryList_OnHistoryAdded(object sender, DeviceHistoryEventArgs e)
        {
            listView1.Items.Add(e.DeviceHistory.ToString());
            UpdateButtons();
        }

        private void loadArchiveButton_Click(object sender, EventArgs e)
        {
            LoadDatabaseHistory();
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            LoadDatabaseHistory();
        }

        private void deleteArchiveButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (listView1.SelectedIndices.Count <= 0) return;
                // The list view allows one selection only, so the first selected index is the
                // entry to delete; the view itself is updated by HistoryRemoved.
                Module.HistoryList.Remove(listView1.SelectedIndices[0]);
            }
            catch (Exception ec)
            {
                System.Windows.Forms.MessageBox.Show(ec.Message);
            }
        }

        /// <summary>
        /// Loads the selected archive entry through the History setter; with nothing selected it
        /// does nothing, and errors are shown only as a message box.
        /// </summary>
        private void LoadDatabaseHistory()
        {
            if (listView1.SelectedIndices.Count <= 0) return;
            try
            {
                History = Module.HistoryList[listView1.SelectedIndices[0]].History;
            }
            catch (Exception ec)
            {
                System.Windows.Forms.MessageBox.Show(ec.Message); 
            }
        }
        #endregion
        #region Archivio
        /// <summary>
        /// Clears the view and adds one line per archive entry, index for index, which the remove
        /// and load handlers depend on; a null archive leaves it empty.
        /// </summary>
        private void UpdateHistoryList()
        {
            listView1.Items.Clear();
            HistoryList archive = Module.HistoryList;
            for (int i = 0; archive != null && i < archive.Count; i++)
            {
                listView1.Items.Add(archive[i].ToString());
            }
            UpdateButtons();
        }

        /// <summary>
        /// The archive group needs an archive; the list, delete and load need at least one entry;
        /// archiving needs a loaded history too.
        /// </summary>
        private void UpdateButtons()
        {
            HistoryList archive = Module.HistoryList;
            archiveGroupBox.Enabled = archive != null;
            archiveButton.Enabled = archive != null && History != null;
            listView1.Enabled = archive != null && archive.Count > 0;
            deleteArchiveButton.Enabled = archive != null && archive.Count > 0;
            loadArchiveButton.Enabled = archive != null && archive.Count > 0;
        }
        #endregion

        /// <summary>
        /// Localizes the save menu items each time the menu opens, so they follow the current
        /// language without a separate handler.
        /// </summary>
        private void saveContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            StringManager.SetControlText(saveContextMenu);
        }
        /// <summary>
        /// Keeps the grid's row numbering, the module setting and the shown order in step. The grid
        /// is redrawn only once a filtered list exists.
        /// </summary>
        private void orderCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            gridView.SwapRowHeaderNumber = orderCheckBox.Checked;
            if (Module != null)
            {
                Module.SwapHistoryOrder = orderCheckBox.Checked;
            }
            if (_list.FilteredList != null)
            {
                UpdateHistoryAndCheckSorting();
            }
        }

        /// <summary>
        /// Applies the module's stored order to the check box; that raises CheckedChanged when the
        /// value differs, which redraws the grid.
        /// </summary>
        private void Module_SettingChanged(object sender, EventArgs e)
        {
            orderCheckBox.Checked = Module.SwapHistoryOrder;
            gridView.SwapRowHeaderNumber = orderCheckBox.Checked;
        }

        private void StringManager_LanguadeIDChanged(object sender, EventArgs e)
        {
            groupOption.Text = BSLocalization.getInstance().StringManager.GetString("HP_GroupOption");
            orderCheckBox.Text = BSLocalization.getInstance().StringManager.GetString("HP_OrderCheckBox");
        }

        /// <summary>
        /// Looks for the Excel template in a Data folder beside the assembly, named after the
        /// current language. With language id it the file is events_it.xls; if that file is
        /// missing, events_en.xls is used.
        /// </summary>
        private string ExcelSourceFile
        {
            get
            {
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                path = Path.Combine(path, "Data");
                string fileName = Path.Combine(path, "events_" + StringManager.LanguageID + ".xls");
                if (File.Exists(fileName))
                {
                    return fileName;
                }
                return Path.Combine(path, "events_en.xls");
            }
        }
        /// <summary>
        /// Copies the template to the target, then inserts one worksheet row per event through OLE
        /// DB, in the order of the given list.
        /// </summary>
        private void ExportToExcel(string filename, IList<HistoryEvent> events)
        {
            if (string.IsNullOrEmpty(filename)) 
            {
                throw new ArgumentNullException("File name null or empty");
            }
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
            // HDR=yes tells the Jet provider that the first row of the sheet holds the column
            // names, so inserts start below the template's header row.
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                              "Data Source=\"" + filename + "\";" +
                              "Extended Properties=\"Excel 8.0;HDR=yes;\"";
            // The template must exist; File.Copy throws if the target is still present, which is
            // why any old file is deleted first.
            File.Copy(ExcelSourceFile, filename);
            OleDbConnection OleDbConn = new OleDbConnection(connectionString);
            // The target sheet's name is fixed in the command, so the template must contain a
            // worksheet of that exact name.
            OleDbCommand OleDbCmd = new OleDbCommand("INSERT INTO [Foglio1$] VALUES (@f1, @f2, @f3, @f4)", OleDbConn);
            OleDbCmd.Parameters.Add("@f1", OleDbType.Date, 8);
            OleDbCmd.Parameters.Add("@f2", OleDbType.VarWChar, 250);
            OleDbCmd.Parameters.Add("@f3", OleDbType.VarWChar, 250);
            OleDbCmd.Parameters.Add("@f4", OleDbType.VarWChar, 250);
            OleDbConn.Open();
            
            // One command is reused for all rows; only the four parameter values change before
            // each insert.
            foreach (HistoryEvent ev in events)
            {
                OleDbCmd.Parameters[0].Value = ev.DateTime.ToString();
                OleDbCmd.Parameters[1].Value = ev.Groups.ToString();
                OleDbCmd.Parameters[2].Value = ev.Description.ToString();
                OleDbCmd.Parameters[3].Value = ev.Details.ToString();
                OleDbCmd.ExecuteNonQuery();
            }
            OleDbConn.Close();
        }
        /// <summary>
        /// Writes a header line and one line per filtered event, in displayed order, with a field
        /// only for each grid column that is visible. Each field ends in a semicolon, including the
        /// last.
        /// </summary>
        protected virtual void ExportToCsv(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException("File name null or empty");
            }
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
            FileStream outFs = File.Open(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
            StreamWriter ws = new StreamWriter(outFs);
            // The leading blank field heads the row number column written in front of each event.
            StringBuilder firstLine = new StringBuilder();
            firstLine.Append(" ");
            firstLine.Append(";");   
            if (gridView.Columns["DateTime"].Visible)
            {
                firstLine.Append(gridView.Columns["DateTime"].HeaderText.ToUpper());
                firstLine.Append(";");
            }
            if (gridView.Columns["Groups"].Visible)
            {
                firstLine.Append(gridView.Columns["Groups"].HeaderText.ToUpper());
                firstLine.Append(";");
            }
            if (gridView.Columns["Description"].Visible)
            {
                firstLine.Append(gridView.Columns["Description"].HeaderText.ToUpper());
                firstLine.Append(";");
            }
            if (gridView.Columns["Details"].Visible)
            {
                firstLine.Append(gridView.Columns["Details"].HeaderText.ToUpper());
                firstLine.Append(";");
            }                                              
            ws.WriteLine(firstLine.ToString());
            // Row numbers are padded to four digits: row 7 becomes 0007. From row 10000 the format
            // is cleared, so numbers are written at their natural length.
            string columnFormat = "D4";
            int row = 1;
            if (_list.FilteredList != null)
            {
                foreach (HistoryEvent ev in HistoryEventsList)
                {                
                    if (row > 9999)
                    {
                        columnFormat = string.Empty;
                    }                 
                    firstLine = new StringBuilder();   
                    if (orderCheckBox.Checked)
                    {
                        // With the order reversed the numbers count down: with 5 events the first
                        // line gets 0005 and the last 0001, matching the grid's swapped row
                        // headers.
                        firstLine.Append((HistoryEventsList.Count - row + 1).ToString(columnFormat));
                    }
                    else
                    {
                        firstLine.Append(row.ToString(columnFormat));
                    }
                    firstLine.Append(";");
                    if (gridView.Columns["DateTime"].Visible)
                    {
                        firstLine.Append(ev.DateTime.ToString("dd/MM/yy HH:mm:ss"));
                        firstLine.Append(";");
                    }
                    if (gridView.Columns["Groups"].Visible)
                    {
                        firstLine.Append(ev.Groups.ToString());
                        firstLine.Append(";");
                    }
                    if (gridView.Columns["Description"].Visible)
                    {
                        // Description and Details are wrapped in double quotes so that semicolons
                        // inside them stay in one field.
                        firstLine.Append("\"");
                        firstLine.Append(ev.Description);
                        firstLine.Append("\";");
                    }
                    if (gridView.Columns["Details"].Visible)
                    {
                        firstLine.Append("\"");
                        firstLine.Append(ev.Details);
                        firstLine.Append("\";");
                    }                                                        
                    ws.WriteLine(firstLine.ToString());
                    row++;
                }
            }
            ws.Close();
        }
        /// <summary>
        /// Writes the filtered events as columns separated by five spaces. Groups and Description
        /// are padded to their longest value, and Details comes last without padding.
        /// </summary>
        protected virtual void ExportToText(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException("File name null or empty");
            }
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
            FileStream outFs = File.Open(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
            StreamWriter ws = new StreamWriter(outFs);
            // The widths come from the longest Groups text and Description among the filtered
            // events; if the longest description has 12 characters, every description is padded to
            // 12.
            int widthGroup = 0;
            int widthDescription = 0;
            foreach (HistoryEvent ev in _list.FilteredList)
            {
                if (ev.Groups.ToString().Length > widthGroup)
                {
                    widthGroup = ev.Groups.ToString().Length;
                }
                if (ev.Description.Length > widthDescription)
                {
                    widthDescription = ev.Description.Length;
                }
            }    
            StringBuilder firstLine = new StringBuilder();    
            // Four blanks cover the four-digit row number and the next five the gap after it, so
            // the header lines up with the data rows.
            for (int i = 0; i < 4; i++)
            {
                firstLine.Append(" ");
            }                      
            firstLine.Append("     ");
            if (gridView.Columns["DateTime"].Visible)
            {
                // 17 is the length of a date written as dd/MM/yy HH:mm:ss, so the date header
                // lines up with the dates below it.
                firstLine.Append(gridView.Columns["DateTime"].HeaderText.ToUpper().PadRight(17));
                firstLine.Append("     ");
            }
            if (gridView.Columns["Groups"].Visible)
            {
                firstLine.Append(gridView.Columns["Groups"].HeaderText.ToUpper().PadRight(widthGroup));
                firstLine.Append("     ");
            }
            if (gridView.Columns["Description"].Visible)
            {
                firstLine.Append(gridView.Columns["Description"].HeaderText.ToUpper().PadRight(widthDescription));
                firstLine.Append("     ");
            }
            if (gridView.Columns["Details"].Visible)
            {
                firstLine.Append(gridView.Columns["Details"].HeaderText.ToUpper());
            }                      
            ws.WriteLine(firstLine.ToString());                        
            string columnFormat = "D4";
            int row = 1;
            if (_list.FilteredList != null)
            {
                foreach (HistoryEvent ev in HistoryEventsList)
                {
                    // Past row 9999 the number has five digits, so from then on every line is
                    // shifted one character to the right of the header.
                    if (row > 9999)
                    {
                        columnFormat = string.Empty;
                    }  
                    firstLine = new StringBuilder();    
                    if (orderCheckBox.Checked)
                    {
                        firstLine.Append((HistoryEventsList.Count - row + 1).ToString(columnFormat));
                    }
                    else
                    {
                        firstLine.Append(row.ToString(columnFormat));
                    }
                    firstLine.Append("     ");
                    if (gridView.Columns["DateTime"].Visible)
                    {
                        firstLine.Append(ev.DateTime.ToString("dd/MM/yy HH:mm:ss"));
                        firstLine.Append("     ");
                    }
                    if (gridView.Columns["Groups"].Visible)
                    {       
                        firstLine.Append(ev.Groups.ToString().PadRight(widthGroup));
                        firstLine.Append("     ");
                    }
                    if (gridView.Columns["Description"].Visible)
                    {
                        firstLine.Append(ev.Description.PadRight(widthDescription));
                        firstLine.Append("     ");
                    }
                    if (gridView.Columns["Details"].Visible)
                    {
                        firstLine.Append(ev.Details);
                    }                        
                    ws.WriteLine(firstLine.ToString());
                    row++;
                }
            }
            ws.Close();
        }
    }
}
