/*
 * Shows a device's per-channel packet statistics in a grid and refreshes them about every two
 * seconds. OnShown calls ReadStats, which subscribes to Setup.OnReadMemory and asks for memory
 * block type 88 at MemoryOffset/MemoryLength. Setup_OnReadMemory unsubscribes, checks the reply
 * and passes the bytes to SetDataStat, which parses them through GetStats, fills the rows and
 * colours them. The handler then restarts the timer, and the next tick stops it and reads again,
 * so no two reads run at once. A subclass must override MemoryOffset, MemoryLength, GetStats and
 * the name getter for its model, or these throw NotImplementedException. _multiChannels links each
 * row to other rows, which are highlighted and reset together with it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GalleRex.Forms;
using GalleRex.Forms.DataGridViewColumns;
using GalleRex.Localization;
using GalleRex.Browsers.Modules;
using MultiDRX;
using DataGridViewImageButtonColumn = GalleRex.Browsers.Forms.DataGridViewColumns.DataGridViewImageButtonColumn;

namespace GalleRex.Browsers.Forms
{
    public class NGTRXStatisticsForm : Form, IStringManaged
    {
        #region Public

        /// <summary>
        /// These column indexes must match the order in which the constructor adds the columns; the
        /// reset button column that follows SIGNAL_INDEX is index 6 and has no constant.
        /// </summary>
        public const int NAME_INDEX = 0;
        public const int MULTICHANNEL_INDEX = 1;
        public const int TOTAL_INDEX = 2;
        public const int RETX_INDEX = 3;
        public const int LOSS_INDEX = 4;
        public const int SIGNAL_INDEX = 5;

        #region Events

        /// <summary>
        /// Raised once for each row index to reset: the clicked row and then every row linked to it
        /// in _multiChannels.
        /// </summary>
        public event System.EventHandler<RowEventArgs> ResetDeviceStatsEvent;

        #endregion Events

        #endregion Public

        #region Private

        /// <summary>
        /// ColourDefaultRow gives this colour to rows with an even zero-based index (0, 2, 4…),
        /// which are the first, third, fifth rows on screen.
        /// </summary>
        private readonly Color ODD_COLOR = Color.FromArgb(200, 200, 200);
        private readonly Color EVEN_COLOR = Color.FromArgb(230, 230, 230);
        private readonly Color TEXT_COLOR = Color.FromArgb(70, 70, 70);
        /// <summary>
        /// Latest parsed statistics; null until the first successful read, so every method that
        /// uses it checks for null first.
        /// </summary>
        private INGTRXStatistics _stat;
        private Timer _refreshTimer = new Timer();
        /// <summary>
        /// Counts timer ticks; DotString uses it to animate the refresh label.
        /// </summary>
        private uint _timerTickCounter;
        /// <summary>
        /// Keys are row indexes and values are the other rows linked to that row. It is empty by
        /// default; the three-argument constructor replaces it with the caller's dictionary
        /// reference, so later changes the caller makes to that dictionary show here.
        /// </summary>
        private Dictionary<int, List<int>> _multiChannels = new Dictionary<int, List<int>>();

        private System.ComponentModel.IContainer components;
        private DataGridViewModule dataGridViewStat;
        private Button btnClose;
        private SmoothLabel lblRefresh;
        private SmoothLabel lblPacketTotalNGTRX;
        private SmoothLabel lblPacketLossNGTRX;
        private SmoothLabel lblPacketRtxNGTRX;
        private Panel pnlStatisticSum;

        #endregion Private

        #region Constructor

        /// <summary>
        /// Throws for any model outside the three groups handled by the switch. ShowStatisticsSum
        /// is virtual and is read here, so a subclass override runs before the subclass constructor
        /// body and must not depend on fields that body sets.
        /// </summary>
        public NGTRXStatisticsForm(BrowserModule module, ModelNGTRX model)
        {
            InitializeComponent();

            this.Module = module;
            this.Model = model;
            StringManager.SetControlText(this);
            lblRefresh.Text = StringManager.GetString("NGTRX_StatRefres");

            switch (model)
            {
                case ModelNGTRX.AtlanteNGTR:
                    this.Text = StringManager.GetString("NGTRX_STATISTIC") + " " + StringManager.GetString("NGTRX_REMOTE") + " NGTRX";
                    break;
                case ModelNGTRX.VirgoExtNGTRX:
                case ModelNGTRX.ScorpioNGTRX:
                case ModelNGTRX.LupusNGTRX:
                case ModelNGTRX.VolansNGTRX:
                case ModelNGTRX.LupusCNGTRX:
                case ModelNGTRX.VolansCNGTRX:
                    this.Text = StringManager.GetString("NGTRX_STATISTIC") + " " + StringManager.GetString("NGTRX_SENSOR") + " NGTRX";
                    break;
                case ModelNGTRX.GaiaNGTRX:
                case ModelNGTRX.HydraNGTRX:
                case ModelNGTRX.LedaNGTRX:
                case ModelNGTRX.HydraAlNGTRX:
                    this.Text = StringManager.GetString("NGTRX_STATISTIC") + " " + StringManager.GetString("NGTRX_PERIPHERAL") + " NGTRX";
                    break;
                default:
                    throw new Exception("Modello dispositivo non gestito per i dettagli delle statistiche");
            }

            // The timer is only set up here; Setup_OnReadMemory starts it after each successful
            // read.
            _refreshTimer.Interval = 2000;
            _refreshTimer.Tick += _refreshTimer_Tick;

            // Columns are added in the order of the *_INDEX constants, and that order is what lets
            // cells be addressed by those constants.
            DataGridViewColumn column = null;
            column = dataGridViewStat.AddTextBoxColumn("NGTRX_DEVICE", true, DataGridViewContentAlignment.MiddleLeft);
            column.Name = StringManager.GetString("NGTRX_DEVICE");
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.FillWeight = 180F;

            column = dataGridViewStat.AddTextBoxColumn("NGTRX_DEVICE_MULTICHANNEL", true, DataGridViewContentAlignment.MiddleLeft);
            column.Name = StringManager.GetString("NGTRX_DEVICE_MULTICHANNEL");
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.DefaultCellStyle.ForeColor = TEXT_COLOR;
            column.FillWeight = 100F;

            column = dataGridViewStat.AddTextBoxColumn("NGTRX_PacketTotal", true, DataGridViewContentAlignment.MiddleLeft);
            column.Name = StringManager.GetString("NGTRX_PacketTotal");
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.DefaultCellStyle.ForeColor = TEXT_COLOR;
            column.FillWeight = 100F;

            column = dataGridViewStat.AddTextBoxColumn("NGTRX_PacketRtx", true, DataGridViewContentAlignment.MiddleLeft);
            column.Name = StringManager.GetString("NGTRX_PacketRtx");
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.DefaultCellStyle.ForeColor = TEXT_COLOR;
            column.FillWeight = 100F;

            column = dataGridViewStat.AddTextBoxColumn("NGTRX_PacketLoss", true, DataGridViewContentAlignment.MiddleLeft);
            column.Name = StringManager.GetString("NGTRX_PacketLoss");
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.DefaultCellStyle.ForeColor = TEXT_COLOR;
            column.FillWeight = 100F;

            column = new DataGridViewImageColumn();
            column.Name = StringManager.GetString("NGTRX_StatSignal");
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewStat.Columns.Add(column);

            // Reset column (index 6); dataGridViewStat_CellContentClick recognises it by its type
            // and its localized Name, so the Name must stay equal to the "NGTRX_DeleteStat"
            // string.
            column = new DataGridViewImageButtonColumn(Properties.Resources.reload);
            column.Name = StringManager.GetString("NGTRX_DeleteStat");
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewStat.Columns.Add(column);


            dataGridViewStat.CellContentClick += dataGridViewStat_CellContentClick;
            dataGridViewStat.SelectionChanged += dataGridViewStat_SelectionChanged;

            // When the sum panel is hidden, the grid is made taller (570 instead of 469) to take
            // the panel's space.
            if (this.ShowStatisticsSum)
            {
                pnlStatisticSum.Visible = true;
                dataGridViewStat.Size = new Size(734, 469);
            }
            else
            {
                pnlStatisticSum.Visible = false;
                dataGridViewStat.Size = new Size(734, 570);
            }
        }

        /// <summary>
        /// Runs after the two-argument constructor, so _multiChannels is still the empty default
        /// while the columns are built.
        /// </summary>
        public NGTRXStatisticsForm(BrowserModule module, ModelNGTRX model, Dictionary<int, List<int>> multiChannels) : this(module, model)
        {
            _multiChannels = multiChannels;
        }

        #endregion Constructor

        #region Private Method

        /// <summary>
        /// Restores the unselected look of one row. Indexes outside 0.._stat.Count-1 are ignored.
        /// The three packet columns turn blue once the row has any traffic (Total &gt; 0). For
        /// example, row 0 gets ODD_COLOR and row 1 gets EVEN_COLOR.
        /// </summary>
        private void ColourDefaultRow(int rowIndex)
        {
            if (_stat == null)
            {
                return;
            }

            if (_stat.Count <= rowIndex)
            {
                return;
            }

            if (rowIndex < 0)
            {
                return;
            }

            dataGridViewStat.Rows[rowIndex].Cells[NAME_INDEX].Style.ForeColor = TEXT_COLOR;
            dataGridViewStat.Rows[rowIndex].Cells[MULTICHANNEL_INDEX].Style.ForeColor = TEXT_COLOR;

            if (_stat[rowIndex].Total > 0)
            {
                dataGridViewStat.Rows[rowIndex].Cells[TOTAL_INDEX].Style.ForeColor = Color.Blue;
                dataGridViewStat.Rows[rowIndex].Cells[RETX_INDEX].Style.ForeColor = Color.Blue;
                dataGridViewStat.Rows[rowIndex].Cells[LOSS_INDEX].Style.ForeColor = Color.Blue;
            }
            else
            {
                dataGridViewStat.Rows[rowIndex].Cells[TOTAL_INDEX].Style.ForeColor = TEXT_COLOR;
                dataGridViewStat.Rows[rowIndex].Cells[RETX_INDEX].Style.ForeColor = TEXT_COLOR;
                dataGridViewStat.Rows[rowIndex].Cells[LOSS_INDEX].Style.ForeColor = TEXT_COLOR;
            }

            if (rowIndex % 2 == 0)
            {
                dataGridViewStat.Rows[rowIndex].DefaultCellStyle.BackColor = ODD_COLOR;
            }
            else
            {
                dataGridViewStat.Rows[rowIndex].DefaultCellStyle.BackColor = EVEN_COLOR;
            }
        }

        /// <summary>
        /// Gives 0 to 3 dots that cycle with the tick count: tick 1 gives ".", tick 3 gives "...",
        /// and tick 4 gives "" again.
        /// </summary>
        private string DotString()
        {
            uint count = _timerTickCounter % 4;
            string output = "";
            for (int i = 0; i < count; i++)
            {
                output += ".";
            }
            return output;
        }

        /// <summary>
        /// Returns an empty string unless the link map has exactly one entry per statistic, so the
        /// default empty map leaves the column blank. When the counts match, index must be a key or
        /// the indexer throws KeyNotFoundException. Otherwise it returns the localized "yes" when
        /// the row has linked rows and "-" when it has none.
        /// </summary>
        private string GetMultiChannel(int index)
        {
            if (_multiChannels == null)
            {
                return string.Empty;
            }

            if (_stat == null)
            {
                return string.Empty;
            }

            if (_multiChannels.Count != _stat.Count)
            {
                return string.Empty;
            }

            if (_multiChannels[index].Count > 0)
            {
                return StringManager.GetString("GNR_Yes");
            }

            return "-";
        }

        /// <summary>
        /// Maps 1–4 to the matching bar image; 0 and any value above 4 fall back to bar0.
        /// </summary>
        private Image GetRssiImage(byte rssiBar)
        {
            switch (rssiBar)
            {
                case 1:
                    return Properties.Resources.bar1;
                case 2:
                    return Properties.Resources.bar2;
                case 3:
                    return Properties.Resources.bar3;
                case 4:
                    return Properties.Resources.bar4;
                case 0:
                default:
                    return Properties.Resources.bar0;
            }
        }

        #region Read Statistics

        /// <summary>
        /// The handler is attached before the request so the reply is caught, and
        /// Setup_OnReadMemory detaches itself, so each request leaves one subscription at most. The
        /// 88 here must match the type check in the handler.
        /// </summary>
        private void ReadStats()
        {
            this.Module.Session.Setup.OnReadMemory += Setup_OnReadMemory;
            this.Module.Session.Setup.ReadMemory(new MemoryInfo(88, MemoryOffset, MemoryLength));
        }

        #endregion Read Statistics

        /// <summary>
        /// Highlights the selected row and its linked rows, then gives every other row its default
        /// colours.
        /// </summary>
        private void ColourRows()
        {
            if (_stat == null)
            {
                return;
            }

            if (dataGridViewStat.SelectedRows.Count <= 0)
            {
                return;
            }

            // The loops below stop at the smaller of the statistics count and the grid row count,
            // so a mismatch between the two cannot index past either one.
            int totalCount = (int)_stat.Count;
            int selectedRowIndex = dataGridViewStat.SelectedRows[0].Index;
            if (selectedRowIndex < 0)
            {
                return;
            }

            List<int> selectedRowIndexes = new List<int>();
            selectedRowIndexes.Add(selectedRowIndex);

            if (_multiChannels != null && _multiChannels.Count > 0)
            {
                // A non-empty map must contain the selected row's index as a key, or this throws.
                selectedRowIndexes.AddRange(_multiChannels[selectedRowIndex]);
            }

            bool[] isSelected = new bool[dataGridViewStat.Rows.Count];
            for (int i = 0; (i < totalCount) && (i < dataGridViewStat.Rows.Count); i++)
            {
                bool isCurrentSelected = false;
                for (int selectedIndex = 0; selectedIndex < selectedRowIndexes.Count; selectedIndex++)
                {
                    if (i == selectedRowIndexes[selectedIndex])
                    {
                        isCurrentSelected = true;
                        break;
                    }    
                }

                if (isCurrentSelected)
                {
                    dataGridViewStat.Rows[i].DefaultCellStyle.BackColor = SystemColors.Highlight;
                    dataGridViewStat.Rows[i].Cells[NAME_INDEX].Style.ForeColor = SystemColors.HighlightText;
                    dataGridViewStat.Rows[i].Cells[MULTICHANNEL_INDEX].Style.ForeColor = SystemColors.HighlightText;
                    dataGridViewStat.Rows[i].Cells[TOTAL_INDEX].Style.ForeColor = SystemColors.HighlightText;
                    dataGridViewStat.Rows[i].Cells[RETX_INDEX].Style.ForeColor = SystemColors.HighlightText;
                    dataGridViewStat.Rows[i].Cells[LOSS_INDEX].Style.ForeColor = SystemColors.HighlightText;
                    isSelected[i] = true;
                }
            }

            // With no link map, every row is reset, including the selected one, so only the grid's
            // own selection styling marks it; with a map, highlighted rows keep their highlight.
            for (int i = 0; (i < totalCount) && (i < dataGridViewStat.Rows.Count); i++)
            {
                if(!isSelected[i] || _multiChannels == null || _multiChannels.Count == 0)
                {
                    ColourDefaultRow(i);
                }
            }
        }

        /// <summary>
        /// Adds up all channels for the summary panel. The sums are uint, so in the default
        /// unchecked context they wrap past uint.MaxValue.
        /// </summary>
        private void SetGlobalDataStat()
        {
            if (_stat == null)
            {
                return;
            }

            uint total = 0;
            uint loss = 0;
            uint rtx = 0;
            for (int i = 0; i < _stat.Count; i++)
            {
                total += _stat[i].Total;
                loss += _stat[i].Loss;
                rtx += _stat[i].Retransmission;
            }

            lblPacketTotalNGTRX.Text = StringManager.GetString("NGTRX_PacketTotalParam", total.ToString());
            lblPacketRtxNGTRX.Text = StringManager.GetString("NGTRX_PacketRtxParam", rtx.ToString(), StatValuePercent(total, rtx));
            lblPacketLossNGTRX.Text = StringManager.GetString("NGTRX_PacketLossParam", loss.ToString(), StatValuePercent(total, loss));
        }

        /// <summary>
        /// Wraps the percentage for grid cells, e.g. total 8 and part 1 give "( 12.5% )".
        /// </summary>
        private static string StatValue(uint total, uint part)
        {
            return "( " + StatValuePercent(total, part) + " )";
        }

        /// <summary>
        /// Worked examples: total 8 and part 1 give 12.5, shown as "12.5%"; total 20000 and part 1
        /// give 0.005, shown as "&lt;0.01%"; total 0 gives "0%", which avoids dividing by zero. The
        /// en-US culture makes the decimal separator always ".".
        /// </summary>
        private static string StatValuePercent(uint total, uint part)
        {
            if (total == 0)
            {
                return "0%";
            }

            float value = (float)((part * 100.0d) / total);
            string doubleValue = Math.Round(value, 2).ToString(CultureInfo.CreateSpecificCulture("en-US"));
            if (value < 0.01 && part > 0)
            {
                return "<0.01%";
            }
            return doubleValue.ToString() + '%';
        }

        /// <summary>
        /// Rebuilds the grid from a raw memory block and keeps the user's scroll position and
        /// selection across refreshes.
        /// </summary>
        private void SetDataStat(byte[] data)
        {
            int selectedIndex = 0;
            int oldYPosition = 0;
            if (dataGridViewStat.Rows.Count > 0)
            {
                oldYPosition = dataGridViewStat.FirstDisplayedScrollingRowIndex;
                // With full-row selection and MultiSelect off, SelectedRows[0] is the single
                // selected row; the code assumes a selection exists whenever there are rows.
                selectedIndex = dataGridViewStat.SelectedRows[0].Index;
            }

            // The subclass parses the bytes into per-channel records.
            this._stat = GetStats(data);
            int totalCount = (int)_stat.Count;

            for (int i = 0; i < totalCount; i++)
            {
                String[] row = new String[dataGridViewStat.ColumnCount];
                // A row is added on each pass while the grid's row count differs from the
                // statistics count, so row i exists before its cells are written. For example, 8
                // statistics on an empty grid add one row per pass, giving 8 rows; on later
                // refreshes with 8 rows nothing is added.
                if (dataGridViewStat.Rows.Count != totalCount)
                    dataGridViewStat.Rows.Add(row);

                String name = String.Empty;
                // Only the name getter that matches Model's group is called, so a subclass needs
                // to override just that one.
                switch (Model)
                {
                    case ModelNGTRX.AtlanteNGTR:
                        name = StringManager.GetString("NGTRX_REMOTE") + " " + (i + 1).ToString() + " (" + GetUserName(i) + ")";
                        break;
                    case ModelNGTRX.VirgoExtNGTRX:
                    case ModelNGTRX.ScorpioNGTRX:
                    case ModelNGTRX.LupusNGTRX:
                    case ModelNGTRX.VolansNGTRX:
                    case ModelNGTRX.LupusCNGTRX:
                    case ModelNGTRX.VolansCNGTRX:
                        name = StringManager.GetString("NGTRX_SENSOR") + " " + (i + 1).ToString() + " (" + GetZoneName(i) + ")";
                        break;
                    case ModelNGTRX.GaiaNGTRX:
                    case ModelNGTRX.HydraNGTRX:
                    case ModelNGTRX.LedaNGTRX:
                    case ModelNGTRX.HydraAlNGTRX:
                        name = StringManager.GetString("NGTRX_PERIPHERAL") + " " + (i + 1).ToString() + " (" + GetPeripheralName(i) + ")";
                        break;
                    default:
                        throw new Exception("Modello dispositivo non gestito per i dettagli delle statistiche");
                }

                dataGridViewStat.Rows[i].Cells[NAME_INDEX].Value = name;
                dataGridViewStat.Rows[i].Cells[MULTICHANNEL_INDEX].Value = GetMultiChannel(i);
                dataGridViewStat.Rows[i].Cells[TOTAL_INDEX].Value = _stat[i].Total;
                dataGridViewStat.Rows[i].Cells[RETX_INDEX].Value = _stat[i].Retransmission + " " + StatValue(_stat[i].Total, _stat[i].Retransmission);
                dataGridViewStat.Rows[i].Cells[LOSS_INDEX].Value = _stat[i].Loss + " " + StatValue(_stat[i].Total, _stat[i].Loss);
                dataGridViewStat.Rows[i].Cells[SIGNAL_INDEX].Value = GetRssiImage(_stat[i].RssiBar);
            }

            // Setting CurrentCell can scroll the grid to that row, so the saved scroll position is
            // restored afterwards. On the first load selectedIndex and oldYPosition are both 0.
            dataGridViewStat.Rows[selectedIndex].Selected = true;
            dataGridViewStat.CurrentCell = dataGridViewStat.Rows[selectedIndex].Cells[0];
            dataGridViewStat.FirstDisplayedScrollingRowIndex = oldYPosition;

            if (this.ShowStatisticsSum)
            {
                SetGlobalDataStat();
            }

            // Colouring comes last because ColourDefaultRow reads the new Total values to choose
            // blue or grey text.
            ColourRows();
        }

        #region Event Handlers

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Acts only on the reset button column and ignores the header row (RowIndex -1).
        /// </summary>
        private void dataGridViewStat_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (grid.Columns[e.ColumnIndex] is DataGridViewImageButtonColumn && e.RowIndex >= 0)
            {
                if (grid.Columns[e.ColumnIndex].Name == StringManager.GetString("NGTRX_DeleteStat"))
                {
                    List<int> rowIndexes = new List<int>();
                    rowIndexes.Add(e.RowIndex);

                    if (_multiChannels != null && _multiChannels.Count > 0)
                    {
                        rowIndexes.AddRange(_multiChannels[e.RowIndex]);
                    }

                    for (int rowIndexesIndex = 0; rowIndexesIndex < rowIndexes.Count; rowIndexesIndex++)
                    {
                        if (ResetDeviceStatsEvent != null)
                        {
                            ResetDeviceStatsEvent(this, new RowEventArgs(rowIndexes[rowIndexesIndex]));
                        }
                    }
                }
            }
        }

        private void dataGridViewStat_SelectionChanged(object sender, EventArgs e)
        {
            ColourRows();
        }

        /// <summary>
        /// The timer is stopped first so no further tick fires while a read is pending;
        /// Setup_OnReadMemory restarts it.
        /// </summary>
        private void _refreshTimer_Tick(object sender, EventArgs e)
        {
            _refreshTimer.Stop();
            _timerTickCounter++;
            lblRefresh.Text = StringManager.GetString("NGTRX_StatRefres") + DotString();

            // Without a module or session, the method returns without reading and without
            // restarting the timer, so polling ends.
            if (Module == null)
            {
                return;
            }

            if (this.Module.Session == null)
            {
                return;
            }

            ReadStats();
        }

        /// <summary>
        /// On failure the label turns red and the timer is not restarted, so refreshing stops. A
        /// reply of the wrong type hides the label and shows an error box, which also stops
        /// refreshing.
        /// </summary>
        private void Setup_OnReadMemory(MemoryDataEventArgs args)
        {
            this.Module.Session.Setup.OnReadMemory -= Setup_OnReadMemory;

            if (!args.IsSuccessful)
            {
                lblRefresh.ForeColor = Color.Red;
                lblRefresh.Text = StringManager.GetString("NGTRX_StatRefresError", Environment.NewLine);
                return;
            }

            if (args.Data.Type != 88)
            {
                lblRefresh.Visible = false;
                MessageBox.Show(StringManager.GetString("NGTRX_ERROR_READING"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SetDataStat(args.Data.Data);
            _refreshTimer.Start();
        }

        #endregion Event Handlers

        #endregion Private Method

        #region Form event

        /// <summary>
        /// The first read starts once the form is visible; the timer only begins after that read's
        /// reply arrives.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            this.ReadStats();
        }

        /// <summary>
        /// Detaching the handler stops a reply that arrives after closing from filling a closed
        /// form or restarting the timer.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            _refreshTimer.Stop();
            this.Module.Session.Setup.OnReadMemory -= Setup_OnReadMemory;

            base.OnClosed(e);
        }

        #endregion Form event

        #region Abstract

        /// <summary>
        /// Define a boolen condition to show or hide total statistics.
        /// </summary>
        public virtual bool ShowStatisticsSum
        {
            // Base value false hides the sum panel; the constructor reads it to size the grid.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Defines the device model 
        /// </summary>
        public ModelNGTRX Model
        {
            // Set in the constructor and used there and in SetDataStat to choose the title and row
            // names.
            get;
            protected set;
        }

        protected BrowserModule Module { get; set; }

        /// <summary>
        /// The base getter throws, so a subclass must override it before ReadStats runs; the setter
        /// discards its value.
        /// </summary>
        protected virtual uint MemoryOffset
        {
            get
            {
                throw new NotImplementedException("Deve essere definito l'offset della memoria da leggere");
            }
            set { }
        }

        /// <summary>
        /// Same rule as MemoryOffset: a subclass must override the getter, and the setter discards
        /// its value.
        /// </summary>
        protected virtual uint MemoryLength
        {
            get
            {
                throw new NotImplementedException("Deve essere definito la lunghezza della memoria da leggere");
            }
            set { }
        }

        /// <summary>
        /// Used for sensor-group models; the index is the zero-based row.
        /// </summary>
        protected virtual string GetZoneName(int index)
        {
            throw new NotImplementedException("Deve essere definito il nome ingresso");
        }

        /// <summary>
        /// Used only for the AtlanteNGTR model.
        /// </summary>
        protected virtual string GetUserName(int index)
        {
            throw new NotImplementedException("Deve essere definito il nome utente");
        }

        /// <summary>
        /// Used for the peripheral-group models.
        /// </summary>
        protected virtual string GetPeripheralName(int index)
        {
            throw new NotImplementedException("Deve essere definito il nome della perifierica");
        }

        /// <summary>
        /// Must return a non-null object with Count and per-index records providing Total,
        /// Retransmission, Loss and RssiBar; SetDataStat uses its result without a null check.
        /// </summary>
        protected virtual INGTRXStatistics GetStats(byte[] data)
        {
            throw new NotImplementedException("Deve essere creata la struttura contenente le statistiche della centrale");
        }

        #endregion Abstract

        #region IStringManaged Membri di

        /// <summary>
        /// Taken from the localization singleton on each access.
        /// </summary>
        public StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container, which owns the labels created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls. The grid starts at the height used with the sum panel (469), and
        /// the constructor then resizes it according to ShowStatisticsSum.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.dataGridViewStat = new DataGridViewModule();
            this.btnClose = new Button();
            this.lblRefresh = new SmoothLabel(this.components);
            this.lblPacketTotalNGTRX = new SmoothLabel(this.components);
            this.lblPacketLossNGTRX = new SmoothLabel(this.components);
            this.lblPacketRtxNGTRX = new SmoothLabel(this.components);
            this.pnlStatisticSum = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStat)).BeginInit();
            this.pnlStatisticSum.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewStat
            // 
            this.dataGridViewStat.AllowUserToAddRows = false;
            this.dataGridViewStat.AllowUserToDeleteRows = false;
            this.dataGridViewStat.AllowUserToResizeRows = false;
            this.dataGridViewStat.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewStat.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewStat.BackgroundColor = SystemColors.ControlDark;
            this.dataGridViewStat.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewStat.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridViewStat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStat.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewStat.EnableRowHeaderNumber = false;
            this.dataGridViewStat.Location = new Point(28, 28);
            this.dataGridViewStat.MultiSelect = false;
            this.dataGridViewStat.Name = "dataGridViewStat";
            this.dataGridViewStat.ReadOnly = true;
            this.dataGridViewStat.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataGridViewStat.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStat.Size = new Size(734, 469);
            this.dataGridViewStat.SwapRowHeaderNumber = false;
            this.dataGridViewStat.TabIndex = 10;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new Point(612, 624);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(150, 38);
            this.btnClose.TabIndex = 11;
            this.btnClose.Tag = "NGTRX_CLOSE";
            this.btnClose.Text = "Chiudi";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblRefresh
            // 
            this.lblRefresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblRefresh.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblRefresh.ForeColor = Color.Blue;
            this.lblRefresh.Location = new Point(25, 622);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new Size(546, 43);
            this.lblRefresh.TabIndex = 13;
            this.lblRefresh.Text = "Lettura statistiche in corso...";
            this.lblRefresh.TextAlign = ContentAlignment.MiddleLeft;
            this.lblRefresh.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // lblPacketTotalNGTRX
            // 
            this.lblPacketTotalNGTRX.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblPacketTotalNGTRX.AutoSize = true;
            this.lblPacketTotalNGTRX.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPacketTotalNGTRX.ForeColor = SystemColors.ControlText;
            this.lblPacketTotalNGTRX.Location = new Point(19, 18);
            this.lblPacketTotalNGTRX.Name = "lblPacketTotalNGTRX";
            this.lblPacketTotalNGTRX.Size = new Size(113, 16);
            this.lblPacketTotalNGTRX.TabIndex = 53;
            this.lblPacketTotalNGTRX.Tag = "";
            this.lblPacketTotalNGTRX.Text = "Pacchetti Totali: 0";
            this.lblPacketTotalNGTRX.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPacketTotalNGTRX.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // lblPacketLossNGTRX
            // 
            this.lblPacketLossNGTRX.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblPacketLossNGTRX.AutoSize = true;
            this.lblPacketLossNGTRX.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPacketLossNGTRX.ForeColor = SystemColors.ControlText;
            this.lblPacketLossNGTRX.Location = new Point(19, 77);
            this.lblPacketLossNGTRX.Name = "lblPacketLossNGTRX";
            this.lblPacketLossNGTRX.Size = new Size(146, 16);
            this.lblPacketLossNGTRX.TabIndex = 51;
            this.lblPacketLossNGTRX.Tag = "";
            this.lblPacketLossNGTRX.Text = "Pacchetti Persi: 0 ( 0% )";
            this.lblPacketLossNGTRX.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPacketLossNGTRX.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // lblPacketRtxNGTRX
            // 
            this.lblPacketRtxNGTRX.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblPacketRtxNGTRX.AutoSize = true;
            this.lblPacketRtxNGTRX.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPacketRtxNGTRX.ForeColor = SystemColors.ControlText;
            this.lblPacketRtxNGTRX.Location = new Point(19, 48);
            this.lblPacketRtxNGTRX.Name = "lblPacketRtxNGTRX";
            this.lblPacketRtxNGTRX.Size = new Size(186, 16);
            this.lblPacketRtxNGTRX.TabIndex = 52;
            this.lblPacketRtxNGTRX.Tag = "";
            this.lblPacketRtxNGTRX.Text = "Pacchetti Ritrasmessi: 0 ( 0% )";
            this.lblPacketRtxNGTRX.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPacketRtxNGTRX.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // pnlStatisticSum
            // 
            this.pnlStatisticSum.Controls.Add(this.lblPacketTotalNGTRX);
            this.pnlStatisticSum.Controls.Add(this.lblPacketLossNGTRX);
            this.pnlStatisticSum.Controls.Add(this.lblPacketRtxNGTRX);
            this.pnlStatisticSum.Location = new Point(6, 505);
            this.pnlStatisticSum.Name = "pnlStatisticSum";
            this.pnlStatisticSum.Size = new Size(356, 117);
            this.pnlStatisticSum.TabIndex = 54;
            // 
            // NGTRXStatisticsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(791, 690);
            this.Controls.Add(this.pnlStatisticSum);
            this.Controls.Add(this.lblRefresh);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dataGridViewStat);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NGTRXStatisticsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "StatisticsForm";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStat)).EndInit();
            this.pnlStatisticSum.ResumeLayout(false);
            this.pnlStatisticSum.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
