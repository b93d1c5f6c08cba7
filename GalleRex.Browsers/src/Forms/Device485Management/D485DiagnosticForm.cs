/*
 * Shows the results of a diagnostic run on 485 devices as a grid, with one row per panel input and
 * one image column per distinct device product name. The caller sets PanelZoneCount,
 * FirstPanelSerialZoneIndex and TotalDiagnosticRead, then calls Init, which builds the rows,
 * disables the owner control and starts WaitThread. PerformStep then advances the progress text,
 * and Fill and FillNotDiagnostic place LED or question images in the rows that each device address
 * covers. Selecting a cell highlights that device's whole block of rows and shows its address
 * viewer controls, and the Up and Down keys jump a whole block at a time. Closing the form enables
 * the owner again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Properties;
using GalleRex.Forms;
using GalleRex.Forms.Wizard;
using GalleRex.Localization;
using GalleRex.Utilities;

namespace GalleRex.Browsers.Forms.Device485Management
{
	public class D485DiagnosticForm : Form
	{
		private Color HIGHLIGHT_COLOR = SystemColors.MenuHighlight;
		private Color CONFLICT_COLOR = Color.FromArgb(191, 14, 14);
		/// <summary>
		/// Gray used by GetAddressCellStyle for even device addresses; EVEN_COLOR is used for odd
		/// ones.
		/// </summary>
		private Color ODD_COLOR = Color.FromArgb(200, 200, 200);
		private Color EVEN_COLOR = Color.FromArgb(230, 230, 230);

		private int _panelZoneCount;
		private int _firstPanelSerialZoneIndex;
		private Control _ownerForm;
		/// <summary>
		/// A 1x1 placeholder for empty image cells. SetPresence treats any image only 1 pixel wide
		/// as "no module here", so every filled cell must hold a wider image.
		/// </summary>
		private static Image NullImage = new Bitmap(1, 1);
		private int _totalDiagnosticRead;
		private int _progress;
		/// <summary>
		/// _lastRowIndex, _lastColumnIndex and _lastCellStyle record the highlighted cell and its
		/// style from before the highlight, so the next selection can restore that device block.
		/// </summary>
		private int _lastRowIndex;
		private int _lastColumnIndex;
		DataGridViewCellStyle _lastCellStyle = new DataGridViewCellStyle();

		private IContainer components = null;
		private Button btnDiagnosticExit;
		private DataGridViewModule dataGridViewDiagnostic;
		private Button btnDiagnosticRefresh;
		private GroupBox groupBoxAddress;

		public event EventHandler RefreshRequest;
		public event EventHandler AbortDiagnostic;

		public D485DiagnosticForm(Devices485Manager devicesManager, Control owner)
		{
			InitializeComponent();

			_ownerForm = owner;

			// Any completed device diagnostic stops the wait display; PerformStep also stops it
			// when the count reaches the total.
			devicesManager.DiagnosticDeviceCompleted += new EventHandler<ReportEventArgs>(devicesManager_DiagnosticDeviceCompleted);

			DataGridViewColumn col = null;
			// Column 0 holds the input label text. Every later column is an image column, and
			// index 0 is the one other code skips when it highlights or checks for conflicts.
			col = dataGridViewDiagnostic.AddTextBoxColumn("D485M_Input", true, DataGridViewContentAlignment.MiddleLeft);
			col.Name = "Name";
			col.SortMode = DataGridViewColumnSortMode.NotSortable;
			// Devices of the same product share one column. The switch only picks the header text
			// key, and unknown products use their own name as that key.
			foreach (var item in devicesManager.Collection.Devices)
			{
				if (!dataGridViewDiagnostic.Columns.Contains(item.Device.ProductName))
				{
					string productTag = string.Empty;
					switch (item.Device.ProductName)
					{
						case "River":
							productTag = "lblProgressFormRiverDiag";
							break;

						case "RiverMini4":
							productTag = "lblProgressFormRiverMiniDiag";
							break;

						case "RiverMini2":
							productTag = "lblProgressFormRiverMicroDiag";
							break;

						case "Tres":
							productTag = "lblProgressFormSensor";
							break;

						default:
							productTag = item.Device.ProductName;
							break;
					}
					col = new DataGridViewImageColumn();
					col.Name = item.Device.ProductName;
					col.SortMode = DataGridViewColumnSortMode.NotSortable;
					col.DefaultCellStyle.NullValue = NullImage;
					dataGridViewDiagnostic.AddColumn(col, productTag, true);
				}

			}
			
			StringManager.SetControlText(this);
		}
		/// <summary>
		/// Builds one row per input from FirstPanelSerialZoneIndex to PanelZoneCount inclusive, so
		/// both properties must be set first. For example, with PanelZoneCount 16 and first index 1
		/// this gives 16 rows labelled Input 01 to Input 16. With limits 5 and 8, rows 4 to 7 are
		/// in range and the rest are marked out of diagnostic.
		/// </summary>
		public void Init(int diagnosticDownerLimitInput, int diagnosticUpperLimitInput)
		{
			dataGridViewDiagnostic.Rows.Clear();
			_lastRowIndex = 0;
			_lastColumnIndex = 0;
			for (int i = 0; i < PanelZoneCount - FirstPanelSerialZoneIndex + 1; i++)
			{
				object[] entry = new object[dataGridViewDiagnostic.ColumnCount];
				// Mono paints its missing-image icon for a null value whatever the column's
				// NullValue, so the image cells start with that NullValue, as .NET shows them.
				for (int j = 1; j < entry.Length; j++) entry[j] = NullImage;
				if ((i >= diagnosticDownerLimitInput - FirstPanelSerialZoneIndex) &&
						(i <= diagnosticUpperLimitInput - FirstPanelSerialZoneIndex))
				{
					entry[0] = SetInputName(i + _firstPanelSerialZoneIndex, true);
				}
				else
				{
					entry[0] = SetInputName(i + _firstPanelSerialZoneIndex, false);
				}
				dataGridViewDiagnostic.Rows.Add(entry);
			}

			// The owner stays disabled until FormClosed runs.
			_ownerForm.Enabled = false;
			_progress = 0;
			// Each Init call adds this handler again; the handler removes one subscription when it
			// runs.
			WaitThread.OnCancel += new EventHandler(WaitThread_OnCancel);
			WaitThread.Start();
			WaitThread.CancelButtonVisible = true;
		}
		void WaitThread_OnCancel(object sender, EventArgs e)
		{
			WaitThread.OnCancel -= new EventHandler(WaitThread_OnCancel);
			if (AbortDiagnostic != null)
			{
				this.AbortDiagnostic(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Call once per diagnostic read. For example, 3 of 12 reads shows "3 / 12 (25%)". The wait
		/// display stops only when the count exactly equals TotalDiagnosticRead.
		/// </summary>
		public void PerformStep()
		{
			_progress++;
			int percent = (int)((_progress * 100) / (double)_totalDiagnosticRead);
			WaitThread.CustomMessage = _progress.ToString() + " / " + _totalDiagnosticRead + " (" + percent + "%)";
			if ((_progress > 0) && (_progress == _totalDiagnosticRead))
			{
				WaitThread.Stop();
			}

		}
		public int PanelZoneCount
		{
			get { return _panelZoneCount; }
			set
			{
				_panelZoneCount = value;
			}
		}
		public int FirstPanelSerialZoneIndex
		{
			get { return _firstPanelSerialZoneIndex; }
			set
			{
				_firstPanelSerialZoneIndex = value;
			}
		}
		public int TotalDiagnosticRead
		{
			get { return _totalDiagnosticRead; }
			set { _totalDiagnosticRead = value; }
		}
		public StringManager StringManager
		{
			get
			{
				return BSLocalization.getInstance().StringManager;
			}
		}
		/// <summary>
		/// Applies each report item through SetPresence. An exception for one item is swallowed and
		/// the loop goes on. Afterwards at most two message boxes appear: the read-error one first,
		/// then the overlap one.
		/// </summary>
		public void Fill(List<Device485ReportItem> diagnosticReport, int fromIndex, int toIndex)
		{
			bool isThereConflictError = false;
			bool IsThereErrorInDiagnoste = false;
			for (int i = 0; i < diagnosticReport.Count; i++)
			{
				try
				{
					DiagnosticReports result = SetPresence(diagnosticReport[i], fromIndex, toIndex);
					if (result == DiagnosticReports.Conflict)
					{
						isThereConflictError = true;
					}
					else if (result == DiagnosticReports.Error)
					{
						IsThereErrorInDiagnoste = true;
					}
				}
				catch { }
			}

			if (IsThereErrorInDiagnoste)
			{
				MessageBox.Show(StringManager.GetString("D485M_ErrorReading"), "Note", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			if (isThereConflictError)
			{
				MessageBox.Show(StringManager.GetString("D485M_OverlappingInputs"), "Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			
		}
		/// <summary>
		/// Marks the in-range rows of each listed device with the question image. An exception for
		/// one item is swallowed, as in Fill.
		/// </summary>
		public void FillNotDiagnostic(List<Device485Item> deviceNotDiagnostic, int fromIndex, int toIndex)
		{
			for (int i = 0; i < deviceNotDiagnostic.Count; i++)
			{
				try
				{
					SetNotDiagnostic(deviceNotDiagnostic[i], fromIndex, toIndex);
				}
				catch { }
			}
		}
		#region Private Methods
		/// <summary>
		/// Left-pads the number with zeros to the digit count of PanelZoneCount. For example, 7
		/// with PanelZoneCount 120 becomes "007".
		/// </summary>
		private string SetInputName(int value, bool inRange)
		{
			string strValue = value.ToString();
			while (strValue.Length < PanelZoneCount.ToString().Length)
			{
				strValue = "0" + strValue;
			}
			if (inRange == true)
			{
				return StringManager.GetString("D485M_Input") + " " + strValue;
			}
			else
			{
				return (StringManager.GetString("D485M_Input") + " " + strValue + " - [" + StringManager.GetString("D485M_OutOfDiagnostic") + "]");
			}
		}
				
		/// <summary>
		/// The previous highlight must be restored before the new cell's style is saved. If the
		/// order were swapped and the new cell lay in the old block, the highlight style would be
		/// saved as its "original" and never removed. Selecting column 0 only clears the old
		/// highlight.
		/// </summary>
		private void HighlightCellsOfDevice(int rowIndex, int columnIndex)
		{
			if (columnIndex < 0) { return; }
			if (rowIndex < 0) { return; }
			//DON'T change order of SetCellStyle calls
			SetCellStyle(_lastCellStyle, _lastRowIndex, _lastColumnIndex);
			if (columnIndex > 0)
			{
				_lastCellStyle = dataGridViewDiagnostic.Rows[rowIndex].Cells[columnIndex].Style;
				_lastRowIndex = rowIndex;
				_lastColumnIndex = columnIndex;

				DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
				cellStyle.BackColor = HIGHLIGHT_COLOR;
				cellStyle.ForeColor = Color.White;
				cellStyle.Font = new Font(dataGridViewDiagnostic.Font, FontStyle.Bold);
				SetCellStyle(cellStyle, rowIndex, columnIndex);
			}
		}
		/// <summary>
		/// Applies the style to every row of the device block that holds rowIndex in this column,
		/// and copies its font to the label cell. For example, with River (8 zones), row 10 gives
		/// address 2, rows 8 to 15. The loop stops early at the last grid row.
		/// </summary>
		private void SetCellStyle(DataGridViewCellStyle cellStyle, int rowIndex, int columnIndex)
		{
			if (dataGridViewDiagnostic.Rows.Count <= 1) return;
			if (columnIndex > 0)//First column not have to be highlighted
			{
				string productName = dataGridViewDiagnostic.Columns[columnIndex].Name;
				int zonesNumber = GetZonesNumber(productName);
				int addressNumber = rowIndex / zonesNumber + 1;
				for (int j = 0; j < zonesNumber; j++)
				{
					int highlightRowIndex = (addressNumber - 1) * zonesNumber + j;
					if (highlightRowIndex >= dataGridViewDiagnostic.Rows.Count) break;
						dataGridViewDiagnostic.Rows[highlightRowIndex].Cells[columnIndex].Style = cellStyle;
						dataGridViewDiagnostic.Rows[highlightRowIndex].Cells[0].Style.Font = cellStyle.Font;
				}
			}
		}
		/// <summary>
		/// Rows for a device are (address - 1) * zones + i. For example, RiverMini4 at address 3
		/// uses rows 8 to 11. Products with no column are ignored as Ok. The viewer list is stored
		/// in the Tag of the whole block before any failure check, so the address panel still works
		/// for failed devices.
		/// </summary>
		private DiagnosticReports SetPresence(Device485ReportItem reportItem, int fromIndex, int toIndex)
		{
			int addressNumber = (int)reportItem.Device485.Device.Address;
			string productName = reportItem.Device485.Device.ProductName;

			if (dataGridViewDiagnostic.Columns.Contains(productName) == false)
			{
				return DiagnosticReports.Ok;
			}

			int zonesNumber = GetZonesNumber(productName);

			int colIndex = dataGridViewDiagnostic.Columns[productName].Index;

			for (int i = 0; i < zonesNumber; i++)
			{
				int rowIndex = (addressNumber - 1) * zonesNumber + i;
				dataGridViewDiagnostic.Rows[rowIndex].Cells[colIndex].Tag = reportItem.Device485.DeviceAddressViewerList;
			}

			if (reportItem.IsFailed == true)
			{
				// A failed read counts as Ok when the code is INVALID_ADDRESS; any other failure
				// leaves the cells unchanged and reports Error.
				if (reportItem.Error == DMErrorCode.INVALID_ADDRESS)//INVALID ADDRESS is legal error for device forced
				{
					return DiagnosticReports.Ok;
				}
				else
				{
					return DiagnosticReports.Error;
				}
			}

			DiagnosticReports diagnosticReport = DiagnosticReports.Ok;
			DataGridViewCellStyle addressStyle = GetAddressCellStyle(addressNumber);
			// Only rows inside fromIndex..toIndex get the green LED and the address-parity
			// background. The result becomes Conflict if any such row already shows an image in
			// another module column.
			for (int i = 0; i < zonesNumber; i++)
			{
				int rowIndex = (addressNumber - 1) * zonesNumber + i;
				if ((rowIndex >= fromIndex) && (rowIndex <= toIndex))
				{
					dataGridViewDiagnostic.Rows[rowIndex].Cells[colIndex].Value = LedImage.GetColorImage16x16(LedColor.GREEN);
					dataGridViewDiagnostic.Rows[rowIndex].Cells[colIndex].Style = addressStyle;

					for (int j = 1; j < dataGridViewDiagnostic.Columns.Count; j++)
					{
						// Cells never filled hold the 1x1 NullImage (or null). An image
						// wider than 1 pixel in another module column of the same row means two
						// modules claim this input, so both cells turn red.
						if ((colIndex != j) && (dataGridViewDiagnostic.Rows[rowIndex].Cells[j].Value != null) && ((Image)dataGridViewDiagnostic.Rows[rowIndex].Cells[j].Value).Width > 1)
						{
							dataGridViewDiagnostic.Rows[rowIndex].Cells[colIndex].Value = LedImage.GetColorImage16x16(LedColor.RED);
							dataGridViewDiagnostic.Rows[rowIndex].Cells[j].Value = LedImage.GetColorImage16x16(LedColor.RED);
							dataGridViewDiagnostic.Rows[rowIndex].Cells[0].Style.ForeColor = Color.White;
							dataGridViewDiagnostic.Rows[rowIndex].Cells[0].Style.BackColor = CONFLICT_COLOR;
							diagnosticReport = DiagnosticReports.Conflict;
						}
					}
				}
			}
			return diagnosticReport;
		}
		private void SetNotDiagnostic(Device485Item item, int fromIndex, int toIndex)
		{
			int addressNumber = (int)item.Device.Address;
			string productName = item.Device.ProductName;

			int zonesNumber = GetZonesNumber(productName);

			int colIndex = dataGridViewDiagnostic.Columns[productName].Index;

			for (int i = 0; i < zonesNumber; i++)
			{
				int rowIndex = (addressNumber - 1) * zonesNumber + i;
				if ((rowIndex >= fromIndex) && (rowIndex <= toIndex))
				{
					dataGridViewDiagnostic.Rows[rowIndex].Cells[colIndex].Value = Resources.question;
				}
			}
		}
		/// <summary>
		/// Alternates the background between neighbouring addresses so device blocks stand apart.
		/// Odd addresses get the lighter 230 gray, even ones the 200 gray.
		/// </summary>
		private DataGridViewCellStyle GetAddressCellStyle(int deviceAddress)
		{
			Color backgroundColor = ODD_COLOR;

			if ((deviceAddress & 1) == 1)
			{
				backgroundColor = EVEN_COLOR;
			}

			return new DataGridViewCellStyle() { BackColor = backgroundColor };
		}
		/// <summary>
		/// Number of consecutive input rows one device address takes up. Any product name not
		/// listed counts as 1.
		/// </summary>
		private int GetZonesNumber(string productName)
		{
			switch (productName)
			{
				case "River":
					return 8;
				case "RiverRF":
					return 8;
				case "RiverFastPlus":
					return 8;
				case "RiverMini4":
					return 4;
				case "RiverTH":
					return 4;
				case "RiverMini2":
					return 2;
				case "Tres":
					return 1;
				default:
					return 1;
			}
		}
		/// <summary>
		/// Rebuilds the address panel from the List&lt;IDeviceAddressViewer&gt; that SetPresence
		/// stored in the cell Tag. Each entry is cast to Control and placed left to right at y 14,
		/// starting at x 6 with a 5-pixel gap. The panel is hidden when nothing was added.
		/// </summary>
		private void SetViewerAddressOfDevice(int rowIndex, int columnIndex)
		{
			groupBoxAddress.Controls.Clear();
			groupBoxAddress.Width = 6;
			if (columnIndex > 0)
			{
				if (dataGridViewDiagnostic.Rows[rowIndex].Cells[columnIndex].Tag != null)
				{
					List<IDeviceAddressViewer> deviceAddressViewerList = (List<IDeviceAddressViewer>)dataGridViewDiagnostic.Rows[rowIndex].Cells[columnIndex].Tag;
					foreach (Control deviceAddressViewer in deviceAddressViewerList)
					{
						groupBoxAddress.Controls.Add(deviceAddressViewer);
						deviceAddressViewer.Location = new Point(groupBoxAddress.Width, 14);
						groupBoxAddress.Width += deviceAddressViewer.Width + 5;
					}
				}
			}

			groupBoxAddress.Visible = groupBoxAddress.Controls.Count > 0;
		}
		#endregion

		#region Events
		private void devicesManager_DiagnosticDeviceCompleted(object sender, ReportEventArgs e)
		{
			// Completion of a single device stops the wait display whatever the progress count is.
			WaitThread.Stop();
		}
		private void btnDiagnosticExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		private void btnDiagnosticRefresh_Click(object sender, EventArgs e)
		{
			// The form only raises the event; the subscriber reruns the diagnostic, which needs
			// Init and Fill again.
			if (RefreshRequest != null)
			{
				RefreshRequest(this, EventArgs.Empty);
			}
		}
		private void dataGridViewDiagnostic_SelectionChanged(object sender, EventArgs e)
		{
			if (dataGridViewDiagnostic.SelectedCells.Count < 1)
			{
				return;
			}
			int colIndex = dataGridViewDiagnostic.SelectedCells[0].ColumnIndex;
			int rowIndex = dataGridViewDiagnostic.SelectedCells[0].RowIndex;

			HighlightCellsOfDevice(rowIndex, colIndex);
			SetViewerAddressOfDevice(rowIndex, colIndex);
		}
		
		private void Device485DiagnosticForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			_ownerForm.Enabled = true;
		}
		/// <summary>
		/// KeyPreview is on, so the form sees arrow keys before the grid. In image columns, Up and
		/// Down move by device blocks, while column 0 keeps the grid's normal movement.
		/// base.OnKeyDown runs in every case.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (dataGridViewDiagnostic.SelectedCells.Count > 0)
			{
				int colIndex = dataGridViewDiagnostic.SelectedCells[0].ColumnIndex;
				if (colIndex > 0)
				{
					int currRow = dataGridViewDiagnostic.SelectedCells[0].RowIndex;
					string productName = dataGridViewDiagnostic.Columns[colIndex].Name;
					int zonesNumber = GetZonesNumber(productName);

					if (e.KeyCode.Equals(Keys.Down))
					{
						//Check optimized jump
						int rowJump = zonesNumber - (currRow % zonesNumber);
						if ((rowJump + currRow) >= dataGridViewDiagnostic.RowCount)
						{
							rowJump = 0;
						}
						currRow += rowJump;
						dataGridViewDiagnostic.CurrentCell = dataGridViewDiagnostic.Rows[currRow].Cells[colIndex];
						dataGridViewDiagnostic.CurrentCell.Selected = true;
						
						//Check optimized scrolling
						int addressNumber = currRow / zonesNumber;
						// Scrolls only when the end of the target block is below the visible rows,
						// and then so that the block's last row is at the bottom.
						int targetLastDisplayedRowIndex = addressNumber * zonesNumber + zonesNumber;
						int currFirstDispayRowIndex = dataGridViewDiagnostic.FirstDisplayedScrollingRowIndex;
						int rowsNotDisplayed = currFirstDispayRowIndex + dataGridViewDiagnostic.DisplayedRowCount(false);

						if (rowsNotDisplayed < targetLastDisplayedRowIndex)
						{
							dataGridViewDiagnostic.FirstDisplayedScrollingRowIndex = targetLastDisplayedRowIndex - dataGridViewDiagnostic.DisplayedRowCount(false);
						}
						e.Handled = true;
					}
					else if (e.KeyCode.Equals(Keys.Up))
					{
						//Check optimized jump
						int rowJump = zonesNumber + (currRow % zonesNumber);
						if (rowJump > currRow)
						{
							rowJump = currRow;
						}
						currRow -= rowJump;
						dataGridViewDiagnostic.CurrentCell = dataGridViewDiagnostic.Rows[currRow].Cells[colIndex];
						dataGridViewDiagnostic.CurrentCell.Selected = true;
						
						//Check optimized scrolling
						int addressNumber = currRow / zonesNumber;
						// Scrolls only when the start of the block is above the visible rows, and
						// then so that the block starts at the top.
						int targetLastDisplayedRowIndex = addressNumber * zonesNumber;
						int currFirstDispayRowIndex = dataGridViewDiagnostic.FirstDisplayedScrollingRowIndex;
						if (currFirstDispayRowIndex > targetLastDisplayedRowIndex)
						{
							dataGridViewDiagnostic.FirstDisplayedScrollingRowIndex = targetLastDisplayedRowIndex;
						}
						e.Handled = true;
					}
				}
			}
			base.OnKeyDown(e);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the read-only, single-cell-selection grid above the Refresh and Exit buttons
		/// and the initially hidden address group box. It also turns on KeyPreview, which OnKeyDown
		/// depends on.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(D485DiagnosticForm));
			this.btnDiagnosticExit = new Button();
			this.btnDiagnosticRefresh = new Button();
			this.groupBoxAddress = new GroupBox();
			this.dataGridViewDiagnostic = new DataGridViewModule();
			((ISupportInitialize)(this.dataGridViewDiagnostic)).BeginInit();
			this.SuspendLayout();
			// 
			// btnDiagnosticExit
			// 
			this.btnDiagnosticExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnDiagnosticExit.Image = Resources.ok;
			this.btnDiagnosticExit.ImageAlign = ContentAlignment.TopCenter;
			this.btnDiagnosticExit.Location = new Point(683, 469);
			this.btnDiagnosticExit.Name = "btnDiagnosticExit";
			this.btnDiagnosticExit.Size = new Size(125, 55);
			this.btnDiagnosticExit.TabIndex = 0;
			this.btnDiagnosticExit.Tag = "btnProgressFormAdvancedSave";
			this.btnDiagnosticExit.Text = "Chiudi";
			this.btnDiagnosticExit.TextAlign = ContentAlignment.BottomCenter;
			this.btnDiagnosticExit.UseVisualStyleBackColor = true;
			this.btnDiagnosticExit.Click += new EventHandler(this.btnDiagnosticExit_Click);
			// 
			// btnDiagnosticRefresh
			// 
			this.btnDiagnosticRefresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnDiagnosticRefresh.Image = Resources.detect;
			this.btnDiagnosticRefresh.ImageAlign = ContentAlignment.TopCenter;
			this.btnDiagnosticRefresh.Location = new Point(552, 469);
			this.btnDiagnosticRefresh.Name = "btnDiagnosticRefresh";
			this.btnDiagnosticRefresh.Size = new Size(125, 55);
			this.btnDiagnosticRefresh.TabIndex = 3;
			this.btnDiagnosticRefresh.Tag = "D485M_Refresh";
			this.btnDiagnosticRefresh.Text = "Aggiorna";
			this.btnDiagnosticRefresh.TextAlign = ContentAlignment.BottomCenter;
			this.btnDiagnosticRefresh.UseVisualStyleBackColor = true;
			this.btnDiagnosticRefresh.Click += new EventHandler(this.btnDiagnosticRefresh_Click);
			// 
			// groupBoxAddress
			// 
			this.groupBoxAddress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.groupBoxAddress.Location = new Point(12, 439);
			this.groupBoxAddress.Name = "groupBoxAddress";
			this.groupBoxAddress.Size = new Size(204, 85);
			this.groupBoxAddress.TabIndex = 7;
			this.groupBoxAddress.TabStop = false;
			this.groupBoxAddress.Tag = "D485M_DeviceSetup";
			this.groupBoxAddress.Text = "Device Setup";
			this.groupBoxAddress.Visible = false;
			// 
			// dataGridViewDiagnostic
			// 
			this.dataGridViewDiagnostic.AllowUserToAddRows = false;
			this.dataGridViewDiagnostic.AllowUserToDeleteRows = false;
			this.dataGridViewDiagnostic.AllowUserToResizeRows = false;
			this.dataGridViewDiagnostic.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewDiagnostic.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewDiagnostic.BackgroundColor = SystemColors.ControlDark;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerStyle.BackColor = SystemColors.Control;
			headerStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			headerStyle.ForeColor = SystemColors.WindowText;
			headerStyle.SelectionBackColor = SystemColors.Highlight;
			headerStyle.SelectionForeColor = SystemColors.HighlightText;
			headerStyle.WrapMode = DataGridViewTriState.True;
			this.dataGridViewDiagnostic.ColumnHeadersDefaultCellStyle = headerStyle;
			this.dataGridViewDiagnostic.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewDiagnostic.EditMode = DataGridViewEditMode.EditOnEnter;
			this.dataGridViewDiagnostic.EnableRowHeaderNumber = false;
			this.dataGridViewDiagnostic.Location = new Point(12, 12);
			this.dataGridViewDiagnostic.MultiSelect = false;
			this.dataGridViewDiagnostic.Name = "dataGridViewDiagnostic";
			this.dataGridViewDiagnostic.ReadOnly = true;
			this.dataGridViewDiagnostic.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dataGridViewDiagnostic.Size = new Size(796, 410);
			this.dataGridViewDiagnostic.TabIndex = 2;
			this.dataGridViewDiagnostic.SelectionChanged += new EventHandler(this.dataGridViewDiagnostic_SelectionChanged);
			// 
			// D485DiagnosticForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(820, 536);
			this.Controls.Add(this.groupBoxAddress);
			this.Controls.Add(this.btnDiagnosticRefresh);
			this.Controls.Add(this.dataGridViewDiagnostic);
			this.Controls.Add(this.btnDiagnosticExit);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(480, 38);
			this.Name = "D485DiagnosticForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Tag = "D485DiagnosticForm_Title";
			this.Text = "Diagnostica dispositivi 485";
			this.FormClosed += new FormClosedEventHandler(this.Device485DiagnosticForm_FormClosed);
			((ISupportInitialize)(this.dataGridViewDiagnostic)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
