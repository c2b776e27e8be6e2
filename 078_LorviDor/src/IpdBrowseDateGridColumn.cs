using System;
using System.Windows.Forms;

namespace LorviDor
{
    /// <summary>
    /// Grid column of paths: each cell is typed in, or chosen in a folder dialog that a double click
    /// opens (IpdBrowseDateGridCell).
    /// </summary>
    public class IpdBrowseDateGridColumn : DataGridViewColumn
    {
        public IpdBrowseDateGridColumn() : base(new IpdBrowseDateGridCell())
        {
        }
    }

    /// <summary>
    /// Path cell: EditCellByDialogBox tells whether the last value came from the folder dialog
    /// (true) or was typed in (false), so that the grid's owner checks each kind in its own handler.
    /// </summary>
    public class IpdBrowseDateGridCell : DataGridViewTextBoxCell
    {
        private int m_LogType = 78;

        public bool EditCellByDialogBox { get; set; }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            EditCellByDialogBox = false;
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        }

        protected override void OnDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnDoubleClick(e);
            try
            {
                if (DataGridView == null || ReadOnly)
                {
                    return;
                }
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    if (Value != null)
                    {
                        dialog.SelectedPath = Value.ToString();
                    }
                    if (dialog.ShowDialog(DataGridView) == DialogResult.OK)
                    {
                        EditCellByDialogBox = true;
                        Value = dialog.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public override object Clone()
        {
            IpdBrowseDateGridCell cell = (IpdBrowseDateGridCell)base.Clone();
            cell.EditCellByDialogBox = EditCellByDialogBox;
            return cell;
        }
    }
}
