/*
 * Extends DataGridView with a fixed look and a set of helpers around it. Columns are added through
 * AddColumn and its typed wrappers. These store a header key in the column's Tag and add an item
 * to one header context menu shared by all headers, so the user can show or hide columns. Row
 * headers show a zero-padded row number, counting down when SwapRowHeaderNumber is set, and print
 * rows use the same number. Selection helpers return sorted row indices and scroll a range into
 * view. The cell and handle overrides keep Mono's current-cell handling away from removed rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.Browsers;
using GalleRex.Forms.DataGridViewColumns;
using GalleRex.Browsers.Printing;

namespace GalleRex.Forms
{ 
    public class DataGridViewModule : DataGridView
    {
        /// <summary>
        /// When true, row index i is shown and printed as RowCount - i instead of i + 1: with 50
        /// rows, the first row shows 50 and the last shows 1.
        /// </summary>
        private bool _swapRowHeaderNumber = false;
        /// <summary>
        /// Shared by every header cell that AddColumn sets up; each item's Tag holds the column it
        /// toggles.
        /// </summary>
        private ContextMenuStrip _contexMenu = new ContextMenuStrip();
        /// <summary>
        /// Read and written through EnableRowHeaderNumber; numbers are drawn only while it and
        /// RowHeadersVisible are both true.
        /// </summary>
        private bool _enableDrawHeaderNumber = true;

        #region COSTRUTTORI

        public DataGridViewModule()
        {
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Bound data creates no columns of its own; columns come from AddColumn, which gives
            // each one a header key and a menu item.
            this.AutoGenerateColumns = false;
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeRows = false;
            this.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.ColumnHeadersDefaultCellStyle = CreateDefaultCellStyle();
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dock = DockStyle.Fill;
            // Cells go into edit mode as soon as they become current, so a current cell is often
            // in edit mode without being dirty, the case the Mono overrides below cancel.
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            this.RowHeadersVisible = true;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Item text and check marks are refreshed from the columns each time the menu opens,
            // since header text or visibility may have changed after the item was added.
            this.HeaderContextMenu.Opening += new CancelEventHandler(HeaderContextMenu_Opening);

            // Nasco senza visibilità della selezione rows
            this.RowHeadersVisible = false;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            System.Console.WriteLine("Creating grid " + this.Name);

            // Il drawing del numero di riga ripristina il rows header
            // per cui lo metto a false di default...
            // ...lo attivo appena mi faccio il create
            try { if (!this.RowHeadersVisible) RowHeadersVisible = true; }
            catch { }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // Setting ScrollBars to None and back makes the grid lay out its scroll bars again
            // once it is enabled; the first displayed cell is kept beforehand and put back so the
            // view keeps its place.
            if (this.Enabled && this.ScrollBars != ScrollBars.None)
            {
                ScrollBars sb = this.ScrollBars;
                DataGridViewCell myDataGridViewCell = this.FirstDisplayedCell;

                this.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.ScrollBars = sb;
                // Mono's setter throws on null, where .NET's ignores it (a grid with no cell shown)
                if (myDataGridViewCell != null) this.FirstDisplayedCell = myDataGridViewCell;
            }
        }

        /// <summary>
        /// Mono keeps as current cell a cell of a row removed while the grid had no window, and
        /// leaves it when the window is created: that cell has no column (index -1) to look up.
        /// </summary>
        protected override void OnCellLeave(DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0) base.OnCellLeave(e);
        }

        /// <summary>
        /// A value committed on leaving a cell can make the bound list reset (a property change
        /// with no name). Mono then rebuilds the rows but still enters the cell it had picked from
        /// the old rows, which no longer belongs to the grid: the current cell is put back on the
        /// same address in the new rows instead.
        /// </summary>
        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            // CurrentCellAddress still holds the column and row of the stale cell, so the indexer
            // takes the cell at the same place in the rebuilt rows, and base.OnCellEnter is not
            // called for this event.
            if (CurrentCell != null && CurrentCell.DataGridView != this)
                CurrentCell = this[CurrentCellAddress.X, CurrentCellAddress.Y];
            else if (e.ColumnIndex >= 0)
                base.OnCellEnter(e);
        }

        /// <summary>
        /// Mono picks the cell to move to before it commits the edit of the cell left. When that
        /// commit resets the bound list more than once, the cell picked (from rows since removed,
        /// without a column) is entered with no current cell left: the move is made again on the
        /// new rows. When a bound list reset removes the rows, Mono also commits the editor's text of a
        /// cell not edited (.NET commits a dirty cell only), which wrote the old value back: that edit is
        /// cancelled.
        /// </summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (rowIndex < 0 && IsCurrentCellInEditMode && !IsCurrentCellDirty) CancelEdit();
            bool moved = base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            // The Rows.Count bound keeps the indexer from throwing when the picked row index lies
            // past the end of the rebuilt rows.
            if (moved && CurrentCell == null && columnIndex >= 0 && rowIndex >= 0 && rowIndex < Rows.Count)
                CurrentCell = this[columnIndex, rowIndex];
            return moved;
        }

        /// <summary>
        /// Mono also commits the editor's text of a cell not edited when the grid's handle is made
        /// (a tab page shown for the first time, as for a print or a compare): a combo cell whose
        /// value is in none of its items shows no text, which is no value for the bound property. That
        /// edit is cancelled too.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            if (IsCurrentCellInEditMode && !IsCurrentCellDirty) CancelEdit();
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Each item's Tag must be a DataGridViewColumn, as AddColumnToHeaderMenu sets it; any
        /// other kind of item in the menu makes the casts throw.
        /// </summary>
        private void HeaderContextMenu_Opening(object sender, CancelEventArgs e)
        {
            foreach (ToolStripMenuItem item in this.HeaderContextMenu.Items)
            {
                item.Text = ((DataGridViewColumn)item.Tag).HeaderText;
                item.Checked = ((DataGridViewColumn)item.Tag).Visible;
            }
        }

        #endregion

        #region METODI PROTECTED

        /// <summary>
        /// Subclasses reach the shared header menu through this property; it always returns the
        /// same instance.
        /// </summary>
        protected ContextMenuStrip HeaderContextMenu
        {
            get { return _contexMenu; }
        }

        public bool SwapRowHeaderNumber
        {
            get { return _swapRowHeaderNumber; }
            set { _swapRowHeaderNumber = value; }
        }

        /// <summary>
        /// Builds a checkable item tied to the column through Tag; clicking it toggles the column's
        /// visibility.
        /// </summary>
        protected void AddColumnToHeaderMenu(DataGridViewColumn column)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Checked = column.Visible;
            item.Click += new EventHandler(menuItem_Click);
            item.Tag = column;
            item.Text = column.HeaderText;
            // The first column added gets a disabled item, since the menu is still empty, so that
            // column cannot be hidden from the menu; every later item starts enabled.
            item.Enabled = this.HeaderContextMenu.Items.Count > 0;

            this.HeaderContextMenu.Items.Add(item);
        }

        /// <summary>
        /// Finds the first column whose Tag equals headerKey, the key AddColumn stored, and applies
        /// the column overload; nothing happens when no column matches. Every column needs a Tag
        /// here, since Equals is called on it.
        /// </summary>
        public void SetColumnVisibility(string headerKey, bool visible, bool disableMenuItem)
        {
            foreach(DataGridViewColumn column in Columns)
            {
                if(column.Tag.Equals((headerKey)))
                {
                    SetColumnVisibility(column, visible, disableMenuItem);
                    break;
                }
            }
        }

        /// <summary>
        /// Changes the column's visibility and updates its menu item. The item stays enabled unless
        /// disableMenuItem is true and the column ends up hidden, in which case the user cannot
        /// bring the column back from the menu. Passing a visible column re-enables even the first
        /// column's item, which AddColumnToHeaderMenu creates disabled.
        /// </summary>
        public void SetColumnVisibility(DataGridViewColumn column, bool visible, bool disableMenuItem)
        {
            if(column.Visible != visible)
                column.Visible = visible;

            foreach(ToolStripMenuItem item in this.HeaderContextMenu.Items)
            {
                if(item.Tag == column)
                {
                    item.Enabled = column.Visible || !disableMenuItem;
                    break;
                }
            }
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            
            DataGridViewColumn column = (DataGridViewColumn)item.Tag;
            // The Opening handler makes the check mark mirror the column's visibility, so negating
            // it toggles the column: clicking a checked item hides its column.
            column.Visible = !item.Checked;
        }

        /// <summary>
        /// Builds a new style on each call, so a caller can change the one it gets without touching
        /// other grids' headers.
        /// </summary>
        public static DataGridViewCellStyle CreateDefaultCellStyle()
        {
            return new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                BackColor = SystemColors.Control,
                Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0),
                ForeColor = SystemColors.WindowText,
                SelectionBackColor = SystemColors.Highlight,
                SelectionForeColor = SystemColors.HighlightText,
                WrapMode = DataGridViewTriState.True
            };
        }

        #endregion

        #region MANAGED EVENT METHODS

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the number once the row is painted and before RowPostPaint subscribers run,
            // and only while headers are visible and numbering is enabled.
            if (RowHeadersVisible && EnableRowHeaderNumber)
                DrawRowHeaderNumber(e);

            base.OnRowPostPaint(e);
        }

        protected virtual void DrawRowHeaderNumber(DataGridViewRowPostPaintEventArgs e)
        {
            // Disegno del numero di riga
            string sNumber = (e.RowIndex + 1).ToString();

            if (SwapRowHeaderNumber)
                sNumber = (this.RowCount - e.RowIndex).ToString();

            // Zero-pads to as many digits as RowCount has: with 120 rows, row index 4 is drawn as
            // 005, or as 116 when SwapRowHeaderNumber is set.
            while (sNumber.Length < this.RowCount.ToString().Length)
                sNumber = "0" + sNumber;

            SizeF sz = e.Graphics.MeasureString(sNumber, this.Font);
            // The header width only grows, to the text width plus 20 pixels; it is never reduced
            // here, so it stays at the widest number drawn so far.
            if (RowHeadersWidth < (int)(sz.Width + 20))
                RowHeadersWidth = (int)(sz.Width + 20);
            Brush b = SystemBrushes.ControlText;
            // The text starts 15 pixels into the row bounds and is centred vertically on the row
            // height.
            e.Graphics.DrawString(sNumber, this.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - sz.Height) / 2));
        }

        #endregion

        #region PUBLIC METHODS

        public bool EnableRowHeaderNumber
        {
            get { return _enableDrawHeaderNumber; }
            // Setting the flag invalidates the grid, so every visible row header is redrawn with
            // or without numbers.
            set { _enableDrawHeaderNumber = value; this.Invalidate(); }
        }

        /// <summary>
        /// Returns the selected rows plus the current row, without duplicates, in ascending order;
        /// without MultiSelect only the current row counts. Example: selected rows 7 and 2 with
        /// current row 5 give [2, 5, 7]; an empty array comes back when there is neither.
        /// </summary>
        public int[] GetSelectedRows()
        {
            List<int> selRowsList = new List<int>();

            if (MultiSelect)
                for (int i = 0; i < SelectedRows.Count; i++)
                    selRowsList.Add(SelectedRows[i].Index);
            
            if (CurrentRow != null && !selRowsList.Contains(CurrentRow.Index))
               selRowsList.Add(CurrentRow.Index);

            selRowsList.Sort();

            return selRowsList.ToArray();
        }

        /// <summary>
        /// Counts the same rows as GetSelectedRows without building the array: the current row adds
        /// one only when it is set and not already among the selected rows.
        /// </summary>
        public int GetSelectedRowsCount()
        {
            if (!MultiSelect)
            {
                if (CurrentRow == null)
                    return 0;
                else
                    return 1;
            }
            else
            {
                if (this.SelectedRows.Contains(CurrentRow))
                    return SelectedRows.Count;
                else if (CurrentRow == null)
                    return SelectedRows.Count;
                else
                    return SelectedRows.Count + 1;
            }
        }

        /// <summary>
        /// Returns -1 when GetSelectedRows is empty.
        /// </summary>
        public int GetMaxSelectedIndex()
        {
            int maxIndex = -1;
            int[] indexArray = GetSelectedRows();

            for (int i = 0; i < indexArray.Length; i++)
                if(indexArray[i] > maxIndex)
                    maxIndex = indexArray[i];

            return maxIndex;
        }

        /// <summary>
        /// Indices are positions in the Columns collection, not display order, so a column moved by
        /// DisplayIndex is still found at its collection index; -1 means no column is visible.
        /// </summary>
        public int GetFirstVisibleColumnIndex()
        {
            for (int i = 0; i < this.Columns.Count; i++)
                if (this.Columns[i].Visible)
					return i;

            return -1;
        }

        /// <summary>
        /// Same rule as GetFirstVisibleColumnIndex, scanning from the end.
        /// </summary>
        public int GetLastVisibleColumnIndex()
        {
            for (int i = this.Columns.Count - 1; i >= 0; i--)
                if (this.Columns[i].Visible)
					return i;

            return -1;
        }

        /// <summary>
        /// Replaces the selection with the given row indices. An empty array leaves the selection
        /// as it is, and an index outside Rows throws from the Rows indexer. The current row is not
        /// moved.
        /// </summary>
        public void SelectRows(int[] rows)
        {
            if (rows.Length == 0)
                return;

            // The check is skipped only when the rows match GetSelectedRows, which is sorted, so
            // it succeeds only for a sorted array without duplicates; otherwise the selection is
            // rebuilt.
            if (this.RowsEquals(rows, GetSelectedRows()))
                return;

            this.ClearSelection();

            for (int i = 0; i < rows.Length; i++)
                this.Rows[rows[i]].Selected = true;            
        }

        /// <summary>
        /// Compares element by element in order, so [1, 2] and [2, 1] differ.
        /// </summary>
        private bool RowsEquals(int[] obj1, int[] obj2)
        {
            if (obj1.Length != obj2.Length)
                return false;

            for (int i = 0; i < obj1.Length; i++)
                if (!obj1[i].Equals(obj2[i]))
                    return false;

            return true;
        }

        /// <summary>
        /// Scrolls as little as needed to bring rows[0] through the last element into view. Only
        /// the first and last elements are used, so rows is read as sorted ascending; an empty
        /// array does nothing.
        /// </summary>
        public void DisplayRows(int[] rows)
        {
            if (rows.Length == 0)
                return;

            int firstRow = rows[0];
            int lastRow = rows[rows.Length - 1];

            // Counts only fully shown rows, so a partly visible last row counts as out of view.
            int displayedRows = this.DisplayedRowCount(false);

            // When the range starts above the top, its first row becomes the top row; when it lies
            // below and is longer than the view, the first row also goes to the top so it stays
            // visible.
            if(firstRow < this.FirstDisplayedScrollingRowIndex || 
               lastRow >= this.FirstDisplayedScrollingRowIndex + displayedRows)
            {
                // porto in cima la prima riga selezionata
                if(this.FirstDisplayedScrollingRowIndex > firstRow)
                    this.FirstDisplayedScrollingRowIndex = firstRow;
                else if(this.FirstDisplayedScrollingRowIndex < firstRow)
                {
                    // controllo se tra la prima e l'ultima vi possono essere entrambe in griglia
                    if(lastRow - firstRow >= displayedRows)
                        this.FirstDisplayedScrollingRowIndex = firstRow;
                    else
                    {
                        // rimotiplico di una posizione e la grid si sposta di una...
                        int newIndex = 1 + lastRow - displayedRows;

                        if (newIndex > firstRow)
                            newIndex = firstRow;

                        // Puts the last row on the bottom line: with 10 rows shown, rows 25 to 30
                        // wanted and the top at 5, newIndex is 1 + 30 - 10 = 21, so rows 21 to 30
                        // are shown.
                        this.FirstDisplayedScrollingRowIndex = newIndex;
                    }
                }
            }
        }

        /// <summary>
        /// The first header is the localized row-number column; one header follows for each column
        /// in Columns, hidden ones included, matching the cells BuildPrintRowItem gives for a row.
        /// </summary>
        public virtual List<PrintTableHeader> BuildPrintRowHeaders()
        {
            List<PrintTableHeader> result = new List<PrintTableHeader>();
            result.Add(new PrintTableHeader(BSLocalization.getInstance().StringManager.GetString("PRN_ROWINDEX"), HorizontalAlignment.Left));

            foreach (DataGridViewColumn item in Columns)
                result.Add(new PrintTableHeader(item));

            return result;
        }

        /// <summary>
        /// Ritorna le intestazioni escludendo le colonne della grid indicate nella lista.
        /// </summary>
        /// <param name="columnNameExcludedList">Lista nomi colonne esclusi</param>
        /// <returns>Intestazioni trovate</returns>
        public virtual List<PrintTableHeader> BuildPrintRowHeaders(List<string> columnNameExcludedList)
        {
            // A null or empty list means nothing is excluded. Columns are excluded by Name, not by
            // the header key in Tag, and the same list must be passed to BuildPrintRowItem so
            // headers and cells stay aligned.
            if (columnNameExcludedList == null)
                return BuildPrintRowHeaders();
            if (columnNameExcludedList.Count == 0)
                return BuildPrintRowHeaders();

            List<PrintTableHeader> result = new List<PrintTableHeader>();
            result.Add(new PrintTableHeader(BSLocalization.getInstance().StringManager.GetString("PRN_ROWINDEX"), HorizontalAlignment.Left));

            foreach (DataGridViewColumn item in Columns)
            {
                if (columnNameExcludedList.Contains(item.Name))
                    continue;
                result.Add(new PrintTableHeader(item));
            }

            return result;
        }

        /// <summary>
        /// The first cell is the row number as the header draws it, 1-based or counted down under
        /// SwapRowHeaderNumber, but without zero padding: index 4 of 120 rows prints 5, or 116 when
        /// swapped.
        /// </summary>
        public virtual List<PrintTableSubItem> BuildPrintRowItem(int index)
        {
            List<PrintTableSubItem> result = new List<PrintTableSubItem>();
            DataGridViewRow row = this.Rows[index];

            if (SwapRowHeaderNumber)
                result.Add(new PrintTableSubItem((RowCount - index).ToString()));
            else
                result.Add(new PrintTableSubItem((index + 1).ToString()));

            foreach (DataGridViewColumn item in this.Columns)
            {
                // Boolean columns go through GetBooleanItem, so their cell Value must be a bool
                // and not null for the cast; other cells print their formatted value as text.
                if (item.ValueType == typeof(Boolean))
                    result.Add(PrintTableSubItem.GetBooleanItem((bool)row.Cells[item.Index].Value));
                else
                    result.Add(new PrintTableSubItem(row.Cells[item.Index].FormattedValue.ToString()));
            }

            return result;
        }

        public virtual List<PrintTableSubItem> BuildPrintRowItem(int index, List<string> columnNameExcludedList)
        {
            if (columnNameExcludedList == null)
                return BuildPrintRowItem(index);
            if (columnNameExcludedList.Count == 0)
                return BuildPrintRowItem(index);

            List<PrintTableSubItem> result = new List<PrintTableSubItem>();
            DataGridViewRow row = this.Rows[index];

            if (SwapRowHeaderNumber)
                result.Add(new PrintTableSubItem((RowCount - index).ToString()));
            else
                result.Add(new PrintTableSubItem((index + 1).ToString()));

            foreach (DataGridViewColumn item in Columns)
            {
                // Excludes columns by Name as BuildPrintRowHeaders does, so each remaining cell
                // lines up with its header.
                if (columnNameExcludedList.Contains(item.Name))
                    continue;

                if (item.ValueType == typeof(Boolean))
                    result.Add(PrintTableSubItem.GetBooleanItem((bool)row.Cells[item.Index].Value));
                else
                    result.Add(new PrintTableSubItem(row.Cells[item.Index].FormattedValue.ToString()));
            }

            return result;
        }

        /// <summary>
        /// The short overloads default to an editable column with MiddleLeft alignment.
        /// </summary>
        public DataGridViewTextBoxColumn AddTextBoxColumn(string headerKey)
        {
            return AddTextBoxColumn(headerKey, false);
        }

        public DataGridViewTextBoxColumn AddTextBoxColumn(string headerKey, bool readOnly)
        {
            return AddTextBoxColumn(headerKey, readOnly, DataGridViewContentAlignment.MiddleLeft);
        }

        public DataGridViewTextBoxColumn AddTextBoxColumn(string headerKey, bool readOnly, DataGridViewContentAlignment alignement)
        {
            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.DefaultCellStyle.Alignment = alignement;
            
            AddColumn(textBoxColumn, headerKey, readOnly);

            return textBoxColumn;
        }

        public DataGridViewCheckBoxColumn AddCheckBoxColumn(string headerKey)
        {
            return AddCheckBoxColumn(headerKey, false);
        }

        public DataGridViewCheckBoxColumn AddCheckBoxColumn(string headerKey, bool readOnly)
        {
            DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();

            // Read-only check boxes are drawn flat, which sets them apart from editable ones.
            if (readOnly)
                checkBoxColumn.FlatStyle = FlatStyle.Flat;

            AddColumn(checkBoxColumn, headerKey, readOnly);

            return checkBoxColumn;
        }

        public DataGridViewComboBoxColumn AddComboBoxColumn(string headerKey)
        {
            DataGridViewComboBoxColumn comboBoxColumn = new DataGridViewComboBoxColumn();
            comboBoxColumn.CellTemplate = new DataGridViewComboBoxItemCell();
            // Items for this column must expose Text, shown in the cell, and Data, the value
            // stored in the bound property, since these are set as the display and value members.
            comboBoxColumn.DisplayMember = "Text";
            comboBoxColumn.ValueMember = "Data";

            AddColumn(comboBoxColumn, headerKey, false);

            return comboBoxColumn;
        }

        public DataGridViewCheckBoxListColumn AddCheckBoxListColumn(string headerKey)
        {
            DataGridViewCheckBoxListColumn comboBoxColumn = new DataGridViewCheckBoxListColumn();

            AddColumn(comboBoxColumn, headerKey, false);

            return comboBoxColumn;
        }

        public DataGridViewTimerColumn AddTimerColumn(string headerKey)
        {
            DataGridViewTimerColumn timerColumn = new DataGridViewTimerColumn();

            AddColumn(timerColumn, headerKey, false);

            return timerColumn;
        }

        public DataGridViewBCDColumn AddBCDTextBoxColumn(string headerKey)
        {
            DataGridViewBCDColumn bcdTextBoxColumn = new DataGridViewBCDColumn();

            AddColumn(bcdTextBoxColumn, headerKey, false);

            return bcdTextBoxColumn;
        }

        /// <summary>
        /// Validates and sets up the column before adding it, so an empty headerKey throws before
        /// the grid or the header menu changes; the menu item is added last, once the column
        /// belongs to the grid.
        /// </summary>
        public void AddColumn(DataGridViewColumn column, string headerKey, bool readOnly)
        {
            SetDefaultColumnProperties(column, headerKey, readOnly);
            
            Columns.Add(column);

            AddColumnToHeaderMenu(column);
        }

        private void SetDefaultColumnProperties(DataGridViewColumn column, string headerKey, bool readOnly)
        {
            if (String.IsNullOrEmpty(headerKey))
                throw new ArgumentException("La chiave dell'header non può essere vuota");

            // SetColumnVisibility(string) matches against the header key stored here.
            column.Tag = headerKey;
            column.ReadOnly = readOnly;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Every header cell opens the same shared menu, which lists all columns added this
            // way.
            column.HeaderCell.ContextMenuStrip = HeaderContextMenu;
        }

        #endregion
    }
}
