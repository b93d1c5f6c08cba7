using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GalleRex.Forms;
using GalleRex.Localization;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Properties;

namespace GalleRex.Browsers.Forms.Device485Management
{
    public class Device485AnalogValues : UserControl, IStringManaged
    {
        #region Private fields
        private GroupBox groupBoxAddress;
        private IContainer components;
        private Button btnDiagnosticDetect;
        private DataGridViewModule dataGridViewDiagnostic;
        private ProgressBar pbDiagnosticUpdate;
        private Devices485Manager _devicesManager;
        private List<GalleRex.Browsers.Devices.Device485Item> _devicesToRead = new List<GalleRex.Browsers.Devices.Device485Item>();
        private List<GalleRex.Browsers.Devices.Device485Item> _lastDevicesFound = new List<GalleRex.Browsers.Devices.Device485Item>();
        private bool _showMessage = true;
        private Button btnDiagnosticRefresh;
        private uint _panelZoneCount;
        private uint _firstPanelSerialZoneIndex;
        private CheckBox checkRefresh;
        private Button btnStop;
        private Panel panelRefresh;
        private ProgressBar pbPeriodicRefresh;
        private Timer _refreshTimer = new Timer();
        private Dictionary<int, string> _inputsName = new Dictionary<int, string>();
        #endregion

        #region Constructors
        /// <summary>
        /// Costruttore.
        /// </summary>
        public Device485AnalogValues()
        {
            InitializeComponent();

            _refreshTimer.Interval = 1000;
            _refreshTimer.Tick += new EventHandler(_refreshTimer_Tick);
        }
        #endregion

        #region Private init and Public methods

        private void Init()
        {
            _lastDevicesFound.Clear();
            dataGridViewDiagnostic.Rows.Clear();
            for (int index = 0; index < PanelZoneCount - FirstPanelSerialZoneIndex + 1; index++)
            {
                string[] values = new string[dataGridViewDiagnostic.ColumnCount];
                if (!_inputsName.ContainsKey(index))
                {
                    values[0] = SetDefaultInputName((uint)(index + _firstPanelSerialZoneIndex));
                }
                else
                {
                    values[0] = _inputsName[index];
                }
                dataGridViewDiagnostic.Rows.Add(values);
                dataGridViewDiagnostic.Rows[index].HeaderCell.Value = string.Format("{0}", dataGridViewDiagnostic.Rows[index].Index + FirstPanelSerialZoneIndex);
            }
            dataGridViewDiagnostic.RowHeadersWidth = 50;
        }

        public void SetInputName(int index, string inputName)
        {
            if (index < FirstPanelSerialZoneIndex - 1)
            {
                // Ingnora l'aggiornamento del nome per gli ingrassi che non appartengono al pannello.
                return;
            }

            int t = index - (int)FirstPanelSerialZoneIndex + 1;

            if (dataGridViewDiagnostic.Rows.Count > 0)
            {
                dataGridViewDiagnostic.Rows[t].Cells[0].Value = inputName;
            }
            if (!_inputsName.ContainsKey(t))
            {
                _inputsName.Add(t, inputName);
            }
            else
            {
                _inputsName[t] = inputName;
            }
        }

        /// <summary>
        /// Avvia le letture analogiche.
        /// </summary>
        void RefreshAnalogValues()
        {
            if (_devicesToRead.Count > 0)
            {
                return;
            }
            _devicesToRead.AddRange(_lastDevicesFound);
            StartReadingDevices(false);
        }
        #endregion

        #region Private event handlers
        /// <summary>
        /// Tick del timer di aggiornamento valori analogici.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _refreshTimer_Tick(object sender, EventArgs e)
        {
            RefreshAnalogValues();
        }

        /// <summary>
        /// Premendo il pulsante "Rileva dispositivi" si avvia la rilevazione dei dispositivi.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnDiagnosticDetect_Click(object sender, EventArgs e)
        {
            if (_devicesToRead.Count > 0)
            {
                return;
            }
            foreach (Devices.Device485Item di in _devicesManager.Collection.Devices)
            {
                if (typeof(MultiDRX.Devices485.Devices.RiverTH).IsInstanceOfType(di.Device))
                {
                    _devicesToRead.Add(di);
                }
            }
            Init();
            StartReadingDevices(true);
        }

        private void btnDiagnosticRefresh_Click(object sender, EventArgs e)
        {
            if (checkRefresh.Checked)
            {
                if (!_refreshTimer.Enabled)
                {
                    pbPeriodicRefresh.Visible = true;
                    btnStop.Visible = true;
                    panelRefresh.Enabled = false;
                    _refreshTimer.Start();
                }
            }
            else
            {
                RefreshAnalogValues();
            }
        }

        private void checkRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkRefresh.Checked)
            {
                btnStop.Visible = false;
                panelRefresh.Enabled = true;
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            _refreshTimer.Stop();
            btnStop.Visible = false;
            panelRefresh.Enabled = true;
            pbDiagnosticUpdate.Visible = false;
            pbPeriodicRefresh.Visible = false;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Inizia la raccolta dei valori analogici dei dispositivi aggiunti alla lista dei dispositivi da leggere.
        /// </summary>
        /// <param name="showMessage"></param>
        void StartReadingDevices(bool showMessage)
        {
            _showMessage = showMessage;
            btnDiagnosticDetect.Enabled = false;
            btnDiagnosticRefresh.Enabled = false;
            pbDiagnosticUpdate.Value = 0;
            pbDiagnosticUpdate.Maximum = _devicesToRead.Count;

            if (!_refreshTimer.Enabled)
            {
                pbDiagnosticUpdate.Visible = true;
            }

            ReadNextDevice();
        }

        /// <summary>
        /// Indirizza il protocollo verso il prossimo dispositivo da leggere.
        /// </summary>
        void ReadNextDevice()
        {
            if (_devicesToRead.Count < 1)
            {
                if (_showMessage)
                {
                    MessageBox.Show(StringManager.GetString("D485_AnalogValuesComplete", _lastDevicesFound.Count), StringManager.GetString("D485M_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                btnDiagnosticDetect.Enabled = true;
                btnDiagnosticRefresh.Enabled = true;
                pbDiagnosticUpdate.Visible = false;
                if (!groupBoxAddress.Visible && dataGridViewDiagnostic.Rows.Count > 0 && dataGridViewDiagnostic.Rows[0].Cells.Count > 0)
                {
                    dataGridViewDiagnostic.Rows[0].Cells[0].Selected = true;
                }
            }
            else
            {
                pbDiagnosticUpdate.Value++;
                MultiDRX.Devices485.Devices.RiverTH rth = (MultiDRX.Devices485.Devices.RiverTH)_devicesToRead[0].Device;
                rth.ReadAnalogValuesCompleted += new MultiDRX.DataEvent(Device485AnalogValues_ReadAnalogValuesCompleted);
                rth.ReadAnalogValues();
            }
        }

        void Device485AnalogValues_ReadAnalogValuesCompleted(MultiDRX.DataEventArgs args)
        {
            MultiDRX.Devices485.Devices.RiverTH rth = (MultiDRX.Devices485.Devices.RiverTH)_devicesToRead[0].Device;
            rth.ReadAnalogValuesCompleted -= new MultiDRX.DataEvent(Device485AnalogValues_ReadAnalogValuesCompleted);

            int rowStart = ((int)rth.Address - 1) * (int)rth.InputCount;
            int columnIndex = dataGridViewDiagnostic.Columns[rth.ProductName].Index;
            
            GalleRex.Browsers.Devices.Device485Status.RiverTHStatus rthStatus = null;
            if (args.IsSuccessful)
            {
                if (!_lastDevicesFound.Contains(_devicesToRead[0]))
                {
                    _lastDevicesFound.Add(_devicesToRead[0]);
                }
                try
                {
                    rthStatus = new GalleRex.Browsers.Devices.Device485Status.RiverTHStatus(args.Data);
                }
                catch { }
            }

            // The inputs of a device beyond the panel's zones have no row.
            for (int temperature = 0; temperature < rth.InputCount && temperature + rowStart < dataGridViewDiagnostic.Rows.Count; temperature++)
            {
                if (rthStatus == null)
                {
                    if (_lastDevicesFound.Contains(_devicesToRead[0]))
                    {
                        dataGridViewDiagnostic.Rows[temperature + rowStart].Cells[columnIndex].Value = "?";
                    }
                }
                else
                {
                    dataGridViewDiagnostic.Rows[temperature + rowStart].Cells[columnIndex].Value = rthStatus[temperature];
                }
                dataGridViewDiagnostic.Rows[temperature + rowStart].Cells[columnIndex].Tag = _devicesToRead[0].DeviceAddressViewerList;
            }

            _devicesToRead.RemoveAt(0);

            ReadNextDevice();
        }
        #endregion

        #region Public properties
        public Devices485Manager DevicesManager
        {
            get { return _devicesManager; }
            set
            {
                if (value == null)
                {
                    return;
                }
                _devicesManager = value;
                _devicesManager.CollectionChanged += new EventHandler(_devicesManager_CollectionChanged);

                CreateColumns();
            }
        }

        void _devicesManager_CollectionChanged(object sender, EventArgs e)
        {
            CreateColumns();
        }

        public void CreateColumns()
        {
            if (_devicesManager.Collection == null)
            {
                return;
            }
            btnDiagnosticRefresh.Enabled = false;
            dataGridViewDiagnostic.Columns.Clear();
            _lastDevicesFound.Clear();
            dataGridViewDiagnostic.Rows.Clear();

            DataGridViewColumn column = null;
            column = dataGridViewDiagnostic.AddTextBoxColumn("D485M_Input", true, DataGridViewContentAlignment.MiddleLeft);
            column.Name = "Name";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
                        
            foreach (Devices.Device485Item di in _devicesManager.Collection.Devices)
            {
                if (!dataGridViewDiagnostic.Columns.Contains(di.Device.ProductName) && di.Device.ProductName.Equals("RiverTH"))
                {
                    column = new DataGridViewTextBoxColumn();
                    column.Name = di.Device.ProductName;
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridViewDiagnostic.AddColumn(column, "GEN_RiverTH", true);
                }
            }
        }

        public uint PanelZoneCount
        {
            get { return _panelZoneCount; }
            set { _panelZoneCount = value; }
        }

        public uint FirstPanelSerialZoneIndex
        {
            get { return _firstPanelSerialZoneIndex; }
            set { _firstPanelSerialZoneIndex = value; }
        }
        #endregion

        #region Private methods

        private string SetDefaultInputName(uint value)
        {
            string sValue = value.ToString();

            while (sValue.Length < PanelZoneCount.ToString().Length)
            {
                sValue = "0" + sValue;
            }

            return StringManager.GetString("D485M_Input") + " " + sValue;
        }

        void SetViewerAddressOfDevice(int rowIndex, int columnIndex)
        {
            groupBoxAddress.Controls.Clear();
            groupBoxAddress.Width = 6;

            if (columnIndex == 0 && dataGridViewDiagnostic.ColumnCount > 1)
            {
                columnIndex = 1;
            }
            if (columnIndex > 0 && dataGridViewDiagnostic.Rows[rowIndex].Cells[columnIndex].Tag != null)
            {
                List<IDeviceAddressViewer> listDeviceAddressViewer = (List<IDeviceAddressViewer>)dataGridViewDiagnostic.Rows[rowIndex].Cells[columnIndex].Tag;
                foreach (IDeviceAddressViewer deviceAddressViewer in listDeviceAddressViewer)
                {
                    groupBoxAddress.Controls.Add((Control)deviceAddressViewer);
                    ((Control)deviceAddressViewer).Location = new Point(groupBoxAddress.Width, 14);
                    groupBoxAddress.Width += ((Control)deviceAddressViewer).Width + 5;
                }
            }
            groupBoxAddress.Visible = groupBoxAddress.Controls.Count > 0;
        }
        #endregion

        #region Private Methods

        private void dataGridViewDiagnostic_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewDiagnostic.SelectedCells.Count < 1)
            {
                return;
            }

            int columnIndex = dataGridViewDiagnostic.SelectedCells[0].ColumnIndex;
            int rowIndex = dataGridViewDiagnostic.SelectedCells[0].RowIndex;

            SetViewerAddressOfDevice(rowIndex, columnIndex);
        }
        #endregion

        #region IStringManaged Members

        public StringManager StringManager
        {
            get { return BSLocalization.getInstance().StringManager; }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Free dei componenti utilizzati da questo user control.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _refreshTimer.Stop();
                _refreshTimer.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inizializzazione componenti.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxAddress = new System.Windows.Forms.GroupBox();
            this.pbDiagnosticUpdate = new System.Windows.Forms.ProgressBar();
            this.btnDiagnosticRefresh = new System.Windows.Forms.Button();
            this.btnDiagnosticDetect = new System.Windows.Forms.Button();
            this.checkRefresh = new System.Windows.Forms.CheckBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.panelRefresh = new System.Windows.Forms.Panel();
            this.pbPeriodicRefresh = new System.Windows.Forms.ProgressBar();
            this.dataGridViewDiagnostic = new GalleRex.Forms.DataGridViewModule();
            this.panelRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDiagnostic)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxAddress
            // 
            this.groupBoxAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxAddress.Location = new System.Drawing.Point(12, 405);
            this.groupBoxAddress.Name = "groupBoxAddress";
            this.groupBoxAddress.Size = new System.Drawing.Size(204, 85);
            this.groupBoxAddress.TabIndex = 11;
            this.groupBoxAddress.TabStop = false;
            this.groupBoxAddress.Tag = "D485M_DeviceSetup";
            this.groupBoxAddress.Text = "Device Setup";
            // 
            // pbDiagnosticUpdate
            // 
            this.pbDiagnosticUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbDiagnosticUpdate.Location = new System.Drawing.Point(12, 373);
            this.pbDiagnosticUpdate.Name = "pbDiagnosticUpdate";
            this.pbDiagnosticUpdate.Size = new System.Drawing.Size(592, 23);
            this.pbDiagnosticUpdate.TabIndex = 12;
            this.pbDiagnosticUpdate.Visible = false;
            // 
            // btnDiagnosticRefresh
            // 
            this.btnDiagnosticRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDiagnosticRefresh.Enabled = false;
            this.btnDiagnosticRefresh.Image = global::GalleRex.Browsers.Properties.Resources.Refresh;
            this.btnDiagnosticRefresh.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDiagnosticRefresh.Location = new System.Drawing.Point(130, 3);
            this.btnDiagnosticRefresh.Name = "btnDiagnosticRefresh";
            this.btnDiagnosticRefresh.Size = new System.Drawing.Size(125, 63);
            this.btnDiagnosticRefresh.TabIndex = 13;
            this.btnDiagnosticRefresh.Tag = "btnDiagnosticRefresh";
            this.btnDiagnosticRefresh.Text = "Aggiorna valori";
            this.btnDiagnosticRefresh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDiagnosticRefresh.UseVisualStyleBackColor = true;
            this.btnDiagnosticRefresh.Click += new System.EventHandler(this.btnDiagnosticRefresh_Click);
            // 
            // btnDiagnosticDetect
            // 
            this.btnDiagnosticDetect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDiagnosticDetect.Image = global::GalleRex.Browsers.Properties.Resources.detect;
            this.btnDiagnosticDetect.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDiagnosticDetect.Location = new System.Drawing.Point(8, 3);
            this.btnDiagnosticDetect.Name = "btnDiagnosticDetect";
            this.btnDiagnosticDetect.Size = new System.Drawing.Size(101, 63);
            this.btnDiagnosticDetect.TabIndex = 10;
            this.btnDiagnosticDetect.Tag = "btnDiagnosticDetect";
            this.btnDiagnosticDetect.Text = "Rileva dispositivi";
            this.btnDiagnosticDetect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDiagnosticDetect.UseVisualStyleBackColor = true;
            this.btnDiagnosticDetect.Click += new System.EventHandler(this.btnDiagnosticDetect_Click);
            // 
            // checkRefresh
            // 
            this.checkRefresh.AutoSize = true;
            this.checkRefresh.Location = new System.Drawing.Point(131, 68);
            this.checkRefresh.Name = "checkRefresh";
            this.checkRefresh.Size = new System.Drawing.Size(141, 17);
            this.checkRefresh.TabIndex = 14;
            this.checkRefresh.Tag = "checkPeriodicDiagnosticRefresh";
            this.checkRefresh.Text = "Aggiornamento continuo";
            this.checkRefresh.UseVisualStyleBackColor = true;
            this.checkRefresh.CheckedChanged += new System.EventHandler(this.checkRefresh_CheckedChanged);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.Image = global::GalleRex.Browsers.Properties.Resources.Abort;
            this.btnStop.Location = new System.Drawing.Point(537, 408);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(55, 63);
            this.btnStop.TabIndex = 15;
            this.btnStop.Text = "STOP";
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Visible = false;
            this.btnStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // panelRefresh
            // 
            this.panelRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRefresh.Controls.Add(this.btnDiagnosticRefresh);
            this.panelRefresh.Controls.Add(this.btnDiagnosticDetect);
            this.panelRefresh.Controls.Add(this.checkRefresh);
            this.panelRefresh.Location = new System.Drawing.Point(276, 405);
            this.panelRefresh.Name = "panelRefresh";
            this.panelRefresh.Size = new System.Drawing.Size(272, 89);
            this.panelRefresh.TabIndex = 16;
            // 
            // pbPeriodicRefresh
            // 
            this.pbPeriodicRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPeriodicRefresh.Location = new System.Drawing.Point(12, 373);
            this.pbPeriodicRefresh.MarqueeAnimationSpeed = 25;
            this.pbPeriodicRefresh.Maximum = 10;
            this.pbPeriodicRefresh.Name = "pbPeriodicRefresh";
            this.pbPeriodicRefresh.Size = new System.Drawing.Size(592, 23);
            this.pbPeriodicRefresh.Step = 1;
            this.pbPeriodicRefresh.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbPeriodicRefresh.TabIndex = 17;
            this.pbPeriodicRefresh.Visible = false;
            // 
            // dataGridViewDiagnostic
            // 
            this.dataGridViewDiagnostic.AllowUserToAddRows = false;
            this.dataGridViewDiagnostic.AllowUserToDeleteRows = false;
            this.dataGridViewDiagnostic.AllowUserToResizeRows = false;
            this.dataGridViewDiagnostic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDiagnostic.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewDiagnostic.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDiagnostic.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDiagnostic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDiagnostic.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewDiagnostic.EnableRowHeaderNumber = false;
            this.dataGridViewDiagnostic.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewDiagnostic.MultiSelect = false;
            this.dataGridViewDiagnostic.Name = "dataGridViewDiagnostic";
            this.dataGridViewDiagnostic.ReadOnly = true;
            this.dataGridViewDiagnostic.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataGridViewDiagnostic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDiagnostic.Size = new System.Drawing.Size(592, 355);
            this.dataGridViewDiagnostic.SwapRowHeaderNumber = false;
            this.dataGridViewDiagnostic.TabIndex = 9;
            this.dataGridViewDiagnostic.SelectionChanged += new System.EventHandler(this.dataGridViewDiagnostic_SelectionChanged);
            // 
            // Device485AnalogValues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbPeriodicRefresh);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.panelRefresh);
            this.Controls.Add(this.pbDiagnosticUpdate);
            this.Controls.Add(this.groupBoxAddress);
            this.Controls.Add(this.dataGridViewDiagnostic);
            this.Name = "Device485AnalogValues";
            this.Size = new System.Drawing.Size(618, 505);
            this.panelRefresh.ResumeLayout(false);
            this.panelRefresh.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDiagnostic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
