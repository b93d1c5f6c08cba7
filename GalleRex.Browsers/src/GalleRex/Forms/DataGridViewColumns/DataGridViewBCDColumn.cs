using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using GalleRex.Utilities;

namespace GalleRex.Forms.DataGridViewColumns
{
    /// <summary>
    /// DataGridView column that serves as the column type for BCD-coded cells.
    /// </summary>
    public class DataGridViewBCDColumn : DataGridViewColumn
    {
        /// <summary>
        /// Input mode of BCD textbox.
        /// </summary>
        private BCDTextBoxMode _bcdMode;
        /// <summary>
        /// Maximum length of cell input.
        /// </summary>
        private uint _maxCellInputLength = 10;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DataGridViewBCDColumn()
        {
            // Goes through the overridden setter below, which checks the template type.
            this.CellTemplate = new DataGridViewBCDCell();
        }

        /// <summary>
        /// Creates a copy of this column, including the BCD settings.
        /// </summary>
        public override object Clone()
        {
            DataGridViewBCDColumn column = (DataGridViewBCDColumn)base.Clone();
            column.BcdMode = BcdMode;
            column.MaxCellInputLength = MaxCellInputLength;
            return column;
        }

        /// <summary>
        /// Gets / Sets the input mode of BCD textbox.
        /// </summary>
        public BCDTextBoxMode BcdMode
        {
            // Cells read BcdMode and MaxCellInputLength from their column every time they format,
            // parse or edit, so a change affects existing cells the next time they are drawn or
            // edited.
            get { return _bcdMode; }
            set { _bcdMode = value; }
        }
        /// <summary>
        /// Gets / Sets the maximum length of cell input.
        /// </summary>
        public uint MaxCellInputLength
        {
            // Counts characters of input; the default is 10. Cells cast it to int, and
            // DefaultNewRowValue uses it to size new values.
            get { return _maxCellInputLength; }
            set { _maxCellInputLength = value; }
        }

        /// <summary>
        /// Restituisce o imposta il modello di cella utilizzato come modello da copiare per tutte le nuove celle del DataGridView.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // A null template is passed through to the base without this check.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(DataGridViewBCDCell)))
                    throw new InvalidCastException("Must be a DataGridViewBCDCell");

                base.CellTemplate = value;
            }
        }
    }
    /// <summary>
    /// DataGridView cell type that contains a BCD coded value and displays it in a TextBox control.
    /// </summary>
    public class DataGridViewBCDCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DataGridViewBCDCell()
        { }

        /// <summary>
        /// Prepares the currently selected cell for editing.
        /// </summary>
        /// <param name="rowIndex">The index of the row containing the cell.</param>
        /// <param name="initialFormattedValue">An Object that represents the formatted value of the cell to edit as it currently appears in the DataGridView.</param>
        /// <param name="dataGridViewCellStyle">A DataGridViewCellStyle that contains formatting and style information about the cell.</param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base runs first so that it sets up the editing control; the BCD settings and the
            // raw value are then applied on top of what it set.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            // EditType makes the grid create a BcdEditingControl, so the cast finds one here; any
            // other editing control would leave ctl null.
            BcdEditingControl ctl = DataGridView.EditingControl as BcdEditingControl;

            ((TextBoxBase)ctl).MaxLength = MaxCellInputLength;
            // Length and mode are set before BCDValue, so the value is assigned to a control that
            // is already configured.
            ctl.Mode = BcdMode;

            // Set the value of the editing control to the current cell value.
            object value = GetValue(rowIndex);
            ctl.BCDValue = value is DBNull ? null : (byte[])value;
        }
        /// <summary>
        /// Max length of cell input.
        /// </summary>
        private int MaxCellInputLength
        {
            get
            {
                // The cell must sit in a grid column of type DataGridViewBCDColumn; otherwise the
                // cast throws. A cell not attached to a grid has no DataGridView to read from.
                return (int)((DataGridViewBCDColumn)DataGridView.Columns[ColumnIndex]).MaxCellInputLength;
            }
        }
        /// <summary>
        /// Bcd mode.
        /// </summary>
        private BCDTextBoxMode BcdMode
        {
            get
            {
                return ((DataGridViewBCDColumn)DataGridView.Columns[ColumnIndex]).BcdMode;
            }
        }

        /// <summary>
        /// Gets the formatted value of the cell for a specified cell.
        /// </summary>
        /// <param name="value">The cell value to be formatted.</param>
        /// <param name="rowIndex">The zero-based index of the cell's row.</param>
        /// <param name="cellStyle">A DataGridViewCellStyle that represents the style of the cell.</param>
        /// <param name="valueTypeConverter">A TypeConverter for the cell value type, or null if none is needed.</param>
        /// <param name="formattedValueTypeConverter">A TypeConverter for the formatted cell value type, or null if none is needed.</param>
        /// <param name="context">One of the DataGridViewDataErrorContexts values that specifies the context in which the formatting is being done.</param>
        /// <returns>An Object representing the formatted value of the cell value.</returns>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // Replaces the base formatting entirely, so the cell style's Format and the type
            // converters are not used. A database null is shown as an empty value; any other value
            // that is not a byte[] makes the cast throw.
            if (value is DBNull)
                return string.Empty;
            return BcdUtilities.BcdToString((byte[])value, MaxCellInputLength, BcdMode);
        }
        /// <summary>
        /// Converts a formatted value of the cell into an actual cell value.
        /// </summary>
        /// <param name="formattedValue">The formatted value.</param>
        /// <param name="cellStyle">A DataGridViewCellStyle that represents the style of the cell.</param>
        /// <param name="formattedValueTypeConverter">A TypeConverter for the formatted cell value type, or null if none is needed.</param>
        /// <param name="valueTypeConverter">A TypeConverter for the cell value type, or null if none is needed.</param>
        /// <returns></returns>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // This is the inverse of GetFormattedValue, using the same length and mode; the
            // formatted value must be a string.
            return BcdUtilities.StringToBcd((string)formattedValue, MaxCellInputLength, BcdMode);
        }



        /// <summary>
        /// Returns the type of the hosted editing control.
        /// </summary>
        public override Type EditType
        {
            get { return typeof(BcdEditingControl); }
        }
        /// <summary>
        /// Gets the type of the cell's Value property.
        /// </summary>
        public override Type ValueType
        {
            // byte[] matches the casts in GetFormattedValue and InitializeEditingControl.
            get { return typeof(byte[]); }
        }
        /// <summary>
        /// Restituisce il nuovo valore predefinito della riga.
        /// </summary>
        public override object DefaultNewRowValue
        {
            // A new row gets a fresh zero-filled array of CodeLength(MaxCellInputLength) bytes, so
            // each row owns its own buffer.
            get { return new byte[BcdUtilities.CodeLength(MaxCellInputLength)]; }
        }
    }
    /// <summary>
    /// DataGridView control used to edit DataGridViewBCDCell cells. 
    /// </summary>
    public class BcdEditingControl : Localization.Controls.ExtendedBCDTextBox, IDataGridViewEditingControl
    {
        /// <summary>
        /// Owner dataGridView.
        /// </summary>
        private DataGridView _dataGridView;
        /// <summary>
        /// Identify row index.
        /// </summary>
        private int _rowIndex;
        /// <summary>
        /// Value has changed?
        /// </summary>
        private bool _valueChanged;

    #region IDataGridViewEditingControl Members
        /// <summary>
        /// Implements the IDataGridViewEditingControl.ApplyCellStyleToEditingControl method.
        /// </summary>
        /// <param name="dataGridViewCellStyle"></param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Only font and colours are copied from the cell style; alignment and padding are not
            // applied.
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }
        /// <summary>
        /// Gets or sets the DataGridView that contains the cell.
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get { return _dataGridView; }
            set { _dataGridView = value; }
        }
        /// <summary>
        /// Gets or sets the formatted value of the cell being edited.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                // The grid turns this text into the byte[] cell value through ParseFormattedValue.
                return Text;
            }
            set
            {
                // Values that are not strings are ignored and leave the text unchanged.
                if (value is string)
                    Text = (string)value;
            }
        }
        /// <summary>
        /// Gets or sets the row in which the cell being edited resides.
        /// </summary>
        public int EditingControlRowIndex
        {
            get { return _rowIndex; }
            set { _rowIndex = value; }
        }
        /// <summary>
        /// Valore indicante se il valore di questo oggetto è cambiato, restituisce o imposta il valore modificato di questo controllo di modifica.
        /// </summary>
        public bool EditingControlValueChanged
        {
            get { return _valueChanged; }
            set { _valueChanged = value; }
        }
        /// <summary>
        /// Indica al controllo di modifica se il controllo necessita di un tasto di input specificato.
        /// </summary>
        /// <param name="keyData"></param>
        /// <param name="dataGridViewWantsInputKey"></param>
        /// <returns></returns>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Claims every key, so keys such as the arrows stay in the text box instead of moving
            // the grid's current cell.
            return true;
        }
        /// <summary>
        /// Restituisce il cursore utilizzato durante la modifica di una cella DataGridView.
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get { return Cursor; }
        }
        /// <summary>
        /// Implements the IDataGridViewEditingControl.GetEditingControlFormattedValue method.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }
        /// <summary>
        /// Implements the IDataGridViewEditingControl.PrepareEditingControlForEdit method.
        /// </summary>
        /// <param name="selectAll"></param>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // No preparation needs to be done.
        }
        /// <summary>
        /// Implements the IDataGridViewEditingControl.RepositionEditingControlOnValueChange property.
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            // Changing the value never changes the size or position of the editing control.
            get { return false; }
        }
        #endregion

        protected override void OnTextChanged(EventArgs e)
        {
            // Marking the cell dirty makes the grid treat the edit as pending and commit it
            // through ParseFormattedValue.
            _valueChanged = true;
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnTextChanged(e);
        }
    }
}
