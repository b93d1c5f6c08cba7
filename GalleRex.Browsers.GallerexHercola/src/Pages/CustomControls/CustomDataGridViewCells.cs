using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace GalleRex.Browsers.GallerexHercola.Pages.CustomControls
{
    /// <summary>
    /// Cella numerica: il testo scritto è riportato nei limiti della sua CustomDataGridViewNumericColumn
    /// </summary>
    public class CustomDataGridViewNumericCell : DataGridViewTextBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            CustomDataGridViewNumericColumn column = OwningColumn as CustomDataGridViewNumericColumn;
            uint value = uint.Parse(Convert.ToString(formattedValue), CultureInfo.CurrentCulture);
            if (column != null)
            {
                value = Math.Max(column.Minimum, Math.Min(column.Maximum, value));
            }
            return Convert.ChangeType(value, ValueType ?? typeof(uint));
        }
    }

    /// <summary>
    /// Colonna del timer di un'uscita: il valore è mostrato e scritto come CustomOutputTimer,
    /// nei limiti Minimum e Maximum
    /// </summary>
    public class CustomDataGridViewOutputTimerColumn : DataGridViewColumn
    {
        public CustomDataGridViewOutputTimerColumn()
            : base(new CustomDataGridViewOutputTimerCell())
        {
        }

        public uint Minimum { get; set; }

        public uint Maximum { get; set; }
    }

    public class CustomDataGridViewOutputTimerCell : DataGridViewTextBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            return CustomOutputTimer.TimerToText(Convert.ToDecimal(value));
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            CustomDataGridViewOutputTimerColumn column = OwningColumn as CustomDataGridViewOutputTimerColumn;
            decimal value = CustomOutputTimer.TextToTimer(Convert.ToString(formattedValue));
            if (column != null)
            {
                value = Math.Max(column.Minimum, Math.Min(column.Maximum, value));
            }
            return Convert.ChangeType(value, ValueType ?? typeof(UInt16));
        }
    }
}
