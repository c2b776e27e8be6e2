using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorviDor
{
    /// <summary>
    /// Combo box column whose cells also take a value typed in: a value that is not in the list is
    /// added to it (DataGridViewComboEditBoxCell).
    /// </summary>
    public class DataGridViewComboEditBoxColumn : DataGridViewComboBoxColumn
    {
        public DataGridViewComboEditBoxColumn()
        {
            CellTemplate = new DataGridViewComboEditBoxCell();
        }

        /// <summary>Longest text that can be typed in a cell (0: no limit).</summary>
        public int MaxInputLength { get; set; }
    }

    public class DataGridViewComboEditBoxCell : DataGridViewComboBoxCell
    {
        public override Type EditType
        {
            get { return typeof(DataGridViewComboEditBoxControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ComboBox comboBox = DataGridView.EditingControl as ComboBox;
            if (comboBox != null)
            {
                comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox.Text = initialFormattedValue as string;
                comboBox.MaxLength = OwningColumn is DataGridViewComboEditBoxColumn ? ((DataGridViewComboEditBoxColumn)OwningColumn).MaxInputLength : 0;
            }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            AddToItems(value as string);
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter,
            TypeConverter valueTypeConverter)
        {
            AddToItems(formattedValue as string);
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        private void AddToItems(string _text)
        {
            if (!string.IsNullOrEmpty(_text) && DataSource == null && !Items.Contains(_text))
            {
                Items.Add(_text);
            }
        }
    }

    /// <summary>Editing control of DataGridViewComboEditBoxCell: a combo box in which text can be typed.</summary>
    public class DataGridViewComboEditBoxControl : DataGridViewComboBoxEditingControl
    {
        public override object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = value as string; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditingControlDataGridView != null && Focused)
            {
                EditingControlValueChanged = true;
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }
    }
}
