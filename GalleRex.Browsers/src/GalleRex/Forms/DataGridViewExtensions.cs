#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Localization.Controls;
using System.ComponentModel;

#endregion

namespace GalleRex.Forms
{
    /// <summary>
    /// Rappresenta una colonna per la visualizzazione ed input di numeri in formato temporale
    /// </summary>
    public class DataGridViewTimerColumn : DataGridViewColumn
    {
        #region Fields

        /// <summary>
        /// The limits live on the column. Cells read them from their column each time, so changing
        /// them affects existing cells too.
        /// </summary>
        private uint _maximum;
        private uint _minimum;
        private uint _step;

        #endregion

        #region Constructors

        /// <summary>
        /// The template makes every new cell in this column a DataGridViewTimerCell.
        /// </summary>
        public DataGridViewTimerColumn()
        {
            // specifica il template da usare per la visualizzazione delle celle
            this.CellTemplate = new DataGridViewTimerCell();
        }

        /// <summary>
        /// Creates a copy of this column, including the timer limits.
        /// </summary>
        public override object Clone()
        {
            DataGridViewTimerColumn column = (DataGridViewTimerColumn)base.Clone();
            column.Maximum = Maximum;
            column.Minimum = Minimum;
            column.Step = Step;
            return column;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Maxmium value allowed.
        /// </summary>
        public uint Maximum
        {
            get { return _maximum; }
            set { _maximum = value; }
        }

        /// <summary>
        /// Minimum value allowed.
        /// </summary>
        public uint Minimum
        {
            get { return _minimum; }
            set { _minimum = value; }
        }

        public uint Step
        {
            get { return _step; }
            set { _step = value; }
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                if (value != null && !value.GetType().IsAssignableFrom(typeof(DataGridViewTimerCell)))
                {
                    throw new InvalidCastException("Must be a DataGridViewTimerCell");
                }
                base.CellTemplate = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Rappresenta una cella per la visualizzazione ed input di numeri in formato temporale
    /// </summary>
    public class DataGridViewTimerCell : DataGridViewTextBoxCell
    {
        #region Constructors

        public DataGridViewTimerCell()
            : base()
        {
        }

        #endregion

        #region Override methods

        // Initialize the editing control when editing starts
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,
                                                      DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Set the value of the editing control to the current cell value.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            // On .NET the grid creates the editing control from EditType, so here it is a
            // TimerEditingControl. Mono's text box cell puts in its own text box: the edit goes on
            // in that, and ParseFormattedValue reads the typed text back.
            TimerEditingControl ctl = DataGridView.EditingControl as TimerEditingControl;
            if (ctl == null)
                return;

            // Range and step are copied from the column before Value is assigned.
            ctl.Maximum = Maximum;
            ctl.Minimum = Minimum;
            ctl.Step = Step;
            // The stored value can be any convertible numeric type, for example the int 0 of a new
            // row. It is turned into the decimal the control expects.
            object stored = GetValue(rowIndex);
            object result = (stored == null || stored == DBNull.Value) ? 0m : Convert.ChangeType(stored, typeof(decimal));
            ctl.Value = (decimal)result;
        }

        #endregion

        #region Properties

        // Return the value of the Maximum property of the associated DataGridViewTimerColumn object.
        private int Maximum
        {
            // The column limits are uint and are cast to int without a checked context.
            get { return (int)((DataGridViewTimerColumn)DataGridView.Columns[ColumnIndex]).Maximum; }
        }

        private int Minimum
        {
            get { return (int)((DataGridViewTimerColumn)DataGridView.Columns[ColumnIndex]).Minimum; }
        }

        private byte Step
        {
            // The cast keeps only the low 8 bits of the column's Step: 300 becomes 44.
            get { return (byte)((DataGridViewTimerColumn)DataGridView.Columns[ColumnIndex]).Step; }
        }

        /// <summary>
        /// Ottiene il valore formattato della cella
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value == null || value == DBNull.Value)
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            object result = Convert.ChangeType(value, typeof(decimal));
            // The display text depends on the value, the column Maximum and the Step. Minimum
            // plays no part in formatting.
            return ExtendedTimerUpDown.TimerToText((decimal)result, Maximum, (uint)Step);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // Parsing uses only Step. The formatted value must be a string.
            decimal timer = ExtendedTimerUpDown.TextToTimer((string)formattedValue, (uint)Step);
            // .NET converts a value pushed to a bound item to its property's type; Mono sets it as
            // it comes, so the timer is handed back in that type.
            PropertyDescriptor property = OwningRow.DataBoundItem == null ? null
                : TypeDescriptor.GetProperties(OwningRow.DataBoundItem)[OwningColumn.DataPropertyName];
            return property != null ? Convert.ChangeType(timer, property.PropertyType) : timer;
        }

        #endregion

        #region Sub-properties

        /// <summary>
        /// Return the type of the editing contol that DataGridViewTimerCell uses.
        /// </summary>
        public override Type EditType
        {
            get
            {
                // Return the type of the editing contol that DataGridViewTimerCell uses.
                return typeof(TimerEditingControl);
            }
        }

        /// <summary>
        /// Return the type of the value of the cell.
        /// </summary>
        public override Type ValueType
        {
            get
            {
                // Return the type of the value that DataGridViewTimerCell contains.
                return typeof(decimal);
            }
        }

        /// <summary>
        /// Return the default value of the cell.
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                // A boxed int 0 although ValueType is decimal. Formatting and editing convert it
                // with Convert.ChangeType.
                return 0;
            }
        }

        #endregion
    }

    /// <summary>
    /// Rappresenta un controllo per l'editing per la rappresentazione di valori numerici in formato temporale
    /// </summary>
    public class TimerEditingControl : ExtendedTimerUpDown, IDataGridViewEditingControl
    {
        #region Fields

        private DataGridView _dataGridView;
        private int _rowIndex;
        private bool _valueChanged;

        #endregion

        #region Overridden methods

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        //The hosting grid.
        public DataGridView EditingControlDataGridView
        {
            get { return _dataGridView; }
            set { _dataGridView = value; }
        }

        // The value of the editing control formatted for
        //  the data cell.
        public object EditingControlFormattedValue
        {
            // The formatted value is the control's text. Assigning a value that is not a string is
            // ignored.
            get { return Text; }
            set
            {
                if (value is string)
                {
                    Text = (string)value;
                }
            }
        }

        // The value of the associated grid cell (row).
        public int EditingControlRowIndex
        {
            get { return _rowIndex; }
            set { _rowIndex = value; }
        }

        // a property indicating is the value of the
        //  editing control changed.
        public bool EditingControlValueChanged
        {
            get { return _valueChanged; }
            set { _valueChanged = value; }
        }

        // Determines which key makes the associated cell
        //   go into editing mode.
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Let the numeric up-down control handle all keyboard
            // input.
            return true;
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursor; }
        }

        // Returns the formatted value of the cell’s data.
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        // The method to prepare the editing control for editing.
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // No preparation needs to be done.
        }

        public bool RepositionEditingControlOnValueChange
        {
            // The grid does not move the editing control when its value changes.
            get { return false; }
        }

        #endregion

        #region Override events methodss

        // Notifies the DataGridView that the contents of the cell have changed.
        protected override void OnTextChanged(EventArgs e)
        {
            // The grid is marked dirty before the base raises TextChanged, so the edit is
            // committed. The null check covers text changes made before the grid attaches itself.
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnTextChanged(e);
        }

        #endregion
    }
}
