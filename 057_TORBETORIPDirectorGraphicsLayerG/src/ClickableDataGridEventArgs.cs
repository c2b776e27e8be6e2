/*
 * Carries the details of a click on a data grid cell to event handlers: the mouse button, whether
 * it was a single click, the row and cell controls, their indices, the bound column name and
 * value, and the row's data item. The constructor copies these values as given and also reads the
 * keyboard modifier state, so handlers can tell Ctrl, Shift or Alt clicks apart. The click fields
 * stay settable afterwards, but the modifier flags can only be set inside the class.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Clickable Data grid event args to add informations about the clicked row: Index, original Item, and Bound cell content
    /// </summary>
    public class ClickableDataGridEventArgs : EventArgs
    {
        /// <summary>
        /// Category tag passed to the shared log when the constructor fails.
        /// </summary>
        private static string m_LogType = "ClickableDataGridEventArgs";

        /// <summary>
        /// Values are stored without checks: indices are not range-tested, and null controls,
        /// values or items are accepted.
        /// </summary>
        public ClickableDataGridEventArgs(bool _single, MouseButton _button, DataGridRow _row, DataGridCell _cell, int _rowIndex, int _colIndex, string _boundColumn, object _boundValue, object _item)
        {
            try
            {
                m_SingleClick = _single;
                m_ClickedMouseButton = _button;
                m_Row = _row;
                m_Cell = _cell;
                m_RowIndex = _rowIndex;
                m_ColIndex = _colIndex;
                m_BoundColumn = _boundColumn;
                m_BoundValue = _boundValue;
                m_Item = _item;

                // Keyboard.Modifiers is the current keyboard state, so these flags show the keys
                // held when this object is built, not necessarily when the click happened.
                IsCtrlPressed = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
                IsShiftPressed = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;
                IsAltPressed = (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so the caller still gets an object:
                // fields assigned before the throw keep their values and the rest stay at their
                // defaults (null, zero, false).
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #region properties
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

        private DataGridRow m_Row;
        public DataGridRow Row
        {
            get { return m_Row; }
            set { m_Row = value; }
        }

        private string m_BoundColumn;
        public string BoundColumn
        {
            get { return m_BoundColumn; }
            set { m_BoundColumn = value; }
        }

        private object m_Item;
        public object Item
        {
            get { return m_Item; }
            set { m_Item = value; }
        }

        private object m_BoundValue;
        public object BoundValue
        {
            get { return m_BoundValue; }
            set { m_BoundValue = value; }
        }

        private DataGridCell m_Cell;
        public DataGridCell Cell
        {
            get { return m_Cell; }
            set { m_Cell = value; }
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
        #endregion

        public bool IsCtrlPressed { get; private set; }
        public bool IsShiftPressed { get; private set; }
        public bool IsAltPressed { get; private set; }
    }
}
