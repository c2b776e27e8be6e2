using System;
using System.Windows.Forms;

namespace LorviDor
{
    /// <summary>Grid column of dates and times, edited in a date-time picker (IpdDataGridViewDateTimePickerCell).</summary>
    public class IpdDataGridViewDateTimePickerColumn : DataGridViewColumn
    {
        public IpdDataGridViewDateTimePickerColumn() : base(new IpdDataGridViewDateTimePickerCell())
        {
        }
    }

    public class IpdDataGridViewDateTimePickerCell : DataGridViewTextBoxCell
    {
        public const string DateTimeFormat = "dd/MM/yyyy HH:mm:ss";

        public IpdDataGridViewDateTimePickerCell()
        {
            Style.Format = DateTimeFormat;
        }

        public override Type EditType { get { return typeof(IpdDataGridViewDateTimePickerEditingControl); } }
        public override Type ValueType { get { return typeof(DateTime); } }
        public override object DefaultNewRowValue { get { return DateTime.Now; } }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            IpdDataGridViewDateTimePickerEditingControl picker = (IpdDataGridViewDateTimePickerEditingControl)DataGridView.EditingControl;
            object value = Value;
            picker.Value = value is DateTime ? (DateTime)value : DateTime.Now;
        }
    }

    /// <summary>The date-time picker that edits an IpdDataGridViewDateTimePickerCell.</summary>
    public class IpdDataGridViewDateTimePickerEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        public IpdDataGridViewDateTimePickerEditingControl()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = IpdDataGridViewDateTimePickerCell.DateTimeFormat;
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor { get { return base.Cursor; } }
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public object EditingControlFormattedValue
        {
            get { return Value.ToString(IpdDataGridViewDateTimePickerCell.DateTimeFormat); }
            set
            {
                DateTime date;
                if (value is string && DateTime.TryParseExact((string)value, IpdDataGridViewDateTimePickerCell.DateTimeFormat, null,
                    System.Globalization.DateTimeStyles.None, out date))
                    Value = date;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left: case Keys.Up: case Keys.Down: case Keys.Right: case Keys.Home: case Keys.End: case Keys.PageDown: case Keys.PageUp:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll) { }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
