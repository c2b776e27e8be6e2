/*
 * Lets a grid cell be edited as an IPv4 address in a plain text box, where the value is the raw
 * text. Key filtering keeps out everything but digits, dots and control characters, and does not
 * check the address's structure. Each text change marks the grid's current cell dirty, so the grid
 * reads Text back through the formatted-value members.
 */
using System;
using System.Windows.Forms;

namespace LorviDor.IpdMaskedColumn
{
    /// <summary>
    /// Editing control of an IpdIpAddressColumn cell: a text box that takes only the digits and dots
    /// of an IPv4 address and hands the text to the grid as the cell's value.
    /// </summary>
    public class IpdIpAddressEditingControl : TextBox, IDataGridViewEditingControl
    {
        private DataGridView m_DataGridView;
        private bool m_ValueChanged = false;
        private int m_RowIndex;

        public IpdIpAddressEditingControl()
        {
            // Fifteen characters is the length of the longest dotted IPv4 form, such as
            // 255.255.255.255.
            MaxLength = 15;
        }

        public DataGridView EditingControlDataGridView { get { return m_DataGridView; } set { m_DataGridView = value; } }
        public int EditingControlRowIndex { get { return m_RowIndex; } set { m_RowIndex = value; } }
        public bool EditingControlValueChanged { get { return m_ValueChanged; } set { m_ValueChanged = value; } }
        public Cursor EditingPanelCursor { get { return Cursors.IBeam; } }
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        /// <summary>
        /// The box keeps caret movement and Delete for itself. Any other key goes to the grid when
        /// the grid asks for it, so arrows like Up, Down and Tab still move between cells.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    return true;
            }
            return !dataGridViewWantsInputKey;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
                SelectAll();
            else
                SelectionStart = Text.Length;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as Backspace and Ctrl+V pass through, so pasted text is not
            // filtered here.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The null check skips the notification while no grid is attached.
            m_ValueChanged = true;
            if (m_DataGridView != null)
            {
                m_DataGridView.NotifyCurrentCellDirty(true);
            }
        }
    }
}
