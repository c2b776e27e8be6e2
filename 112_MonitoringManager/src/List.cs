/*
 * A named table with an id, column headers, rows of colored cells and its own commands. The AddRow
 * overloads funnel into one another: plain strings get white, a colored call builds one ListItem
 * with each string as a cell of that color, and the item is then appended. AddCommand stamps the
 * list's ID into each command, so a command can be traced back to the list it came from. Column
 * count and row width are never checked against each other, so a row may have more or fewer cells
 * than there are columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MonitoringManager
{
    [Serializable()]
    public class List : IList
    {
        
        public int ID
        {
            get { return m_ID; }
        }
        
        public string Name
        {
            get { return m_Name; }
        }
        
        public System.Collections.Generic.List<string> ColumnName
        {
            get { return m_ColumnName; }
        }
        
        public System.Collections.Generic.List<IListItem> ListValue
        {
            get { return m_ListValue; }
        }

        public System.Collections.Generic.List<ICommand> ListCommand
        {
            get { return m_ListCommand; }
        }
        
        private int m_ID = -1;
        
        private string m_Name = string.Empty;

        private System.Collections.Generic.List<string> m_ColumnName;
        
        private System.Collections.Generic.List<IListItem> m_ListValue;
        
        private System.Collections.Generic.List<ICommand> m_ListCommand;
        
        /// <summary>
        /// If the try fails, the collections stay null and later Add calls throw and are only
        /// logged.
        /// </summary>
        public List(int _ID, string _Name)
        {
            try
            {
                m_ID = _ID;
                m_Name = _Name;
                m_ColumnName = new System.Collections.Generic.List<string>();
                m_ListValue = new System.Collections.Generic.List<IListItem>();
                m_ListCommand = new System.Collections.Generic.List<ICommand>();
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }

        public void AddColumn(string _Name)
        {
            try
            {
                m_ColumnName.Add(_Name);
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
        
        public void AddRow(params string[] _Params)
        {
            try
            {
                // AddRow("a", "b") becomes AddRow(Color.White, "a", "b"), giving one row with two
                // white cells.
                AddRow(Color.White, _Params);
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
        
        /// <summary>
        /// All cells of the row get the same color; for per-cell colors, build a ListItem and use
        /// AddRow(IListItem).
        /// </summary>
        public void AddRow(Color _Color, params string[] _Params)
        {
            try
            {
                IListItem item = new ListItem();
                // If _Params is null the loop throws, the exception is logged and no row is added.
                foreach (string val in _Params)
                    item.AddValue(val, _Color);
                // The row is appended only after all its cells are filled, so a failure part way
                // leaves the list unchanged.
                AddRow(item);
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }

        public void AddRow(IListItem _ListItem)
        {
            try
            {
                m_ListValue.Add(_ListItem);
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
        
        public void AddCommand(int _ID, string _Description)
        {
            try
            {
                // The list's own ID becomes the command's ID and _ID becomes NumCommand; e.g. on
                // list 7, AddCommand(2, "Kill") gives ID 7 and NumCommand 2.
                m_ListCommand.Add(new Command(ValueType.List, m_ID, _ID, _Description));
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
    }
}
