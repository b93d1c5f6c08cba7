using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.Forms.DataGridViewColumns
{
    /// <summary>
    /// Combo box cell that shows the DisplayMember of the item whose ValueMember equals the value,
    /// and writes back the ValueMember of the item whose text is chosen, as the .NET cell does; a value
    /// in no item is shown as no value (empty text), as .NET shows it.
    /// Mono's DataGridViewComboBoxCell ignores both members: it shows the raw value and parses the
    /// text with the value type's converter.
    /// </summary>
    public class DataGridViewComboBoxItemCell : DataGridViewComboBoxCell
    {
        private DataGridViewComboBoxColumn Column
        {
            get { return (OwningColumn as DataGridViewComboBoxColumn) ?? (DataGridViewComboBoxColumn)DataGridView.Columns[ColumnIndex]; }
        }

        private static object Member(object item, string member)
        {
            return String.IsNullOrEmpty(member) ? item : TypeDescriptor.GetProperties(item)[member].GetValue(item);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ComboBox combo = (ComboBox)DataGridView.EditingControl;
            combo.SelectedIndex = combo.FindStringExact(initialFormattedValue as string);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            foreach (object item in Column.Items)
                if (Object.Equals(Member(item, Column.ValueMember), value))
                    return Convert.ToString(Member(item, Column.DisplayMember));
            return base.GetFormattedValue(null, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            foreach (object item in Column.Items)
                if (Convert.ToString(Member(item, Column.DisplayMember)) == formattedValue as string)
                    return Member(item, Column.ValueMember);
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
