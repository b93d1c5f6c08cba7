/*
 * Module page built around a DataGridViewModule grid in the top panel of a horizontal split
 * container. The bottom panel holds controls that are enabled only while the page is editable and
 * at most one row is selected. Subclasses add columns through AddColumns, which InitPage runs
 * before the base focus hooks, and can check combo-box edits through OnValidateComboBox. Entering
 * a cell records the grid as the modification source, combo and check-box edits are committed as
 * soon as their value changes, and data errors are shown and cancelled. For printing, the grid
 * supplies the headers and rows of one table section.
 */
namespace GalleRex.Browsers.Modules.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using GalleRex.Browsers.Printing;
    using GalleRex.Localization;

    public class ListModulePage : ModulePage
    {
        #region Constructors

        /// <summary>
        /// Only this constructor hooks the mouse wheel, and only the module constructor below turns
        /// off AutoGenerateColumns.
        /// </summary>
        public ListModulePage()
        {
            InitializeComponent();
            this.MouseWheel += ListModulePage_MouseWheel;
        }

        public ListModulePage(BrowserModule module, String key, Image image)
            : base(module, key, image)
        {
            InitializeComponent();
            gridView.AutoGenerateColumns = false;
        }

        #endregion
        #region Grid View Management

        /// <summary>
        /// Rejects, in this order: a bad column index, a null item, an item with null Data, Data
        /// whose type differs from the first item's, and an item whose Text, non-null Key or Data
        /// matches an item already in the column. The column must be a combo-box column, or the
        /// cast throws InvalidCastException.
        /// </summary>
        protected void AddComboBoxItem(int index, StringItem item)
        {
            if (index < 0 || index >= gridView.ColumnCount)
                throw new ArgumentOutOfRangeException("Indice della colonna non valido");

            if (item == null)
                throw new ArgumentNullException("L'elemento di combo box non può essere null");

            if (item.Data == null)
                throw new ArgumentException("L'elemento di combo box deve avere un campo dati valido");

            DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)gridView.Columns[index];
            if (column.Items.Count > 0 && ((StringItem)column.Items[0]).Data.GetType() != item.Data.GetType())
                throw new ArgumentException("Il tipo dei dati dell'elemento di combo box non è consistente");

            foreach (StringItem existing in column.Items)
            {
                if (
                    existing.Text == item.Text ||
                    ((existing.Key != null) && (existing.Key == item.Key)) ||
                    (existing.Data.Equals(item.Data))
                    )
                    throw new ArgumentException(
                        "L'elemento di combo box " + item.ToString() + " è già presente tra gli elementi della colonna");
            }

            column.Items.Add(item);
        }        
        
        /// <summary>
        /// Selects the first row without clearing any other selection; an empty grid is left as it
        /// is.
        /// </summary>
        protected void InitializeSelection()
        {
            if (gridView.RowCount < 1)
                return;
            
            gridView.Rows[0].Selected = true;
        }

        /// <summary>
        /// Color.Empty clears the override, so the row and its first cell return to the grid's
        /// styles. When highlighted, the first cell takes the darker shade.
        /// </summary>
        protected void SetRowStatus(Int32 rowIndex, Boolean show, Boolean highlight)
        {
            gridView.Rows[rowIndex].Visible = show;
            
            gridView.Rows[rowIndex].DefaultCellStyle.BackColor = highlight ? highlightBaseColor : Color.Empty;
            gridView.Rows[rowIndex].Cells[0].Style.BackColor = highlight ? highlightDarkColor : Color.Empty;
        }

        /// <summary>
        /// Runs only while a combo box is the editing control, and passes the current cell's column
        /// and row.
        /// </summary>
        protected void ValidateEditingControl()
        {
            ComboBox cb = gridView.EditingControl as ComboBox;
            if (cb != null)
                OnValidateComboBox(cb, gridView.CurrentCell.ColumnIndex, gridView.CurrentCell.RowIndex); 
        }

        #endregion
        #region Page Interface

        public override void InitPage()
        {
            AddColumns();

            base.InitPage();
        }

        #endregion
        #region Print Management

        public override ModulePagePrintData GetPrintData()
        {
            // The base call shows all tab pages and supplies the title.
            ModulePagePrintData page = base.GetPrintData();

            ModulePagePrintTableSection table = new ModulePagePrintTableSection("");
            table.AddHeaderRange(BuildPrintRowHeaders().ToArray());
            
            for (int idx = 0; idx < gridView.Rows.Count; idx++)
            {
                List<PrintTableSubItem> items = BuildPrintRowItem(idx);
                // A row that yields one sub-item or none is left out of the table.
                if (items.Count > 1)
                    table.AddItem(new PrintTableItem(items.ToArray()));
            }

            page.AddSection(table);

            return page;
        }

        public virtual List<PrintTableHeader> BuildPrintRowHeaders()
        {
            return gridView.BuildPrintRowHeaders();
        }

        public virtual List<PrintTableSubItem> BuildPrintRowItem(Int32 index)
        {
            return gridView.BuildPrintRowItem(index);
        }

        #endregion
        #region Page Graphics

        /// <summary>
        /// A grid with no rows is not printable, so UserCanPrint is also false for it.
        /// </summary>
        public override Boolean IsPrintable { get { return (gridView.Rows.Count > 0); } }

        #endregion
        #region Grid View management

        protected virtual void AddColumns()
        {
        }

        #endregion
        #region Page Data modification management

        protected override void SetModificationSource(Control sender)
        {
            this.ModificationSource = new ListModulePageEditSource(this, sender, gridView);
        }

        #endregion
        #region Page Data management

        protected virtual Boolean GetPanelControlEnable()
        {
            // The panel controls are enabled only when zero or one row is selected on an editable
            // page.
            return ((gridView.GetSelectedRowsCount() <= 1) && Editable);
        }

        protected virtual void OnValidateComboBox(ComboBox control, Int32 columnIdx, Int32 rowIdx)
        {
        }

        protected virtual void OnSelectedRowsChanged()
        {
            // Without MultiSelect at most one row can be selected, so the enable state cannot
            // change with the selection.
            if(gridView.MultiSelect)
                EnablePanelControls(GetPanelControlEnable());
        }

        protected void EnablePanelControls(Boolean enable)
        {
            // Only the direct children of the lower panel are set; their own children follow their
            // parent's Enabled state.
            foreach (Control control in this.splitContainer.Panel2.Controls)
                control.Enabled = enable;
        }

        protected override void OnEditableChanged()
        {           
            // The panel is updated before EditableChanged is raised, so handlers see the new
            // state.
            EnablePanelControls(GetPanelControlEnable());
            base.OnEditableChanged();        
        }

        #endregion
        #region Event Handlers

        private void OnGridView_EditingControlShowing(Object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ValidateEditingControl();
        }

        private void gridView_CellEnter(Object sender, DataGridViewCellEventArgs e)
        {
            // Unlike the base focus hook, this is not gated by IsPageShown.
            SetModificationSource(gridView);
        }

        private void gridView_SelectionChanged(Object sender, EventArgs e)
        {
            OnSelectedRowsChanged();
        }
        
        private void gridView_CurrentCellDirtyStateChanged(Object sender, EventArgs e)
        {
            if (gridView.CurrentCell != null)
            {
                // A check box is committed at once, so its value is written on the click rather
                // than when the cell is left.
                if (typeof(DataGridViewCheckBoxCell).IsInstanceOfType(gridView.CurrentCell))
                {
                    gridView.EndEdit();
                }
                else if (typeof(DataGridViewComboBoxCell).IsInstanceOfType(gridView.CurrentCell))
                {
                    ComboBox cb = gridView.EditingControl as ComboBox;

                    // A combo is committed only once its list is closed, and is then checked
                    // through OnValidateComboBox.
                    if(!cb.DroppedDown)
                    {
                        gridView.EndEdit();
                        ValidateEditingControl();
                    }
                }
            }
        }

        void gridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.Exception != null)
            {
                // The error is shown through OnDataError. For a combo-box column the edit is then
                // cancelled, even when no exception is attached.
                e.Cancel = true;
                OnDataError(e.Exception);
            }

            if (typeof(DataGridViewComboBoxColumn).IsInstanceOfType(((DataGridView)sender).Columns[e.ColumnIndex]))
            {
                ((DataGridView)sender).CancelEdit();
            }
        }

        private void ListModulePage_MouseWheel(object sender, MouseEventArgs e)
        {
            // e.Location is in page coordinates and is compared with the grid's client rectangle;
            // the two share an origin while the grid fills the top panel at (0,0). Focusing the
            // grid lets the following wheel turns scroll it.
            if (!gridView.ClientRectangle.Contains(e.Location))
                return;

            if (gridView.Focused)
                return;

            if (gridView.Rows.Count <= 0)
                return;

            gridView.Focus();
        }

        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.gridView = new GalleRex.Forms.DataGridViewModule();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.gridView);
            this.splitContainer.Size = new System.Drawing.Size(306, 408);
            this.splitContainer.SplitterDistance = 204;
            this.splitContainer.TabIndex = 0;
            // 
            // gridView
            // 
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToDeleteRows = false;
            this.gridView.AllowUserToResizeRows = false;
            this.gridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridView.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridView.Location = new System.Drawing.Point(0, 0);
            this.gridView.Name = "gridView";
            this.gridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridView.Size = new System.Drawing.Size(306, 204);
            this.gridView.TabIndex = 0;
            this.gridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.OnGridView_EditingControlShowing);
            this.gridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridView_CurrentCellDirtyStateChanged);
            this.gridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridView_DataError);
            this.gridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridView_CellEnter);
            this.gridView.SelectionChanged += new System.EventHandler(this.gridView_SelectionChanged);
            // 
            // ListModulePage
            // 
            this.Controls.Add(this.splitContainer);
            this.Name = "ListModulePage";
            this.Size = new System.Drawing.Size(306, 408);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Protected so subclasses can add controls to Panel2 and work on the grid directly.
        /// </summary>
        protected SplitContainer splitContainer;
        protected GalleRex.Forms.DataGridViewModule gridView;

        #endregion
    }
}
