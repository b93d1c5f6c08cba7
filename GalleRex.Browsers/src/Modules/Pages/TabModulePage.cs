/*
 * Upper part of a module page that shows one DataGridViewModule per tab, placed in the split
 * container's top panel; only the grid of the selected tab is visible. InitPage creates the grids
 * from the tabs that already exist and then lets subclasses add columns, so tabs must be defined
 * before it runs. Grid events are routed to virtual hooks: selection changes switch the controls
 * on the tab pages on or off, and an edit made with several rows selected is copied to the other
 * selected rows. Printing builds one table section per grid, or one for a single tab.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.Forms;
using GalleRex.Forms.DataGridViewColumns;
using GalleRex.Browsers.Printing;

namespace GalleRex.Browsers.Modules.Pages
{
    /// <summary>
    /// This class implements a base module page with two parts, the upper takes
    /// advantage of handling character strings in a matrix format using a datagrid
    /// and a lower part that can be used to host text boxes to insert additional 
    /// information.
    /// </summary>
    /// <seealso cref="DataGridViewModule"/>
    public partial class TabModulePage : ModulePage
    {
        /// <summary>
        /// One grid per tab, at the same index; null until InitPage.
        /// </summary>
        protected DataGridViewModule[] grids = null;
        /// <summary>
        /// Set while an edit is being copied to other rows, so the resulting CellValueChanged
        /// events do not start another copy.
        /// </summary>
        private bool _multipleCellEditing = false;

        public TabModulePage()
            : base()
        {
            InitializeComponent();

            MouseWheel += new MouseEventHandler(TabModulePage_MouseWheel);
        }

        public TabModulePage(BrowserModule module, string key, System.Drawing.Image image)
            : base(module, key, image)
        {
            InitializeComponent();

            MouseWheel += new MouseEventHandler(TabModulePage_MouseWheel);
        }

        /// <summary>
        /// Grids are created before AddColumns so overrides can add columns to them; the base setup
        /// runs last.
        /// </summary>
        public override void InitPage()
        {
            InitializeGrids();
            AddColumns();

            base.InitPage();
        }

        /// <summary>
        /// Permette di ottenere l'istanza dei dati stampabili all'interno della pagina
        /// </summary>
        /// <returns></returns>
        public override ModulePagePrintData GetPrintData()
        {
            ModulePagePrintData result = base.GetPrintData();

            // One section per tab; BuildPrintTable here never returns null, but overrides may.
            for (int i = 0; i < Count; ++i)
            {
                ModulePagePrintTableSection s = BuildPrintTable(i);
                if (s != null)
                {
                    result.AddSection(s);
                }
            }

            return result;
        }

        public ModulePagePrintData GetPrintTabData(TabPage tabPage)
        {
            ModulePagePrintData result = base.GetPrintData();

            // A tab page not in this control gives the base print data with no table section.
            if (tabControl.TabPages.Contains(tabPage))
            {
                int tabIndex = tabControl.TabPages.IndexOf(tabPage);

                ModulePagePrintTableSection s = BuildPrintTable(tabIndex);
                if (s != null)
                {
                    result.AddSection(s);
                }
            }

            return result;
        }

        public int Count
        {
            get
            {
                return tabControl.TabPages.Count;
            }
        }

        public TabControl.TabPageCollection TabPages
        {
            get
            {
                return tabControl.TabPages;
            }
        }

        public DataGridViewModule[] Grids
        {
            get
            {
                return grids;
            }
        }

        public virtual ModulePagePrintTableSection BuildPrintTable(int index)
        {
            ModulePagePrintTableSection result = new ModulePagePrintTableSection("");
            // Headers come from the grid, and rows yielding one sub item or fewer are left out;
            // for example, a row that returns a single sub item is not printed.
            result.AddHeaderRange(BuildPrintRowHeaders(index).ToArray());
            for (int i = 0; i < grids[index].Rows.Count; ++i)
            {
                List<PrintTableSubItem> items = BuildPrintRowItem(index, i);
                if (items.Count > 1)
                {
                    result.AddItem(new PrintTableItem(items.ToArray()));
                }
            }
            return result;
        }

        public virtual List<PrintTableHeader> BuildPrintRowHeaders(int index)
        {
            return grids[index].BuildPrintRowHeaders();
        }

        public virtual List<PrintTableSubItem> BuildPrintRowItem(int index, int rowIndex)
        {
            return grids[index].BuildPrintRowItem(rowIndex);
        }

        public override bool IsPrintable
        {
            get
            {
                // Printable as soon as any grid has a row; the grids must already exist.
                for (int i = 0; i < Count; ++i)
                {
                    if (grids[i].Rows.Count > 0)
                        return true;
                }
                return false;
            }
        }

        private void InitializeGrids()
        {
            // Count reads the tab pages, so the number of grids follows the tabs present at
            // InitPage; only grid 0 starts visible, matching the SelectedIndex 0 set by the
            // designer.
            grids = new DataGridViewModule[Count];
            for (int i = 0; i < Count; ++i)
            {
                grids[i] = CreateGrid(i);
                grids[i].Visible = i == 0;
                splitContainer.Panel1.Controls.Add(grids[i]);
            }
        }

        /// <summary>
        /// Override point for grid creation; all event wiring happens here, so an override that
        /// skips base gets no handlers.
        /// </summary>
        protected virtual DataGridViewModule CreateGrid(int index)
        {
            DataGridViewModule grid = new DataGridViewModule();
            grid.Name = "gridView_" + index;
            grid.Size = new System.Drawing.Size(306, 92);
            grid.TabIndex = index;

            grid.CellValueChanged += new DataGridViewCellEventHandler(grid_CellValueChanged);
            grid.CurrentCellDirtyStateChanged += new System.EventHandler(grid_CurrentCellDirtyStateChanged);
            grid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(grid_EditingControlShowing);
            grid.CellEnter += new DataGridViewCellEventHandler(grid_CellEnter);
            grid.SelectionChanged += new System.EventHandler(grid_SelectionChanged);
            grid.DataError += new DataGridViewDataErrorEventHandler(grid_DataError);

            return grid;
        }

        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A real exception is cancelled and passed to OnDataError instead of being shown by
            // the grid.
            if (e.Exception != null)
            {
                e.Cancel = true;

                OnDataError(e.Exception);
            }

            // For combo box, checkbox-list and checkbox columns the pending edit is also
            // cancelled, so the rejected value is dropped.
            if (typeof(DataGridViewComboBoxColumn).IsInstanceOfType(((DataGridView)sender).Columns[e.ColumnIndex]))
            {
                ((DataGridView)sender).CancelEdit();
            }
            else if (typeof(DataGridViewCheckBoxListColumn).IsInstanceOfType(((DataGridView)sender).Columns[e.ColumnIndex]))
            {
                ((DataGridView)sender).CancelEdit();
            }
            else if (typeof(DataGridViewCheckBoxColumn).IsInstanceOfType(((DataGridView)sender).Columns[e.ColumnIndex]))
            {
                ((DataGridView)sender).CancelEdit();
            }
        }

        private void grid_SelectionChanged(object sender, System.EventArgs e)
        {
            // Events from grids not in the array give -1 and are ignored.
            int index = FindGridIndex((DataGridViewModule)sender);
            if (index >= 0)
            {
                OnSelectedRowsChanged(index);
            }
        }

        private void grid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Records CurrentGrid rather than sender as the source, on the page shown only.
            if (IsPageShown)
                SetModificationSource(CurrentGrid);
        }

        private void grid_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            // Checkbox cells are committed on the first change, so CellValueChanged fires on the
            // click itself; combo boxes are committed and validated only once their list has
            // closed.
            if (CurrentGrid.CurrentCell != null)
            {
                // Validazione delle celle checkbox
                if(typeof(DataGridViewCheckBoxCell).IsInstanceOfType(CurrentGrid.CurrentCell))
                {
                    CurrentGrid.EndEdit();
                }
                // Validazione delle celle Combobox
                else if (typeof(DataGridViewComboBoxCell).IsInstanceOfType(CurrentGrid.CurrentCell))
                {
                    ComboBox control = CurrentGrid.EditingControl as ComboBox;
                    if (control.DroppedDown == false)
                    {
                        CurrentGrid.EndEdit();
                        ValidateEditingControl(CurrentGrid);
                    }
                }
            }
        }

        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Multi-row copying starts only for the visible grid, when more than one row is
            // selected and no copy is already running.
            if (!MultipleCellEditing && sender == CurrentGrid && CurrentGrid.GetSelectedRowsCount() > 1)
            {
                OnMultipleCellEdit();
            }
        }

        private void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ValidateEditingControl((DataGridViewModule)sender);
        }

        private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The designer sets SelectedIndex during InitializeComponent, before any grid exists,
            // so null must be tolerated.
            if (grids == null) return;
            for (int i = 0; i < Count; ++i)
            {
                grids[i].Visible = i == CurrentGridIndex;
            }            
        }

        private void TabModulePage_MouseWheel(object sender, MouseEventArgs e)
        {
            // Focus is moved to the visible grid only when the pointer is over it, the grid is not
            // already focused and it has rows, so the wheel then scrolls the grid.
            if (!CurrentGrid.ClientRectangle.Contains(e.Location))
                return;

            if (CurrentGrid.Focused)
                return;

            if (CurrentGrid.Rows.Count <= 0)
                return;

            CurrentGrid.Focus();
        }

        protected virtual void AddColumns()
        {
        }

        protected DataGridViewModule CurrentGrid
        {
            get 
            {
                return grids[CurrentGridIndex];
            }
        }

        protected int CurrentGridIndex
        {
            get { return tabControl.SelectedIndex; }
        }

        protected virtual bool GetTabControlEnable(int index)
        {
            // Tab controls are enabled only on an editable page with at most one selected row; a
            // null SelectedRows counts as enabled.
            if (Editable == false)
                return false;

            if (grids[index].SelectedRows == null)
                return true;
            
            return grids[index].SelectedRows.Count <= 1;
        }

        protected virtual void OnValidateComboBox(int index, ComboBox control, int columnIdx, int rowIdx)
        {
        }

        protected virtual void OnSelectedRowsChanged(int index)
        {
            // Only grids that allow multi-select switch the tab controls as their selection
            // changes.
            if (grids[index].MultiSelect == true)
            {
                EnableTabControls(index, GetTabControlEnable(index));
            }
        }

        protected override void SetModificationSource(Control sender)
        {
            // Records this page, the sending control, the tab control and the visible grid as the
            // source of the edit.
            ModificationSource =  new TabModulePageEditSource(this, sender, tabControl, CurrentGrid);
        }

        protected virtual bool MultipleCellEditing
        {
            get
            {
                return _multipleCellEditing;
            }
            set
            {
                _multipleCellEditing = value;
            }
        }

        protected virtual void OnMultipleCellEdit()
        {
            if (MultipleCellEditing) return;

            // The flag brackets the copy, so the value changes it causes are not handled as new
            // multi-row edits.
            MultipleCellEditing = true;
            DoMultipleCellEdit();
            MultipleCellEditing = false;
        }

        protected virtual void DoMultipleCellEdit()
        {
            DataGridViewModule grid = CurrentGrid;
            object cellValue = grid.CurrentCell.Value;
            int colIndex = grid.CurrentCell.ColumnIndex;
            // Copies the current cell's value into the same column of every other selected row;
            // for example, with rows 1 to 3 selected and row 2 set to "X" in column 4, rows 1 and
            // 3 also get "X".
            foreach (DataGridViewRow row in grid.SelectedRows)
                if (row != grid.CurrentRow)
                    row.Cells[colIndex].Value = cellValue;
        }

        protected int FindGridIndex(DataGridView grid)
        {
            // Matches grids by reference; -1 before InitPage or for a grid this page does not own.
            if (grids == null) return -1;
            for (int i = 0; i < Count; ++i)
                if (grids[i] == grid)
                    return i;
            return -1;
        }

        protected override void AddModificationSource(Control control)
        {
            // The page's own grids are not registered as generic sources, because CellEnter
            // already records them with their tab.
            if (typeof(DataGridView).IsInstanceOfType(control) && FindGridIndex((DataGridView)control) >= 0)
                return;
            base.AddModificationSource(control);
        }

        protected void EnableTabControls(int index, bool enable)
        {
            // Acts only on the controls placed directly on the tab page.
            foreach (Control c in tabControl.TabPages[index].Controls)
            {
                c.Enabled = enable;
            }
        }

        protected void ValidateEditingControl(DataGridViewModule grid)
        {
            int index = FindGridIndex(grid);
            // Only combo box editors reach OnValidateComboBox; index is -1 for a grid this page
            // does not own.
            ComboBox cb = (grid.EditingControl as ComboBox);
            if (cb != null)
            {                
                OnValidateComboBox(index, cb, grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex);
            }
        }

        protected override void OnEditableChanged()
        {
            // For each tab, switches its controls with the current edit state and selection and
            // makes its grid read-only when the page is not editable.
            for (int i = 0; i < Count; ++i)
            {
                EnableTabControls(i, GetTabControlEnable(i));
                grids[i].ReadOnly = !Editable;
            }
            base.OnEditableChanged();
        }
    }
}
