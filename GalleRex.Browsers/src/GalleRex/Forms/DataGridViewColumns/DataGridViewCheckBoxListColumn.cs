/*
 * Lets a DataGridView edit bool[] values as lists of check boxes. The column holds the box names
 * and appearance, and its cells turn a value into text and back. The editing control is a
 * CheckBoxListControl that the cell fills from its value when editing starts. An edit returns to
 * the cell as the control's formatted text, which the cell parses into a new bool[].
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.Localization;

namespace GalleRex.Forms.DataGridViewColumns
{
    /// <summary>
    /// DataGridView column of bool[] values, shown as the names of the checked boxes ("1 _ 3") and
    /// edited with a CheckBoxListControl.
    /// </summary>
    public class DataGridViewCheckBoxListColumn : DataGridViewColumn
    {
        public DataGridViewCheckBoxListColumn()
        {
            // Every cell this column creates is a DataGridViewCheckBoxListCell.
            CellTemplate = new DataGridViewCheckBoxListCell();
        }

        /// <summary>
        /// Names of the boxes; null numbers them from 1.
        /// </summary>
        public StringItem[] Text { get; set; }

        public Appearance CheckBoxAppearance { get; set; }

        public override object Clone()
        {
            // base.Clone does not carry these added properties, so they are copied by hand; the
            // clone shares the same Text array.
            DataGridViewCheckBoxListColumn column = (DataGridViewCheckBoxListColumn)base.Clone();
            column.Text = Text;
            column.CheckBoxAppearance = CheckBoxAppearance;
            return column;
        }
    }

    /// <summary>
    /// Cell of a DataGridViewCheckBoxListColumn.
    /// </summary>
    public class DataGridViewCheckBoxListCell : DataGridViewTextBoxCell
    {
        private DataGridViewCheckBoxListColumn Column
        {
            // Found by ColumnIndex in the grid, so the cell must belong to a DataGridView.
            get { return (DataGridViewCheckBoxListColumn)DataGridView.Columns[ColumnIndex]; }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The grid has already created a control of EditType, so this cast holds.
            CheckBoxListEditingControl ctl = (CheckBoxListEditingControl)DataGridView.EditingControl;
            ctl.CheckBoxAppearance = Column.CheckBoxAppearance;
            bool[] value = GetValue(rowIndex) as bool[];
            // The control gets a copy, so ticking boxes leaves the cell's array untouched until
            // the edit is committed; a null or non-bool[] value leaves the control's Value as it
            // was.
            if (value != null)
                ctl.Value = (bool[])value.Clone();
            ctl.ChechBoxText = Column.Text;
            // Cleared last, in case setting Value raised ValueChanged, so each edit starts
            // unchanged.
            ctl.EditingControlValueChanged = false;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            bool[] values = value as bool[];
            // A null value shows as empty text; otherwise the box names in Column.Text build the
            // text.
            return values == null ? String.Empty : CheckBoxListControl.GetListAsString(values, Column.Text);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // The committed value comes from the editing control's formatted text, GetListAsString
            // of its Value, parsed back here without the box names.
            return CheckBoxListControl.GetListAsBool((string)formattedValue);
        }

        public override Type EditType
        {
            get { return typeof(CheckBoxListEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(bool[]); }
        }
    }

    /// <summary>
    /// Editing control of DataGridViewCheckBoxListCell.
    /// </summary>
    public class CheckBoxListEditingControl : CheckBoxListControl, IDataGridViewEditingControl
    {
        public CheckBoxListEditingControl()
        {
            // Each change marks the edit as changed and tells the grid the current cell is dirty,
            // so the grid commits the value when editing ends.
            ValueChanged += delegate
            {
                EditingControlValueChanged = true;
                if (EditingControlDataGridView != null)
                    EditingControlDataGridView.NotifyCurrentCellDirty(true);
            };
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue
        {
            // The text is always built from Value; the setter ignores what the grid writes, since
            // InitializeEditingControl sets Value directly.
            get { return GetListAsString(Value); }
            set { }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor
        {
            get { return Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Returns true for every key, so while editing the control handles them all, arrows
            // and Enter included.
            return true;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll) { }
    }
}
