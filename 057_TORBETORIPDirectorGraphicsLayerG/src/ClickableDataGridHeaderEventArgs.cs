/*
 * Carries the details of a click on a data grid column header to event handlers: the button, the
 * single-click flag, the header control, a row, row and column indices, and an item. All of these
 * are stored as passed and remain settable afterwards. Unlike the cell click arguments, this class
 * does not capture the Ctrl, Shift or Alt state.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    public class ClickableDataGridHeaderEventArgs : EventArgs
    {
        private bool m_SingleClick;
        public bool SingleClick
        {
            get { return m_SingleClick; }
            set { m_SingleClick = value; }
        }

        private MouseButton m_ClickedMouseButton;
        public MouseButton ClickedMouseButton
        {
            get { return m_ClickedMouseButton; }
            set { m_ClickedMouseButton = value; }
        }

        private DataGridColumnHeader m_Column;
        public DataGridColumnHeader Column
        {
            get { return m_Column; }
            set { m_Column = value; }
        }

        private int m_RowIndex;
        public int RowIndex
        {
            get { return m_RowIndex; }
            set { m_RowIndex = value; }
        }

        private int m_ColIndex;
        public int ColIndex
        {
            get { return m_ColIndex; }
            set { m_ColIndex = value; }
        }

        private object m_Item;
        public object Item
        {
            get { return m_Item; }
            set { m_Item = value; }
        }

        private DataGridRow m_Row;
        public DataGridRow Row
        {
            get { return m_Row; }
            set { m_Row = value; }
        }

        /// <summary>
        /// The argument order differs from the cell click arguments: the header comes before the
        /// button, and the column index before the row index, so callers must match positions with
        /// care.
        /// </summary>
        public ClickableDataGridHeaderEventArgs(bool _Single, DataGridColumnHeader _ColumnHeader, MouseButton _Button, DataGridRow _Row, int _ColIndex, int _RowIndex, object _Item)
        {
            try
            {
                m_SingleClick = _Single;
                m_Column = _ColumnHeader;
                m_ClickedMouseButton = _Button;
                m_Row = _Row;
                m_ColIndex = _ColIndex;
                m_RowIndex = _RowIndex;
                m_Item = _Item;
            }
            catch (Exception e)
            {
                // Errors are logged under the generic ClickableDataGrid tag and swallowed, leaving
                // any fields not yet assigned at their defaults.
                InfraStaticPublic.Instance.Log.AddException("ClickableDataGrid", e);
            }
        }
    }
}
